/*
 * Report row carrying two images as raw bytes: a barcode and a manager's signature.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    public class CodigoBarraRpt
    {
        public byte[] CodigoBarra { get; set; }
        public byte[] FirmaGerente { get; set; }
    }
}
