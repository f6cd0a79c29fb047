/*
 * Carries one migration alert record as a serializable set of fields: document, name, nationality,
 * dependency, response codes, audit, session and network values. Every property simply reads or
 * writes its backing field, with no validation. The parameterless constructor gives almost every
 * member a neutral value: an empty string, zero, false, null, or the current local time. Most
 * string properties can therefore be read on a fresh instance without null checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class AlertaMigratoria
    {
        private String _sTipo;
        private Int32 _nIdAlertaMigratoriaExt;
        /// <summary>
        /// Like the other three DateTime fields, this has no unset marker. The constructor stamps
        /// it with DateTime.Now instead of a sentinel such as MinValue.
        /// </summary>
        private DateTime _dFechaHoraInicioAle;
        private String _sIdDocumento;
        private String _sNumeroDoc;
        private String _sNumeroDniPais;
        /// <summary>
        /// Nullable, so an instance can exist without a person Guid. The constructor sets it to
        /// null, and readers must check HasValue before using Value.
        /// </summary>
        private Guid? _uIdPersona;
        private String _sPrimerApellido;
        private String _sSegundoApellido;
        private String _sNombres;
        private String _sGenero;
        /// <summary>
        /// This is a DateTime, and the constructor defaults it to the current time. A new alert
        /// therefore carries a birth date equal to its creation moment until a caller overwrites
        /// it.
        /// </summary>
        private DateTime _dFechaNacimiento;
        private String _sIdPaisNacionalidad;
        private String _sIdDependencia;
        private String _sTipoMov;
        private String _sCodigoRespuestaWS;
        private String _sDescripcionRespuestaWS;
        private String _sCodigoAlertaPais;
        /// <summary>
        /// The constructor never assigns this field, so unlike most strings it stays null on a new
        /// instance.
        /// </summary>
        private String _sCodigoErrorPais;
        private String _sDescripcionAlertaPais;
        private String _sIdSistemaConsulta;
        private String _sIdPaisAlerta;
        private Int32 _nCodigoAuditoria;
        private String _sIdMovMigratorio;
        private Int32 _nIdOperador;
        private String _sNombrePuestoControl;
        private Int32 _nIdSesion;
        private Boolean _bActivo;
        private DateTime _dFechaHoraFinAle;
        private DateTime _dFechaHoraAud;
        private Int32 _nIdTipoRptaAlertaMig;
        private Int32 _nCodigo;
        private String _sMensaje;
        private Int32 _nCodigoAlerta;
        /// <summary>
        /// This field and sNumeroMac are also skipped by the constructor and start as null.
        /// </summary>
        private String _sNumeroIp;
        private String _sNumeroMac;
        private String _sTipoDocUsuario;
        private String _sNumeroDocUsuario;
        private Int32 _nIdTipoAlertaMigratoria;
        private String _sTipoDocumentoServicio;
        private String _sNroDocumentoServicio;
        private String _sDireccionServicioWeb;

        public string sTipo
        { get => _sTipo; set => _sTipo = value; }
        public Int32 nIdAlertaMigratoriaExt
        { get => _nIdAlertaMigratoriaExt; set => _nIdAlertaMigratoriaExt = value; }
        public DateTime dFechaHoraInicioAle
        { get => _dFechaHoraInicioAle; set => _dFechaHoraInicioAle = value; }
        public string sIdDocumento
        { get => _sIdDocumento; set => _sIdDocumento = value; }
        public string sNumeroDoc
        { get => _sNumeroDoc; set => _sNumeroDoc = value; }
        public string sNumeroDniPais
        { get => _sNumeroDniPais; set => _sNumeroDniPais = value; }
        /// <summary>
        /// Passes the nullable value through unchanged; assigning null clears it.
        /// </summary>
        public Guid? uIdPersona
        { get => _uIdPersona; set => _uIdPersona = value; }
        public string sPrimerApellido
        { get => _sPrimerApellido; set => _sPrimerApellido = value; }
        public string sSegundoApellido
        { get => _sSegundoApellido; set => _sSegundoApellido = value; }
        public string sNombres
        { get => _sNombres; set => _sNombres = value; }
        public string sGenero
        { get => _sGenero; set => _sGenero = value; }
        public DateTime dFechaNacimiento
        { get => _dFechaNacimiento; set => _dFechaNacimiento = value; }
        public string sIdPaisNacionalidad
        { get => _sIdPaisNacionalidad; set => _sIdPaisNacionalidad = value; }
        public string sIdDependencia
        { get => _sIdDependencia; set => _sIdDependencia = value; }
        public string sTipoMov
        { get => _sTipoMov; set => _sTipoMov = value; }
        public string sCodigoRespuestaWS
        { get => _sCodigoRespuestaWS; set => _sCodigoRespuestaWS = value; }
        public string sDescripcionRespuestaWS
        { get => _sDescripcionRespuestaWS; set => _sDescripcionRespuestaWS = value; }
        public string sCodigoAlertaPais
        { get => _sCodigoAlertaPais; set => _sCodigoAlertaPais = value; }
        public string sCodigoErrorPais
        { get => _sCodigoErrorPais; set => _sCodigoErrorPais = value; }
        public string sDescripcionAlertaPais
        { get => _sDescripcionAlertaPais; set => _sDescripcionAlertaPais = value; }
        public string sIdSistemaConsulta
        { get => _sIdSistemaConsulta; set => _sIdSistemaConsulta = value; }
        public string sIdPaisAlerta
        { get => _sIdPaisAlerta; set => _sIdPaisAlerta = value; }
        public Int32 nCodigoAuditoria
        { get => _nCodigoAuditoria; set => _nCodigoAuditoria = value; }
        public string sIdMovMigratorio
        { get => _sIdMovMigratorio; set => _sIdMovMigratorio = value; }
        public Int32 nIdOperador
        { get => _nIdOperador; set => _nIdOperador = value; }
        public string sNombrePuestoControl
        { get => _sNombrePuestoControl; set => _sNombrePuestoControl = value; }
        public Int32 nIdSesion
        { get => _nIdSesion; set => _nIdSesion = value; }
        public bool bActivo
        { get => _bActivo; set => _bActivo = value; }
        public DateTime dFechaHoraFinAle
        { get => _dFechaHoraFinAle; set => _dFechaHoraFinAle = value; }
        public DateTime dFechaHoraAud
        { get => _dFechaHoraAud; set => _dFechaHoraAud = value; }
        public Int32 nIdTipoRptaAlertaMig
        { get => _nIdTipoRptaAlertaMig; set => _nIdTipoRptaAlertaMig = value; }
        public Int32 nCodigo
        { get => _nCodigo; set => _nCodigo = value; }
        public string sMensaje
        { get => _sMensaje; set => _sMensaje = value; }
        public Int32 nCodigoAlerta
        { get => _nCodigoAlerta; set => _nCodigoAlerta = value; }
        public string sNumeroIp
        { get => _sNumeroIp; set => _sNumeroIp = value; }
        public string sNumeroMac
        { get => _sNumeroMac; set => _sNumeroMac = value; }
        public string sTipoDocUsuario
        { get => _sTipoDocUsuario; set => _sTipoDocUsuario = value; }
        public string sNumeroDocUsuario
        { get => _sNumeroDocUsuario; set => _sNumeroDocUsuario = value; }
        public Int32 nIdTipoAlertaMigratoria
        { get => _nIdTipoAlertaMigratoria; set => _nIdTipoAlertaMigratoria = value; }
        public string sTipoDocumentoServicio
        { get => _sTipoDocumentoServicio; set => _sTipoDocumentoServicio = value; }
        public string sNroDocumentoServicio
        { get => _sNroDocumentoServicio; set => _sNroDocumentoServicio = value; }
        public string sDireccionServicioWeb
        { get => _sDireccionServicioWeb; set => _sDireccionServicioWeb = value; }

        /// <summary>
        /// Each DateTime.Now call reads the clock separately. For an instance built at
        /// 10:00:00.000, the four dates may differ by a few ticks instead of being identical, so
        /// compare them with a tolerance if equality matters.
        /// </summary>
        public AlertaMigratoria()
        {
            sTipo = "";
            nIdAlertaMigratoriaExt = 0;
            // DateTime.Now gives local time, not UTC. Convert before comparing with or storing
            // next to UTC values.
            dFechaHoraInicioAle = DateTime.Now;
            sIdDocumento = "";
            sNumeroDoc = "";
            sNumeroDniPais = "";
            // Keeps the Guid? empty; this is the only member the constructor explicitly sets to
            // null.
            uIdPersona = null;
            sPrimerApellido = "";
            sSegundoApellido = "";
            sNombres = "";
            sGenero = "";
            dFechaNacimiento = DateTime.Now;
            sIdPaisNacionalidad = "";
            sIdDependencia = "";
            sTipoMov = "";
            sCodigoRespuestaWS = "";
            sDescripcionRespuestaWS = "";
            sCodigoAlertaPais = "";
            sDescripcionAlertaPais = "";
            sIdSistemaConsulta = "";
            sIdPaisAlerta = "";
            nCodigoAuditoria = 0;
            sIdMovMigratorio = "";
            nIdOperador = 0;
            sNombrePuestoControl = "";
            nIdSesion = 0;
            // Numeric and boolean members get their type defaults again here (0 and false). This
            // changes nothing at runtime but records the intended starting state.
            bActivo = false;
            dFechaHoraFinAle = DateTime.Now;
            dFechaHoraAud = DateTime.Now;
            nIdTipoRptaAlertaMig = 0;
            nCodigo = 0;
            sMensaje = "";
            nCodigoAlerta = 0;
            sTipoDocUsuario = "";
            sNumeroDocUsuario = "";
            sTipoDocumentoServicio = "";
            sNroDocumentoServicio = "";
            nIdTipoAlertaMigratoria = 0;
            // After this line every string property is "", except sCodigoErrorPais, sNumeroIp and
            // sNumeroMac, which remain null.
            sDireccionServicioWeb = "";
        }
    }
}
