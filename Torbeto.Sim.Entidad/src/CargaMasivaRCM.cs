/*
 * Holds one large, flat record of values as public read-write properties. Each property is backed
 * by a private field of the same name with a leading underscore, and the constructor is the only
 * method. Nothing validates, converts or links the values: every setter stores exactly what it
 * receives, including null, and every getter returns it unchanged. The constructor gives a fixed
 * group of strings an empty-string start, four nullable dates the current local time, and two ints
 * and the Guid explicit values. Every other member keeps its type default until a caller assigns
 * it. Whatever code fills or reads the record decides which of its overlapping groups of fields it
 * uses.
 */
using System;
using System.Data.SqlTypes;
namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] opts the type into runtime field-based serialization, which writes the
    /// private fields by name. Renaming or retyping any underscore field therefore changes the
    /// stored form and can stop older serialized instances from loading. Serializers of this kind
    /// do not run the constructor, so the empty strings and current-time dates set there appear
    /// only on objects built with new, or by serializers that call the parameterless constructor.
    /// </summary>
    [Serializable]
    public class CargaMasivaRCM
    {
        /// <summary>
        /// nNum is an int, so an instance that was never given a number reads 0, the same as one
        /// explicitly set to 0. The constructor's assignment of 0 does not change that.
        /// </summary>
        private int _nNum;
        public int nNum { get { return _nNum; } set { _nNum = value; } }
        /// <summary>
        /// s_Num is not touched by the constructor, so unlike most English-named strings below it
        /// starts as null. Callers that read it before assigning it must allow for null, for
        /// example before calling Trim or reading Length.
        /// </summary>
        private string _s_Num;
        public string s_Num { get { return _s_Num; } set { _s_Num = value; } }
        /// <summary>
        /// Most strings from here down to sFunction are set to an empty string by the constructor,
        /// so a fresh instance gives "" for them rather than null. The s_-prefixed text dates among
        /// them are the exception and start as null. A plain null check will not catch an unfilled
        /// empty-string member, while string.IsNullOrEmpty catches both cases.
        /// </summary>
        private string _sLast_Name;
        public string sLast_Name { get { return _sLast_Name; } set { _sLast_Name = value; } }
        private string _sSecond_Last_Name;
        public string sSecond_Last_Name { get { return _sSecond_Last_Name; } set { _sSecond_Last_Name = value; } }
        private string _sFirst_Name;
        public string sFirst_Name { get { return _sFirst_Name; } set { _sFirst_Name = value; } }
        private string _sSex;
        public string sSex { get { return _sSex; } set { _sSex = value; } }
        private string _sCountry_Code_of_Nationality;
        public string sCountry_Code_of_Nationality { get { return _sCountry_Code_of_Nationality; } set { _sCountry_Code_of_Nationality = value; } }
        /// <summary>
        /// dDate_of_Birth is nullable, yet the constructor seeds it with DateTime.Now. A new
        /// instance therefore reports HasValue true even when no value was ever supplied. Only an
        /// explicit assignment of null makes HasValue false, after which GetValueOrDefault()
        /// returns DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _dDate_of_Birth;
        public Nullable<DateTime> dDate_of_Birth { get { return _dDate_of_Birth; } set { _dDate_of_Birth = value; } }
        /// <summary>
        /// s_Date_of_Birth stores text independently of dDate_of_Birth: nothing parses the text
        /// into the DateTime or formats the DateTime into it. It starts as null, while its DateTime
        /// partner starts at the current time.
        /// </summary>
        private string _s_Date_of_Birth;
        public string s_Date_of_Birth { get { return _s_Date_of_Birth; } set { _s_Date_of_Birth = value; } }
        private string _sCountry_Code_of_Birth;
        public string sCountry_Code_of_Birth { get { return _sCountry_Code_of_Birth; } set { _sCountry_Code_of_Birth = value; } }
        private string _sPassport_Num;
        public string sPassport_Num { get { return _sPassport_Num; } set { _sPassport_Num = value; } }
        /// <summary>
        /// Like dDate_of_Birth, dDate_of_Issue and the two nullable dates after it receive
        /// DateTime.Now from separate calls in the constructor. The four seeded values can
        /// therefore differ by a few ticks, and each carries DateTimeKind.Local.
        /// </summary>
        private Nullable<DateTime> _dDate_of_Issue;
        public Nullable<DateTime> dDate_of_Issue { get { return _dDate_of_Issue; } set { _dDate_of_Issue = value; } }
        /// <summary>
        /// s_Date_of_Issue, s_Expiration_Date and s_Date_of_Disembark follow the same pattern as
        /// s_Date_of_Birth. Each is free text, null on a new instance and never synchronized with
        /// the nullable DateTime declared just before it.
        /// </summary>
        private string _s_Date_of_Issue;
        public string s_Date_of_Issue { get { return _s_Date_of_Issue; } set { _s_Date_of_Issue = value; } }
        private Nullable<DateTime> _dExpiration_Date;
        public Nullable<DateTime> dExpiration_Date { get { return _dExpiration_Date; } set { _dExpiration_Date = value; } }
        private string _s_Expiration_Date;
        public string s_Expiration_Date { get { return _s_Expiration_Date; } set { _s_Expiration_Date = value; } }
        private Nullable<DateTime> _dDate_of_Disembark;
        public Nullable<DateTime> dDate_of_Disembark { get { return _dDate_of_Disembark; } set { _dDate_of_Disembark = value; } }
        private string _s_Date_of_Disembark;
        public string s_Date_of_Disembark { get { return _s_Date_of_Disembark; } set { _s_Date_of_Disembark = value; } }
        private string _sOccupation;
        public string sOccupation { get { return _sOccupation; } set { _sOccupation = value; } }
        private string _sAccomodation;
        public string sAccomodation { get { return _sAccomodation; } set { _sAccomodation = value; } }
        private string _sReason_of_the_Trip;
        public string sReason_of_the_Trip { get { return _sReason_of_the_Trip; } set { _sReason_of_the_Trip = value; } }
        private string _sStateroom;
        public string sStateroom { get { return _sStateroom; } set { _sStateroom = value; } }
        private string _sIn_Transit;
        public string sIn_Transit { get { return _sIn_Transit; } set { _sIn_Transit = value; } }
        private string _sDisembarking;
        public string sDisembarking { get { return _sDisembarking; } set { _sDisembarking = value; } }
        private string _sPort_of_Disembarking;
        public string sPort_of_Disembarking { get { return _sPort_of_Disembarking; } set { _sPort_of_Disembarking = value; } }
        private string _sEmbarking;
        public string sEmbarking { get { return _sEmbarking; } set { _sEmbarking = value; } }
        private string _sPort_of_Embarking;
        public string sPort_of_Embarking { get { return _sPort_of_Embarking; } set { _sPort_of_Embarking = value; } }
        private string _sFunction;
        public string sFunction { get { return _sFunction; } set { _sFunction = value; } }
        /// <summary>
        /// bSelecciona, like every bool here, starts false. Nothing in the class reads or changes
        /// it after a caller sets it.
        /// </summary>
        private bool _bSelecciona;
        public bool bSelecciona { get { return _bSelecciona; } set { _bSelecciona = value; } }
        private string _sEstadoP_T;
        public string sEstadoP_T { get { return _sEstadoP_T; } set { _sEstadoP_T = value; } }
        /// <summary>
        /// The members ending in _Ex share names with members elsewhere in the class that lack the
        /// suffix, but no code copies between the two. For instance,
        /// nIdPreCargaPasajeroTripulante_Ex is nullable while nIdPreCargaPasajeroTripulante is a
        /// plain int. The suffixed one can hold null, where the other can only fall back to 0.
        /// </summary>
        private Nullable<int> _nIdPreCargaPasajeroTripulante_Ex;
        public Nullable<int> nIdPreCargaPasajeroTripulante_Ex { get { return _nIdPreCargaPasajeroTripulante_Ex; } set { _nIdPreCargaPasajeroTripulante_Ex = value; } }
        private Nullable<int> _nIdPreCargaBarcoEscalaPuerto_Ex;
        public Nullable<int> nIdPreCargaBarcoEscalaPuerto_Ex { get { return _nIdPreCargaBarcoEscalaPuerto_Ex; } set { _nIdPreCargaBarcoEscalaPuerto_Ex = value; } }
        private string _sTipoMovimiento_B_Ex;
        public string sTipoMovimiento_B_Ex { get { return _sTipoMovimiento_B_Ex; } set { _sTipoMovimiento_B_Ex = value; } }
        private string _sEstado_Ex;
        public string sEstado_Ex { get { return _sEstado_Ex; } set { _sEstado_Ex = value; } }
        /// <summary>
        /// bTipListPreCargaPasaj_Ex and bTipListPreCargaTripul_Ex are independent flags that both
        /// start false. Nothing prevents both from being true at once.
        /// </summary>
        private bool _bTipListPreCargaPasaj_Ex;
        public bool bTipListPreCargaPasaj_Ex { get { return _bTipListPreCargaPasaj_Ex; } set { _bTipListPreCargaPasaj_Ex = value; } }
        private bool _bTipListPreCargaTripul_Ex;
        public bool bTipListPreCargaTripul_Ex { get { return _bTipListPreCargaTripul_Ex; } set { _bTipListPreCargaTripul_Ex = value; } }
        private Nullable<DateTime> _dFechaPreCarga_Ex;
        public Nullable<DateTime> dFechaPreCarga_Ex { get { return _dFechaPreCarga_Ex; } set { _dFechaPreCarga_Ex = value; } }
        /// <summary>
        /// nIdOpeRegPreCarga_Ex is a plain int, unlike the nullable ids just above it. An unset
        /// value reads 0 and cannot be told apart from a stored 0.
        /// </summary>
        private int _nIdOpeRegPreCarga_Ex;
        public int nIdOpeRegPreCarga_Ex { get { return _nIdOpeRegPreCarga_Ex; } set { _nIdOpeRegPreCarga_Ex = value; } }
        /// <summary>
        /// The ñ in sNombreCompañiaBarco_Ex and sNombreCompañiaBarco is a valid C# identifier
        /// letter. The source file must keep an encoding that preserves it, and serializers that
        /// key on member names will write that character into field or element names.
        /// </summary>
        private string _sNombreCompañiaBarco_Ex;
        public string sNombreCompañiaBarco_Ex { get { return _sNombreCompañiaBarco_Ex; } set { _sNombreCompañiaBarco_Ex = value; } }
        private string _sNombreBarco_Ex;
        public string sNombreBarco_Ex { get { return _sNombreBarco_Ex; } set { _sNombreBarco_Ex = value; } }
        /// <summary>
        /// sOMI_Ex is a string, while the unsuffixed group has both an int nOMI and a string sOMI.
        /// The class does no conversion between any of the three.
        /// </summary>
        private string _sOMI_Ex;
        public string sOMI_Ex { get { return _sOMI_Ex; } set { _sOMI_Ex = value; } }
        private string _sNombrePropietarioBarco_Ex;
        public string sNombrePropietarioBarco_Ex { get { return _sNombrePropietarioBarco_Ex; } set { _sNombrePropietarioBarco_Ex = value; } }
        private string _sPuertoEscala_Ex;
        public string sPuertoEscala_Ex { get { return _sPuertoEscala_Ex; } set { _sPuertoEscala_Ex = value; } }
        /// <summary>
        /// Scale dates and hours in the _Ex group are held as separate strings for the date and the
        /// hour. Combining them into one moment, and choosing a format and culture for parsing, is
        /// left to the caller.
        /// </summary>
        private string _sFechaEscalaArribo_Ex;
        public string sFechaEscalaArribo_Ex { get { return _sFechaEscalaArribo_Ex; } set { _sFechaEscalaArribo_Ex = value; } }
        private string _sFechaEscalaSalida_Ex;
        public string sFechaEscalaSalida_Ex { get { return _sFechaEscalaSalida_Ex; } set { _sFechaEscalaSalida_Ex = value; } }
        private string _sHoraEscalaArriboLlegada_Ex;
        public string sHoraEscalaArriboLlegada_Ex { get { return _sHoraEscalaArriboLlegada_Ex; } set { _sHoraEscalaArriboLlegada_Ex = value; } }
        private string _sHoraEscalaSalida_Ex;
        public string sHoraEscalaSalida_Ex { get { return _sHoraEscalaSalida_Ex; } set { _sHoraEscalaSalida_Ex = value; } }
        private string _sPaisPuertoEscala_Ex;
        public string sPaisPuertoEscala_Ex { get { return _sPaisPuertoEscala_Ex; } set { _sPaisPuertoEscala_Ex = value; } }
        private string _sPaisUltimoPuertoEscala_Ex;
        public string sPaisUltimoPuertoEscala_Ex { get { return _sPaisUltimoPuertoEscala_Ex; } set { _sPaisUltimoPuertoEscala_Ex = value; } }
        private string _sPaisSiguientePuertoEscala_Ex;
        public string sPaisSiguientePuertoEscala_Ex { get { return _sPaisSiguientePuertoEscala_Ex; } set { _sPaisSiguientePuertoEscala_Ex = value; } }
        /// <summary>
        /// The counts from here to sNroTripulacionSalida_Ex are strings, so they can hold empty or
        /// non-numeric text. A caller that adds them must parse each one: int.Parse throws on null
        /// or empty input, where int.TryParse returns false.
        /// </summary>
        private string _sNroPasajerosArribo_Ex;
        public string sNroPasajerosArribo_Ex { get { return _sNroPasajerosArribo_Ex; } set { _sNroPasajerosArribo_Ex = value; } }
        private string _sNroPasajerosDesembarque_Ex;
        public string sNroPasajerosDesembarque_Ex { get { return _sNroPasajerosDesembarque_Ex; } set { _sNroPasajerosDesembarque_Ex = value; } }
        private string _sNroPasajerosEmbarque_Ex;
        public string sNroPasajerosEmbarque_Ex { get { return _sNroPasajerosEmbarque_Ex; } set { _sNroPasajerosEmbarque_Ex = value; } }
        private string _sNroPasajerosSalida_Ex;
        public string sNroPasajerosSalida_Ex { get { return _sNroPasajerosSalida_Ex; } set { _sNroPasajerosSalida_Ex = value; } }
        private string _sNroTripulacionArribo_Ex;
        public string sNroTripulacionArribo_Ex { get { return _sNroTripulacionArribo_Ex; } set { _sNroTripulacionArribo_Ex = value; } }
        private string _sNroTripulacionDesembarque_Ex;
        public string sNroTripulacionDesembarque_Ex { get { return _sNroTripulacionDesembarque_Ex; } set { _sNroTripulacionDesembarque_Ex = value; } }
        private string _sNroTripulacionEmbarque_Ex;
        public string sNroTripulacionEmbarque_Ex { get { return _sNroTripulacionEmbarque_Ex; } set { _sNroTripulacionEmbarque_Ex = value; } }
        private string _sNroTripulacionSalida_Ex;
        public string sNroTripulacionSalida_Ex { get { return _sNroTripulacionSalida_Ex; } set { _sNroTripulacionSalida_Ex = value; } }
        /// <summary>
        /// nIdPreCargaBarcoEscalaPuerto is an int that the constructor sets to 0, which is also its
        /// default, so a fresh instance and one carrying id 0 look identical. The _Ex version above
        /// is nullable and starts as null.
        /// </summary>
        private int _nIdPreCargaBarcoEscalaPuerto;
        public int nIdPreCargaBarcoEscalaPuerto { get { return _nIdPreCargaBarcoEscalaPuerto; } set { _nIdPreCargaBarcoEscalaPuerto = value; } }
        private string _sTipoMovimiento_B;
        public string sTipoMovimiento_B { get { return _sTipoMovimiento_B; } set { _sTipoMovimiento_B = value; } }
        private string _sEstado;
        public string sEstado { get { return _sEstado; } set { _sEstado = value; } }
        /// <summary>
        /// bTipListPreCargaPasaj and bTipListPreCargaTripul are independent flags. Nothing stops
        /// both from being true, or both false, at the same time.
        /// </summary>
        private bool _bTipListPreCargaPasaj;
        public bool bTipListPreCargaPasaj { get { return _bTipListPreCargaPasaj; } set { _bTipListPreCargaPasaj = value; } }
        private bool _bTipListPreCargaTripul;
        public bool bTipListPreCargaTripul { get { return _bTipListPreCargaTripul; } set { _bTipListPreCargaTripul = value; } }
        /// <summary>
        /// dFechaPreCarga is nullable and, unlike the four dates seeded in the constructor, starts
        /// as null.
        /// </summary>
        private Nullable<DateTime> _dFechaPreCarga;
        public Nullable<DateTime> dFechaPreCarga { get { return _dFechaPreCarga; } set { _dFechaPreCarga = value; } }
        private int _nIdOpeRegPreCarga;
        public int nIdOpeRegPreCarga { get { return _nIdOpeRegPreCarga; } set { _nIdOpeRegPreCarga = value; } }
        /// <summary>
        /// nIdOperador, nIdOpeRegPreCarga and the later nIdOperadorControla and nIdOperadorDigita
        /// are separate int slots. None is derived from another, and each starts at 0.
        /// </summary>
        private int _nIdOperador;
        public int nIdOperador { get { return _nIdOperador; } set { _nIdOperador = value; } }
        private string _sNombreOpeRegPreCarga;
        public string sNombreOpeRegPreCarga { get { return _sNombreOpeRegPreCarga; } set { _sNombreOpeRegPreCarga = value; } }
        private string _sSigla_Nombre_Depend_B;
        public string sSigla_Nombre_Depend_B { get { return _sSigla_Nombre_Depend_B; } set { _sSigla_Nombre_Depend_B = value; } }
        private string _sSigla_Nombre_PaisMov_B;
        public string sSigla_Nombre_PaisMov_B { get { return _sSigla_Nombre_PaisMov_B; } set { _sSigla_Nombre_PaisMov_B = value; } }
        private string _sNombrePropietarioBarco;
        public string sNombrePropietarioBarco { get { return _sNombrePropietarioBarco; } set { _sNombrePropietarioBarco = value; } }
        /// <summary>
        /// These string dates and hours repeat the layout of the _Ex group.
        /// sFechaEscalaArriboLlegada here, the later string sFechaEscalaArribo and the later
        /// DateTime dFechaEscalaArribo are three distinct members, so writing one leaves the others
        /// unchanged.
        /// </summary>
        private string _sFechaEscalaArriboLlegada;
        public string sFechaEscalaArriboLlegada { get { return _sFechaEscalaArriboLlegada; } set { _sFechaEscalaArriboLlegada = value; } }
        private string _sFechaEscalaSalida;
        public string sFechaEscalaSalida { get { return _sFechaEscalaSalida; } set { _sFechaEscalaSalida = value; } }
        private string _sHoraEscalaArriboLlegada;
        public string sHoraEscalaArriboLlegada { get { return _sHoraEscalaArriboLlegada; } set { _sHoraEscalaArriboLlegada = value; } }
        private string _sHoraEscalaSalida;
        public string sHoraEscalaSalida { get { return _sHoraEscalaSalida; } set { _sHoraEscalaSalida = value; } }
        private string _sPaisPuertoEscala;
        public string sPaisPuertoEscala { get { return _sPaisPuertoEscala; } set { _sPaisPuertoEscala = value; } }
        /// <summary>
        /// Each country field in this run has a companion ending in ISO, stored as a separate
        /// string. Setting sPaisPuertoEscala does not fill sPaisPuertoEscalaISO, so code that needs
        /// both must assign both.
        /// </summary>
        private string _sPaisPuertoEscalaISO;
        public string sPaisPuertoEscalaISO { get { return _sPaisPuertoEscalaISO; } set { _sPaisPuertoEscalaISO = value; } }
        private string _sPaisUltimoPuertoEscala;
        public string sPaisUltimoPuertoEscala { get { return _sPaisUltimoPuertoEscala; } set { _sPaisUltimoPuertoEscala = value; } }
        private string _sPaisUltimoPuertoEscalaISO;
        public string sPaisUltimoPuertoEscalaISO { get { return _sPaisUltimoPuertoEscalaISO; } set { _sPaisUltimoPuertoEscalaISO = value; } }
        private string _sPaisSiguientePuertoEscala;
        public string sPaisSiguientePuertoEscala { get { return _sPaisSiguientePuertoEscala; } set { _sPaisSiguientePuertoEscala = value; } }
        private string _sPaisSiguientePuertoEscalaISO;
        public string sPaisSiguientePuertoEscalaISO { get { return _sPaisSiguientePuertoEscalaISO; } set { _sPaisSiguientePuertoEscalaISO = value; } }
        /// <summary>
        /// These string counts have int counterparts declared near the end, such as
        /// nNroPasajerosArriboLlegada, and the two forms are not kept in step. On a new instance
        /// the ints read 0 while these read null.
        /// </summary>
        private string _sNroPasajerosArriboLlegada;
        public string sNroPasajerosArriboLlegada { get { return _sNroPasajerosArriboLlegada; } set { _sNroPasajerosArriboLlegada = value; } }
        private string _sNroPasajerosDesembarque;
        public string sNroPasajerosDesembarque { get { return _sNroPasajerosDesembarque; } set { _sNroPasajerosDesembarque = value; } }
        private string _sNroPasajerosEmbarque;
        public string sNroPasajerosEmbarque { get { return _sNroPasajerosEmbarque; } set { _sNroPasajerosEmbarque = value; } }
        private string _sNroPasajerosSalida;
        public string sNroPasajerosSalida { get { return _sNroPasajerosSalida; } set { _sNroPasajerosSalida = value; } }
        private string _sNroTripulacionArriboLlegada;
        public string sNroTripulacionArriboLlegada { get { return _sNroTripulacionArriboLlegada; } set { _sNroTripulacionArriboLlegada = value; } }
        private string _sNroTripulacionDesembarque;
        public string sNroTripulacionDesembarque { get { return _sNroTripulacionDesembarque; } set { _sNroTripulacionDesembarque = value; } }
        private string _sNroTripulacionEmbarque;
        public string sNroTripulacionEmbarque { get { return _sNroTripulacionEmbarque; } set { _sNroTripulacionEmbarque = value; } }
        private string _sNroTripulacionSalida;
        public string sNroTripulacionSalida { get { return _sNroTripulacionSalida; } set { _sNroTripulacionSalida = value; } }
        /// <summary>
        /// dFechaRegMovMigCierre is nullable and starts null. No other member is derived from it or
        /// compared with it.
        /// </summary>
        private Nullable<DateTime> _dFechaRegMovMigCierre;
        public Nullable<DateTime> dFechaRegMovMigCierre { get { return _dFechaRegMovMigCierre; } set { _dFechaRegMovMigCierre = value; } }
        private string _sNombreCompañiaBarco;
        public string sNombreCompañiaBarco { get { return _sNombreCompañiaBarco; } set { _sNombreCompañiaBarco = value; } }
        private string _sNombreBarco;
        public string sNombreBarco { get { return _sNombreBarco; } set { _sNombreBarco = value; } }
        /// <summary>
        /// nOMI and sOMI sit side by side as an int and a string. An unset nOMI reads 0 and an
        /// unset sOMI reads null, so the two disagree on a fresh instance until a caller writes
        /// both.
        /// </summary>
        private int _nOMI;
        public int nOMI { get { return _nOMI; } set { _nOMI = value; } }
        private string _sOMI;
        public string sOMI { get { return _sOMI; } set { _sOMI = value; } }
        /// <summary>
        /// bActivo, bAnulado and bCulminado are separate bools that all start false. The class
        /// enforces no rule between them, so combinations such as bAnulado and bCulminado both true
        /// are accepted.
        /// </summary>
        private bool _bActivo;
        public bool bActivo { get { return _bActivo; } set { _bActivo = value; } }
        private int _nIdSesion;
        public int nIdSesion { get { return _nIdSesion; } set { _nIdSesion = value; } }
        /// <summary>
        /// dFechaHoraAud starts null. Unlike the seeded dates, nothing stamps it with the current
        /// time, so a caller that wants it set must assign it.
        /// </summary>
        private Nullable<DateTime> _dFechaHoraAud;
        public Nullable<DateTime> dFechaHoraAud { get { return _dFechaHoraAud; } set { _dFechaHoraAud = value; } }
        private int _nCodigo;
        public int nCodigo { get { return _nCodigo; } set { _nCodigo = value; } }
        private bool _bAnulado;
        public bool bAnulado { get { return _bAnulado; } set { _bAnulado = value; } }
        private bool _bCulminado;
        public bool bCulminado { get { return _bCulminado; } set { _bCulminado = value; } }
        /// <summary>
        /// nIdPreCargaPasajeroTripulante and nIdPreCargaPersona are plain ints starting at 0,
        /// whereas the _Ex id of the same stem above is nullable.
        /// </summary>
        private int _nIdPreCargaPasajeroTripulante;
        public int nIdPreCargaPasajeroTripulante { get { return _nIdPreCargaPasajeroTripulante; } set { _nIdPreCargaPasajeroTripulante = value; } }
        private int _nIdPreCargaPersona;
        public int nIdPreCargaPersona { get { return _nIdPreCargaPersona; } set { _nIdPreCargaPersona = value; } }
        private string _sTipoPersonaBarco;
        public string sTipoPersonaBarco { get { return _sTipoPersonaBarco; } set { _sTipoPersonaBarco = value; } }
        /// <summary>
        /// The nullable DateTime and int members from here to nIdOpeRegTripulContMovMig all start
        /// null. An unrecorded value therefore reads as null, not as DateTime.MinValue or 0.
        /// </summary>
        private Nullable<DateTime> _dFechaPasajControlMovMig;
        public Nullable<DateTime> dFechaPasajControlMovMig { get { return _dFechaPasajControlMovMig; } set { _dFechaPasajControlMovMig = value; } }
        private Nullable<DateTime> _dFechaPasajDigControlMovMig;
        public Nullable<DateTime> dFechaPasajDigControlMovMig { get { return _dFechaPasajDigControlMovMig; } set { _dFechaPasajDigControlMovMig = value; } }
        private Nullable<int> _nIdOpeRegPasajContMovMig;
        public Nullable<int> nIdOpeRegPasajContMovMig { get { return _nIdOpeRegPasajContMovMig; } set { _nIdOpeRegPasajContMovMig = value; } }
        private Nullable<DateTime> _dFechaTripulControlMovMig;
        public Nullable<DateTime> dFechaTripulControlMovMig { get { return _dFechaTripulControlMovMig; } set { _dFechaTripulControlMovMig = value; } }
        private Nullable<DateTime> _dFechaTripulDigControlMovMig;
        public Nullable<DateTime> dFechaTripulDigControlMovMig { get { return _dFechaTripulDigControlMovMig; } set { _dFechaTripulDigControlMovMig = value; } }
        private Nullable<int> _nIdOpeRegTripulContMovMig;
        public Nullable<int> nIdOpeRegTripulContMovMig { get { return _nIdOpeRegTripulContMovMig; } set { _nIdOpeRegTripulContMovMig = value; } }
        /// <summary>
        /// nNumeroEnLista, nNumeroEnExcel and sNumeroEnExcel are three separate slots, and the
        /// string form is not derived from the int. For example, nNumeroEnExcel can be 5 while
        /// sNumeroEnExcel is still null.
        /// </summary>
        private int _nNumeroEnLista;
        public int nNumeroEnLista { get { return _nNumeroEnLista; } set { _nNumeroEnLista = value; } }
        private int _nNumeroEnExcel;
        public int nNumeroEnExcel { get { return _nNumeroEnExcel; } set { _nNumeroEnExcel = value; } }
        private string _sNumeroEnExcel;
        public string sNumeroEnExcel { get { return _sNumeroEnExcel; } set { _sNumeroEnExcel = value; } }
        /// <summary>
        /// The group starting at sPrimerApellido is another set of person fields, separate from
        /// both the sLast_Name group and the _Per group further down. The constructor initializes
        /// none of these strings, so they start as null, and nothing copies values between the
        /// groups.
        /// </summary>
        private string _sPrimerApellido;
        public string sPrimerApellido { get { return _sPrimerApellido; } set { _sPrimerApellido = value; } }
        private string _sSegundoApellido;
        public string sSegundoApellido { get { return _sSegundoApellido; } set { _sSegundoApellido = value; } }
        private string _sNombre;
        public string sNombre { get { return _sNombre; } set { _sNombre = value; } }
        private string _sSexo;
        public string sSexo { get { return _sSexo; } set { _sSexo = value; } }
        /// <summary>
        /// Country members come in pairs such as sIdPaisNacionalidadISO and sIdPaisNacionalidad.
        /// Both are plain strings with no lookup linking them, so setting one and not the other
        /// leaves the pair inconsistent.
        /// </summary>
        private string _sIdPaisNacionalidadISO;
        public string sIdPaisNacionalidadISO { get { return _sIdPaisNacionalidadISO; } set { _sIdPaisNacionalidadISO = value; } }
        private string _sIdPaisNacionalidad;
        public string sIdPaisNacionalidad { get { return _sIdPaisNacionalidad; } set { _sIdPaisNacionalidad = value; } }
        /// <summary>
        /// dFechaNacimiento starts null, unlike dDate_of_Birth, which the constructor sets to the
        /// current time. The string sFechaNacimiento beside it is also independent.
        /// </summary>
        private Nullable<DateTime> _dFechaNacimiento;
        public Nullable<DateTime> dFechaNacimiento { get { return _dFechaNacimiento; } set { _dFechaNacimiento = value; } }
        private string _sFechaNacimiento;
        public string sFechaNacimiento { get { return _sFechaNacimiento; } set { _sFechaNacimiento = value; } }
        private string _sIdPaisNacimientoISO;
        public string sIdPaisNacimientoISO { get { return _sIdPaisNacimientoISO; } set { _sIdPaisNacimientoISO = value; } }
        private string _sIdPaisNacimiento;
        public string sIdPaisNacimiento { get { return _sIdPaisNacimiento; } set { _sIdPaisNacimiento = value; } }
        private string _sIdPaisResidencia;
        public string sIdPaisResidencia { get { return _sIdPaisResidencia; } set { _sIdPaisResidencia = value; } }
        private string _sNumerodePasaporte;
        public string sNumerodePasaporte { get { return _sNumerodePasaporte; } set { _sNumerodePasaporte = value; } }
        /// <summary>
        /// dFechadeEmision, dFechadeVencimiento and dFechadeDesembarque each pair with a string of
        /// the same stem. All six start null and are not synchronized.
        /// </summary>
        private Nullable<DateTime> _dFechadeEmision;
        public Nullable<DateTime> dFechadeEmision { get { return _dFechadeEmision; } set { _dFechadeEmision = value; } }
        private string _sFechadeEmision;
        public string sFechadeEmision { get { return _sFechadeEmision; } set { _sFechadeEmision = value; } }
        private Nullable<DateTime> _dFechadeVencimiento;
        public Nullable<DateTime> dFechadeVencimiento { get { return _dFechadeVencimiento; } set { _dFechadeVencimiento = value; } }
        private string _sFechadeVencimiento;
        public string sFechadeVencimiento { get { return _sFechadeVencimiento; } set { _sFechadeVencimiento = value; } }
        private Nullable<DateTime> _dFechadeDesembarque;
        public Nullable<DateTime> dFechadeDesembarque { get { return _dFechadeDesembarque; } set { _dFechadeDesembarque = value; } }
        private string _sFechadeDesembarque;
        public string sFechadeDesembarque { get { return _sFechadeDesembarque; } set { _sFechadeDesembarque = value; } }
        /// <summary>
        /// sIdProfesion is a string id, while nIdMotivoViaje and nIdTipoAlojamiento are nullable
        /// ints. Each id has a description string beside it, and the class never fills a
        /// description from its id.
        /// </summary>
        private string _sIdProfesion;
        public string sIdProfesion { get { return _sIdProfesion; } set { _sIdProfesion = value; } }
        private string _sDescProfesion;
        public string sDescProfesion { get { return _sDescProfesion; } set { _sDescProfesion = value; } }
        private Nullable<int> _nIdMotivoViaje;
        public Nullable<int> nIdMotivoViaje { get { return _nIdMotivoViaje; } set { _nIdMotivoViaje = value; } }
        private string _sDescMotivoViaje;
        public string sDescMotivoViaje { get { return _sDescMotivoViaje; } set { _sDescMotivoViaje = value; } }
        private Nullable<int> _nIdTipoAlojamiento;
        public Nullable<int> nIdTipoAlojamiento { get { return _nIdTipoAlojamiento; } set { _nIdTipoAlojamiento = value; } }
        private string _sDescTipoAlojamiento;
        public string sDescTipoAlojamiento { get { return _sDescTipoAlojamiento; } set { _sDescTipoAlojamiento = value; } }
        private string _sNroCamarote;
        public string sNroCamarote { get { return _sNroCamarote; } set { _sNroCamarote = value; } }
        private string _sFuncion;
        public string sFuncion { get { return _sFuncion; } set { _sFuncion = value; } }
        private string _sEnTransito;
        public string sEnTransito { get { return _sEnTransito; } set { _sEnTransito = value; } }
        private string _sDesembarca;
        public string sDesembarca { get { return _sDesembarca; } set { _sDesembarca = value; } }
        private string _sPuertoDesembarque;
        public string sPuertoDesembarque { get { return _sPuertoDesembarque; } set { _sPuertoDesembarque = value; } }
        private string _sEmbarque;
        public string sEmbarque { get { return _sEmbarque; } set { _sEmbarque = value; } }
        private string _sPuertoEmbarque;
        public string sPuertoEmbarque { get { return _sPuertoEmbarque; } set { _sPuertoEmbarque = value; } }
        private string _sOrigen;
        public string sOrigen { get { return _sOrigen; } set { _sOrigen = value; } }
        private string _sTipoP_T;
        public string sTipoP_T { get { return _sTipoP_T; } set { _sTipoP_T = value; } }
        /// <summary>
        /// nIdSesionModificacion is nullable while nIdSesion is a plain int, so only the
        /// modification pair can express absence through null.
        /// </summary>
        private Nullable<int> _nIdSesionModificacion;
        public Nullable<int> nIdSesionModificacion { get { return _nIdSesionModificacion; } set { _nIdSesionModificacion = value; } }
        private Nullable<DateTime> _dFechaHoraModificacion;
        public Nullable<DateTime> dFechaHoraModificacion { get { return _dFechaHoraModificacion; } set { _dFechaHoraModificacion = value; } }
        /// <summary>
        /// The four _C dates are independent nullable values. Nothing checks that an Ini value
        /// precedes its Fin value, or that dFecInicioControlMig_C precedes dFecFinalControlMig_C,
        /// so callers that use them as ranges must check the order themselves.
        /// </summary>
        private Nullable<DateTime> _dFechaPreCargaExcel_Ini_C;
        public Nullable<DateTime> dFechaPreCargaExcel_Ini_C { get { return _dFechaPreCargaExcel_Ini_C; } set { _dFechaPreCargaExcel_Ini_C = value; } }
        private Nullable<DateTime> _dFechaPreCargaExcel_Fin_C;
        public Nullable<DateTime> dFechaPreCargaExcel_Fin_C { get { return _dFechaPreCargaExcel_Fin_C; } set { _dFechaPreCargaExcel_Fin_C = value; } }
        private Nullable<DateTime> _dFecInicioControlMig_C;
        public Nullable<DateTime> dFecInicioControlMig_C { get { return _dFecInicioControlMig_C; } set { _dFecInicioControlMig_C = value; } }
        private Nullable<DateTime> _dFecFinalControlMig_C;
        public Nullable<DateTime> dFecFinalControlMig_C { get { return _dFecFinalControlMig_C; } set { _dFecFinalControlMig_C = value; } }
        /// <summary>
        /// sCantidad_uIdPersona holds text only, and no member computes it from uIdPersona_Per.
        /// </summary>
        private string _sCantidad_uIdPersona;
        public string sCantidad_uIdPersona { get { return _sCantidad_uIdPersona; } set { _sCantidad_uIdPersona = value; } }
        /// <summary>
        /// uIdPersona_Per is a non-nullable Guid, so unlike the nullable members it can never be
        /// null. The constructor assigns it explicitly.
        /// </summary>
        private Guid _uIdPersona_Per;
        public Guid uIdPersona_Per { get { return _uIdPersona_Per; } set { _uIdPersona_Per = value; } }
        /// <summary>
        /// The _Per strings, together with dFechaNacimiento_Per, form one more person group, and
        /// all of them start null on a new instance.
        /// </summary>
        private string _sPaterno_Per;
        public string sPaterno_Per { get { return _sPaterno_Per; } set { _sPaterno_Per = value; } }
        private string _sMaterno_Per;
        public string sMaterno_Per { get { return _sMaterno_Per; } set { _sMaterno_Per = value; } }
        private string _sNombre_Per;
        public string sNombre_Per { get { return _sNombre_Per; } set { _sNombre_Per = value; } }
        private string _sSexo_Per;
        public string sSexo_Per { get { return _sSexo_Per; } set { _sSexo_Per = value; } }
        private Nullable<DateTime> _dFechaNacimiento_Per;
        public Nullable<DateTime> dFechaNacimiento_Per { get { return _dFechaNacimiento_Per; } set { _dFechaNacimiento_Per = value; } }
        private string _sIdPaisNacionalidad_Per;
        public string sIdPaisNacionalidad_Per { get { return _sIdPaisNacionalidad_Per; } set { _sIdPaisNacionalidad_Per = value; } }
        private string _sNumero_Per;
        public string sNumero_Per { get { return _sNumero_Per; } set { _sNumero_Per = value; } }
        /// <summary>
        /// sIdDocumento_Per and the later sIdDocumento are distinct members, so assigning one does
        /// not set the other.
        /// </summary>
        private string _sIdDocumento_Per;
        public string sIdDocumento_Per { get { return _sIdDocumento_Per; } set { _sIdDocumento_Per = value; } }
        private string _sTipoUnidad_Ori;
        public string sTipoUnidad_Ori { get { return _sTipoUnidad_Ori; } set { _sTipoUnidad_Ori = value; } }
        private string _sIdDocumento;
        public string sIdDocumento { get { return _sIdDocumento; } set { _sIdDocumento = value; } }
        /// <summary>
        /// bEliminado is a stored flag only, and nothing in the class reacts to it.
        /// </summary>
        private bool _bEliminado;
        public bool bEliminado { get { return _bEliminado; } set { _bEliminado = value; } }
        private string _sPersonaVerif_BD_P_T;
        public string sPersonaVerif_BD_P_T { get { return _sPersonaVerif_BD_P_T; } set { _sPersonaVerif_BD_P_T = value; } }
        /// <summary>
        /// bLogicoNuevaMovMigra, bLogicoNuevaPersona, bLogicoNuevaDocPersona and bPersNew_Ori are
        /// independent bools starting false. Setting one has no effect on the others.
        /// </summary>
        private bool _bLogicoNuevaMovMigra;
        public bool bLogicoNuevaMovMigra { get { return _bLogicoNuevaMovMigra; } set { _bLogicoNuevaMovMigra = value; } }
        private string _sIdEstadoCivil;
        public string sIdEstadoCivil { get { return _sIdEstadoCivil; } set { _sIdEstadoCivil = value; } }
        private bool _bLogicoNuevaPersona;
        public bool bLogicoNuevaPersona { get { return _bLogicoNuevaPersona; } set { _bLogicoNuevaPersona = value; } }
        private bool _bLogicoNuevaDocPersona;
        public bool bLogicoNuevaDocPersona { get { return _bLogicoNuevaDocPersona; } set { _bLogicoNuevaDocPersona = value; } }
        private int _nIdOperadorControla;
        public int nIdOperadorControla { get { return _nIdOperadorControla; } set { _nIdOperadorControla = value; } }
        private int _nIdOperadorDigita;
        public int nIdOperadorDigita { get { return _nIdOperadorDigita; } set { _nIdOperadorDigita = value; } }
        /// <summary>
        /// sIdModuloDigita and the later sIdModuloDigita_B are separate strings that can hold
        /// different values.
        /// </summary>
        private string _sIdModuloDigita;
        public string sIdModuloDigita { get { return _sIdModuloDigita; } set { _sIdModuloDigita = value; } }
        private bool _bPersNew_Ori;
        public bool bPersNew_Ori { get { return _bPersNew_Ori; } set { _bPersNew_Ori = value; } }
		/// <summary>
		/// nIdTransportista and nIdEstacionDigita are nullable, while the later
		/// nIdEstacionDigita_G_Job is a plain int, so only these two can be left as null.
		/// </summary>
		private Nullable<int> _nIdTransportista;
        public Nullable<int> nIdTransportista { get { return _nIdTransportista; } set { _nIdTransportista = value; } }
		private Nullable<int> _nIdEstacionDigita;
        public Nullable<int> nIdEstacionDigita { get { return _nIdEstacionDigita; } set { _nIdEstacionDigita = value; } }
		
		
        /// <summary>
        /// The parameterless constructor only assigns properties through their setters. Every
        /// member it does not name, including all those declared after it, keeps its type default:
        /// null for strings and nullable values, 0 for ints, false for bools and DateTime.MinValue
        /// for the two plain DateTime members.
        /// </summary>
        public CargaMasivaRCM()
        {
            // Assigning 0 repeats the int default, so a new instance would hold the same value
            // without this line. It makes the starting value explicit.
            nNum = 0;
            // Empty strings let callers concatenate or compare these values on a new instance
            // without a null check. A later caller can still set them back to null, since the
            // setters accept any value.
            sLast_Name = "";
            sSecond_Last_Name = "";
            sFirst_Name = "";
            sSex = "";
            sCountry_Code_of_Nationality = "";
            // DateTime.Now is read separately for each of the four seeded dates, so on a fresh
            // instance they hold nearly equal local times with HasValue true. Code that treats a
            // date with a value as data supplied by a caller will take these current-time values
            // as such.
            dDate_of_Birth = DateTime.Now;
            sCountry_Code_of_Birth = "";
            sPassport_Num = "";
            dDate_of_Issue = DateTime.Now;
            dExpiration_Date = DateTime.Now;
            dDate_of_Disembark = DateTime.Now;
            sOccupation = "";
            sAccomodation = "";
            sReason_of_the_Trip = "";
            sStateroom = "";
            sIn_Transit = "";
            sDisembarking = "";
            sPort_of_Disembarking = "";
            sEmbarking = "";
            sPort_of_Embarking = "";
            sFunction = "";
            // nIdPreCargaBarcoEscalaPuerto is the only id the constructor touches, and the 0 it
            // assigns is also its default.
            nIdPreCargaBarcoEscalaPuerto = 0;
            // Assigned last. The Guid field needs no other setup, because its type cannot hold
            // null.
            uIdPersona_Per = System.Guid.Empty;
        }
        /// <summary>
        /// Members declared after the constructor start the same way as those before it, because
        /// there are no field initializers. Position in the class does not affect starting values.
        /// </summary>
        private string _sIdMovMigratorio;
        public string sIdMovMigratorio { get { return _sIdMovMigratorio; } set { _sIdMovMigratorio = value; } }
        /// <summary>
        /// sValorCeldaExcel and sTipo are free text with no format enforced.
        /// </summary>
        private string _sValorCeldaExcel;
        public string sValorCeldaExcel { get { return _sValorCeldaExcel; } set { _sValorCeldaExcel = value; } }
        private string _sTipo;
        public string sTipo { get { return _sTipo; } set { _sTipo = value; } }
        /// <summary>
        /// dFechaControl_B and dFechaDigita are nullable and start null. They are not linked to
        /// dFechaRegMovMigCierre or to the other nullable dates above.
        /// </summary>
        private Nullable<DateTime> _dFechaControl_B;
        public Nullable<DateTime> dFechaControl_B { get { return _dFechaControl_B; } set { _dFechaControl_B = value; } }
        private Nullable<DateTime> _dFechaDigita;
        public Nullable<DateTime> dFechaDigita { get { return _dFechaDigita; } set { _dFechaDigita = value; } }
        /// <summary>
        /// sIdDependencia_B, sIdDepDigita_B and sIdDepDigita are three separate strings that can
        /// hold different values at once, and none is copied from another.
        /// </summary>
        private string _sIdDependencia_B;
        public string sIdDependencia_B { get { return _sIdDependencia_B; } set { _sIdDependencia_B = value; } }
        private string _sIdDepDigita_B;
        public string sIdDepDigita_B { get { return _sIdDepDigita_B; } set { _sIdDepDigita_B = value; } }
        private string _sIdDepDigita;
        public string sIdDepDigita { get { return _sIdDepDigita; } set { _sIdDepDigita = value; } }
        private string _sIdDocControl_B;
        public string sIdDocControl_B { get { return _sIdDocControl_B; } set { _sIdDocControl_B = value; } }
        private string _sIdViaTransporte_B;
        public string sIdViaTransporte_B { get { return _sIdViaTransporte_B; } set { _sIdViaTransporte_B = value; } }
        private string _sIdModuloDigita_B;
        public string sIdModuloDigita_B { get { return _sIdModuloDigita_B; } set { _sIdModuloDigita_B = value; } }
        private string _sNumDocControl_B;
        public string sNumDocControl_B { get { return _sNumDocControl_B; } set { _sNumDocControl_B = value; } }
        /// <summary>
        /// sIdPaisMov_B and sIdPaisMovNombre_B are independent, as is sSigla_Nombre_PaisMov_B
        /// above, and none is computed from another.
        /// </summary>
        private string _sIdPaisMov_B;
        public string sIdPaisMov_B { get { return _sIdPaisMov_B; } set { _sIdPaisMov_B = value; } }
        private string _sIdPaisMovNombre_B;
        public string sIdPaisMovNombre_B { get { return _sIdPaisMovNombre_B; } set { _sIdPaisMovNombre_B = value; } }
        private string _sObservaciones_B;
        public string sObservaciones_B { get { return _sObservaciones_B; } set { _sObservaciones_B = value; } }
        /// <summary>
        /// nPermanencia_B and nIdCalidadMig_B are plain ints starting at 0, with no range check, so
        /// negative values are accepted.
        /// </summary>
        private int _nPermanencia_B;
        public int nPermanencia_B { get { return _nPermanencia_B; } set { _nPermanencia_B = value; } }
        private int _nIdCalidadMig_B;
        public int nIdCalidadMig_B { get { return _nIdCalidadMig_B; } set { _nIdCalidadMig_B = value; } }
        private string _sPuertoEscala;
        public string sPuertoEscala { get { return _sPuertoEscala; } set { _sPuertoEscala = value; } }
        /// <summary>
        /// dFechaEscalaArribo is a nullable DateTime and sFechaEscalaArribo its separate text form.
        /// dFechaEscalaSalida is a nullable DateTime unrelated to the string sFechaEscalaSalida
        /// declared earlier. All three start null.
        /// </summary>
        private Nullable<DateTime> _dFechaEscalaArribo;
        public Nullable<DateTime> dFechaEscalaArribo { get { return _dFechaEscalaArribo; } set { _dFechaEscalaArribo = value; } }
        private string _sFechaEscalaArribo;
        public string sFechaEscalaArribo { get { return _sFechaEscalaArribo; } set { _sFechaEscalaArribo = value; } }
        private Nullable<DateTime> _dFechaEscalaSalida;
        public Nullable<DateTime> dFechaEscalaSalida { get { return _dFechaEscalaSalida; } set { _dFechaEscalaSalida = value; } }
        /// <summary>
        /// These int counts have string counterparts earlier in the class. The ints start at 0 and
        /// accept any value, including negatives, and changing a string count does not update them.
        /// </summary>
        private int _nNroPasajerosArriboLlegada;
        public int nNroPasajerosArriboLlegada { get { return _nNroPasajerosArriboLlegada; } set { _nNroPasajerosArriboLlegada = value; } }
        private int _nNroPasajerosSalida;
        public int nNroPasajerosSalida { get { return _nNroPasajerosSalida; } set { _nNroPasajerosSalida = value; } }
        private int _nNroTripulacionArriboLlegada;
        public int nNroTripulacionArriboLlegada { get { return _nNroTripulacionArriboLlegada; } set { _nNroTripulacionArriboLlegada = value; } }
        private int _nNroTripulacionSalida;
        public int nNroTripulacionSalida { get { return _nNroTripulacionSalida; } set { _nNroTripulacionSalida = value; } }
        /// <summary>
        /// sPaisUltimoPuerto and sPaisSiguientePuerto are separate from sPaisUltimoPuertoEscala and
        /// sPaisSiguientePuertoEscala above. The name strings declared after them are not looked up
        /// from them.
        /// </summary>
        private string _sPaisUltimoPuerto;
        public string sPaisUltimoPuerto { get { return _sPaisUltimoPuerto; } set { _sPaisUltimoPuerto = value; } }
        private string _sPaisSiguientePuerto;
        public string sPaisSiguientePuerto { get { return _sPaisSiguientePuerto; } set { _sPaisSiguientePuerto = value; } }
        private string _sNombrePaisUltPuerto;
        public string sNombrePaisUltPuerto { get { return _sNombrePaisUltPuerto; } set { _sNombrePaisUltPuerto = value; } }
        private string _sNombrePaisSigPuerto;
        public string sNombrePaisSigPuerto { get { return _sNombrePaisSigPuerto; } set { _sNombrePaisSigPuerto = value; } }
        /// <summary>
        /// Each description string here is stored on its own and is never filled from the matching
        /// id member.
        /// </summary>
        private string _sDescripViaTransp_B;
        public string sDescripViaTransp_B { get { return _sDescripViaTransp_B; } set { _sDescripViaTransp_B = value; } }
        private string _sSiglaDepend_B;
        public string sSiglaDepend_B { get { return _sSiglaDepend_B; } set { _sSiglaDepend_B = value; } }
        private string _sNombreDepend_B;
        public string sNombreDepend_B { get { return _sNombreDepend_B; } set { _sNombreDepend_B = value; } }
        private string _sDescripDoc_B;
        public string sDescripDoc_B { get { return _sDescripDoc_B; } set { _sDescripDoc_B = value; } }
        /// <summary>
        /// The _Job members hold their own copies of ids and of a string. nIdSesion_G_Job is
        /// separate from nIdSesion, and nIdOperadorDigita_G_Job from nIdOperadorDigita. All of
        /// their ints start at 0.
        /// </summary>
        private int _nIdPCPDMM_RCM_Job;
        public int nIdPCPDMM_RCM_Job { get { return _nIdPCPDMM_RCM_Job; } set { _nIdPCPDMM_RCM_Job = value; } }
        private int _nIdPreCargaBarcoEscalaPuerto_G_Job;
        public int nIdPreCargaBarcoEscalaPuerto_G_Job { get { return _nIdPreCargaBarcoEscalaPuerto_G_Job; } set { _nIdPreCargaBarcoEscalaPuerto_G_Job = value; } }
        private int _nIdSesion_G_Job;
        public int nIdSesion_G_Job { get { return _nIdSesion_G_Job; } set { _nIdSesion_G_Job = value; } }
        private string _sIdDepDigita_G_Job;
        public string sIdDepDigita_G_Job { get { return _sIdDepDigita_G_Job; } set { _sIdDepDigita_G_Job = value; } }
        private int _nIdOperadorDigita_G_Job;
        public int nIdOperadorDigita_G_Job { get { return _nIdOperadorDigita_G_Job; } set { _nIdOperadorDigita_G_Job = value; } }
        private int _nIdEstacionDigita_G_Job;
        public int nIdEstacionDigita_G_Job { get { return _nIdEstacionDigita_G_Job; } set { _nIdEstacionDigita_G_Job = value; } }
        /// <summary>
        /// sEstado_Job is independent of sEstado and sEstado_Ex. The class defines no set of
        /// allowed values for any of them.
        /// </summary>
        private string _sEstado_Job;
        public string sEstado_Job { get { return _sEstado_Job; } set { _sEstado_Job = value; } }
        /// <summary>
        /// dFechaHoraInicio is a plain DateTime, so a new instance holds DateTime.MinValue rather
        /// than null or the current time. Code that formats or compares it must treat that minimum
        /// as unset.
        /// </summary>
        private DateTime _dFechaHoraInicio;
        public DateTime dFechaHoraInicio { get { return _dFechaHoraInicio; } set { _dFechaHoraInicio = value; } }
        /// <summary>
        /// dFechaHoraFinal also starts at DateTime.MinValue, and nothing keeps it at or after
        /// dFechaHoraInicio. For example, if only the start has been assigned, the final value is
        /// still the minimum, and subtracting the start from the final value gives a negative
        /// TimeSpan.
        /// </summary>
        private DateTime _dFechaHoraFinal;
        public DateTime dFechaHoraFinal { get { return _dFechaHoraFinal; } set { _dFechaHoraFinal = value; } }
    }
}
