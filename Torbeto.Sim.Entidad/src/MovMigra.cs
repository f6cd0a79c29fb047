/*
 * Models a migration movement record and three small result shapes used around it. MovMigra
 * gathers document, control, itinerary, PagosPcm, SalidaAutorizada, alert and permit data in one
 * serializable object graph, and every property reads or writes its field with no validation.
 * Field initializers create Persona and Itinerario with the object and the constructor sets
 * nEstadoAlerta to 0, while every other reference-type field starts null. MovMigraReordenar holds
 * dates, type and audit values for one movement; MovMigraValidaCETAE and MovMigraVerificaMigra
 * each carry a message plus a person id or a search flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MovMigra
    {
        private string m_IdMovMigratorio;
        /// <summary>
        /// Guid is a value type, so an unset IdPersona cannot be found with a null check; it is
        /// also stored apart from Persona, and changing one does not change the other.
        /// </summary>
        private Guid m_IdPersona;

        /// <summary>
        /// Created eagerly so callers can set Persona's members right after construction without a
        /// null check; assigning a new Persona replaces this instance entirely.
        /// </summary>
        private Persona m_Persona = new Persona();
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_IdDocControl;
        private string m_NumDocControl;
        /// <summary>
        /// Tipo is a free string; no set of allowed values is enforced here.
        /// </summary>
        private string m_Tipo;
        /// <summary>
        /// FechaControl and FechaDigita are non-nullable and read DateTime.MinValue until set,
        /// while ConsRq and RptaRq below are DateTime? and read null.
        /// </summary>
        private DateTime m_FechaControl;
        private DateTime m_FechaDigita;
        private string m_DireccionDestino;
        /// <summary>
        /// Permanencia is an int and Gastos a decimal; decimal keeps an amount such as 12.10 exact
        /// where a double could not.
        /// </summary>
        private int m_Permanencia;
        private decimal m_Gastos;
        private string m_TipoUnidad;
        private string m_PagoPermOk;
        /// <summary>
        /// Anulado, Temporal, TiempoReal and Expulsion are plain bools, so false and never set look
        /// the same.
        /// </summary>
        private bool m_Anulado;
        private bool m_Temporal;
        private bool m_TiempoReal;
        /// <summary>
        /// Nullable so an absent time stays null instead of a sentinel date; readers must check
        /// HasValue before using .Value.
        /// </summary>
        private DateTime? m_ConsRq;
        private DateTime? m_RptaRq;
        private string m_EstadoRq;
        private string m_ContadorRq;
        private string m_Observaciones;
        private int m_IdMotivoViaje;
        private string m_IdParteDiario;
        private int m_IdCalidad;
        private int m_IdTipoAlojamiento;
        private string m_IdPaisNacionalidad;
        private string m_IdPaisNacimiento;
        private string m_IdDependencia;
        /// <summary>
        /// Like Persona, created with the record; IdItinerario is backed by the separate string
        /// m_idItinerario and is not derived from this object, so both must be set when they should
        /// agree.
        /// </summary>
        private Itinerario m_Itinerario = new Itinerario();
        private string m_idItinerario;
        private string m_IdDepDigita;
        private int m_IdOperadorDigita;
        /// <summary>
        /// IdOperadorControla and IdTurnoOperador are int? so null marks absent, whereas
        /// IdOperadorDigita is a plain int that reads 0 when unset.
        /// </summary>
        private int? m_IdOperadorControla;
        private string m_IdModuloDigita;
        private int m_IdEstacionDigita;
        private string m_IdPaisMov;
        private string m_IdViaTransporte;
        private int m_IdTransportista;
        private bool m_Expulsion;
        private int? m_IdTurnoOperador;
        /// <summary>
        /// This list and the other List fields start null; a caller must assign a list before
        /// calling Add, or get a NullReferenceException.
        /// </summary>
        private List<PagosPcm> m_ListapagosPcm;
        /// <summary>
        /// Autorizacion holds a single SalidaAutorizada, separate from the oListaAutorizacion and
        /// oListaNoAutMotSalObs lists declared later; nothing here copies between them.
        /// </summary>
        private SalidaAutorizada m_Autorizacion;
        private OficioRq m_OficioRq;
        private bool m_EditarMmRq;
        private bool m_AnulaPASconSLV;
        private string m_Nombres;
        private string m_IdPaisResidencia;
        private string m_IdEstadoCivil;
        private string m_IdProfesion;

        /// <summary>
        /// Flags like this default to false until set; the class applies no rule linking them to
        /// each other.
        /// </summary>
        private bool m_SalidaAutorizaConRQ;

        private string m_IdParteDiarioRCM;
        private int m_IdDetalleMov;
        private string m_IdImagenTAM;
        private bool m_ActualizaPersonaMM;
        private string m_TipoActualizaImaTAM;

        private string m_nroTransaccion;
        private bool m_PersNew;
        private string m_CorreoETam;

        /// <summary>
        /// From here on each field sits next to its property; the setter stores the caller's list
        /// reference, so later edits through that reference show up here.
        /// </summary>
        private List<Pais> m_ListaEscala;
        public List<Pais> ListaEscala
        {
            get { return m_ListaEscala; }
            set { m_ListaEscala = value; }
        }

        /// <summary>
        /// Stays null until assigned; the getter creates nothing.
        /// </summary>
        private ComplementarioMovMigra m_DatosComplementarios;
        public ComplementarioMovMigra DatosComplementarios
        {
            get { return m_DatosComplementarios; }
            set { m_DatosComplementarios = value; }
        }

        /// <summary>
        /// An int defaults to 0, so a record without this id reads 0, unlike nIdNumCodigoCaptura
        /// below, which is int? and reads null.
        /// </summary>
        private int m_nIdImpMotEntPer;
        public int nIdImpMotEntPer
        {
            get { return m_nIdImpMotEntPer; }
            set { m_nIdImpMotEntPer = value; }
        }

        private string m_sObsImpedMotEntPer;
        public string sObsImpedMotEntPer
        {
            get { return m_sObsImpedMotEntPer; }
            set { m_sObsImpedMotEntPer = value; }
        }
        private List<MotivoImpedimentosMovMig> m_MotivosImpedMovMig;
        /// <summary>
        /// The public property carries an m_ prefix; callers and any name-based serializer see it
        /// under that exact name.
        /// </summary>
        public List<MotivoImpedimentosMovMig> m_ListaMotivoImpedMovMig
        {
            get { return m_MotivosImpedMovMig; }
            set { m_MotivosImpedMovMig = value; }
        }

        private int? m_nIdNumCodigoCaptura;
        public int? nIdNumCodigoCaptura
        {
            get { return m_nIdNumCodigoCaptura; }
            set { m_nIdNumCodigoCaptura = value; }
        }
        /// <summary>
        /// Two lists of the same type are kept apart: m_ListaPermisoViajeMovMig and
        /// m_ListaPermisoViajeMovMig_PERS each hold their own reference and are never merged here.
        /// </summary>
        private List<PermisoViajeMovMig> m_PermisosViajeMovMig;
        public List<PermisoViajeMovMig> m_ListaPermisoViajeMovMig
        {
            get { return m_PermisosViajeMovMig; }
            set { m_PermisosViajeMovMig = value; }
        }

        private List<PermisoViajeMovMig> m_PermisosViajeMovMigPers;
        public List<PermisoViajeMovMig> m_ListaPermisoViajeMovMig_PERS
        {
            get { return m_PermisosViajeMovMigPers; }
            set { m_PermisosViajeMovMigPers = value; }
        }

        private string m_sNroDocSalidaTramPerViaje;
        public string sNroDocSalidaTramPerViaje 
        {
            get { return m_sNroDocSalidaTramPerViaje; }
            set { m_sNroDocSalidaTramPerViaje = value; }
        }

        private AlertaMigratoriaDocumento m_AlertaMigratoriaDocumento;
        /// <summary>
        /// Holds one AlertaMigratoriaDocumento, separate from the AlertaMigratoria in
        /// oAlertaMigratoria below; either can be null independently of the other.
        /// </summary>
        public AlertaMigratoriaDocumento oAletaMigratoriaDocumento
        {
            get { return m_AlertaMigratoriaDocumento; }
            set { m_AlertaMigratoriaDocumento = value; }
        }

        private AlertaMigratoria m_AlertaMigratoria;
        public AlertaMigratoria oAlertaMigratoria
        {
            get { return m_AlertaMigratoria; }
            set { m_AlertaMigratoria = value; }
        }

        /// <summary>
        /// The constructor sets this to 0 through the property, the same value an int field already
        /// has, so a new record starts with nEstadoAlerta 0.
        /// </summary>
        private int m_nEstadoAlerta;
        public int nEstadoAlerta
        {
            get { return m_nEstadoAlerta; }
            set { m_nEstadoAlerta = value; }
        }

        private List<SalidaAutorizada> m_ListaAutorizacion;
        public List<SalidaAutorizada> oListaAutorizacion
        {
            get { return m_ListaAutorizacion; }
            set { m_ListaAutorizacion = value; }
        }
        private List<SalidaAutorizada> m_ListaNoAutMotSalObs;
        public List<SalidaAutorizada> oListaNoAutMotSalObs
        {
            get { return m_ListaNoAutMotSalObs; }
            set { m_ListaNoAutMotSalObs = value; }
        }

        /// <summary>
        /// Starts null; callers must create an AcompananteMovMigra before setting its members.
        /// </summary>
        private AcompananteMovMigra m_AcompananteViaje;
        public AcompananteMovMigra oAcompananteViaje
        {
            get { return m_AcompananteViaje; }
            set { m_AcompananteViaje = value; }
        }

        /// <summary>
        /// Field initializers run before this body, so Persona and Itinerario already hold fresh
        /// objects when nEstadoAlerta is set.
        /// </summary>
        public MovMigra()
        {
            nEstadoAlerta = 0;
        }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public Persona Persona
        {
            get { return m_Persona; }
            set { m_Persona = value; }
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

        public string IdDocControl
        {
            get { return m_IdDocControl; }
            set { m_IdDocControl = value; }
        }

        public string NumDocControl
        {
            get { return m_NumDocControl; }
            set { m_NumDocControl = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }

        public DateTime FechaDigita
        {
            get { return m_FechaDigita; }
            set { m_FechaDigita = value; }
        }

        public string DireccionDestino
        {
            get { return m_DireccionDestino; }
            set { m_DireccionDestino = value; }
        }

        public int Permanencia
        {
            get { return m_Permanencia; }
            set { m_Permanencia = value; }
        }

        public decimal Gastos
        {
            get { return m_Gastos; }
            set { m_Gastos = value; }
        }

        public string TipoUnidad
        {
            get { return m_TipoUnidad; }
            set { m_TipoUnidad = value; }
        }

        public string PagoPermOk
        {
            get { return m_PagoPermOk; }
            set { m_PagoPermOk = value; }
        }

        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }

        public bool Temporal
        {
            get { return m_Temporal; }
            set { m_Temporal = value; }
        }

        public bool TiempoReal
        {
            get { return m_TiempoReal; }
            set { m_TiempoReal = value; }
        }

        public DateTime? ConsRq
        {
            get { return m_ConsRq; }
            set { m_ConsRq = value; }
        }

        public DateTime? RptaRq
        {
            get { return m_RptaRq; }
            set { m_RptaRq = value; }
        }

        public string EstadoRq
        {
            get { return m_EstadoRq; }
            set { m_EstadoRq = value; }
        }

        public string ContadorRq
        {
            get { return m_ContadorRq; }
            set { m_ContadorRq = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public int IdMotivoViaje
        {
            get { return m_IdMotivoViaje; }
            set { m_IdMotivoViaje = value; }
        }

        public string IdParteDiario
        {
            get { return m_IdParteDiario; }
            set { m_IdParteDiario = value; }
        }

        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }

        public int IdTipoAlojamiento
        {
            get { return m_IdTipoAlojamiento; }
            set { m_IdTipoAlojamiento = value; }
        }

        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }

        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public Itinerario Itinerario
        {
            get { return m_Itinerario; }
            set { m_Itinerario = value; }
        }

        public string IdDepDigita
        {
            get { return m_IdDepDigita; }
            set { m_IdDepDigita = value; }
        }

        public int IdOperadorDigita
        {
            get { return m_IdOperadorDigita; }
            set { m_IdOperadorDigita = value; }
        }

        public int? IdOperadorControla
        {
            get { return m_IdOperadorControla; }
            set { m_IdOperadorControla = value; }
        }

        public string IdModuloDigita
        {
            get { return m_IdModuloDigita; }
            set { m_IdModuloDigita = value; }
        }

        public int IdEstacionDigita
        {
            get { return m_IdEstacionDigita; }
            set { m_IdEstacionDigita = value; }
        }

        public string IdPaisMov
        {
            get { return m_IdPaisMov; }
            set { m_IdPaisMov = value; }
        }

        public string IdViaTransporte
        {
            get { return m_IdViaTransporte; }
            set { m_IdViaTransporte = value; }
        }

        /// <summary>
        /// Reads and writes m_idItinerario only; the Itinerario property returns the separate
        /// object field.
        /// </summary>
        public string IdItinerario
        {
            get { return m_idItinerario; }
            set { m_idItinerario = value; }
        }

        /// <summary>
        /// These expression-bodied accessors behave like the block-bodied ones above: plain read
        /// and write with no checks.
        /// </summary>
        public Guid IdPersona { get => m_IdPersona; set => m_IdPersona = value; }
        public int IdTransportista { get => m_IdTransportista; set => m_IdTransportista = value; }
        public bool Expulsion { get => m_Expulsion; set => m_Expulsion = value; }
        public int? IdTurnoOperador { get => m_IdTurnoOperador; set => m_IdTurnoOperador = value; }
        /// <summary>
        /// The setter keeps the caller's reference; to start from an empty list, assign new
        /// List&lt;PagosPcm&gt;() first.
        /// </summary>
        public List<PagosPcm> ListapagosPcm { get => m_ListapagosPcm; set => m_ListapagosPcm = value; }
        public SalidaAutorizada Autorizacion { get => m_Autorizacion; set => m_Autorizacion = value; }
        public OficioRq OficioRq { get => m_OficioRq; set => m_OficioRq = value; }
        public bool EditarMmRq { get => m_EditarMmRq; set => m_EditarMmRq = value; }
        public bool AnulaPASconSLV { get => m_AnulaPASconSLV; set => m_AnulaPASconSLV = value; }
        public string Nombres { get => m_Nombres; set => m_Nombres = value; }
        public string IdPaisResidencia { get => m_IdPaisResidencia; set => m_IdPaisResidencia = value; }
        public string IdEstadoCivil { get => m_IdEstadoCivil; set => m_IdEstadoCivil = value; }
        public string IdProfesion { get => m_IdProfesion; set => m_IdProfesion = value; }

        public bool SalidaAutorizaConRQ { get => m_SalidaAutorizaConRQ; set => m_SalidaAutorizaConRQ = value; }

        public string IdParteDiarioRCM { get => m_IdParteDiarioRCM; set => m_IdParteDiarioRCM = value; }
        public string IdImagenTAM { get => m_IdImagenTAM; set => m_IdImagenTAM = value; }

        public bool ActualizaPersonaMM { get => m_ActualizaPersonaMM; set => m_ActualizaPersonaMM = value; }

        public string TipoActualizaImaTAM { get => m_TipoActualizaImaTAM; set => m_TipoActualizaImaTAM = value; }

        /// <summary>
        /// Stored only; nothing in this class generates nroTransaccion.
        /// </summary>
        public string nroTransaccion { get => m_nroTransaccion; set => m_nroTransaccion = value; }
        public bool PersNew { get => m_PersNew; set => m_PersNew = value; }
        public string CorreoETam { get => m_CorreoETam; set => m_CorreoETam = value; }
    }

    /// <summary>
    /// Holds one movement's id, the two dates, the type and the person Guid, with Sesion as an int
    /// and FechaHoraAud as a timestamp, all plain fields with no checks.
    /// </summary>
    [Serializable]
    public class MovMigraReordenar
    {
        private string m_IdMovMigratorio;
        private DateTime m_FechaControl;
        private DateTime m_FechaDigita;
        private string m_Tipo;
        private Guid m_IdPersona;
        /// <summary>
        /// Sesion here is an int, not the Sesion object that EtapaTramite holds, so the two cannot
        /// be assigned to each other.
        /// </summary>
        private int m_Sesion;
        /// <summary>
        /// FechaHoraAud is non-nullable and reads DateTime.MinValue until set.
        /// </summary>
        private DateTime m_FechaHoraAud;

        public MovMigraReordenar()
        {
        }

        public string IdMovMigratorio
        {
            get { return m_IdMovMigratorio; }
            set { m_IdMovMigratorio = value; }
        }

        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }

        public DateTime FechaDigita
        {
            get { return m_FechaDigita; }
            set { m_FechaDigita = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public int Sesion
        {
            get { return m_Sesion; }
            set { m_Sesion = value; }
        }

        public DateTime FechaHoraAud
        {
            get { return m_FechaHoraAud; }
            set { m_FechaHoraAud = value; }
        }

    }

    /// <summary>
    /// Carries a person Guid with a returned message and its message type, both strings; the class
    /// neither builds nor checks the messages.
    /// </summary>
    [Serializable]
    public class MovMigraValidaCETAE
    {
        private Guid m_IdPersona;
        private string m_MensajeRetorno;
        private string m_TipoMensajeRetorno;

        public MovMigraValidaCETAE()
        {
        }

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public string MensajeRetorno
        {
            get { return m_MensajeRetorno; }
            set { m_MensajeRetorno = value; }
        }

        public string TipoMensajeRetorno
        {
            get { return m_TipoMensajeRetorno; }
            set { m_TipoMensajeRetorno = value; }
        }
    }

    /// <summary>
    /// Pairs a bool bBusqueda with a message string; a new instance has bBusqueda false and
    /// sMensaje null.
    /// </summary>
    [Serializable]
    public class MovMigraVerificaMigra
    {
        private bool m_bBusqueda;
        public bool bBusqueda { get => m_bBusqueda; set => m_bBusqueda = value; }

        private string m_sMensaje;
        public string sMensaje { get => m_sMensaje; set => m_sMensaje = value; }

        public MovMigraVerificaMigra()
        {
        }

    }
}
