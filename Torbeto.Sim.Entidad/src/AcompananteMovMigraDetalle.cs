/*
 * Holds one serializable detail record keyed by nIdAcompananteDetalle and nIdAcompanante. It
 * carries a movement id, one person's identity and birth data, a link type and audit session
 * fields, plus parallel identity sets suffixed MEd, Acomp, AcompOblevan, AcompOblevan_PdM and
 * PerOblevanIndiv. The class has no behaviour beyond storage: every property reads and writes its
 * backing field with no checks, so callers may fill and read it in any order. The constructor
 * gives the first block of strings empty text and four dates the current time, while every later
 * field keeps its language default. Nothing here keeps the parallel sets consistent with one
 * another, so any copying or comparison between them is left to the callers.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Because of this attribute, runtime serializers that honour it write every private field
    /// below by name, so renaming or retyping a field changes the stored shape of the object.
    /// </summary>
    [Serializable]
    public class AcompananteMovMigraDetalle
    {
        /// <summary>
        /// Only the fields up to m_sDescripcion, minus a few in the middle, are given values by the
        /// constructor; any field not named there starts as null, 0, false or the default struct
        /// value.
        /// </summary>
        private string m_sTipo;
        private int m_nIdAcompananteDetalle;
        private int m_nIdAcompanante;
        private int m_nIdCalidad;
        private string m_sIdMovMigratorio;
        private string m_sTipoMov;
        private string m_sIdDependencia;
        /// <summary>
        /// Non-nullable, unlike m_uIdPersonaMEd further down, so this field can never hold null; it
        /// always has some Guid value.
        /// </summary>
        private Guid m_uIdPersona;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombres;
        private string m_sIdPaisNacionalidad;
        /// <summary>
        /// Set to the construction time by the constructor, so an object whose birth date is never
        /// assigned reports one. For example, an object built at 10:00 today says the person was
        /// born at 10:00 today.
        /// </summary>
        private DateTime m_dFechaNacimiento;
        private string m_sSexo;
        private int m_nIdTipoVinculo;
        private string m_sVinculo;
        private bool m_bActivo;
        private int m_nIdSesion;
        private DateTime m_dFechaHoraAud;
        private bool m_bSelecciona;
        /// <summary>
        /// Never set by the constructor, so it reads as null until assigned, not as empty text like
        /// its neighbours.
        /// </summary>
        private string m_sResultCompDatosAcomp;
        /// <summary>
        /// Nullable, so it has three states: null until someone sets it, then true or false.
        /// </summary>
        private bool? m_bConfirmaAcompanante;
        private string m_sIdItinerario;
        private string m_sIdDocumento;
        private string m_sNumeroDoc;
        private DateTime m_dFechaControl;
        private string m_sIdPaisMov;
        private string m_sNombreUsu;
        private string m_sLogin;
        private int m_nCodigo;
        private string m_sIdModuloDigita;
        private string m_sIdViaTransporte;
        private string m_sNombreDependencia;
        /// <summary>
        /// Both this field and m_dFechaDigitacion two lines down are DateTime, but only this one is
        /// given a value in the constructor.
        /// </summary>
        private DateTime m_dFechaDigita;
        private string m_sDescripcion;
        /// <summary>
        /// Left at DateTime.MinValue by the constructor, unlike m_dFechaDigita, which starts at the
        /// current time.
        /// </summary>
        private DateTime m_dFechaDigitacion;
        private string m_sCancela_SiNo;
        private string m_sNumeroOficio;
        private string m_sAnioOficio;
        /// <summary>
        /// Nullable, so "no date" is null here, while the other date fields in this class cannot be
        /// null.
        /// </summary>
        private DateTime? m_dFecha_Oficio;
        private string m_sSustentoTemp;
        private string m_sObservMovMig;
        private bool m_bPeruanoMenorEdad;
        private int m_nIdAudRSPeruAcoMovMig;
        /// <summary>
        /// The MEd fields repeat the movement fields above with the same types: strings for the ids
        /// and an int for the link type. They are stored separately and are not filled from the
        /// base fields.
        /// </summary>
        private string m_sIdMovMigratorioMEd;
        private string m_sIdDependenciaMEd;
        private string m_sTipoMovMEd;
        private string m_sIdPaisMovMEd;
        private string m_sIdViaTransporteMEd;
        private string m_sIdModuloDigitaMEd;
        private int m_nIdTipoVinculoMEd;
        private bool m_bAvisoMostrar;
        private bool m_bPersonaNuevaMEd;
        /// <summary>
        /// Nullable, unlike m_uIdPersona, so the MEd person can be absent (null) even though the
        /// base person field always holds a Guid.
        /// </summary>
        private Guid? m_uIdPersonaMEd;
        private string m_sIdDocMEd;
        private string m_sNumDocMEd;
        private string m_sPaternoMEd;
        private string m_sMaternoMEd;
        private string m_sNombresMEd;
        /// <summary>
        /// Not set by the constructor, so it stays at DateTime.MinValue until assigned, not at the
        /// current time like m_dFechaNacimiento.
        /// </summary>
        private DateTime m_dFechaNacMEd;
        private string m_sSexoMEd;
        private string m_sIdPaisNacionMEd;
        /// <summary>
        /// The Acomp fields mirror the person block: a movement id, a Guid, document type and
        /// number, names, birth date, sex and nationality. They are separate storage from the base
        /// person fields.
        /// </summary>
        private string m_sIdMovMigratorioAcomp;
        /// <summary>
        /// Not assigned in the constructor, so it starts as default(Guid). That is the same value
        /// new Guid() gives m_uIdPersona, so the two start out equal.
        /// </summary>
        private Guid m_uIdPersonaAcomp;
        private string m_sIdDocAcomp;
        private string m_sNumDocAcomp;
        private string m_sPaternoAcomp;
        private string m_sMaternoAcomp;
        private string m_sNombresAcomp;
        /// <summary>
        /// Stays at DateTime.MinValue until set, because the constructor does not touch it.
        /// </summary>
        private DateTime m_dFechaNacAcomp;
        private string m_sSexoAcomp;
        private string m_sIdPaisNacionAcomp;
        /// <summary>
        /// The AcompOblevan fields differ from the Acomp set: they add a married surname field and
        /// keep the birth date as text.
        /// </summary>
        private bool m_bAcompOblevan;
        private string m_sIdDocAcompOblevan;
        private string m_sNumDocAcompOblevan;
        private string m_sPaternoAcompOblevan;
        private string m_sMaternoAcompOblevan;
        private string m_sNombresAcompOblevan;
        private string m_sApeCasadaAcompOblevan;
        /// <summary>
        /// Kept as a string, so its format is whatever the caller stored; it is not checked against
        /// any DateTime field.
        /// </summary>
        private string m_sFechaNacAcompOblevan;
        private string m_sSexoAcompOblevan;
        /// <summary>
        /// The _PdM fields repeat the AcompOblevan document and name fields. They have no birth
        /// date or sex field.
        /// </summary>
        private string m_sIdDocAcompOblevan_PdM;
        private string m_sNumDocAcompOblevan_PdM;
        private string m_sPaternoAcompOblevan_PdM;
        private string m_sMaternoAcompOblevan_PdM;
        private string m_sApeCasadaAcompOblevan_PdM;
        private string m_sNombresAcompOblevan_PdM;
        /// <summary>
        /// Paired with m_sNombresSimPeruano: one flag and one string, both left at false and null
        /// by the constructor.
        /// </summary>
        private bool m_bSimPeruanoAcomp;
        private string m_sNombresSimPeruano;
        private string m_sEstado;
        /// <summary>
        /// The PerOblevanIndiv fields repeat the AcompOblevan shape, including a married surname
        /// and a text birth date, and add a message string.
        /// </summary>
        private bool m_bPerOblevanIndiv;
        private string m_sIdDocPerOblevanIndiv;
        private string m_sNumDocPerOblevanIndiv;
        private string m_sPaternoPerOblevanIndiv;
        private string m_sMaternoPerOblevanIndiv;
        private string m_sApeCasadaPerOblevanIndiv;
        private string m_sNombresPerOblevanIndiv;
        private string m_sFechaNacPerOblevanIndiv;
        private string m_sSexoPerOblevanIndiv;
        private string m_sMensajePerOblevanIndiv;

        // Constructor de la clase AcompananteMovMigraDetalle
        public AcompananteMovMigraDetalle()
        {
            // Starts the strings of the first block as empty text instead of null, so code reading
            // these properties on a new object gets "" and not a null reference.
            this.m_sTipo = "";
            this.m_nIdAcompananteDetalle = 0;
            this.m_nIdAcompanante = 0;
            this.m_nIdCalidad = 0;
            this.m_sIdMovMigratorio = "";
            this.m_sTipoMov = "";
            this.m_sIdDependencia = "";
            // new Guid() yields the same value the field would get if left unassigned, so this
            // line changes nothing observable.
            this.m_uIdPersona = new Guid();
            this.m_sPaterno = "";
            this.m_sMaterno = "";
            this.m_sNombres = "";
            // Each DateTime.Now below reads the clock on its own, so the four dates set here can
            // differ by a few ticks; do not expect them to be equal.
            this.m_dFechaNacimiento = DateTime.Now;
            this.m_sIdPaisNacionalidad = "";
            this.m_sSexo = "";
            this.m_nIdTipoVinculo = 0;
            this.m_sVinculo = "";
            this.m_bActivo = false;
            this.m_nIdSesion = 0;
            // The audit timestamp starts at construction time; a caller that saves the object
            // without setting it stores when the object was built.
            this.m_dFechaHoraAud = DateTime.Now;
            this.m_bSelecciona = false;
            this.m_sIdDocumento = "";
            this.m_sNumeroDoc = "";
            this.m_sIdItinerario = "";
            // Like the other dates here, it is the local time from DateTime.Now, not UTC.
            this.m_dFechaControl = DateTime.Now;
            this.m_sIdPaisMov = "";
            this.m_sIdModuloDigita = "";
            this.m_sIdViaTransporte = "";
            this.m_sNombreDependencia = "";
            // The last assignment in the constructor; from sResultCompDatosAcomp onward, any field
            // it skips starts as null, 0, false or DateTime.MinValue.
            this.m_dFechaDigita = DateTime.Now;
            this.m_sDescripcion = "";
        }

        // Property public miembros de la clase AcompananteMovMigraDetalle
        public string sTipo
        {
            // Every property in this class is a bare pass-through: the setter stores any value,
            // null included, so the empty strings set by the constructor can later be replaced by
            // null.
            get { return this.m_sTipo; }
            set { this.m_sTipo = value; }
        }
        public int nIdAcompananteDetalle
        {
            get { return this.m_nIdAcompananteDetalle; }
            set { this.m_nIdAcompananteDetalle = value; }
        }
        public int nIdAcompanante
        {
            get { return this.m_nIdAcompanante; }
            set { this.m_nIdAcompanante = value; }
        }
        public int nIdCalidad
        {
            get { return this.m_nIdCalidad; }
            set { this.m_nIdCalidad = value; }
        }
        public string sIdMovMigratorio
        {
            get { return this.m_sIdMovMigratorio; }
            set { this.m_sIdMovMigratorio = value; }
        }
        public string sTipoMov
        {
            get { return this.m_sTipoMov; }
            set { this.m_sTipoMov = value; }
        }
        public string sIdDependencia
        {
            get { return this.m_sIdDependencia; }
            set { this.m_sIdDependencia = value; }
        }
        public Guid uIdPersona
        {
            get { return this.m_uIdPersona; }
            set { this.m_uIdPersona = value; }
        }
        public string sPaterno
        {
            get { return this.m_sPaterno; }
            set { this.m_sPaterno = value; }
        }
        public string sMaterno
        {
            get { return this.m_sMaterno; }
            set { this.m_sMaterno = value; }
        }
        public string sNombres
        {
            get { return this.m_sNombres; }
            set { this.m_sNombres = value; }
        }
        public string sIdPaisNacionalidad
        {
            get { return this.m_sIdPaisNacionalidad; }
            set { this.m_sIdPaisNacionalidad = value; }
        }
        public DateTime dFechaNacimiento
        {
            get { return this.m_dFechaNacimiento; }
            set { this.m_dFechaNacimiento = value; }
        }
        public string sSexo
        {
            get { return this.m_sSexo; }
            set { this.m_sSexo = value; }
        }
        public int nIdTipoVinculo
        {
            get { return this.m_nIdTipoVinculo; }
            set { this.m_nIdTipoVinculo = value; }
        }
        public string sVinculo
        {
            get { return this.m_sVinculo; }
            set { this.m_sVinculo = value; }
        }
        public bool bActivo
        {
            get { return this.m_bActivo; }
            set { this.m_bActivo = value; }
        }
        public int nIdSesion
        {
            get { return this.m_nIdSesion; }
            set { this.m_nIdSesion = value; }
        }
        public DateTime dFechaHoraAud
        {
            get { return this.m_dFechaHoraAud; }
            set { this.m_dFechaHoraAud = value; }
        }
        public bool bSelecciona
        {
            get { return this.m_bSelecciona; }
            set { this.m_bSelecciona = value; }
        }
        public string sResultCompDatosAcomp
        {
            // Returns null on a new object, since the constructor never assigns this field.
            get { return this.m_sResultCompDatosAcomp; }
            set { this.m_sResultCompDatosAcomp = value; }
        }
        public bool? bConfirmaAcompanante
        {
            // Callers must handle the null case: reading .Value before the field has been set
            // throws InvalidOperationException.
            get { return this.m_bConfirmaAcompanante; }
            set { this.m_bConfirmaAcompanante = value; }
        }
        public string sIdItinerario
        {
            get { return this.m_sIdItinerario; }
            set { this.m_sIdItinerario = value; }
        }
        public string sIdDocumento
        {
            get { return this.m_sIdDocumento; }
            set { this.m_sIdDocumento = value; }
        }
        public string sNumeroDoc
        {
            get { return this.m_sNumeroDoc; }
            set { this.m_sNumeroDoc = value; }
        }
        public DateTime dFechaControl
        {
            get { return this.m_dFechaControl; }
            set { this.m_dFechaControl = value; }
        }
        public string sIdPaisMov
        {
            get { return this.m_sIdPaisMov; }
            set { this.m_sIdPaisMov = value; }
        }
        public string sNombreUsu
        {
            // Starts as null, as does sLogin below, because the constructor assigns neither.
            get { return this.m_sNombreUsu; }
            set { this.m_sNombreUsu = value; }
        }
        public string sLogin
        {
            get { return this.m_sLogin; }
            set { this.m_sLogin = value; }
        }
        public int nCodigo
        {
            // Starts at 0, the int default, because the constructor does not assign it.
            get { return this.m_nCodigo; }
            set { this.m_nCodigo = value; }
        }
        public string sIdModuloDigita
        {
            get { return this.m_sIdModuloDigita; }
            set { this.m_sIdModuloDigita = value; }
        }
        public string sIdViaTransporte
        {
            get { return this.m_sIdViaTransporte; }
            set { this.m_sIdViaTransporte = value; }
        }

        public string sNombreDependencia
        {
            get { return this.m_sNombreDependencia; }
            set { this.m_sNombreDependencia = value; }
        }

        /// <summary>
        /// Compare with dFechaDigitacion: on a fresh object this returns the construction time,
        /// while that one returns DateTime.MinValue.
        /// </summary>
        public DateTime dFechaDigita
        {
            get { return this.m_dFechaDigita; }
            set { this.m_dFechaDigita = value; }
        }

        public string sDescripcion
        {
            get { return this.m_sDescripcion; }
            set { this.m_sDescripcion = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue until set, so a check for "not set" must compare with
        /// MinValue, not with null.
        /// </summary>
        public DateTime dFechaDigitacion
        {
            get { return this.m_dFechaDigitacion; }
            set { this.m_dFechaDigitacion = value; }
        }

        public string sCancela_SiNo
        {
            get { return this.m_sCancela_SiNo; }
            set { this.m_sCancela_SiNo = value; }
        }
        public string sNumeroOficio
        {
            get { return this.m_sNumeroOficio; }
            set { this.m_sNumeroOficio = value; }
        }
        public string sAnioOficio
        {
            get { return this.m_sAnioOficio; }
            set { this.m_sAnioOficio = value; }
        }
        public DateTime? dFecha_Oficio
        {
            // Returns null until set; use HasValue before reading Value.
            get { return this.m_dFecha_Oficio; }
            set { this.m_dFecha_Oficio = value; }
        }
        public string sSustentoTemp
        {
            get { return this.m_sSustentoTemp; }
            set { this.m_sSustentoTemp = value; }
        }
        public string sObservMovMig
        {
            get { return this.m_sObservMovMig; }
            set { this.m_sObservMovMig = value; }
        }

        /// <summary>
        /// A plain flag defaulting to false; nothing in this class derives it from dFechaNacimiento
        /// or sIdPaisNacionalidad.
        /// </summary>
        public bool bPeruanoMenorEdad
        {
            get { return this.m_bPeruanoMenorEdad; }
            set { this.m_bPeruanoMenorEdad = value; }
        }
        public int nIdAudRSPeruAcoMovMig
        {
            get { return this.m_nIdAudRSPeruAcoMovMig; }
            set { this.m_nIdAudRSPeruAcoMovMig = value; }
        }
        /// <summary>
        /// The MEd properties below are independent of their base counterparts; setting
        /// sIdMovMigratorio does not change sIdMovMigratorioMEd, and the reverse is also true.
        /// </summary>
        public string sIdMovMigratorioMEd
        {
            get { return this.m_sIdMovMigratorioMEd; }
            set { this.m_sIdMovMigratorioMEd = value; }
        }
        public string sIdDependenciaMEd
        {
            get { return this.m_sIdDependenciaMEd; }
            set { this.m_sIdDependenciaMEd = value; }
        }
        public string sTipoMovMEd
        {
            get { return this.m_sTipoMovMEd; }
            set { this.m_sTipoMovMEd = value; }
        }
        public string sIdPaisMovMEd
        {
            get { return this.m_sIdPaisMovMEd; }
            set { this.m_sIdPaisMovMEd = value; }
        }
        public string sIdViaTransporteMEd
        {
            get { return this.m_sIdViaTransporteMEd; }
            set { this.m_sIdViaTransporteMEd = value; }
        }
        public string sIdModuloDigitaMEd
        {
            get { return this.m_sIdModuloDigitaMEd; }
            set { this.m_sIdModuloDigitaMEd = value; }
        }
        public int nIdTipoVinculoMEd
        {
            get { return this.m_nIdTipoVinculoMEd; }
            set { this.m_nIdTipoVinculoMEd = value; }
        }

        public bool bAvisoMostrar
        {
            get { return this.m_bAvisoMostrar; }
            set { this.m_bAvisoMostrar = value; }
        }
        /// <summary>
        /// Defaults to false and is not tied to whether uIdPersonaMEd holds a value.
        /// </summary>
        public bool bPersonaNuevaMEd
        {
            get { return this.m_bPersonaNuevaMEd; }
            set { this.m_bPersonaNuevaMEd = value; }
        }
        /// <summary>
        /// Returns null until set, unlike uIdPersona, which always returns a Guid.
        /// </summary>
        public Guid? uIdPersonaMEd
        {
            get { return this.m_uIdPersonaMEd; }
            set { this.m_uIdPersonaMEd = value; }
        }
        public string sIdDocMEd
        {
            get { return this.m_sIdDocMEd; }
            set { this.m_sIdDocMEd = value; }
        }
        public string sNumDocMEd
        {
            get { return this.m_sNumDocMEd; }
            set { this.m_sNumDocMEd = value; }
        }
        public string sPaternoMEd
        {
            get { return this.m_sPaternoMEd; }
            set { this.m_sPaternoMEd = value; }
        }
        public string sMaternoMEd
        {
            get { return this.m_sMaternoMEd; }
            set { this.m_sMaternoMEd = value; }
        }
        public string sNombresMEd
        {
            get { return this.m_sNombresMEd; }
            set { this.m_sNombresMEd = value; }
        }
        /// <summary>
        /// Returns DateTime.MinValue until assigned, not the current time.
        /// </summary>
        public DateTime dFechaNacMEd
        {
            get { return this.m_dFechaNacMEd; }
            set { this.m_dFechaNacMEd = value; }
        }
        public string sSexoMEd
        {
            get { return this.m_sSexoMEd; }
            set { this.m_sSexoMEd = value; }
        }
        public string sIdPaisNacionMEd
        {
            get { return this.m_sIdPaisNacionMEd; }
            set { this.m_sIdPaisNacionMEd = value; }
        }

        /// <summary>
        /// From here on the properties use expression-bodied accessors, but they behave the same as
        /// the block-bodied ones above.
        /// </summary>
        public string sIdMovMigratorioAcomp { get => m_sIdMovMigratorioAcomp; set => m_sIdMovMigratorioAcomp = value; }
        /// <summary>
        /// Returns default(Guid) until assigned, the same starting value as uIdPersona.
        /// </summary>
        public Guid uIdPersonaAcomp { get => m_uIdPersonaAcomp; set => m_uIdPersonaAcomp = value; }
        public string sIdDocAcomp { get => m_sIdDocAcomp; set => m_sIdDocAcomp = value; }
        public string sNumDocAcomp { get => m_sNumDocAcomp; set => m_sNumDocAcomp = value; }
        public string sPaternoAcomp { get => m_sPaternoAcomp; set => m_sPaternoAcomp = value; }
        public string sMaternoAcomp { get => m_sMaternoAcomp; set => m_sMaternoAcomp = value; }
        public string sNombresAcomp { get => m_sNombresAcomp; set => m_sNombresAcomp = value; }
        /// <summary>
        /// DateTime here, while the Oblevan birth dates below are strings.
        /// </summary>
        public DateTime dFechaNacAcomp { get => m_dFechaNacAcomp; set => m_dFechaNacAcomp = value; }
        public string sSexoAcomp { get => m_sSexoAcomp; set => m_sSexoAcomp = value; }
        public string sIdPaisNacionAcomp { get => m_sIdPaisNacionAcomp; set => m_sIdPaisNacionAcomp = value; }

        /// <summary>
        /// Flag for the Oblevan group just below; the fields of that group only have meaning when
        /// the group is in use.
        /// </summary>
        public bool bAcompOblevan { get => m_bAcompOblevan; set => m_bAcompOblevan = value; }
        /// <summary>
        /// The AcompOblevan strings start as null; the constructor gives them no empty-text
        /// default.
        /// </summary>
        public string sIdDocAcompOblevan { get => m_sIdDocAcompOblevan; set => m_sIdDocAcompOblevan = value; }
        public string sNumDocAcompOblevan { get => m_sNumDocAcompOblevan; set => m_sNumDocAcompOblevan = value; }
        public string sPaternoAcompOblevan { get => m_sPaternoAcompOblevan; set => m_sPaternoAcompOblevan = value; }
        public string sMaternoAcompOblevan { get => m_sMaternoAcompOblevan; set => m_sMaternoAcompOblevan = value; }
        public string sNombresAcompOblevan { get => m_sNombresAcompOblevan; set => m_sNombresAcompOblevan = value; }
        public string sApeCasadaAcompOblevan { get => m_sApeCasadaAcompOblevan; set => m_sApeCasadaAcompOblevan = value; }
        /// <summary>
        /// Text, like sFechaNacPerOblevanIndiv; compare with dFechaNacAcomp only after parsing.
        /// </summary>
        public string sFechaNacAcompOblevan { get => m_sFechaNacAcompOblevan; set => m_sFechaNacAcompOblevan = value; }
        public string sSexoAcompOblevan { get => m_sSexoAcompOblevan; set => m_sSexoAcompOblevan = value; }

        /// <summary>
        /// Same document and name fields as the AcompOblevan group, stored separately and not
        /// copied from it.
        /// </summary>
        public string sIdDocAcompOblevan_PdM { get => m_sIdDocAcompOblevan_PdM; set => m_sIdDocAcompOblevan_PdM = value; }
        public string sNumDocAcompOblevan_PdM { get => m_sNumDocAcompOblevan_PdM; set => m_sNumDocAcompOblevan_PdM = value; }
        public string sPaternoAcompOblevan_PdM { get => m_sPaternoAcompOblevan_PdM; set => m_sPaternoAcompOblevan_PdM = value; }
        public string sMaternoAcompOblevan_PdM { get => m_sMaternoAcompOblevan_PdM; set => m_sMaternoAcompOblevan_PdM = value; }
        public string sApeCasadaAcompOblevan_PdM { get => m_sApeCasadaAcompOblevan_PdM; set => m_sApeCasadaAcompOblevan_PdM = value; }
        public string sNombresAcompOblevan_PdM { get => m_sNombresAcompOblevan_PdM; set => m_sNombresAcompOblevan_PdM = value; }
        /// <summary>
        /// Defaults to false; sNombresSimPeruano, next to it, starts as null.
        /// </summary>
        public bool bSimPeruanoAcomp { get => m_bSimPeruanoAcomp; set => m_bSimPeruanoAcomp = value; }
        public string sNombresSimPeruano { get => m_sNombresSimPeruano; set => m_sNombresSimPeruano = value; }
        /// <summary>
        /// A free string that starts as null; no set of allowed values is enforced here.
        /// </summary>
        public string sEstado { get => m_sEstado; set => m_sEstado = value; }

        /// <summary>
        /// Flag for the PerOblevanIndiv fields below; sMensajePerOblevanIndiv holds the message text
        /// for that group.
        /// </summary>
        public bool bPerOblevanIndiv { get => m_bPerOblevanIndiv; set => m_bPerOblevanIndiv = value; }
        /// <summary>
        /// These fields start as null and stay independent of the AcompOblevan group, even though
        /// they have the same shape.
        /// </summary>
        public string sIdDocPerOblevanIndiv { get => m_sIdDocPerOblevanIndiv; set => m_sIdDocPerOblevanIndiv = value; }
        public string sNumDocPerOblevanIndiv { get => m_sNumDocPerOblevanIndiv; set => m_sNumDocPerOblevanIndiv = value; }
        public string sPaternoPerOblevanIndiv { get => m_sPaternoPerOblevanIndiv; set => m_sPaternoPerOblevanIndiv = value; }
        public string sMaternoPerOblevanIndiv { get => m_sMaternoPerOblevanIndiv; set => m_sMaternoPerOblevanIndiv = value; }
        public string sApeCasadaPerOblevanIndiv { get => m_sApeCasadaPerOblevanIndiv; set => m_sApeCasadaPerOblevanIndiv = value; }
        public string sNombresPerOblevanIndiv { get => m_sNombresPerOblevanIndiv; set => m_sNombresPerOblevanIndiv = value; }
        /// <summary>
        /// Text, like sFechaNacAcompOblevan. It has no DateTime counterpart in this group.
        /// </summary>
        public string sFechaNacPerOblevanIndiv { get => m_sFechaNacPerOblevanIndiv; set => m_sFechaNacPerOblevanIndiv = value; }
        public string sSexoPerOblevanIndiv { get => m_sSexoPerOblevanIndiv; set => m_sSexoPerOblevanIndiv = value; }
        public string sMensajePerOblevanIndiv { get => m_sMensajePerOblevanIndiv; set => m_sMensajePerOblevanIndiv = value; }

    }
}
