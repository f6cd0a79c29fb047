/*
 * Holds one request record as a flat serializable set of 57 fields. These cover a person's
 * identity and document, appointment and request dates, state, stage and type ids with their
 * descriptions, report numbers, dFechaSgd and sNumeroSgd, and two byte-array payloads. Every
 * property reads and writes its backing field directly. The constructor assigns nothing, so
 * strings and byte arrays start null, Nullable members have no value, plain DateTime members hold
 * DateTime.MinValue, integers hold 0 and booleans hold false.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class SolicitudVulnerable
	{
		/// <summary>
		/// nIdCita uses Nullable&lt;int&gt;, so an unassigned appointment id is null rather than 0.
		/// Check HasValue before reading .Value, because .Value on an empty Nullable throws
		/// InvalidOperationException.
		/// </summary>
		private System.Nullable<System.Int32> m_nIdCita;
		private System.Int32 m_nIdPersonaSolicitudVulnerable;
		/// <summary>
		/// xTipo and nTipo are two independent Int32 fields, and assigning one does not change the
		/// other.
		/// </summary>
		private System.Int32 m_xTipo;
		private System.String m_sNombres;
		private System.String m_sApellidoPaterno;
		private System.String m_sApellidoMaterno;
		private System.String m_sIdTipoDocumento;
		private System.String m_sNroDocumento;
		/// <summary>
		/// The Nullable date members (dFechaIniSolicitud, dFechaFinSolicitud, dFechaInCit,
		/// dFechaFiCit and dFechaSolicitud) start without a value. Unlike the non-nullable dates
		/// further down, they can represent "not set" directly.
		/// </summary>
		private System.Nullable<System.DateTime> m_dFechaIniSolicitud;
		private System.Nullable<System.DateTime> m_dFechaFinSolicitud;
		private System.String m_sIdEstadoSolicitud;
		private System.Nullable<System.DateTime> m_dFechaInCit;
		private System.Nullable<System.DateTime> m_dFechaFiCit;
		private System.String m_sNumeroSolicitud;
		private System.Int32 m_nIdSolicitudVulnerable;
		private System.Nullable<System.DateTime> m_dFechaSolicitud;
		private System.String m_sNacionalidad;
		private System.Int32 m_nIdTipoTramite;
		private System.String m_sTipoTramite;
		private System.String m_sDependencia;
		private System.String m_sIdDependencia;
		/// <summary>
		/// uIdPersona is Nullable&lt;Guid&gt;, so null means no person id. Carne and
		/// AgregadoDocExoMultaMigra use a plain Guid instead, where Guid.Empty plays that role.
		/// </summary>
		private System.Nullable<System.Guid> m_uIdPersona;
		private System.String m_sNumeroTramiteVinculado;
		private System.String m_sDesHorarioCita;
		/// <summary>
		/// bExtremaVulnerabilidad (a bool) and sCondicionExtrema (a string) are stored separately,
		/// and nothing derives one from the other.
		/// </summary>
		private bool m_bExtremaVulnerabilidad;
		private System.String m_sFundamentacion;
		private System.String m_sUsuario;
		/// <summary>
		/// sIdEstado and sIdEstadoSolicitud are distinct fields. Stage data is likewise held in
		/// three unsynchronised forms: sIdEtapaSolicitud, nIdEtapa and sDescripcionEtapa.
		/// </summary>
		private System.String m_sIdEstado;
		private System.String m_sIdEtapaSolicitud;
		private System.String m_sIdTiempoAtencion;
		private System.String m_sIdTodos;
		private System.String m_sIdVulnerabilidad;
		/// <summary>
		/// sFechaSolicitud is a separate string from the Nullable dFechaSolicitud. No parsing or
		/// formatting links them, so setting one leaves the other unchanged or null.
		/// </summary>
		private System.String m_sFechaSolicitud;
		private System.String m_sCalidadMigratoria;
		/// <summary>
		/// This value is held as a string, so any day count must be computed and formatted by the
		/// caller; the class performs no date arithmetic.
		/// </summary>
		private System.String m_sDiasTranscurridos;
		private System.String m_sCondicionExtrema;
		/// <summary>
		/// sNroInforme and sNumeroInforme are two separate fields, so code that reads one will not
		/// see a value written to the other.
		/// </summary>
		private System.String m_sNroInforme;
        
		private System.Int32 m_nTipo;
		private System.Int32 m_nIdTipoSolicitudVulnerable;
		private System.Int32 m_nIdEtapa;
		/// <summary>
		/// nIdPersonaSolicitud is separate from nIdPersonaSolicitudVulnerable above. Both start at
		/// 0, which looks the same as an assigned zero.
		/// </summary>
		private System.Int32 m_nIdPersonaSolicitud;
		private System.String m_sDescripcionTipoSolicitudVulnerable;
        
		/// <summary>
		/// Non-nullable DateTime members such as dFechaSgd, dFechaHoraFirmado and dFechaNacimiento
		/// default to DateTime.MinValue. Because they cannot be null, a MinValue reading is the
		/// only sign that they were never assigned.
		/// </summary>
		private System.DateTime m_dFechaSgd;
		private System.String m_sNumeroSgd;
		/// <summary>
		/// Byte arrays are reference types, so the getter hands out the stored array itself and the
		/// setter keeps the caller's array. Later writes to either array change this record's
		/// content.
		/// </summary>
		private System.Byte[] m_xArchivo;
		private System.String m_sTipoRegistro;
		private System.String m_sDescripcionEtapa;
		private System.Boolean m_bAprox;
		/// <summary>
		/// sDiscapacitado is a string rather than a bool, so its possible values are whatever the
		/// code that fills it supplies.
		/// </summary>
		private System.String m_sDiscapacitado;
		private System.String m_sObservacion;
		private System.String m_sNumeroInforme;
		private System.DateTime m_dFechaHoraFirmado;
		/// <summary>
		/// When the object is serialized, the full contents of xArchivo and xDocumentoPdf are
		/// written too, which can make the payload large.
		/// </summary>
		private System.Byte[] m_xDocumentoPdf;
		private System.DateTime m_dFechaNacimiento;
		private System.String m_sSexo;
		/// <summary>
		/// nEdad is stored, not computed from dFechaNacimiento, so the two can disagree unless the
		/// caller sets both. For example, a birth date left at DateTime.MinValue can sit alongside
		/// an nEdad of 30.
		/// </summary>
		private System.Int32 m_nEdad;
		private System.String m_sOperador;

		public SolicitudVulnerable()
		{
		}
        public System.Nullable<System.Int32> nIdCita
        {
            get { return this.m_nIdCita; }
            set { this.m_nIdCita = value; }
        }
        public System.Int32 nIdPersonaSolicitudVulnerable
        {
            get { return this.m_nIdPersonaSolicitudVulnerable; }
            set { this.m_nIdPersonaSolicitudVulnerable = value; }
        }
        public System.Int32 xTipo
        {
            get { return this.m_xTipo; }
            set { this.m_xTipo = value; }
        }
        public System.String sNombres
        {
            get { return this.m_sNombres; }
            set { this.m_sNombres = value; }
        }
        public System.String sApellidoPaterno
        {
            get { return this.m_sApellidoPaterno; }
            set { this.m_sApellidoPaterno = value; }
        }
        public System.String sApellidoMaterno
        {
            get { return this.m_sApellidoMaterno; }
            set { this.m_sApellidoMaterno = value; }
        }
        public System.String sIdTipoDocumento
        {
            get { return this.m_sIdTipoDocumento; }
            set { this.m_sIdTipoDocumento = value; }
        }
        /// <summary>
        /// Neither sIdTipoDocumento nor sNroDocumento is validated, so null, empty or mismatched
        /// values are stored as given.
        /// </summary>
        public System.String sNroDocumento
        {
            get { return this.m_sNroDocumento; }
            set { this.m_sNroDocumento = value; }
        }
        public System.Nullable<System.DateTime> dFechaIniSolicitud
        {
            get { return this.m_dFechaIniSolicitud; }
            set { this.m_dFechaIniSolicitud = value; }
        }
        public System.Nullable<System.DateTime> dFechaFinSolicitud
        {
            get { return this.m_dFechaFinSolicitud; }
            set { this.m_dFechaFinSolicitud = value; }
        }
        public System.String sIdEstadoSolicitud
        {
            get { return this.m_sIdEstadoSolicitud; }
            set { this.m_sIdEstadoSolicitud = value; }
        }
        public System.Nullable<System.DateTime> dFechaInCit
        {
            get { return this.m_dFechaInCit; }
            set { this.m_dFechaInCit = value; }
        }
        public System.Nullable<System.DateTime> dFechaFiCit
        {
            get { return this.m_dFechaFiCit; }
            set { this.m_dFechaFiCit = value; }
        }
        public System.String sNumeroSolicitud
        {
            get { return this.m_sNumeroSolicitud; }
            set { this.m_sNumeroSolicitud = value; }
        }
        public System.Int32 nIdSolicitudVulnerable
        {
            get { return this.m_nIdSolicitudVulnerable; }
            set { this.m_nIdSolicitudVulnerable = value; }
        }
        public System.Nullable<System.DateTime> dFechaSolicitud
        {
            get { return this.m_dFechaSolicitud; }
            set { this.m_dFechaSolicitud = value; }
        }
        public System.String sNacionalidad
        {
            get { return this.m_sNacionalidad; }
            set { this.m_sNacionalidad = value; }
        }
        /// <summary>
        /// Three pairs each match an id with a text: nIdTipoTramite with sTipoTramite,
        /// sIdDependencia with sDependencia, and nIdTipoSolicitudVulnerable with
        /// sDescripcionTipoSolicitudVulnerable. No text is looked up here, so each must be set
        /// alongside its id.
        /// </summary>
        public System.Int32 nIdTipoTramite
        {
            get { return this.m_nIdTipoTramite; }
            set { this.m_nIdTipoTramite = value; }
        }
        public System.String sTipoTramite
        {
            get { return this.m_sTipoTramite; }
            set { this.m_sTipoTramite = value; }
        }
        public System.String sDependencia
        {
            get { return this.m_sDependencia; }
            set { this.m_sDependencia = value; }
        }
        public System.String sIdDependencia
        {
            get { return this.m_sIdDependencia; }
            set { this.m_sIdDependencia = value; }
        }
        public System.Nullable<System.Guid> uIdPersona
        {
            get { return this.m_uIdPersona; }
            set { this.m_uIdPersona = value; }
        }
        public System.String sNumeroTramiteVinculado
        {
            get { return this.m_sNumeroTramiteVinculado; }
            set { this.m_sNumeroTramiteVinculado = value; }
        }
        public System.String sDesHorarioCita
        {
            get { return this.m_sDesHorarioCita; }
            set { this.m_sDesHorarioCita = value; }
        }
        public System.Boolean bExtremaVulnerabilidad
        {
            get { return this.m_bExtremaVulnerabilidad; }
            set { this.m_bExtremaVulnerabilidad = value; }
        }
        public System.String sFundamentacion
        {
            get { return this.m_sFundamentacion; }
            set { this.m_sFundamentacion = value; }
        }
        public System.String sUsuario
        {
            get { return this.m_sUsuario; }
            set { this.m_sUsuario = value; }
        }
        public System.String sIdEstado
        {
            get { return this.m_sIdEstado; }
            set { this.m_sIdEstado = value; }
        }
        public System.String sIdEtapaSolicitud
        {
            get { return this.m_sIdEtapaSolicitud; }
            set { this.m_sIdEtapaSolicitud = value; }
        }
        public System.String sIdTiempoAtencion
        {
            get { return this.m_sIdTiempoAtencion; }
            set { this.m_sIdTiempoAtencion = value; }
        }
        public System.String sIdTodos
        {
            get { return this.m_sIdTodos; }
            set { this.m_sIdTodos = value; }
        }
        public System.String sIdVulnerabilidad
        {
            get { return this.m_sIdVulnerabilidad; }
            set { this.m_sIdVulnerabilidad = value; }
        }
        public System.String sFechaSolicitud
        {
            get { return this.m_sFechaSolicitud; }
            set { this.m_sFechaSolicitud = value; }
        }
        public System.String sCalidadMigratoria
        {
            get { return this.m_sCalidadMigratoria; }
            set { this.m_sCalidadMigratoria = value; }
        }
        public System.String sDiasTranscurridos
        {
            get { return this.m_sDiasTranscurridos; }
            set { this.m_sDiasTranscurridos = value; }
        }
        public System.String sCondicionExtrema
        {
            get { return this.m_sCondicionExtrema; }
            set { this.m_sCondicionExtrema = value; }
        }
        public System.String sNroInforme
        {
            get { return this.m_sNroInforme; }
            set { this.m_sNroInforme = value; }
        }
        public System.Int32 nTipo
        {
            get { return this.m_nTipo; }
            set { this.m_nTipo = value; }
        }
        public System.Int32 nIdTipoSolicitudVulnerable
        {
            get { return this.m_nIdTipoSolicitudVulnerable; }
            set { this.m_nIdTipoSolicitudVulnerable = value; }
        }
        public System.Int32 nIdEtapa
        {
            get { return this.m_nIdEtapa; }
            set { this.m_nIdEtapa = value; }
        }
        public System.Int32 nIdPersonaSolicitud
        {
            get { return this.m_nIdPersonaSolicitud; }
            set { this.m_nIdPersonaSolicitud = value; }
        }
        public System.String sDescripcionTipoSolicitudVulnerable
        {
            get { return this.m_sDescripcionTipoSolicitudVulnerable; }
            set { this.m_sDescripcionTipoSolicitudVulnerable = value; }
        }
        /// <summary>
        /// dFechaSgd and sNumeroSgd are set independently. A MinValue date next to a filled number
        /// means only the number was assigned.
        /// </summary>
        public System.DateTime dFechaSgd
        {
            get { return this.m_dFechaSgd; }
            set { this.m_dFechaSgd = value; }
        }
        public System.String sNumeroSgd
        {
            get { return this.m_sNumeroSgd; }
            set { this.m_sNumeroSgd = value; }
        }
        public System.Byte[] xArchivo
        {
            get { return this.m_xArchivo; }
            set { this.m_xArchivo = value; }
        }
        public System.String sTipoRegistro
        {
            get { return this.m_sTipoRegistro; }
            set { this.m_sTipoRegistro = value; }
        }
        public System.String sDescripcionEtapa
        {
            get { return this.m_sDescripcionEtapa; }
            set { this.m_sDescripcionEtapa = value; }
        }
        public System.Boolean bAprox
        {
            get { return this.m_bAprox; }
            set { this.m_bAprox = value; }
        }
        public System.String sDiscapacitado
        {
            get { return this.m_sDiscapacitado; }
            set { this.m_sDiscapacitado = value; }
        }
        public System.String sObservacion
        {
            get { return this.m_sObservacion; }
            set { this.m_sObservacion = value; }
        }
        public System.String sNumeroInforme
        {
            get { return this.m_sNumeroInforme; }
            set { this.m_sNumeroInforme = value; }
        }
        /// <summary>
        /// The setter stores whatever DateTimeKind the caller supplies, with no conversion to local
        /// time or UTC.
        /// </summary>
        public System.DateTime dFechaHoraFirmado
        {
            get { return this.m_dFechaHoraFirmado; }
            set { this.m_dFechaHoraFirmado = value; }
        }
        public System.Byte[] xDocumentoPdf
        {
            get { return this.m_xDocumentoPdf; }
            set { this.m_xDocumentoPdf = value; }
        }
        /// <summary>
        /// Copying this value into AutorizacionMRE or AgregadoDocExoMultaMigra carries MinValue
        /// across unchanged. Only AutorizacionMRE's own constructor starts its birth date at
        /// DateTime.Now.
        /// </summary>
        public System.DateTime dFechaNacimiento
        {
            get { return this.m_dFechaNacimiento; }
            set { this.m_dFechaNacimiento = value; }
        }
        public System.String sSexo
        {
            get { return this.m_sSexo; }
            set { this.m_sSexo = value; }
        }
        public System.Int32 nEdad
        {
            get { return this.m_nEdad; }
            set { this.m_nEdad = value; }
        }
        /// <summary>
        /// sOperador and sUsuario are separate strings, and nothing here relates them.
        /// </summary>
        public System.String sOperador
        {
            get { return this.m_sOperador; }
            set { this.m_sOperador = value; }
        }
	}
}
