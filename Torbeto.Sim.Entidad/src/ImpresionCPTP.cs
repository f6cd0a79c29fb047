/*
 * Serializable record of a print job that joins the print data with person and document details.
 * The print data covers type, reason, station, printer, state and annulment; the person and
 * document details include names, nationality, carnet number and several dates. The parameterised
 * constructor fills only the print fields; IdImpresion, the descriptive names and the person
 * fields are set through properties afterwards. Two read-only properties turn the short type and
 * state codes into display text.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImpresionCPTP
    {
        public ImpresionCPTP()
        {
        }

        /// <summary>
        /// Each parameter has the same name as its field, so every assignment needs this.; without
        /// it the parameter would be assigned to itself and the field would keep its default.
        /// IdImpresion, DescMotivo, NomEstacion and all person and date fields are not set here and
        /// keep 0, null, DateTime.MinValue or Guid.Empty.
        /// </summary>
        public ImpresionCPTP(string m_Tipo, int m_IdMotivoImpresion, int m_IdRegistro, int m_IdEstacion, string m_NombreImpresora, 
                             string m_Estado, bool m_Anulado, string m_Observaciones, string m_NumeroTramite)
        {
            this.m_Tipo = m_Tipo;
            this.m_IdMotivoImpresion = m_IdMotivoImpresion;
            this.m_IdRegistro = m_IdRegistro;
            this.m_IdEstacion = m_IdEstacion;
            this.m_NombreImpresora = m_NombreImpresora;
            this.m_Estado = m_Estado;
            this.m_Anulado = m_Anulado;
            this.m_Observaciones = m_Observaciones;
            this.m_NumeroTramite = m_NumeroTramite;
        }
        /// <summary>
        /// IdImpresion is not a constructor parameter, so an object built with the constructor
        /// reads 0 here until it is set.
        /// </summary>
        int m_IdImpresion;
        public int IdImpresion
        {
            get { return m_IdImpresion; }
            set { m_IdImpresion = value; }
        }
        string m_Tipo;
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }
        int m_IdMotivoImpresion;
        public int IdMotivoImpresion
        {
            get { return m_IdMotivoImpresion; }
            set { m_IdMotivoImpresion = value; }
        }
        string m_DescMotivo;
        public string DescMotivo
        {
            get { return m_DescMotivo; }
            set { m_DescMotivo = value; }
        }
        int m_IdRegistro;
        public int IdRegistro
        {
            get { return m_IdRegistro; }
            set { m_IdRegistro = value; }
        }
        int m_IdEstacion;
        public int IdEstacion
        {
            get { return m_IdEstacion; }
            set { m_IdEstacion = value; }
        }
        string m_NomEstacion;
        public string NomEstacion
        {
            get { return m_NomEstacion; }
            set { m_NomEstacion = value; }
        }
        string m_NombreImpresora;
        public string NombreImpresora
        {
            get { return m_NombreImpresora; }
            set { m_NombreImpresora = value; }
        }
        string m_Estado;
        public string Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
        bool m_Anulado;
        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }
        string m_Observaciones;
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        string m_NumeroTramite;
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }
        /// <summary>
        /// Maps Tipo to text: "C" gives "Carnet", "Ficha" gives "Ficha", and any other value,
        /// including null or a lowercase "c", gives "&lt;Desconocido&gt;". The comparisons are
        /// exact and case-sensitive.
        /// </summary>
        public string DescripcionTipo
        {
            get {  return m_Tipo=="C" ? "Carnet" : m_Tipo=="Ficha" ? "Ficha" : "<Desconocido>"; }
        }
        /// <summary>
        /// Maps Estado to text: "P" gives "Pre-Impresión", "I" gives "Impresión", and any other
        /// value or null gives "&lt;Desconocido&gt;". It has no setter and reads Estado on every
        /// call, so it follows later changes to Estado.
        /// </summary>
        public string DescripcionEstado
        {
            get { return m_Estado == "P" ? "Pre-Impresión" : m_Estado == "I" ? "Impresión" : "<Desconocido>"; }
        }
        DateTime m_FechaHoraAud;
        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }
        string m_Nombre;
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        string m_Paterno;
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        string m_Materno;
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        int m_IdCalidad;
        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }
        /// <summary>
        /// IdPersona is a Guid, so an unset value is Guid.Empty rather than null.
        /// </summary>
        Guid m_IdPersona;
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        string m_IdPaisNacionalidad;
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        string m_NumeroCarnet;
        public string NumeroCarnet
        {
            get { return m_NumeroCarnet; }
            set { m_NumeroCarnet = value; }
        }
        DateTime m_FechaInscripcion;
        public DateTime FechaInscripcion
        {
            get { return m_FechaInscripcion; }
            set { m_FechaInscripcion = value; }
        }
        /// <summary>
        /// FechaInscripcion, FechaVenc and FechaHora are non-nullable, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        DateTime m_FechaVenc;
        public DateTime FechaVenc
        {
            get { return m_FechaVenc; }
            set { m_FechaVenc = value; }
        }
        DateTime m_FechaHora;
        public DateTime FechaHora
        {
            get { return m_FechaHora; }
            set { m_FechaHora = value; }
        }
        /// <summary>
        /// EstadoActual is independent of Estado; DescripcionEstado reads only Estado.
        /// </summary>
        string m_EstadoActual;
        public string EstadoActual
        {
            get { return m_EstadoActual; }
            set { m_EstadoActual = value; }
        }
        int m_IdTipoTramite;
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
    }
}
