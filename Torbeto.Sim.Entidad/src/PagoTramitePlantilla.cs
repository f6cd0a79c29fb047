/*
 * Holds one payment template for a foreign-residency procedure type: payment type, currency,
 * amount, whether it is an initial payment, and the residence category it covers. The two
 * constructors fill these core fields, and the seven-argument one also sets a calidad id. CodTupa
 * and the report-only descriptions are set only through their properties. DescTipoResidencia turns
 * the one-letter TipoResidencia code into a readable label. Serializable lets runtime serializers
 * that honour the attribute carry every field, including the descriptions.
 */
using System;
 

namespace Torbeto.Sim.Entidad {
 /// <summary>
    /// Clase/Entidad - Plantillas de Pagos de Trámites de Extranjería
    /// </summary>
    [Serializable]
    public class PagoTramitePlantilla
    {
        int m_IdTipoTramite;
        string m_IdTipoPago;
        int m_IdMoneda;
        decimal m_Importe;
        bool m_PagoInicial;
        /// <summary>
        /// Holds the one-letter code that DescTipoResidencia reads, so a new code needs a matching
        /// branch there or it shows as unknown.
        /// </summary>
        string m_TipoResidencia;
        /// <summary>
        /// No constructor sets this field, so it stays null until the CodTupa property is assigned.
        /// </summary>
        string m_CodTupa;

        #region AdicionalesParaReportesAdministrativos
        /// <summary>
        /// Description fields are filled only for administrative reports; no constructor sets them.
        /// </summary>
        string m_DescTipoTramite;
        string m_DescTipoPago;
        string m_DescMoneda;
        string m_SiglaMoneda;
        #endregion
        /// <summary>
        /// Nullable so a template can apply to no specific calidad; only the seven-argument
        /// constructor sets it, the six-argument one leaves it null.
        /// </summary>
        int? m_IdCalidad; 
        #region CTORS
        /// <summary>
        /// Leaves every field at its default (0, null, false, 0m), so callers can fill values
        /// through the properties afterwards.
        /// </summary>
        public PagoTramitePlantilla() { }

        /// <summary>
        /// Parameters share the field names, so the this qualifier is required; without it each
        /// line would assign a parameter to itself and the fields would stay at their defaults.
        /// </summary>
        public PagoTramitePlantilla(int m_IdTipoTramite, string m_IdTipoPago, int m_IdMoneda, decimal m_Importe, bool m_PagoInicial, string m_TipoResidencia)
        {
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdTipoPago = m_IdTipoPago;
            this.m_IdMoneda = m_IdMoneda;
            this.m_Importe = m_Importe;
            this.m_PagoInicial = m_PagoInicial;
            this.m_TipoResidencia = m_TipoResidencia;
        }
        /// <summary>
        /// Same as the six-argument constructor, except the int calidad is stored in the nullable
        /// field, so HasValue is true until IdCalidad is set back to null.
        /// </summary>
        public PagoTramitePlantilla(int m_IdTipoTramite, string m_IdTipoPago, int m_IdMoneda, decimal m_Importe, bool m_PagoInicial, string m_TipoResidencia, int m_IdCalidad)
        {
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdTipoPago = m_IdTipoPago;
            this.m_IdMoneda = m_IdMoneda;
            this.m_Importe = m_Importe;
            this.m_PagoInicial = m_PagoInicial;
            this.m_TipoResidencia = m_TipoResidencia;
            this.m_IdCalidad = m_IdCalidad;
        }


        #endregion
        #region PROPS

        /// <summary>
        /// The setter accepts null, which clears a calidad that a constructor had set.
        /// </summary>
        public int? IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public string IdTipoPago
        {
            get { return m_IdTipoPago; }
            set { m_IdTipoPago = value; }
        }

        public int IdMoneda
        {
            get { return m_IdMoneda; }
            set { m_IdMoneda = value; }
        }

        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }

        public bool PagoInicial
        {
            get { return m_PagoInicial; }
            set { m_PagoInicial = value; }
        }

        public string TipoResidencia
        {
            get { return m_TipoResidencia; }
            set { m_TipoResidencia = value; }
        }

        /// <summary>TUPA fee code of the template (e.g. "VT34").</summary>
        public string CodTupa
        {
            get { return m_CodTupa; }
            set { m_CodTupa = value; }
        }

        public string DescTipoTramite
        {
            get { return m_DescTipoTramite; }
            set { m_DescTipoTramite = value; }
        }

        public string DescTipoPago
        {
            get { return m_DescTipoPago; }
            set { m_DescTipoPago = value; }
        }

        public string DescMoneda
        {
            get { return m_DescMoneda; }
            set { m_DescMoneda = value; }
        }

        public string SiglaMoneda
        {
            get { return m_SiglaMoneda; }
            set { m_SiglaMoneda = value; }
        }

        public string DescTipoResidencia
        {
            get
            {
                return (m_TipoResidencia == "R" ? "Residente" :
                            (m_TipoResidencia == "T" ? "Temporal" :
                                (m_TipoResidencia == "I" ? "Inmigrante" :
                                    (m_TipoResidencia == "G" ? "Todos" : "<Desconocido>"))));
            }
        }
        #endregion

    }
}
