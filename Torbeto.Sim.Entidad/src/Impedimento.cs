/*
 * Carries one impediment record for a person as a plain serializable data object with no logic of
 * its own. It keeps the person's key in IdPersona, a separate nested Persona created with each
 * instance, and its own copy of the name, nationality and document fields. None of these is kept
 * in step with the others, so a caller that changes one must update the rest itself. Resolution,
 * start, end, revocation and exit-order details sit beside two flags, Vigente and Activo, which
 * are stored as given and never derived from the dates.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Impedimento
    {
        #region Campos
        private string m_IdImpedimento;
        private Guid m_IdPersona;
        private bool m_Definitivo;
        private string m_NroResolucion;
        /// <summary>
        /// The non-nullable dates start at DateTime.MinValue when unset, so an unassigned
        /// FechaResolucion or FechaInicio can't be told apart from that value; the nullable dates
        /// below use null instead.
        /// </summary>
        private DateTime m_FechaResolucion;
        private DateTime m_FechaInicio;
        /// <summary>
        /// Nullable, so an impediment with no end date is held as null rather than as a sentinel
        /// date.
        /// </summary>
        private DateTime? m_FechaFin;
        private string m_NroResoDeroga;
        private DateTime? m_FechaResoDeroga;
        private bool m_Vigente;
        private bool m_Activo;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_IdPaisNacionalidad;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        /// <summary>
        /// The only integer key here; the other Id fields are strings.
        /// </summary>
        private int m_IdMotivoImpedimento;
        private string m_NroExpediente;
        private string m_Observaciones;
        private string m_NroDictamen;
        private string m_NroOrdenSalida;
        private DateTime? m_FechaOrdenSalida;
        /// <summary>
        /// Created eagerly, so Persona is non-null unless assigned null. Binary serialization of
        /// Impedimento requires Persona to be serializable too.
        /// </summary>
        private Persona m_Persona = new Persona();
        #endregion

        #region Constructores
        public Impedimento()
        {
        }
        #endregion

        #region Metodos Set Get
        public string IdImpedimento
        {
            get { return m_IdImpedimento; }
            set { m_IdImpedimento = value; }
        }
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        public Persona Persona
        {
            get { return m_Persona; }
            set { m_Persona = value; }
        }
        /// <summary>
        /// Stored as given; nothing here relates Definitivo to FechaFin.
        /// </summary>
        public bool Definitivo
        {
            get { return m_Definitivo; }
            set { m_Definitivo = value; }
        }
        public string NroResolucion
        {
            get { return m_NroResolucion; }
            set { m_NroResolucion = value; }
        }
        public DateTime FechaResolucion
        {
            get { return m_FechaResolucion; }
            set { m_FechaResolucion = value; }
        }
        public DateTime FechaInicio
        {
            get { return m_FechaInicio; }
            set { m_FechaInicio = value; }
        }
        public DateTime? FechaFin
        {
            get { return m_FechaFin; }
            set { m_FechaFin = value; }
        }
        public string NroResoDeroga
        {
            get { return m_NroResoDeroga; }
            set { m_NroResoDeroga = value; }
        }
        public DateTime? FechaResoDeroga
        {
            get { return m_FechaResoDeroga; }
            set { m_FechaResoDeroga = value; }
        }
        /// <summary>
        /// Vigente and Activo are independent flags; a setter for one never changes the other.
        /// </summary>
        public bool Vigente
        {
            get { return m_Vigente; }
            set { m_Vigente = value; }
        }
        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        public int IdMotivoImpedimento
        {
            get { return m_IdMotivoImpedimento; }
            set { m_IdMotivoImpedimento = value; }
        }
        public string NroExpediente
        {
            get { return m_NroExpediente; }
            set { m_NroExpediente = value; }
        }
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        public string NroDictamen
        {
            get { return m_NroDictamen; }
            set { m_NroDictamen = value; }
        }
        public string NroOrdenSalida
        {
            get { return m_NroOrdenSalida; }
            set { m_NroOrdenSalida = value; }
        }
        /// <summary>
        /// Nullable like FechaFin, so a record without an exit order keeps null here.
        /// </summary>
        public DateTime? FechaOrdenSalida
        {
            get { return m_FechaOrdenSalida; }
            set { m_FechaOrdenSalida = value; }
        }
        #endregion
    }
}
