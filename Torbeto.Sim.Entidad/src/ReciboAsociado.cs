/*
 * A serializable data holder for one record of codes, document fields, an amount, bank and system
 * dates, flags and an sNumeroTramite, each behind a plain get/set property. There is no
 * constructor, so strings start null, numbers at 0, flags false, dFechaSYS at DateTime.MinValue
 * and dFechaBanco at null. Nothing here checks formats or ties fields together.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ReciboAsociado
    {
        private long m_nOrden;
        private string m_sCodRecibo;
        /// <summary>
        /// The hour is kept as free text; nothing parses it or checks it against dFechaBanco.
        /// </summary>
        private string m_sHoraRecibo;
        private string m_sCodTributo;
        private string m_sTipoDoc;
        private string m_sNumeroDoc;
        private string m_sDigitoVerifica;
        /// <summary>
        /// decimal keeps the amount exact in base ten, so a value such as 0.10 adds without the
        /// binary rounding that double would bring.
        /// </summary>
        private decimal m_nImporte;
        /// <summary>
        /// Nullable, so a missing bank date is null and stays distinct from any real date;
        /// dFechaSYS, by contrast, cannot be null.
        /// </summary>
        private DateTime? m_dFechaBanco;
        private string m_sSecuencia;
        private string m_sCodOficina;
        private string m_sCodCajero;

        private bool m_bUsado;
        private bool m_bActivo;
        private string m_sNumeroTramite;
        private DateTime m_dFechaSYS;
        private string m_sDescTipoDocumento;
        private string m_sEstadoRecibo;
        /// <summary>
        /// Typed as int, so bEstadoAccion can hold any integer value rather than just true or
        /// false.
        /// </summary>
        private int m_bEstadoAccion;

        /// <summary>
        /// Kept as a string, unlike the Guid uIdPersona on PersonaResolucionMRE, so no Guid parsing
        /// or format check happens when it is set.
        /// </summary>
        private string m_uIdPersona;

        public long nOrden
        {
            get { return m_nOrden; }
            set { m_nOrden = value; }
        }

        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        public string sEstadoRecibo
        {
            get { return m_sEstadoRecibo; }
            set { m_sEstadoRecibo = value; }
        }

        public string sDescTipoDocumento
        {
            get { return m_sDescTipoDocumento; }
            set { m_sDescTipoDocumento = value; }
        }

        public DateTime dFechaSYS
        {
            get { return m_dFechaSYS; }
            set { m_dFechaSYS = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }

        public bool bUsado
        {
            get { return m_bUsado; }
            set { m_bUsado = value; }
        }
        public string sCodCajero
        {
            get { return m_sCodCajero; }
            set { m_sCodCajero = value; }
        }

        public string sCodOficina
        {
            get { return m_sCodOficina; }
            set { m_sCodOficina = value; }
        }

        public string sSecuencia
        {
            get { return m_sSecuencia; }
            set { m_sSecuencia = value; }
        }
        public DateTime? dFechaBanco
        {
            get { return m_dFechaBanco; }
            set { m_dFechaBanco = value; }
        }


        /// <summary>
        /// SCodRecibo is the one property here whose name starts with a capital S; it reads and
        /// writes m_sCodRecibo.
        /// </summary>
        public string SCodRecibo
        {
            get { return m_sCodRecibo; }
            set { m_sCodRecibo = value; }
        }
        public string sHoraRecibo
        {
            get { return m_sHoraRecibo; }
            set { m_sHoraRecibo = value; }
        }
        public string sCodTributo
        {
            get { return m_sCodTributo; }
            set { m_sCodTributo = value; }
        }
        public string sTipoDoc
        {
            get { return m_sTipoDoc; }
            set { m_sTipoDoc = value; }
        }
        public string sDigitoVerifica
        {
            get { return m_sDigitoVerifica; }
            set { m_sDigitoVerifica = value; }
        }
        public decimal nImporte
        {
            get { return m_nImporte; }
            set { m_nImporte = value; }
        }

        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public int bEstadoAccion
        {
            get { return m_bEstadoAccion; }
            set { m_bEstadoAccion = value; }
        }
        public string uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }
    }
}
