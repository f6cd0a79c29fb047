/*
 * A serializable row for a payment lookup. It holds a document number, a decimal amount, receipt,
 * tax and office codes, an audit DateTime, date parts as strings, a used flag and a decimal total
 * with a selection flag. Each value is a private field behind a get/set property, with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagosQueryBanco
    {
        #region Propiedades

        private string m_NumeroDoc;
        public string NumeroDoc { get { return m_NumeroDoc; } set { m_NumeroDoc = value; } }

        /// <summary>
        /// A decimal, so amounts keep exact base-10 cents without binary rounding.
        /// </summary>
        private decimal m_Importe;




        public decimal Importe
        {
            get { return m_Importe; }
            set { m_Importe = value; }
        }



        private string m_sCodRecibo;
        public string sCodRecibo { get { return m_sCodRecibo; } set { m_sCodRecibo = value; } }

        private string m_sCodTributo;
        public string sCodTributo { get { return m_sCodTributo; } set { m_sCodTributo = value; } }

        private string m_sTipoDoc;
        public string sTipoDoc { get { return m_sTipoDoc; } set { m_sTipoDoc = value; } }

        private string m_sDigitoVerifica;
        public string sDigitoVerifica { get { return m_sDigitoVerifica; } set { m_sDigitoVerifica = value; } }

        private DateTime m_dFechaAud;
        public DateTime dFechaAud { get { return m_dFechaAud; } set { m_dFechaAud = value; } }

        private string m_sSecuencia;
        public string sSecuencia { get { return m_sSecuencia; } set { m_sSecuencia = value; } }

        private string m_sCodOficina;
        public string sCodOficina { get { return m_sCodOficina; } set { m_sCodOficina = value; } }

        private string m_sCodCajero;
        public string sCodCajero { get { return m_sCodCajero; } set { m_sCodCajero = value; } }

        /// <summary>
        /// Defaults to false on a new instance, and nothing in this class changes it except the
        /// setter.
        /// </summary>
        private bool m_bUsado;
        public bool bUsado { get { return m_bUsado; } set { m_bUsado = value; } }

        /// <summary>
        /// fechamov and the anio, mes and dia parts are plain strings stored separately from
        /// dFechaAud. Nothing here parses them or keeps them consistent with each other.
        /// </summary>
        private string m_fechamov;
        public string fechamov { get { return m_fechamov; } set { m_fechamov = value; } }

        private string m_anio;
        public string anio { get { return m_anio; } set { m_anio = value; } }

        private string m_mes;
        public string mes { get { return m_mes; } set { m_mes = value; } }

        private string m_dia;
        public string dia { get { return m_dia; } set { m_dia = value; } }


        /// <summary>
        /// sel and total are declared inside the Propiedades region, but their properties are
        /// defined after the constructor below.
        /// </summary>
        private bool m_sel;


        private decimal m_total;

        #endregion Propiedades

        public PagosQueryBanco() { }

        public decimal total { get { return m_total; } set { m_total = value; } }

        public bool sel { get { return m_sel; } set { m_sel = value; } }
    }
}
