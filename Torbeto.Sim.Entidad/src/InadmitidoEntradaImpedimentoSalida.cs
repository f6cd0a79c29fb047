/*
 * Carries one record's values as a mutable bag of properties, each a plain get/set over its own
 * private field, with no validation, conversion or link between fields. Only Persona and
 * Itinerario start non-null. Every other reference field starts null, value fields start at their
 * defaults and nullable fields start null. Because the class is marked Serializable, runtime
 * formatters copy the private fields rather than the properties, so each stored object must itself
 * be serializable. No call order is needed: callers set whatever subset they use, and unset
 * members keep their defaults.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Binary and SOAP formatters serialize every instance field, including private ones. On
    /// deserialization they skip the constructor and field initializers, so Persona and Itinerario
    /// come back exactly as stored, and are null if they were null when serialized.
    /// </summary>
    [Serializable()]
    public class InadmitidoEntradaImpedimentoSalida
    {
        /// <summary>
        /// The constructor does nothing itself; only the field initializers for Persona and
        /// Itinerario run. Being public and parameterless, it lets object initializers and tools
        /// that need such a constructor create instances.
        /// </summary>
        public InadmitidoEntradaImpedimentoSalida()
        {

        }

        #region here
        /// <summary>
        /// Id de la entrada INAD en entrada Peruano o salida Peruano del trigger normal
        /// </summary>
        int m_nId_InadE_ImpedS;
        /// <summary>
        /// The default is 0 until assigned, so this class alone cannot tell an unassigned id from a
        /// stored zero.
        /// </summary>
        public int nId_InadE_ImpedS
        {
            get { return m_nId_InadE_ImpedS; }
            set { m_nId_InadE_ImpedS = value; }
        }
        /// <summary>
        /// Objeto de Persona
        /// </summary>
        Persona m_Persona = new Persona();
        /// <summary>
        /// Starts as a fresh Persona, so reading Persona members right after construction does not
        /// throw. The setter accepts null. The getter returns the same reference, so changes made
        /// through it change this record.
        /// </summary>
        public Persona Persona
        {
            get { return m_Persona; }
            set { m_Persona = value; }
        }
        /// <summary>
        /// Id de docuemnto
        /// </summary>
        string m_IdDocumento;
        /// <summary>
        /// IdDocumento and NumeroDoc are independent strings, and setting one never checks or
        /// changes the other. Both start null.
        /// </summary>
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        /// <summary>
        /// Numero de numero del Pasaporte
        /// </summary>
        string m_NumeroDoc;
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        /// <summary>
        /// Id de Documento de Control 
        /// </summary>
        string m_IdDocControl;
        /// <summary>
        /// The control document id and number are kept apart from IdDocumento and NumeroDoc.
        /// Nothing copies values between the two pairs.
        /// </summary>
        public string IdDocControl
        {
            get { return m_IdDocControl; }
            set { m_IdDocControl = value; }
        }
        /// <summary>
        /// Numero de Documento de Control 
        /// </summary>
        string m_NumDocControl;
        public string NumDocControl
        {
            get { return m_NumDocControl; }
            set { m_NumDocControl = value; }
        }
        /// <summary>
        /// Tipo I: Entrada, E: Salida, O:Otros
        /// </summary>
        string m_Tipo; //I: Entrada, E: Salida, O:Otros
        /// <summary>
        /// The setter stores any string as given. A value outside the codes in the summary, or in
        /// another letter case, is kept unchanged, because no check is made here.
        /// </summary>
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }
        /// <summary>
        /// Date Time de fecha y hora del control 
        /// </summary>
        DateTime m_FechaControl;
        /// <summary>
        /// This is non-nullable, so an unset value reads as DateTime.MinValue rather than null,
        /// unlike ConsRq and RptaRq.
        /// </summary>
        public DateTime FechaControl
        {
            get { return m_FechaControl; }
            set { m_FechaControl = value; }
        }
        /// <summary>
        /// Date Time de fecha y hora de digitacion
        /// </summary>
        DateTime m_FechaDigita;
        /// <summary>
        /// The DateTimeKind and time zone are kept exactly as the caller supplies them. This is
        /// separate from FechaControl, and no ordering between the two is enforced.
        /// </summary>
        public DateTime FechaDigita
        {
            get { return m_FechaDigita; }
            set { m_FechaDigita = value; }
        }
        /// <summary>
        /// Direccion de destino
        /// </summary>
        string m_DireccionDestino;
        public string DireccionDestino
        {
            get { return m_DireccionDestino; }
            set { m_DireccionDestino = value; }
        }
        /// <summary>
        /// Numero de permanencia
        /// </summary>
        int m_Permanencia;
        /// <summary>
        /// This is a plain int with no range check, so zero or negative values are stored as given.
        /// </summary>
        public int Permanencia
        {
            get { return m_Permanencia; }
            set { m_Permanencia = value; }
        }
        /// <summary>
        /// los gastos 
        /// </summary>
        decimal m_Gastos;
        /// <summary>
        /// Decimal keeps base-ten amounts exact, so 0.10m + 0.20m is exactly 0.30m. It defaults to
        /// 0m.
        /// </summary>
        public decimal Gastos
        {
            get { return m_Gastos; }
            set { m_Gastos = value; }
        }
        /// <summary>
        /// Tipo de unidad 
        /// </summary>
        string m_TipoUnidad;
        public string TipoUnidad
        {
            get { return m_TipoUnidad; }
            set { m_TipoUnidad = value; }
        }
        /// <summary>
        /// S:OK, N: Pendiente, X:No Requirio
        /// </summary>
        string m_PagoPermOk; //S:OK, N: Pendiente, X:No Requirio
        /// <summary>
        /// The single-letter codes in the summary are not checked, so any string, including null,
        /// is stored.
        /// </summary>
        public string PagoPermOk
        {
            get { return m_PagoPermOk; }
            set { m_PagoPermOk = value; }
        }
        /// <summary>
        /// Si o No
        /// </summary>
        bool m_Anulado;
        /// <summary>
        /// Anulado, Temporal and TiempoReal are independent flags that all default to false, and
        /// any combination of them can be stored.
        /// </summary>
        public bool Anulado
        {
            get { return m_Anulado; }
            set { m_Anulado = value; }
        }
        /// <summary>
        /// Si o No
        /// </summary>
        bool m_Temporal;
        public bool Temporal
        {
            get { return m_Temporal; }
            set { m_Temporal = value; }
        }
        /// <summary>
        /// Si o No
        /// </summary>
        bool m_TiempoReal;
        public bool TiempoReal
        {
            get { return m_TiempoReal; }
            set { m_TiempoReal = value; }
        }

        /// <summary>
        /// Date Time de fecha y hora de consulta de RQ 
        /// </summary>
        DateTime? m_ConsRq;
        /// <summary>
        /// Null means no time was recorded. Callers should test HasValue before reading Value,
        /// because Value on null throws InvalidOperationException.
        /// </summary>
        public DateTime? ConsRq
        {
            get { return m_ConsRq; }
            set { m_ConsRq = value; }
        }
        /// <summary>
        /// Date Time de fecha y hora de respuesta de RQ 
        /// </summary>
        DateTime? m_RptaRq;
        /// <summary>
        /// Nothing requires RptaRq to be later than ConsRq, or to be set only when ConsRq is.
        /// </summary>
        public DateTime? RptaRq
        {
            get { return m_RptaRq; }
            set { m_RptaRq = value; }
        }
        /// <summary>
        /// P: Pendiente, R Respondido
        /// </summary>
        string m_EstadoRq;
        /// <summary>
        /// EstadoRq is not derived from RptaRq: setting a response time leaves this status string
        /// unchanged.
        /// </summary>
        public string EstadoRq
        {
            get { return m_EstadoRq; }
            set { m_EstadoRq = value; }
        }
        /// <summary>
        /// Numero de consulta de RQ 
        /// </summary>
        string m_ContadorRq;
        /// <summary>
        /// The counter is held as a string, so any increment or comparison by number needs the
        /// caller to parse it first.
        /// </summary>
        public string ContadorRq
        {
            get { return m_ContadorRq; }
            set { m_ContadorRq = value; }
        }
        /// <summary>
        /// Observaciones
        /// </summary>
        string m_Observaciones;
        /// <summary>
        /// Observaciones and sObservaciones have separate backing fields. Writing one leaves the
        /// other as it was.
        /// </summary>
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
        /// <summary>
        /// Observaciones
        /// </summary>
        string m_sObservaciones;
        public string sObservaciones
        {
            get { return m_sObservaciones; }
            set { m_sObservaciones = value; }
        }
        /// <summary>
        /// Id del motivo de viaje
        /// </summary>
        int m_IdMotivoViaje;
        /// <summary>
        /// Defaults to 0, which reads the same as an unset value.
        /// </summary>
        public int IdMotivoViaje
        {
            get { return m_IdMotivoViaje; }
            set { m_IdMotivoViaje = value; }
        }
        /// <summary>
        /// Id del Parte de control 
        /// </summary>
        string m_IdParteDiario;
        /// <summary>
        /// This is independent of IdParteDiarioRCM, and neither is derived from the other.
        /// </summary>
        public string IdParteDiario
        {
            get { return m_IdParteDiario; }
            set { m_IdParteDiario = value; }
        }
        /// <summary>
        /// Objeto de Itinerario
        /// </summary>
        Itinerario m_Itinerario = new Itinerario();
        /// <summary>
        /// Starts as a fresh Itinerario and is not kept in step with the separate IdItinerario
        /// string. The getter returns the shared reference.
        /// </summary>
        public Itinerario Itinerario
        {
            get { return m_Itinerario; }
            set { m_Itinerario = value; }
        }
        /// <summary>
        /// Id de la Dependencia del Movimiento 
        /// </summary>
        string m_IdDependencia;
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        /// <summary>
        /// Id de la calidad migratoria
        /// </summary>
        int m_IdCalidad;
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public int IdCalidad
        {
            get { return m_IdCalidad; }
            set { m_IdCalidad = value; }
        }
        /// <summary>
        /// Id de tipo de alojamiento
        /// </summary>
        int m_IdTipoAlojamiento;
        public int IdTipoAlojamiento
        {
            get { return m_IdTipoAlojamiento; }
            set { m_IdTipoAlojamiento = value; }
        }
        /// <summary>
        /// Id de pais de nacionalidad 
        /// </summary>
        string m_IdPaisNacionalidad;
        /// <summary>
        /// The nationality country id, the birth country id and the display string sNacionalidad
        /// are three separate values that are never synchronized.
        /// </summary>
        public string IdPaisNacionalidad
        {
            get { return m_IdPaisNacionalidad; }
            set { m_IdPaisNacionalidad = value; }
        }
        /// <summary>
        /// Id de pais de nacimiento 
        /// </summary>
        string m_IdPaisNacimiento;
        public string IdPaisNacimiento
        {
            get { return m_IdPaisNacimiento; }
            set { m_IdPaisNacimiento = value; }
        }
        /// <summary>
        /// Id de depencia que digita 
        /// </summary>
        string m_IdDepDigita;
        public string IdDepDigita
        {
            get { return m_IdDepDigita; }
            set { m_IdDepDigita = value; }
        }
        /// <summary>
        /// Id de Operador que digita 
        /// </summary>
        int m_IdOperadorDigita;
        /// <summary>
        /// The typing operator id is non-nullable and defaults to 0. The controlling operator id
        /// below is nullable, so it can record that no operator was assigned.
        /// </summary>
        public int IdOperadorDigita
        {
            get { return m_IdOperadorDigita; }
            set { m_IdOperadorDigita = value; }
        }
        /// <summary>
        /// Id de Operador que controla
        /// </summary>
        int? m_IdOperadorControla;
        /// <summary>
        /// Null here means no controlling operator. Zero is a distinct stored value.
        /// </summary>
        public int? IdOperadorControla
        {
            get { return m_IdOperadorControla; }
            set { m_IdOperadorControla = value; }
        }
        /// <summary>
        /// Id de modulo de digitacion 
        /// </summary>
        string m_IdModuloDigita;
        public string IdModuloDigita
        {
            get { return m_IdModuloDigita; }
            set { m_IdModuloDigita = value; }
        }
        /// <summary>
        /// Id de estacion de digitacion 
        /// </summary>
        int m_IdEstacionDigita;
        public int IdEstacionDigita
        {
            get { return m_IdEstacionDigita; }
            set { m_IdEstacionDigita = value; }
        }
        /// <summary>
        /// Id de pais de movimiento 
        /// </summary>
        string m_IdPaisMov;
        /// <summary>
        /// The movement country id is kept separately from its display name, sPaisNombreMov.
        /// </summary>
        public string IdPaisMov
        {
            get { return m_IdPaisMov; }
            set { m_IdPaisMov = value; }
        }
        /// <summary>
        /// Id del tipo de Transporte para el Movimiento
        /// </summary>
        string m_IdViaTransporte;
        /// <summary>
        /// The transport id is separate from the transport type text, sTipoViaTransporte.
        /// </summary>
        public string IdViaTransporte
        {
            get { return m_IdViaTransporte; }
            set { m_IdViaTransporte = value; }
        }
        /// <summary>
        /// Id del Itinerario
        /// </summary>
        string m_idItinerario;
        public string IdItinerario
        {
            get { return m_idItinerario; }
            set { m_idItinerario = value; }
        }
        /// <summary>
        /// Id de la persona 
        /// </summary>
        Guid m_IdPersona;
        /// <summary>
        /// Guid defaults to Guid.Empty. This id is not read from or written to the Persona object,
        /// so the two can disagree.
        /// </summary>
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }
        /// <summary>
        /// Id del Transportista
        /// </summary>
        int? m_IdTransportista;
        /// <summary>
        /// Nullable, so null means no transport company is recorded. It is independent of the
        /// company name strings further down.
        /// </summary>
        public int? IdTransportista
        {
            get { return m_IdTransportista; }
            set { m_IdTransportista = value; }
        }
        /// <summary>
        /// SI o NO
        /// </summary>
        bool m_Expulsion;
        public bool Expulsion
        {
            get { return m_Expulsion; }
            set { m_Expulsion = value; }
        }
        /// <summary>
        /// Id del turno que corresponde al operador
        /// </summary>
        int? m_IdTurnoOperador;
        /// <summary>
        /// Null means no shift is recorded for the operator.
        /// </summary>
        public int? IdTurnoOperador
        {
            get { return m_IdTurnoOperador; }
            set { m_IdTurnoOperador = value; }
        }
        #endregion here
        /// <summary>
        /// Lista de Pagos pcm
        /// </summary>
        List<PagosPcm> m_ListapagosPcm;
        /// <summary>
        /// Starts null, so callers must assign a list before adding to it. The setter stores the
        /// caller's list itself, so later changes to that list show through this property.
        /// </summary>
        public List<PagosPcm> ListapagosPcm
        {
            get { return m_ListapagosPcm; }
            set { m_ListapagosPcm = value; }
        }
        /// <summary>
        /// Datos de la autorizacion de salida
        /// </summary>
        SalidaAutorizada m_Autorizacion;
        /// <summary>
        /// Null until assigned, because no initializer creates it.
        /// </summary>
        public SalidaAutorizada Autorizacion
        {
            get { return m_Autorizacion; }
            set { m_Autorizacion = value; }
        }
        /// <summary>
        /// Datos del Oficio
        /// </summary>
        OficioRq m_OficioRq;
        /// <summary>
        /// Also null until assigned, unlike Persona and Itinerario.
        /// </summary>
        public OficioRq OficioRq
        {
            get { return m_OficioRq; }
            set { m_OficioRq = value; }
        }
        /// <summary>
        /// datos de editar MM de rasgos distintos
        /// </summary>
        bool m_EditarMmRq;
        public bool EditarMmRq
        {
            get { return m_EditarMmRq; }
            set { m_EditarMmRq = value; }
        }
        /// <summary>
        /// Verifica si en pm0106 esta si anular con slv
        /// </summary>
        bool m_AnulaPASconSLV;
        public bool AnulaPASconSLV
        {
            get { return m_AnulaPASconSLV; }
            set { m_AnulaPASconSLV = value; }
        }
        /// <summary>
        /// Nombres para edicnio mm
        /// </summary>
        string m_Nombres;
        /// <summary>
        /// These name and residence values are kept apart from Persona, so setting them does not
        /// change the Persona object.
        /// </summary>
        public string Nombres
        {
            get { return m_Nombres; }
            set { m_Nombres = value; }
        }
        /// <summary>
        /// Id del pais de residencia de edicion mm
        /// </summary>
        string m_IdPaisResidencia;
        public string IdPaisResidencia
        {
            get { return m_IdPaisResidencia; }
            set { m_IdPaisResidencia = value; }
        }
        /// <summary>
        /// Para NO modificacion de mm
        /// </summary>
        string m_IdEstadoCivil;
        /// <summary>
        /// IdEstadoCivil and IdProfesion are plain strings that start null and are not read from
        /// Persona.
        /// </summary>
        public string IdEstadoCivil
        {
            get { return m_IdEstadoCivil; }
            set { m_IdEstadoCivil = value; }
        }
        /// <summary>
        /// Para NO modificacion de mm
        /// </summary>
        string m_IdProfesion;
        public string IdProfesion
        {
            get { return m_IdProfesion; }
            set { m_IdProfesion = value; }
        }

        /// <summary>
        /// Para Modificacion de mm TAM
        /// </summary>
        bool m_SalidaAutorizaConRQ;
        /// <summary>
        /// Defaults to false, and no other member reads or sets it.
        /// </summary>
        public bool SalidaAutorizaConRQ
        {
            get { return m_SalidaAutorizaConRQ; }
            set { m_SalidaAutorizaConRQ = value; }
        }
        /// <summary>
        /// This field has no summary. Its value is reachable only through IdParteDiarioRCM below.
        /// </summary>
        string m_IdParteDiarioRCM;
        public string IdParteDiarioRCM
        {
            get { return m_IdParteDiarioRCM; }
            set { m_IdParteDiarioRCM = value; }
        }

        int m_IdDetalleMov;


        string m_IdImagenTAM;
        /// <summary>
        /// Stores the image id as a string exactly as given.
        /// </summary>
        public string IdImagenTAM
        {
            get { return m_IdImagenTAM; }
            set { m_IdImagenTAM = value; }
        }
        /// <summary>
        /// Para saber si se actualiza Persona de MM
        /// </summary>
        bool m_ActualizaPersonaMM;
        /// <summary>
        /// ActualizaPersonaMM and PersNew are separate flags that both default to false, and
        /// neither sets the other.
        /// </summary>
        public bool ActualizaPersonaMM
        {
            get { return m_ActualizaPersonaMM; }
            set { m_ActualizaPersonaMM = value; }
        }

        /// <summary>
        /// Para saber si se  actualiza la imagen en el TAM
        /// </summary>
        string m_TipoActualizaImaTAM;
        /// <summary>
        /// Held as a string rather than a bool, so it can carry more than two states. No allowed
        /// values are checked here.
        /// </summary>
        public string TipoActualizaImaTAM
        {
            get { return m_TipoActualizaImaTAM; }
            set { m_TipoActualizaImaTAM = value; }
        }
        /// <summary>
        /// Para Escala
        /// </summary>
        
        List<Pais> m_ListaEscala;
        /// <summary>
        /// Starts null, so callers must assign a list before adding to it. The list reference is
        /// shared with whoever set it.
        /// </summary>
        public List<Pais> ListaEscala
        {
            get { return this.m_ListaEscala; }
            set { this.m_ListaEscala = value; }
        }
        /// <summary>
        /// Para Modificar el NrpoTransaccion 
        /// </summary>
        string m_nroTransaccion;
        /// <summary>
        /// Stored as a string, so leading zeros or non-digit characters are kept.
        /// </summary>
        public string nroTransaccion
        {
            get { return m_nroTransaccion; }
            set { m_nroTransaccion = value; }
        }
        bool m_PersNew;
        public bool PersNew
        {
            get { return m_PersNew; }
            set { m_PersNew = value; }
        }
        string m_CorreoETam;
        /// <summary>
        /// The setter stores the text as given; no format check is made.
        /// </summary>
        public string CorreoETam
        {
            get { return m_CorreoETam; }
            set { m_CorreoETam = value; }
        }
        ComplementarioMovMigra m_DatosComplementarios;
        /// <summary>
        /// Null until assigned, and must be serializable if set on an instance that gets
        /// serialized.
        /// </summary>
        public ComplementarioMovMigra DatosComplementarios
        {
            get { return this.m_DatosComplementarios; }
            set { this.m_DatosComplementarios = value; }
        }

        #region PM0235
        /// <summary>
        /// This member, like the rest of region PM0235, is a plain property. The numeric motive id
        /// and the motive text below are separate, and setting one does not look up the other.
        /// </summary>
        int m_nIdMotivoInadmisionEntradaExt;
        public int nIdMotivoInadmisionEntradaExt
        {
            get { return m_nIdMotivoInadmisionEntradaExt; }
            set { m_nIdMotivoInadmisionEntradaExt = value; }
        }
        string m_sMotivoInadmisionEntradaExt;
        public string sMotivoInadmisionEntradaExt
        {
            get { return m_sMotivoInadmisionEntradaExt; }
            set { m_sMotivoInadmisionEntradaExt = value; }
        }
        string m_sObserv_Mot_InadmisionEntradaExt;
        public string sObserv_Mot_InadmisionEntradaExt
        {
            get { return m_sObserv_Mot_InadmisionEntradaExt; }
            set { m_sObserv_Mot_InadmisionEntradaExt = value; }
        }
        /// <summary>
        /// The responding operator id and the time it was audited are both nullable. Nothing
        /// requires them to be set together.
        /// </summary>
        int? m_nIdOperadorRespNotif;
        public int? nIdOperadorRespNotif {
            get { return m_nIdOperadorRespNotif; }
            set { m_nIdOperadorRespNotif = value; }
        }
        DateTime? m_dFechaHoraAudOpeRespNotif;
        public DateTime? dFechaHoraAudOpeRespNotif {
            get { return m_dFechaHoraAudOpeRespNotif; }
            set { m_dFechaHoraAudOpeRespNotif = value; }
        }
        /// <summary>
        /// This is non-nullable, so it reads DateTime.MinValue when unset, while
        /// dFechaHoraAudOpeRespNotif reads null.
        /// </summary>
        DateTime m_dFechaHoraAud;
        public DateTime dFechaHoraAud {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }
        /// <summary>
        /// Defaults to 0 when no session is recorded.
        /// </summary>
        int m_nIdSesion;
        public int nIdSesion {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
        /// <summary>
        /// This date is separate from FechaControl and FechaDigita. None of these dates is copied
        /// into the others.
        /// </summary>
        DateTime m_dFecha_InadE_ImpedS;
        public DateTime dFecha_InadE_ImpedS {
            get { return m_dFecha_InadE_ImpedS; }
            set { m_dFecha_InadE_ImpedS = value; }
        }
        string m_sNombOperNotifResp;
        public string sNombOperNotifResp {
            get { return m_sNombOperNotifResp; }
            set { m_sNombOperNotifResp = value; }
        }
        /// <summary>
        /// The whole name is held as a single string, independent of sPaternoPersona,
        /// sMaternoPersona and sNombrePersona, so they can disagree.
        /// </summary>
        string m_sPersonaApeNomb;
        public string sPersonaApeNomb {
            get { return m_sPersonaApeNomb; }
            set { m_sPersonaApeNomb = value; }
        }
        string m_sNacionalidad;
        public string sNacionalidad {
            get { return m_sNacionalidad; }
            set { m_sNacionalidad = value; }
        }
        /// <summary>
        /// Kept as given, with no fixed set of codes checked.
        /// </summary>
        string m_sSexo;
        public string sSexo {
            get { return m_sSexo; }
            set { m_sSexo = value; }
        }
        /// <summary>
        /// This is non-nullable, so an unknown birth date reads as DateTime.MinValue.
        /// </summary>
        DateTime m_dFechaNacimiento;
        public DateTime dFechaNacimiento {
            get { return m_dFechaNacimiento; }
            set { m_dFechaNacimiento = value; }
        }
        string m_sDocNombCompleto;
        public string sDocNombCompleto {
            get { return m_sDocNombCompleto; }
            set { m_sDocNombCompleto = value; }
        }
        /// <summary>
        /// This is distinct from sMotivoInadmisionEntradaExt. Each keeps its own text.
        /// </summary>
        string m_sMotivoInadmision;
        public string sMotivoInadmision {
            get { return m_sMotivoInadmision; }
            set { m_sMotivoInadmision = value; }
        }
        string m_sGrupoControl;
        public string sGrupoControl {
            get { return m_sGrupoControl; }
            set { m_sGrupoControl = value; }
        }
        /// <summary>
        /// The full name of the unit is separate from the short form, sNombreDependenciaCorto, and
        /// from the IdDependencia key.
        /// </summary>
        string m_sNombreDependencia;
        public string sNombreDependencia {
            get { return m_sNombreDependencia; }
            set { m_sNombreDependencia = value; }
        }
        #endregion PM0235

        #region PM0236
        int m_nIdMotivoImpedimentoSalida;
        /// <summary>
        /// In region PM0236 the numeric motive id is stored beside its text and observation
        /// strings, but those strings are not derived from the id.
        /// </summary>
        public int nIdMotivoImpedimentoSalida
        {
            get { return m_nIdMotivoImpedimentoSalida; }
            set { m_nIdMotivoImpedimentoSalida = value; }
        }
        string m_sObserv_Mot_ImpedimentoSalida;
        public string sObserv_Mot_ImpedimentoSalida
        {
            get { return m_sObserv_Mot_ImpedimentoSalida; }
            set { m_sObserv_Mot_ImpedimentoSalida = value; }
        }
        string m_sMotivoImpedimentoSalida;
        public string sMotivoImpedimentoSalida
        {
            get { return m_sMotivoImpedimentoSalida; }
            set { m_sMotivoImpedimentoSalida = value; }
        }
        string m_sPaisNombreMov;
        /// <summary>
        /// Holds display text only, and is not filled from IdPaisMov.
        /// </summary>
        public string sPaisNombreMov
        {
            get { return m_sPaisNombreMov; }
            set { m_sPaisNombreMov = value; }
        }
        #endregion PM0236

        #region PM0237
        int m_nIdMotivoImpedimentoEntradaPeruano;
        /// <summary>
        /// The region PM0237 motive id defaults to 0. It is separate from the other motive ids in
        /// this class, and each region keeps its own.
        /// </summary>
        public int nIdMotivoImpedimentoEntradaPeruano
        {
            get { return m_nIdMotivoImpedimentoEntradaPeruano; }
            set { m_nIdMotivoImpedimentoEntradaPeruano = value; }
        }
        string m_sObserv_Mot_ImpedimentoEntradaPeruano;
        public string sObserv_Mot_ImpedimentoEntradaPeruano
        {
            get { return m_sObserv_Mot_ImpedimentoEntradaPeruano; }
            set { m_sObserv_Mot_ImpedimentoEntradaPeruano = value; }
        }
        string m_sMotivoImpedimentoEntradaPeruano;
        public string sMotivoImpedimentoEntradaPeruano
        {
            get { return m_sMotivoImpedimentoEntradaPeruano; }
            set { m_sMotivoImpedimentoEntradaPeruano = value; }
        }
        string m_sCodNumeroVuelo;
        /// <summary>
        /// The flight code is kept as a string, so mixed letters and digits are stored unchanged.
        /// </summary>
        public string sCodNumeroVuelo
        {
            get { return m_sCodNumeroVuelo; }
            set { m_sCodNumeroVuelo = value; }
        }
        string m_sNumeroNotificacionImpedimento;
        /// <summary>
        /// Held as a string, so leading zeros in the notification number are kept.
        /// </summary>
        public string sNumeroNotificacionImpedimento
        {
            get { return m_sNumeroNotificacionImpedimento; }
            set { m_sNumeroNotificacionImpedimento = value; }
        }
        string m_sNombreOperadorDigita;
        /// <summary>
        /// This operator name is not looked up from IdOperadorDigita. Both are set by callers.
        /// </summary>
        public string sNombreOperadorDigita
        {
            get { return m_sNombreOperadorDigita; }
            set { m_sNombreOperadorDigita = value; }
        }
        string m_sNombreDependenciaCorto;
        public string sNombreDependenciaCorto
        {
            get { return m_sNombreDependenciaCorto; }
            set { m_sNombreDependenciaCorto = value; }
        }
        #endregion PM0237

        #region PM0238
        int m_nIdMotivoImpedimentoPrincipal;
        /// <summary>
        /// The principal motive is stored twice, as the int nIdMotivoImpedimentoPrincipal and as
        /// the string sIdMotivoImpedimentoPrincipal. Setting one does not update the other.
        /// </summary>
        public int nIdMotivoImpedimentoPrincipal
        {
            get { return m_nIdMotivoImpedimentoPrincipal; }
            set { m_nIdMotivoImpedimentoPrincipal = value; }
        }
        string m_sObserv_MotivoImpedimentoPrincipal;
        public string sObserv_MotivoImpedimentoPrincipal
        {
            get { return m_sObserv_MotivoImpedimentoPrincipal; }
            set { m_sObserv_MotivoImpedimentoPrincipal = value; }
        }
        string m_sMotivoImpedimentoPrincipal;
        public string sMotivoImpedimentoPrincipal
        {
            get { return m_sMotivoImpedimentoPrincipal; }
            set { m_sMotivoImpedimentoPrincipal = value; }
        }
        string m_sIdMotivoImpedimentoPrincipal;
        public string sIdMotivoImpedimentoPrincipal
        {
            get { return m_sIdMotivoImpedimentoPrincipal; }
            set { m_sIdMotivoImpedimentoPrincipal = value; }
        }
        
        string m_sNombEmpreTransp;
        /// <summary>
        /// This company name is independent of sRazonEmpTransp and of IdTransportista.
        /// </summary>
        public string sNombEmpreTransp
        {
            get { return m_sNombEmpreTransp; }
            set { m_sNombEmpreTransp = value; }
        }
        string m_sPaternoPersona;
        /// <summary>
        /// The three name parts are stored separately. Nothing joins them into sPersonaApeNomb.
        /// </summary>
        public string sPaternoPersona
        {
            get { return m_sPaternoPersona; }
            set { m_sPaternoPersona = value; }
        }
        string m_sMaternoPersona;
        public string sMaternoPersona
        {
            get { return m_sMaternoPersona; }
            set { m_sMaternoPersona = value; }
        }
        string m_sNombrePersona;
        public string sNombrePersona
        {
            get { return m_sNombrePersona; }
            set { m_sNombrePersona = value; }
        }
        int m_nIdOperadorAnulacion;
        /// <summary>
        /// The cancelling operator is a non-nullable int that defaults to 0, while dFechaAnulacion
        /// is nullable. Neither is tied to the Anulado flag.
        /// </summary>
        public int nIdOperadorAnulacion
        {
            get { return m_nIdOperadorAnulacion; }
            set { m_nIdOperadorAnulacion = value; }
        }
        DateTime? m_dFechaAnulacion;
        /// <summary>
        /// Null means no cancellation time is recorded.
        /// </summary>
        public DateTime? dFechaAnulacion
        {
            get { return m_dFechaAnulacion; }
            set { m_dFechaAnulacion = value; }
        }
        string m_sObserv_Mot_Anulacion;
        public string sObserv_Mot_Anulacion
        {
            get { return m_sObserv_Mot_Anulacion; }
            set { m_sObserv_Mot_Anulacion = value; }
        }
        #endregion PM0238

        #region PM0227
        string m_sTipoViaTransporte;
        /// <summary>
        /// In region PM0227 the transport type text is separate from the IdViaTransporte key.
        /// </summary>
        public string sTipoViaTransporte
        {
            get { return m_sTipoViaTransporte; }
            set { m_sTipoViaTransporte = value; }
        }
        string m_sSumillaSigla;
        public string sSumillaSigla
        {
            get { return m_sSumillaSigla; }
            set { m_sSumillaSigla = value; }
        }
        string m_sRazonEmpTransp;
        /// <summary>
        /// Independent of sNombEmpreTransp. Either can be set alone.
        /// </summary>
        public string sRazonEmpTransp
        {
            get { return m_sRazonEmpTransp; }
            set { m_sRazonEmpTransp = value; }
        }
        #endregion PM0227

        #region PM0234
        int m_nIdRegMotImpEntradaSalida;
        /// <summary>
        /// This region PM0234 id defaults to 0, like the other non-nullable ids.
        /// </summary>
        public int nIdRegMotImpEntradaSalida
        {
            get { return m_nIdRegMotImpEntradaSalida; }
            set { m_nIdRegMotImpEntradaSalida = value; }
        }
        string m_sOtrosMotivoImpedimentoEntradaPeruano;
        /// <summary>
        /// There is one free-text "Otros" field for each of the three motive kinds, and each is set
        /// independently.
        /// </summary>
        public string sOtrosMotivoImpedimentoEntradaPeruano
        {
            get { return m_sOtrosMotivoImpedimentoEntradaPeruano; }
            set { m_sOtrosMotivoImpedimentoEntradaPeruano = value; }
        }
        string m_sOtrosMotivoInadmisionEntradaExt;
        public string sOtrosMotivoInadmisionEntradaExt
        {
            get { return m_sOtrosMotivoInadmisionEntradaExt; }
            set { m_sOtrosMotivoInadmisionEntradaExt = value; }
        }
        string m_sOtrosMotivoImpedimentoSalida;
        public string sOtrosMotivoImpedimentoSalida
        {
            get { return m_sOtrosMotivoImpedimentoSalida; }
            set { m_sOtrosMotivoImpedimentoSalida = value; }
        }
        string m_sEstado;
        /// <summary>
        /// This is separate from EstadoRq. Neither status reads the other.
        /// </summary>
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        int? m_nIdNumCodigoCaptura;
        /// <summary>
        /// Nullable, so null means no code is recorded. Zero is a distinct stored value.
        /// </summary>
        public int? nIdNumCodigoCaptura
        {
            get { return m_nIdNumCodigoCaptura; }
            set { m_nIdNumCodigoCaptura = value; }
        }
        string m_sOtrasObservacionesMotivosGeneral;
        public string sOtrasObservacionesMotivosGeneral
        {
            get { return m_sOtrasObservacionesMotivosGeneral; }
            set { m_sOtrasObservacionesMotivosGeneral = value; }
        }
        #endregion PM0234

        #region PM0325
        string m_sIdDocPerAcMaEd;
        /// <summary>
        /// Region PM0325 keeps its own document, nationality, name and sex strings. They are not
        /// copied from or into Persona.
        /// </summary>
        public string sIdDocPerAcMaEd
        {
            get { return m_sIdDocPerAcMaEd; }
            set { m_sIdDocPerAcMaEd = value; }
        }
        string m_sNumDocPerAcMaEd;
        public string sNumDocPerAcMaEd
        {
            get { return m_sNumDocPerAcMaEd; }
            set { m_sNumDocPerAcMaEd = value; }
        }
        string m_sNacionPerAcMaEd;
        public string sNacionPerAcMaEd
        {
            get { return m_sNacionPerAcMaEd; }
            set { m_sNacionPerAcMaEd = value; }
        }
        string m_sApePatPerAcMaEd;
        public string sApePatPerAcMaEd
        {
            get { return m_sApePatPerAcMaEd; }
            set { m_sApePatPerAcMaEd = value; }
        }
        string m_sApeMatPerAcMaEd;
        public string sApeMatPerAcMaEd
        {
            get { return m_sApeMatPerAcMaEd; }
            set { m_sApeMatPerAcMaEd = value; }
        }
        string m_sNombrePerAcMaEd;
        public string sNombrePerAcMaEd
        {
            get { return m_sNombrePerAcMaEd; }
            set { m_sNombrePerAcMaEd = value; }
        }
        string m_sSexoPerAcMaEd;
        public string sSexoPerAcMaEd
        {
            get { return m_sSexoPerAcMaEd; }
            set { m_sSexoPerAcMaEd = value; }
        }
        bool m_bPerMayorEdad;
        /// <summary>
        /// Stored as given and not computed from any birth date in this class. It defaults to
        /// false.
        /// </summary>
        public bool bPerMayorEdad
        {
            get { return m_bPerMayorEdad; }
            set { m_bPerMayorEdad = value; }
        }
        string m_sDocNombCompletoPerAcMaEd;
        /// <summary>
        /// Held as one string, independent of the separate name parts above it.
        /// </summary>
        public string sDocNombCompletoPerAcMaEd
        {
            get { return m_sDocNombCompletoPerAcMaEd; }
            set { m_sDocNombCompletoPerAcMaEd = value; }
        }
        #endregion PM0325
        string m_strCodMovCapBio;
        /// <summary>
        /// A plain string property outside the regions, stored as given and null until set.
        /// </summary>
        public string strCodMovCapBio
        {
            get { return m_strCodMovCapBio; }
            set { m_strCodMovCapBio = value; }
        }
    }
}
