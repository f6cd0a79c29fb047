using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// The attribute lets field-based runtime serializers copy every private field below, so
    /// renaming or retyping a field changes the serialized shape even when the properties stay the
    /// same.
    /// </summary>
    [Serializable()]
    class LaminaCERpt
    {
        /// <summary>
        /// Fields keep their defaults until set: zero for the ints, null for the strings, false for
        /// the flags and DateTime.MinValue for both dates.
        /// </summary>
        private int m_nIdImpresionLCE;
        private string m_sNumeroTramite;
        private string m_sNumeroCE;
        private string m_sSiglaCalidad;
        private int m_nIdCalidad;
        private string m_sNumContIndivCE;
        private string m_sNumSerieLamina;
        private bool m_bCEImpFallida;
        private DateTime m_dFechaHoraReg;
        private string m_sObservaciones;
        private string m_sObservacionesAnul;
        private DateTime m_dFechaHoraAudReg;
        private bool m_bAnulado;

        /// <summary>
        /// Nothing is assigned here, so a new instance holds those defaults until callers fill it
        /// through the properties.
        /// </summary>
        public LaminaCERpt() { }

        /// <summary>
        /// Each property reads and writes its field directly with no checks, so null strings and
        /// negative ids pass through unchanged.
        /// </summary>
        public int nIdImpresionLCE { get => m_nIdImpresionLCE; set => m_nIdImpresionLCE = value; }
        public string sNumeroTramite { get => m_sNumeroTramite; set => m_sNumeroTramite = value; }
        public string sNumeroCE { get => m_sNumeroCE; set => m_sNumeroCE = value; }
        public string sSiglaCalidad { get => m_sSiglaCalidad; set => m_sSiglaCalidad = value; }
        public int nIdCalidad { get => m_nIdCalidad; set => m_nIdCalidad = value; }
        public string sNumContIndivCE { get => m_sNumContIndivCE; set => m_sNumContIndivCE = value; }
        public string sNumSerieLamina { get => m_sNumSerieLamina; set => m_sNumSerieLamina = value; }
        public bool bCEImpFallida { get => m_bCEImpFallida; set => m_bCEImpFallida = value; }
        /// <summary>
        /// An unassigned date reads back as DateTime.MinValue, not null, because DateTime is a
        /// value type.
        /// </summary>
        public DateTime dFechaHoraReg { get => m_dFechaHoraReg; set => m_dFechaHoraReg = value; }
        public string sObservaciones { get => m_sObservaciones; set => m_sObservaciones = value; }
        public string sObservacionesAnul { get => m_sObservacionesAnul; set => m_sObservacionesAnul = value; }
        public DateTime dFechaHoraAudReg { get => m_dFechaHoraAudReg; set => m_dFechaHoraAudReg = value; }
        public bool bAnulado { get => m_bAnulado; set => m_bAnulado = value; }
    }
}
