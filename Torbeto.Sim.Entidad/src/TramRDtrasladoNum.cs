/*
 * Serializable record of auto-properties: an id, audit timestamp, session id, count and active
 * flag, all starting at type defaults.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class TramRDtrasladoNum
    {
        public int nIdRDTrasladoNum { get; set; }
        public DateTime dFechaHoraAud { get; set; }
        public Int32 nIdSesion { get; set; }
        public Int32 nCantTram { get; set; }
        public bool Activo { get; set; }
    }
}
