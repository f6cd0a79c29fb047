/*
 * Holds metadata for an attached file entirely as strings, including the size, the deletion
 * marker, the user ids and the dates. Any numeric or date meaning must be parsed by callers, and
 * every property starts null.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
    public class ArchivoAdjunto
    {
        public ArchivoAdjunto()
        {
        }

        public string strUuidArchivo { get; set; }
        public string strNombre { get; set; }
        public string strExtension { get; set; }
        public string numSizeBytes { get; set; }
        public string strSizeLabel { get; set; }
        public string numEliminado { get; set; }
        public string numIdUsuCreacion { get; set; }
        public string datFecCreacion { get; set; }
        public string numIdUsuModificacion { get; set; }
        public string datFecModificacion { get; set; }
        public string strNroIP { get; set; }
        public string strMac { get; set; }
        public string estadoMod { get; set; }
    }
}
