/*
 * Serializable data holder with auto-properties and no logic. The strings stay null, the ints stay
 * 0 and dFechaHoraAud stays DateTime.MinValue until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class RegExtPermisoTramiteAnt
    {
        public int nIdPermisoTramiteAnterior { get; set; }
        public string sNumeroTramite { get; set; }
        public string sTramiteAnterior { get; set; }
        public int nIdEtapaAnterior { get; set; }
        public string sEstadoAnterior { get; set; }
        public DateTime dFechaHoraAud { get; set; }
        public int nIdSesion { get; set; }
    }
}
