/*
 * Keeps a private map from finger number to captured fingerprint.
 */
using captura_imagenes.provider;
using System.Collections.Generic;

namespace acquisition_commons
{
    public class DecadactilarResult
    {
        private Dictionary<int, HuellaCapturada> Captura;
    }
}
