/*
 * Holds one serializable record made only of get/set properties over private backing fields:
 * identity and document fields in the …Beneficiario and …RepLegal groups, appointment, session and
 * procedure identifiers, entry and stay flags, status and message text, several timestamps, and an
 * attachment as raw bytes. No property has logic of its own, so any check that fields agree with
 * each other is left to the code that fills or reads the object. The parameterless constructor is
 * the only place defaults are set. It gives almost every property a non-null starting value and
 * gives uIdPersona a new Guid. Callers that want stored data must therefore overwrite those
 * defaults after construction.
 */
using System;

namespace Torbeto.Sim.Entidad 
{
    /// <summary>
    /// The attribute marks the type for runtime serialization, which works on the private fields.
    /// Renaming, removing or retyping a backing field therefore changes the serialized shape even
    /// when the public property keeps its name and type.
    /// </summary>
    [Serializable()]
    public class ActualizacionDatosPDA
    {
        /// <summary>
        /// The constructor does not set this field, so a new instance holds 0, the int default.
        /// </summary>
        private int _MyProperty;

        public int MyProperty
        {
            get { return this._MyProperty; }
            set { this._MyProperty = value; }
        }

        #region Declarations

        /// <summary>
        /// Each field backs exactly one public property below. Only the nullable types (bool?,
        /// int?, DateTime?, Guid?) can hold "no value"; plain bool, int and DateTime fields always
        /// carry some value.
        /// </summary>
        private string _sTipo;
        private int _nIdCitaVerifica;
        private int _nIdTipoTramite;
        private string _sCodCitaWeb;
        private string _sIdPaisDocBeneficiario;
        private string _sIdDocBeneficiario;
        private string _sNumDocBeneficiario;
        private string _sNomBeneficiario;
        private string _sPriApeBeneficiario;
        private string _sSegApeBeneficiario;
        /// <summary>
        /// This date is not nullable, unlike _dFecNacRepLegal. An unknown value can only be shown
        /// by whatever the constructor or a caller stores, which is the construction time by
        /// default.
        /// </summary>
        private DateTime _dFecNacBeneficiario;
        private bool _bRepLegal;
        private string _sIdPaisDocRepLegal;
        private string _sIdDocRepLegal;
        private string _sNumDocRepLegal;
        private string _sNomRepLegal;
        private string _sPriApeRepLegal;
        private string _sSegApeRepLegal;
        private DateTime? _dFecNacRepLegal;
        private bool _bActivo;
        private bool _bAnulado;
        private DateTime? _dFechaAnulacion;
        private DateTime _dFechaRegistro;
        private int _nIdSesion;
        private string _sNumeroCitaWeb;
        private string _sSexoRepLegal;
        private string _sNacionalidadRepLegal;
        private string _sPaisNacimientoRepLegal;
        private string _sPaisResidenciaRepLegal;
        private int? _sTipoFiliacionRepLegal;
        /// <summary>
        /// Although the field is nullable, the constructor always leaves it holding a new Guid. It
        /// becomes null only if a caller assigns null afterwards.
        /// </summary>
        private Guid? _uIdPersona;
        private DateTime? _dFechaIngreso;
        private string _sPuestoFron;
        private bool? _bValidacion;
        private bool? _bIngresoRegular;
        private bool? _bExcesoPermanencia;
        private int? _nDiasExceso;
        private string _sSexo;
        private string _sContinenteNacimiento;
        private string _sPaisNacimiento;
        private string _sCiudadNacimiento;
        private string _sResolucion;
        private bool? _bUltimo;
        private int _nIdSubTipoTramite;
        private string _sIdDependencia;
        private string _sCodRaiz;
        private string _sCodValidacion;
        private bool _bCerrado;
        private string _sCorreoElectronico;
        private bool? _bUsado;
        private string _sModulo;
        private string _sMensaje;
        private string _Nombres;
        private DateTime _dFechaFin;
        private DateTime _dFechaInicio;
        private string _sEstado;
        private DateTime _dFechaHoraAud;
        private string _sNacionalidad;
        /// <summary>
        /// The constructor does not touch this field, _nIdCita or _sIdDependenciaCitaEntrega. On a
        /// new object the two strings are null rather than "" and the int is 0, so these strings
        /// need a null check that the other strings do not.
        /// </summary>
        private string _Sigla;
        private int _nIdCita;
        private string _sIdDependenciaCitaEntrega;
        /// <summary>
        /// The constructor leaves this null, so readers must handle a missing attachment.
        /// </summary>
        private byte[] _xDocAdjunto;
        /// <summary>
        /// The constructor does not set this field, so it starts as false, the bool default.
        /// </summary>
        private bool _bDiscapacitado;
        #endregion Declarations

