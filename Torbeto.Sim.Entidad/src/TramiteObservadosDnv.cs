/*
 * Serializable data holder for a procedure flagged by the alerts check, with its type, number,
 * alert text, sub-state and dates, and the operators and office involved.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase: TramiteObservadosDnv. Procedure observed by the alerts check, with its
    /// re-evaluation state.
    /// </summary>
    [Serializable]
    public class TramiteObservadosDnv
    {
        public int xTipo { get; set; }
        public string sNumeroTramite { get; set; }
        public int nTipoTramite { get; set; }
        public string sAlertaDnv { get; set; }
        public string sTipoSub { get; set; }
        public string sEstadoSub { get; set; }
        /// <summary>
        /// The two sub-dates are nullable and may be absent, while dFechRegObervaDnv always holds a
        /// value, DateTime.MinValue if never set.
        /// </summary>
        public DateTime? dFechHabilitaSub { get; set; }
        public DateTime? dFechSubReevalua { get; set; }
        public DateTime dFechRegObervaDnv { get; set; }
        public int nIdOperdadorInm { get; set; }
        public int nIdOperdadorEvaDnv { get; set; }
        public string sIdDependencia { get; set; }
    }
}
