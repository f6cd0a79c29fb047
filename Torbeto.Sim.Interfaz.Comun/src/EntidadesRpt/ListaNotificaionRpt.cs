/*
 * Holds a flat record of text, whole-number and date values in private fields, each exposed
 * through a public property that stores and returns the value unchanged. Nothing is validated or
 * converted, so the code that fills or reads the object must handle formatting and checks. Being
 * internal, the class is usable only inside its own assembly.
 */
using System;

namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    internal class ListaNotificaionRpt
    {
        #region Atributos
        /// <summary>
        /// String fields start as null until a caller sets them.
        /// </summary>
        private string m_NumNotificacion;
        /// <summary>
        /// Int fields read as 0 when never set, so an unset value looks the same as a real zero.
        /// </summary>
        private int m_NumNot;
        private string m_NumTramite;
        private string m_Dependencia;
        private string m_Motivo;
        private string m_Sumilla;
        private string m_Remitente;
        private string m_Destinatario;
        private string m_Direccion;
        /// <summary>
        /// DateTime is a value type, so this field and m_FecRecepciona read as DateTime.MinValue
        /// when never set, not as null.
        /// </summary>
        private DateTime m_FecHoraEmision;
        /// <summary>
        /// Unlike the two DateTime fields, this date is kept as text, so its format is whatever the
        /// caller stored and nothing here parses it.
        /// </summary>
        private string m_FecHoraEnvio;
        private int m_Plazo;
        private string m_Recepciona;
        private DateTime m_FecRecepciona;
        private string m_Estado;
        private string m_Observacion;
        private string m_Activo;
        #endregion

        #region Propiedades
        public string NumNotificacion
        {
            set { m_NumNotificacion = value; }
            get { return m_NumNotificacion; }
        }
        /// <summary>
        /// Stored separately from NumNotificacion, so nothing keeps the string and the int in step.
        /// </summary>
        public int NumNot
        {
            set { m_NumNot = value; }
            get { return m_NumNot; }
        }
        public string NumTramite
        {
            set { m_NumTramite = value; }
            get { return m_NumTramite; }
        }
        public string Dependencia
        {
            set { m_Dependencia = value; }
            get { return m_Dependencia; }
        }
        public string Motivo
        {
            set { m_Motivo = value; }
            get { return m_Motivo; }
        }
        public string Sumilla
        {
            set { m_Sumilla = value; }
            get { return m_Sumilla; }
        }
        public string Remitente
        {
            set { m_Remitente = value; }
            get { return m_Remitente; }
        }
        public string Destinatario
        {
            set { m_Destinatario = value; }
            get { return m_Destinatario; }
        }
        public string Direccion
        {
            set { m_Direccion = value; }
            get { return m_Direccion; }
        }
        public DateTime FecHoraEmision
        {
            set { m_FecHoraEmision = value; }
            get { return m_FecHoraEmision; }
        }
        public string FecHoraEnvio
        {
            set { m_FecHoraEnvio = value; }
            get { return m_FecHoraEnvio; }
        }
        public int Plazo
        {
            set { m_Plazo = value; }
            get { return m_Plazo; }
        }
        public string Recepciona
        {
            set { m_Recepciona = value; }
            get { return m_Recepciona; }
        }
        public DateTime FecRecepciona
        {
            set { m_FecRecepciona = value; }
            get { return m_FecRecepciona; }
        }
        public string Estado
        {
            set { m_Estado = value; }
            get { return m_Estado; }
        }
        public string Observacion
        {
            set { m_Observacion = value; }
            get { return m_Observacion; }
        }
        public string Activo
        {
            set { m_Activo = value; }
            get { return m_Activo; }
        }
        #endregion
    }

}