        #region Properties
        /// <summary>
        /// Each setter here stores the value exactly as given, including null, empty or untrimmed
        /// strings. Each getter returns it unchanged.
        /// </summary>
        public string sTipo
        {
            get { return _sTipo; }
            set { _sTipo = value; }
        }
        public int nIdCitaVerifica
        {
            get { return _nIdCitaVerifica; }
            set { _nIdCitaVerifica = value; }
        }
        public int nIdTipoTramite
        {
            get { return _nIdTipoTramite; }
            set { _nIdTipoTramite = value; }
        }
        public string sCodCitaWeb
        {
            get { return _sCodCitaWeb; }
            set { _sCodCitaWeb = value; }
        }
        public string sIdPaisDocBeneficiario
        {
            get { return _sIdPaisDocBeneficiario; }
            set { _sIdPaisDocBeneficiario = value; }
        }
        public string sIdDocBeneficiario
        {
            get { return _sIdDocBeneficiario; }
            set { _sIdDocBeneficiario = value; }
        }
        public string sNumDocBeneficiario
        {
            get { return _sNumDocBeneficiario; }
            set { _sNumDocBeneficiario = value; }
        }
        public string sNomBeneficiario
        {
            get { return _sNomBeneficiario; }
            set { _sNomBeneficiario = value; }
        }
        public string sPriApeBeneficiario
        {
            get { return _sPriApeBeneficiario; }
            set { _sPriApeBeneficiario = value; }
        }
        public string sSegApeBeneficiario
        {
            get { return _sSegApeBeneficiario; }
            set { _sSegApeBeneficiario = value; }
        }
        public DateTime dFecNacBeneficiario
        {
            get { return _dFecNacBeneficiario; }
            set { _dFecNacBeneficiario = value; }
        }
        /// <summary>
        /// Nothing in the class ties this flag to the …RepLegal fields. They keep their values
        /// whether it is true or false.
        /// </summary>
        public bool bRepLegal
        {
            get { return _bRepLegal; }
            set { _bRepLegal = value; }
        }
        public string sIdPaisDocRepLegal
        {
            get { return _sIdPaisDocRepLegal; }
            set { _sIdPaisDocRepLegal = value; }
        }
        public string sIdDocRepLegal
        {
            get { return _sIdDocRepLegal; }
            set { _sIdDocRepLegal = value; }
        }
        public string sNumDocRepLegal
        {
            get { return _sNumDocRepLegal; }
            set { _sNumDocRepLegal = value; }
        }
        public string sNomRepLegal
        {
            get { return _sNomRepLegal; }
            set { _sNomRepLegal = value; }
        }
        public string sPriApeRepLegal
        {
            get { return _sPriApeRepLegal; }
            set { _sPriApeRepLegal = value; }
        }
        public string sSegApeRepLegal
        {
            get { return _sSegApeRepLegal; }
            set { _sSegApeRepLegal = value; }
        }
        public DateTime? dFecNacRepLegal
        {
            get { return _dFecNacRepLegal; }
            set { _dFecNacRepLegal = value; }
        }
        public bool bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }
        public bool bAnulado
        {
            get { return _bAnulado; }
            set { _bAnulado = value; }
        }
        public DateTime? dFechaAnulacion
        {
            get { return _dFechaAnulacion; }
            set { _dFechaAnulacion = value; }
        }
        public DateTime dFechaRegistro
        {
            get { return _dFechaRegistro; }
            set { _dFechaRegistro = value; }
        }
        public int nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }
        public string sNumeroCitaWeb
        {
            get { return _sNumeroCitaWeb; }
            set { _sNumeroCitaWeb = value; }
        }
        public string sSexoRepLegal
        {
            get { return _sSexoRepLegal; }
            set { _sSexoRepLegal = value; }
        }
        public string sNacionalidadRepLegal
        {
            get { return _sNacionalidadRepLegal; }
            set { _sNacionalidadRepLegal = value; }
        }
        public string sPaisNacimientoRepLegal
        {
            get { return _sPaisNacimientoRepLegal; }
            set { _sPaisNacimientoRepLegal = value; }
        }
        public string sPaisResidenciaRepLegal
        {
            get { return _sPaisResidenciaRepLegal; }
            set { _sPaisResidenciaRepLegal = value; }
        }
        public int? sTipoFiliacionRepLegal
        {
            get { return _sTipoFiliacionRepLegal; }
            set { _sTipoFiliacionRepLegal = value; }
        }
        public Guid? uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }
        public DateTime? dFechaIngreso
        {
            get { return _dFechaIngreso; }
            set { _dFechaIngreso = value; }
        }
        public string sPuestoFron
        {
            get { return _sPuestoFron; }
            set { _sPuestoFron = value; }
        }
        public bool? bValidacion
        {
            get { return _bValidacion; }
            set { _bValidacion = value; }
        }
        public bool? bIngresoRegular
        {
            get { return _bIngresoRegular; }
            set { _bIngresoRegular = value; }
        }
        public bool? bExcesoPermanencia
        {
            get { return _bExcesoPermanencia; }
            set { _bExcesoPermanencia = value; }
        }
        /// <summary>
        /// This value is independent of bExcesoPermanencia and dFechaIngreso. Setting one never
        /// recalculates or clears the others.
        /// </summary>
        public int? nDiasExceso
        {
            get { return _nDiasExceso; }
            set { _nDiasExceso = value; }
        }
        public string sSexo
        {
            get { return _sSexo; }
            set { _sSexo = value; }
        }
        public string sContinenteNacimiento
        {
            get { return _sContinenteNacimiento; }
            set { _sContinenteNacimiento = value; }
        }
        public string sPaisNacimiento
        {
            get { return _sPaisNacimiento; }
            set { _sPaisNacimiento = value; }
        }
        public string sCiudadNacimiento
        {
            get { return _sCiudadNacimiento; }
            set { _sCiudadNacimiento = value; }
        }
        public string sResolucion
        {
            get { return _sResolucion; }
            set { _sResolucion = value; }
        }
        public bool? bUltimo
        {
            get { return _bUltimo; }
            set { _bUltimo = value; }
        }
        public int nIdSubTipoTramite
        {
            get { return _nIdSubTipoTramite; }
            set { _nIdSubTipoTramite = value; }
        }
        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }
        public string sCodRaiz
        {
            get { return _sCodRaiz; }
            set { _sCodRaiz = value; }
        }
        public string sCodValidacion
        {
            get { return _sCodValidacion; }
            set { _sCodValidacion = value; }
        }
        public bool bCerrado
        {
            get { return _bCerrado; }
            set { _bCerrado = value; }
        }
        public string sCorreoElectronico
        {
            get { return _sCorreoElectronico; }
            set { _sCorreoElectronico = value; }
        }
        public bool? bUsado
        {
            get { return _bUsado; }
            set { _bUsado = value; }
        }
        public string sModulo
        {
            get { return _sModulo; }
            set { _sModulo = value; }
        }
        public string sMensaje
        {
            get { return _sMensaje; }
            set { _sMensaje = value; }
        }
        public string Nombres
        {
            get { return _Nombres; }
            set { _Nombres = value; }
        }
        public DateTime dFechaFin
        {
            get { return _dFechaFin; }
            set { _dFechaFin = value; }
        }
        public DateTime dFechaInicio
        {
            get { return _dFechaInicio; }
            set { _dFechaInicio = value; }
        }
        public string sEstado
        {
            get { return _sEstado; }
            set { _sEstado = value; }
        }
        public DateTime dFechaHoraAud
        {
            get { return _dFechaHoraAud; }
            set { _dFechaHoraAud = value; }
        }
        public string sNacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }
        public string Sigla
        {
            get { return _Sigla; }
            set { _Sigla = value; }
        }
        public int nIdCita
        {
            get { return _nIdCita; }
            set { _nIdCita = value; }
        }
        public string sIdDependenciaCitaEntrega
        {
            get { return _sIdDependenciaCitaEntrega; }
            set { _sIdDependenciaCitaEntrega = value; }
        }
        /// <summary>
        /// The getter hands out the stored array itself, and the setter keeps the caller's array.
        /// Changing elements through either reference therefore changes this object's attachment
        /// content.
        /// </summary>
        public byte[] xDocAdjunto
        {
            get
            {
                return _xDocAdjunto;
            }

            set
            {
                _xDocAdjunto = value;
            }
        }
        public bool bDiscapacitado
        {
            get
            {
                return _bDiscapacitado;
            }

            set
            {
                _bDiscapacitado = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Every default is assigned through the public setters. Because those setters are plain
        /// assignments, the result matches writing the fields directly. A setter that later gains
        /// logic would also run here during construction.
        /// </summary>
        public ActualizacionDatosPDA()
        {
            // Strings start as "" instead of null. On a fresh instance, most string properties can
            // be measured or compared without a null check, apart from the fields noted as
            // untouched.
            this.sTipo = "";
            this.nIdCitaVerifica = 0;
            this.nIdTipoTramite = 0;
            this.sCodCitaWeb = "";
            this.sIdPaisDocBeneficiario = "";
            this.sIdDocBeneficiario = "";
            this.sNumDocBeneficiario = "";
            this.sNomBeneficiario = "";
            this.sPriApeBeneficiario = "";
            this.sSegApeBeneficiario = "";
            // DateTime.Now is read again on each line, in local time, so the date fields of one
            // instance can differ by a few ticks.
            this.dFecNacBeneficiario = DateTime.Now;
            this.bRepLegal = false;
            this.sIdPaisDocRepLegal = "";
            this.sIdDocRepLegal = "";
            this.sNumDocRepLegal = "";
            this.sNomRepLegal = "";
            this.sPriApeRepLegal = "";
            this.sSegApeRepLegal = "";
            // Nullable dates get the current time rather than null here. A new instance reports
            // HasValue true for them until a caller assigns null.
            this.dFecNacRepLegal = DateTime.Now;
            this.bActivo = false;
            this.bAnulado = false;
            // dFechaAnulacion gets a value even though bAnulado is set to false just above. A
            // fresh object therefore carries a cancellation date alongside a false cancellation
            // flag.
            this.dFechaAnulacion = DateTime.Now;
            this.dFechaRegistro = DateTime.Now;
            this.nIdSesion = 0;
            this.sNumeroCitaWeb = "";
            this.sSexoRepLegal = "";
            this.sNacionalidadRepLegal = "";
            this.sPaisNacimientoRepLegal = "";
            this.sPaisResidenciaRepLegal = "";
            // 0 rather than null is stored. A new instance cannot be told apart from one where a
            // caller deliberately stored 0.
            this.sTipoFiliacionRepLegal = 0;
            // This null is overwritten by the Guid assignment at the end of the constructor, so it
            // never survives construction.
            this.uIdPersona = null;
            this.dFechaIngreso = DateTime.Now;
            this.sPuestoFron = "";
            // The nullable flags below start as false, not null. Code that treats null as "not yet
            // decided" will see a decision on a new instance.
            this.bValidacion = false;
            this.bIngresoRegular = false;
            this.bExcesoPermanencia = false;
            // Starts at 0 with HasValue true, the same state as an explicit zero-day count.
            this.nDiasExceso = 0;
            this.sSexo = "";
            this.sContinenteNacimiento = "";
            this.sPaisNacimiento = "";
            this.sCiudadNacimiento = "";
            this.sResolucion = "";
            this.bUltimo = false;
            this.nIdSubTipoTramite = 0;
            this.sIdDependencia = "";
            this.sCodRaiz = "";
            this.sCodValidacion = "";
            this.bCerrado = false;
            this.sCorreoElectronico = "";
            this.bUsado = false;
            this.sModulo = "";
            this.sMensaje = "";
            // dFechaFin is read before dFechaInicio, so on a new object dFechaFin can be a few
            // ticks earlier than dFechaInicio. If, for example, the clock advances between the two
            // lines, dFechaFin < dFechaInicio holds and a range check on a fresh instance sees an
            // inverted range.
            this.dFechaFin = DateTime.Now;
            this.dFechaInicio = DateTime.Now;
            this.sEstado = "";
            // The timestamp records the moment of construction, not the moment of any later
            // change. Code that needs it to reflect an update must set it again.
            this.dFechaHoraAud = DateTime.Now;
            this.Nombres = "";
            this.sNacionalidad = "";

            // A new random Guid is generated on every construction, so two objects made this way
            // never share a uIdPersona. Code that loads an existing record must assign the stored
            // Guid over this value, or the object will refer to a different person id.
            this.uIdPersona = Guid.NewGuid();
        }
    }
}
