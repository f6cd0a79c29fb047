/*
 * Holds the values of one payment record as a serializable set of private fields behind get/set
 * properties. These cover ids for the session, operator, person, payment, concept and payment
 * form, along with decimal amounts and string codes. Nothing is validated or derived, so each
 * value keeps whatever the caller last assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PagoOrden
    {

        private int m_nIdSesion;

        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }

        /// <summary>
        /// Amounts use decimal, which keeps base-10 values such as 0.10 exact; unset amounts read
        /// 0, and nTotal, nIdImporte and nImporteCobrado are not reconciled with each other here.
        /// </summary>
        private decimal m_nTotal;

        public decimal nTotal
        {
            get { return m_nTotal; }
            set { m_nTotal = value; }
        }

        /// <summary>
        /// Backing field for sNumSerie; its name follows a different pattern from the m_ fields,
        /// which matters to serializers that write fields by name.
        /// </summary>
        private string msNumSerie;
        public string sNumSerie
        {
            get { return msNumSerie; }
            set { msNumSerie = value; }
        }

        private int m_nIdOperador;


        public int nIdOperador
        {
            get { return m_nIdOperador; }
            set { m_nIdOperador = value; }
        }

        private string m_sIdDependencia;

        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }

        private int m_nSecuenciaDependencia;

        public int nSecuenciaDependencia
        {
            get { return m_nSecuenciaDependencia; }
            set { m_nSecuenciaDependencia = value; }
        }

        /// <summary>
        /// Guid is a value type, so this property is never null; an instance created without
        /// assigning it returns the default Guid.
        /// </summary>
        private Guid m_uIdPersona;

        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }

        private int m_nIdpago;
        public int nIdpago
        {
            get { return m_nIdpago; }
            set { m_nIdpago = value; }
        }

        private int m_nIdconcepto;
        public int nIdconcepto
        {
            get { return m_nIdconcepto; }
            set { m_nIdconcepto = value; }
        }

        private decimal m_nIdImporte;
        public decimal nIdImporte
        {
            get { return m_nIdImporte; }
            set { m_nIdImporte = value; }
        }

        private int m_nIdTipoFormaPago;
        public int nIdTipoFormaPago
        {
            get { return m_nIdTipoFormaPago; }
            set { m_nIdTipoFormaPago = value; }
        }

        private string m_sCodRecibo;
        public string sCodRecibo
        {
            get { return m_sCodRecibo; }
            set { m_sCodRecibo = value; }
        }

        private decimal m_nImporteCobrado;
        public decimal nImporteCobrado
        {
            get { return m_nImporteCobrado; }
            set { m_nImporteCobrado = value; }
        }

        /// <summary>
        /// Stored as given; nothing here computes it or checks it against sCodRecibo.
        /// </summary>
        private string m_sDigitoVerifica;
        public string sDigitoVerifica
        {
            get { return m_sDigitoVerifica; }
            set { m_sDigitoVerifica = value; }
        }

        private string m_sNumeroTramite;
        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

    }
}
