/*
 * Carries one row of a daily report listing as flat values: an integer id, text for group, shift,
 * dependency, sender, recipient, post and number, plus a date, a year and a file flag. Each
 * property only reads or writes its backing field, with no validation or formatting, so whatever a
 * caller stores comes back unchanged.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serializable lets runtime serialization copy the private fields, so renaming or retyping one
    /// changes the serialized form.
    /// </summary>
    [Serializable()]
    public class ReporteInformeDiarioDTO
    {
        private int m_nIdInformeDiario;
        private string m_sGrupo;
        private string m_sTurno;
        /// <summary>
        /// When never set this stays DateTime.MinValue rather than null, so a missing date cannot
        /// be told apart from that value.
        /// </summary>
        private DateTime m_dFecha;
        private string m_sDependencia;
        private string m_sOperadorRemitente;
        private string m_sDestinatario;
        private string m_sCargo;
        private string m_sNumero;
        /// <summary>
        /// Stored apart from m_dFecha: setting either one never updates the other, so the two can
        /// disagree.
        /// </summary>
        private int m_nAnio;
        /// <summary>
        /// False until a caller sets it; nothing in this class checks it against any stored file.
        /// </summary>
        private bool m_bTieneArchivo;

        public int nIdInformeDiario
        {
            get { return this.m_nIdInformeDiario; }
            set { this.m_nIdInformeDiario = value; }
        }
        public string sGrupo
        {
            get { return this.m_sGrupo; }
            set { this.m_sGrupo = value; }
        }
        public string sTurno
        {
            get { return this.m_sTurno; }
            set { this.m_sTurno = value; }
        }
        public DateTime dFecha
        {
            get { return this.m_dFecha; }
            set { this.m_dFecha = value; }
        }
        public string sDependencia
        {
            get { return this.m_sDependencia; }
            set { this.m_sDependencia = value; }
        }
        public string sOperadorRemitente
        {
            get { return this.m_sOperadorRemitente; }
            set { this.m_sOperadorRemitente = value; }
        }
        public string sDestinatario
        {
            get { return this.m_sDestinatario; }
            set { this.m_sDestinatario = value; }
        }
        public string sCargo
        {
            get { return this.m_sCargo; }
            set { this.m_sCargo = value; }
        }
        public string sNumero
        {
            get { return this.m_sNumero; }
            set { this.m_sNumero = value; }
        }
        public int nAnio
        {
            get { return this.m_nAnio; }
            set { this.m_nAnio = value; }
        }
        public bool bTieneArchivo
        {
            get { return this.m_bTieneArchivo; }
            set { this.m_bTieneArchivo = value; }
        }
    }
}
