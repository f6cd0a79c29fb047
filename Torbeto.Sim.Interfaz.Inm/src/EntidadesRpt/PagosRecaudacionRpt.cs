/*
 * Holds one record of ten text values, one timestamp and one amount as a plain mutable container.
 * Each property reads and writes only its own backing field, with no checks, conversion or shared
 * state, so callers fill it through the setters after construction and can read the values back in
 * any order.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and only code in the same
    /// assembly can use it.
    /// </summary>
    class PagosRecaudacionRpt
    {
        private string m_sTasa;
        private string m_sDescripcion;
        private string m_sNumeroTramite;
        private string m_sDependencia;
        private string m_sNombres;
        private string m_sTipoDoc;
        private string m_sNumeroDoc;
        private string m_sNroRecibo;
        private string m_sCodVerificacion;
        /// <summary>
        /// Stored exactly as given, with no time zone or precision handling.
        /// </summary>
        private DateTime m_dFechaHora;
        private string m_sMoneda;
        private decimal m_nImporte;

        /// <summary>
        /// Sets nothing, so until assigned every string property returns null, dFechaHora returns
        /// default(DateTime) and nImporte returns 0.
        /// </summary>
        public PagosRecaudacionRpt()
        {
        }

        public string sTasa
        {
            get { return m_sTasa; }
            set { m_sTasa = value; }
        }

        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        public string sNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

        public string sDependencia
        {
            get { return m_sDependencia; }
            set { m_sDependencia = value; }
        }

        public string sNombres
        {
            get { return m_sNombres; }
            set { m_sNombres = value; }
        }

        public string sTipoDoc
        {
            get { return m_sTipoDoc; }
            set { m_sTipoDoc = value; }
        }

        public string sNumeroDoc
        {
            get { return m_sNumeroDoc; }
            set { m_sNumeroDoc = value; }
        }

        public string sNroRecibo
        {
            get { return m_sNroRecibo; }
            set { m_sNroRecibo = value; }
        }

        public string sCodVerificacion
        {
            get { return m_sCodVerificacion; }
            set { m_sCodVerificacion = value; }
        }

        public DateTime dFechaHora
        {
            get { return m_dFechaHora; }
            set { m_dFechaHora = value; }
        }

        public string sMoneda
        {
            get { return m_sMoneda; }
            set { m_sMoneda = value; }
        }

        /// <summary>
        /// Nothing here links this amount to sMoneda, so a caller must set both to keep them
        /// consistent.
        /// </summary>
        public decimal nImporte
        {
            get { return m_nImporte; }
            set { m_nImporte = value; }
        }
    }
}
