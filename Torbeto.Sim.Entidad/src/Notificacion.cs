using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Notificacion
    {
        public Notificacion(){ }

        /// <summary>
        /// The parameters take the field names, so each assignment needs this. to reach the field
        /// instead of the parameter. The order of arguments is not the order of assignment, so
        /// calls must follow the parameter list. nFila and NroNotificacion are not set here and
        /// stay at 0 and null.
        /// </summary>
        public Notificacion(string m_NumeroTramite, string m_Ano, int m_NumeroNot, string m_IdDependencia, int m_IdMotivo, string m_Sumilla, string m_Remitente, string m_Destinatario, string m_Direccion, DateTime m_FechaHoraEmision, DateTime? m_FechaHoraEnvio, int m_DiasPlazo, string m_Recepciona, DateTime? m_FechaRecepciona, string m_Estado, string m_Observaciones, bool m_Activo)
        {
            this.m_Ano = m_Ano;
            this.m_NumeroNot = m_NumeroNot;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdDependencia = m_IdDependencia;
            this.m_IdMotivo = m_IdMotivo;
            this.m_Sumilla = m_Sumilla;
            this.m_Remitente = m_Remitente;
            this.m_Destinatario = m_Destinatario;
            this.m_Direccion = m_Direccion;
            this.m_FechaHoraEmision = m_FechaHoraEmision;
            this.m_FechaHoraEnvio = m_FechaHoraEnvio;
            this.m_DiasPlazo = m_DiasPlazo;
            this.m_Recepciona = m_Recepciona;
            this.m_FechaRecepciona = m_FechaRecepciona;
            this.m_Estado = m_Estado;
            this.m_Observaciones = m_Observaciones;
            this.m_Activo = m_Activo;
        }
        
        /// <summary>
        /// This is a 64-bit counter. It is never set by either constructor and starts at 0.
        /// </summary>
        private Int64 m_nFila;
        public Int64 nFila
        {
            set { m_nFila = value; }
            get { return m_nFila; }
        }

        /// <summary>
        /// This is a string and is independent of NumeroNot (int) and Ano (string). Nothing here
        /// derives one from the other.
        /// </summary>
        private string m_NroNotificacion;
        public string NroNotificacion
        {
            get { return m_NroNotificacion; }
            set { m_NroNotificacion = value; }
        }
        
        /// <summary>
        /// Año del Notificacion
        /// </summary>
        private string m_Ano;
        /// <summary>
        /// Año del Notificacion
        /// </summary>
        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }
        /// <summary>
        /// Número de notificación
        /// </summary>
        private int m_NumeroNot;
        /// <summary>
        /// Número de notificación
        /// </summary>
        public int NumeroNot
        {
            get { return m_NumeroNot; }
            set { m_NumeroNot = value; }
        }
        /// <summary>
        /// Número de Trámite Asociado a la Notificacion
        /// </summary>
        private string m_NumeroTramite;
        /// <summary>
        /// Número de Trámite Asociado a la Notificacion
        /// </summary>
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        /// <summary>
        /// Tipo de dependencia que emite la notificación.
        /// </summary>
        private string m_IdDependencia;
        /// <summary>
        /// Tipo de dependencia que emite la notificación.
        /// </summary>
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        /// <summary>
        /// Tipo de motivo de notificación.
        /// </summary>
        private int m_IdMotivo;
        /// <summary>
        /// Tipo de motivo de notificación.
        /// </summary>
        public int IdMotivo
        {
            get { return m_IdMotivo; }
            set { m_IdMotivo = value; }
        }
        /// <summary>
        /// Información del motivo de la notificación.
        /// </summary>
        private string m_Sumilla;
        /// <summary>
        /// Información del motivo de la notificación.
        /// </summary>
        public string Sumilla
        {
            get { return m_Sumilla; }
            set { m_Sumilla = value; }
        }
        /// <summary>
        /// Información de la persona remitente del documento (auto-completado).
        /// </summary>
        private string m_Remitente;
        /// <summary>
        /// Información de la persona remitente del documento (auto-completado).
        /// </summary>
        public string Remitente
        {
            get { return m_Remitente; }
            set { m_Remitente = value; }
        }
        /// <summary>
        /// Información de la persona a la que se notifica.
        /// </summary>
        private string m_Destinatario;
        /// <summary>
        /// Información de la persona a la que se notifica.
        /// </summary>
        public string Destinatario
        {
            get { return m_Destinatario; }
            set { m_Destinatario = value; }
        }
        /// <summary>
        /// Dirección a la que se envía la notificación.
        /// </summary>
        private string m_Direccion;
        /// <summary>
        /// Dirección a la que se envía la notificación.
        /// </summary>
        public string Direccion
        {
            get { return m_Direccion; }
            set { m_Direccion = value; }
        }
        /// <summary>
        /// Fecha y hora de emisión de la notificación.
        /// </summary>
        private DateTime m_FechaHoraEmision;
        /// <summary>
        /// Fecha y hora de emisión de la notificación.
        /// </summary>
        public DateTime FechaHoraEmision
        {
            get { return m_FechaHoraEmision; }
            set { m_FechaHoraEmision = value; }
        }
        /// <summary>
        /// Fecha y hora de recepción de la notificación.
        /// </summary>
        private DateTime? m_FechaRecepciona;
        /// <summary>
        /// Fecha y hora de recepción de la notificación.
        /// </summary>
        public DateTime? FechaRecepciona
        {
            get { return m_FechaRecepciona; }
            set { m_FechaRecepciona = value; }
        }
        /// <summary>
        /// Fecha y hora de envío de la notificación.
        /// </summary>
        private DateTime? m_FechaHoraEnvio;
        /// <summary>
        /// Fecha y hora de envío de la notificación.
        /// </summary>
        public DateTime? FechaHoraEnvio
        {
            get { return m_FechaHoraEnvio; }
            set { m_FechaHoraEnvio = value; }
        }
        /// <summary>
        /// Días de Plazo para Notificacion de expulsión.
        /// </summary>
        private int m_DiasPlazo;
        /// <summary>
        /// Días de Plazo para Notificacion de expulsión.
        /// </summary>
        public int DiasPlazo
        {
            get { return m_DiasPlazo; }
            set { m_DiasPlazo = value; }
        }
        /// <summary>
        /// Información de la persona que recepciona la notificación (Autogenerado).
        /// </summary>
        private string m_Recepciona;
        /// <summary>
        /// Información de la persona que recepciona la notificación (Autogenerado).
        /// </summary>
        public string Recepciona
        {
            get { return m_Recepciona; }
            set { m_Recepciona = value; }
        }
        /// <summary>
        /// Estado de la notificación.
        /// </summary>
        private string m_Estado;
        /// <summary>
        /// Estado de la notificación.
        /// </summary>
        public string Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
        /// <summary>
        /// Observaciones de la notificación.
        /// </summary>
        private string m_Observaciones;
        /// <summary>
        /// Observaciones de la notificación.
        /// </summary>
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        /// <summary>
        /// Indica si la notificación esta activa (TRUE:Sí FALSE:No).
        /// </summary>
        private bool m_Activo;
        /// <summary>
        /// Indica si la notificación esta activa (TRUE:Sí FALSE:No).
        /// </summary>
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
