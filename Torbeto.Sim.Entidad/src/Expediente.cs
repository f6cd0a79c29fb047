/*
 * Serializable record that gathers identifiers, dates, per-step user ids, state codes and related
 * objects under one NumeroExpediente/NumeroTramite, plus several read-only properties that derive
 * text from stored fields. Three overlapping constructors fill a shared core of fifteen values and
 * differ only in whether NumeroTramite, NumeroExpediente and Interno are also set. Derived values
 * are recomputed on every read: the two state descriptions decode m_EstadoUnica with different
 * tables, and NumeroExpedienteCompuesto formats m_NumeroInterno with the year of m_FechaHoraReg.
 * No setter validates input or keeps related fields in step, so ids, Usuario references and
 * s-prefixed strings can disagree.
 */
using System;
namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Expediente
    {
        /// <summary>
        /// Set only by the property or by the eighteen-argument constructor; the other constructors
        /// leave it null.
        /// </summary>
        private string m_NumeroExpediente;
        private string m_NumeroTramite;
        /// <summary>
        /// Source of the first part of NumeroExpedienteCompuesto, padded to five digits.
        /// </summary>
        private int m_NumeroInterno;
        private string m_CodigoArea;
        private string m_AreaOrigen;
        
        private string m_DescripcionArea;
        private string m_DescripcionAreaOrigen;
        private string m_IdInstitucion;
        private string m_NombreInstitucion;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private DateTime? m_FechaDocumento;
        private int m_IdTipoTramite;
        private string m_DescripcionTipoTramite;
        private string m_SiglaTramite;
        private string m_IdDependencia;
        private string m_NombreDependencia;
        /// <summary>
        /// FechaExpediente is a separate value from FechaHoraReg; only FechaHoraReg feeds the year
        /// in NumeroExpedienteCompuesto.
        /// </summary>
        private DateTime m_FechaExpediente;
        /// <summary>
        /// No constructor sets this, so it reads DateTime.MinValue, year 1, until it is assigned
        /// through the property.
        /// </summary>
        private DateTime m_FechaHoraReg;
        /// <summary>
        /// Nullable timestamps where null means the value is not recorded; the class sets none of
        /// them itself.
        /// </summary>
        private DateTime? m_FechaHoraAsg;
        private DateTime? m_FechaHoraEla;
        private DateTime? m_FechaHoraEnt;
        private DateTime? m_FechaHoraRec;
        private DateTime? m_FechaHoraEnv;
        private bool m_Completo;
        /// <summary>
        /// Single-letter state code decoded by both DescripcionEstadoUnica and
        /// DescripcionEstadoInmigracion; comparisons are exact and case-sensitive, so "r" or " R"
        /// decode as "No Definido".
        /// </summary>
        private string m_EstadoUnica;
        /// <summary>
        /// The first user id is a non-nullable int, while the later ones are nullable; only
        /// m_IdUsrReg and m_IdUsrAsg come through the constructors.
        /// </summary>
        private Int32 m_IdUsrReg;
        private Int32? m_IdUsrAsg;
        private Int32? m_IdUsrEla;
        private Int32? m_IdUsrEnt;
        /// <summary>
        /// Nullable id, while m_IdDocAgregado and m_NumDocAgregado are strings; the constructors
        /// take all three together.
        /// </summary>
        private Guid? m_IdAgregado;
        private string m_IdDocAgregado;
        private string m_NumDocAgregado;
        private string m_UserReg2;
        private string m_Observaciones;
        private bool m_Activo;
        /// <summary>
        /// Name parts stored as separate strings; nothing here joins them or checks that they are
        /// set.
        /// </summary>
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;

        //Variables de culminacion del oficio
        private DateTime? m_FechaCulminacionOficio;
        /// <summary>
        /// These two fields are independent: setting CulminadoOficio does not fill
        /// FechaCulminacionOficio, and no constructor sets either one.
        /// </summary>
        private bool m_CulminadoOficio;
        /// <summary>
        /// Initialised to empty strings rather than null, so readers can concatenate or compare
        /// without a null check until someone assigns null.
        /// </summary>
        private string m_asuntoOficio = "";
        private string m_CodValidacion = "";


        //Referencia
        private Agregado m_Agregado = null;
        /// <summary>
        /// Object references start null and are not loaded from IdAgregado or the IdUsr fields;
        /// callers must assign them and check for null before use.
        /// </summary>
        private Usuario m_UsrRegistra = null;
        private Usuario m_UsrAsigna = null;
        private Usuario m_UsrElabora = null;
        private Usuario m_UsrEntrega = null;

        /// <summary>
        /// Text forms of the users start as string.Empty, not null, and are not derived from the
        /// Usuario objects or the ids.
        /// </summary>
        private string sm_UsrAsigna = string.Empty;
        private string sm_UsrElabora = string.Empty;
        private string sm_UsrEntrega = string.Empty;
        private string sm_UsrRegistra = string.Empty;
        /// <summary>
        /// Both the single detail and the list start null; the list is never created here, so
        /// iterating ListaDetalleExpediente needs a null check.
        /// </summary>
        private DetalleExpediente m_DetalleExpediente=null;
        private System.Collections.Generic.List<DetalleExpediente> m_ListaDetalleExpediente=null;


        /// <summary>
        /// Defaults to true, so objects from the parameterless or fifteen-argument constructor
        /// report Interno as true; only the eighteen- and sixteen-argument constructors can set it
        /// to false.
        /// </summary>
        private bool m_Interno=true;
        /// <summary>
        /// Not touched by any constructor; starts null.
        /// </summary>
        private string m_IdDependenciaCitaEntrega;

        //Constructores
        public Expediente()
        {
        }
        /// <summary>
        /// Fifteen-argument form: sets the shared core only, leaving NumeroTramite and
        /// NumeroExpediente null and Interno at its default of true. Parameters shadow the fields,
        /// so the this. prefix is required on every assignment.
        /// </summary>
        public Expediente(int m_NumeroInterno, string m_CodigoArea, string m_AreaOrigen, int m_IdTipoTramite, string m_IdDependencia, Guid? m_IdAgregado, string m_IdDocAgregado, string m_NumDocAgregado, DateTime m_FechaExpediente, bool m_Completo, string m_EstadoUnica, int m_IdUsrReg, Int32? m_IdUsrAsg, bool m_Activo, string m_Observaciones)
        {
            this.m_NumeroInterno = m_NumeroInterno;
            this.m_CodigoArea = m_CodigoArea;
            this.m_AreaOrigen = m_AreaOrigen;
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdDependencia = m_IdDependencia;
            this.m_IdAgregado = m_IdAgregado;
            this.m_IdDocAgregado = m_IdDocAgregado;
            this.m_NumDocAgregado = m_NumDocAgregado;
            this.m_FechaExpediente = m_FechaExpediente;
            this.m_Completo = m_Completo;
            this.m_EstadoUnica = m_EstadoUnica;
            this.m_IdUsrReg = m_IdUsrReg;
            this.m_IdUsrAsg = m_IdUsrAsg;
            this.m_Activo = m_Activo;
            this.m_Observaciones = m_Observaciones;
        }
        /// <summary>
        /// Eighteen-argument form: the shared core plus NumeroTramite, NumeroExpediente and an
        /// explicit Interno, which comes last, after the two numbers.
        /// </summary>
        public Expediente(int m_NumeroInterno, string m_CodigoArea, string m_AreaOrigen, int m_IdTipoTramite, string m_IdDependencia, Guid? m_IdAgregado, string m_IdDocAgregado, string m_NumDocAgregado, DateTime m_FechaExpediente, bool m_Completo, string m_EstadoUnica, int m_IdUsrReg, Int32? m_IdUsrAsg, bool m_Activo, string m_Observaciones, string m_NumeroTramite, string m_NumeroExpediente,bool m_Interno)
        {
            this.m_NumeroInterno = m_NumeroInterno;
            this.m_CodigoArea = m_CodigoArea;
            this.m_AreaOrigen = m_AreaOrigen;
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdDependencia = m_IdDependencia;
            this.m_IdAgregado = m_IdAgregado;
            this.m_IdDocAgregado = m_IdDocAgregado;
            this.m_NumDocAgregado = m_NumDocAgregado;
            this.m_FechaExpediente = m_FechaExpediente;
            this.m_Completo = m_Completo;
            this.m_EstadoUnica = m_EstadoUnica;
            this.m_IdUsrReg = m_IdUsrReg;
            this.m_IdUsrAsg = m_IdUsrAsg;
            this.m_Activo = m_Activo;
            this.m_Observaciones = m_Observaciones;
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_NumeroExpediente = m_NumeroExpediente;
            this.m_Interno = m_Interno;
        }

        /// <summary>
        /// Sixteen-argument form: the shared core plus Interno, without NumeroTramite or
        /// NumeroExpediente. Its signature differs from the fifteen-argument form only by the
        /// trailing bool, so that argument decides which overload is called.
        /// </summary>
        public Expediente(int m_NumeroInterno, string m_CodigoArea, string m_AreaOrigen, int m_IdTipoTramite, string m_IdDependencia, Guid? m_IdAgregado, string m_IdDocAgregado, string m_NumDocAgregado, DateTime m_FechaExpediente, bool m_Completo, string m_EstadoUnica, int m_IdUsrReg, Int32? m_IdUsrAsg, bool m_Activo, string m_Observaciones, bool m_Interno)
        {
            this.m_NumeroInterno = m_NumeroInterno;
            this.m_CodigoArea = m_CodigoArea;
            this.m_AreaOrigen = m_AreaOrigen;
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdDependencia = m_IdDependencia;
            this.m_IdAgregado = m_IdAgregado;
            this.m_IdDocAgregado = m_IdDocAgregado;
            this.m_NumDocAgregado = m_NumDocAgregado;
            this.m_FechaExpediente = m_FechaExpediente;
            this.m_Completo = m_Completo;
            this.m_EstadoUnica = m_EstadoUnica;
            this.m_IdUsrReg = m_IdUsrReg;
            this.m_IdUsrAsg = m_IdUsrAsg;
            this.m_Activo = m_Activo;
            this.m_Observaciones = m_Observaciones;
            this.m_Interno = m_Interno;
        }

        //Propiedades
        public string UserReg2
        {
            get { return m_UserReg2; }
            set { m_UserReg2 = value; }
        }

        public string NumeroExpediente
        {
            get { return m_NumeroExpediente; }
            set { m_NumeroExpediente = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public int NumeroInterno
        {
            get { return m_NumeroInterno; }
            set { m_NumeroInterno = value; }
        }

        public string CodigoArea
        {
            get { return m_CodigoArea; }
            set { m_CodigoArea = value; }
        }

        public string AreaOrigen
        {
            get { return m_AreaOrigen; }
            set { m_AreaOrigen = value; }
        }

        public string DescripcionArea
        {
            get { return m_DescripcionArea; }
            set { m_DescripcionArea = value; }
        }

        public string DescripcionAreaOrigen
        {
            get { return m_DescripcionAreaOrigen; }
            set { m_DescripcionAreaOrigen = value; }
        }

        public string IdInstitucion
        {
            get { return m_IdInstitucion; }
            set { m_IdInstitucion = value; }
        }

        public string NombreInstitucion
        {
            get { return m_NombreInstitucion; }
            set { m_NombreInstitucion = value; }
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

        public DateTime? FechaDocumento
        {
            get { return m_FechaDocumento; }
            set { m_FechaDocumento = value; }
        }

        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public string DescripcionTipoTramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
        }

        public string SiglaTramite
        {
            get { return m_SiglaTramite; }
            set { m_SiglaTramite = value; }
        }
        
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }

        public DateTime FechaExpediente
        {
            get { return m_FechaExpediente; }
            set { m_FechaExpediente = value; }
        }

        /// <summary>
        /// Changing this also changes NumeroExpedienteCompuesto, which reads its year on every
        /// access.
        /// </summary>
        public DateTime FechaHoraReg
        {
            get { return m_FechaHoraReg; }
            set { m_FechaHoraReg = value; }
        }

        public DateTime? FechaHoraAsg
        {
            get { return m_FechaHoraAsg; }
            set { m_FechaHoraAsg = value; }
        }

        public DateTime? FechaHoraEla
        {
            get { return m_FechaHoraEla; }
            set { m_FechaHoraEla = value; }
        }

        public DateTime? FechaHoraEnt
        {
            get { return m_FechaHoraEnt; }
            set { m_FechaHoraEnt = value; }
        }

        public DateTime? FechaHoraRec
        {
            get { return m_FechaHoraRec; }
            set { m_FechaHoraRec = value; }
        }

        public DateTime? FechaHoraEnv
        {
            get { return m_FechaHoraEnv; }
            set { m_FechaHoraEnv = value; }
        }

        /// <summary>
        /// Plain flag with no tie to EstadoUnica; setting one does not change the other.
        /// </summary>
        public bool Completo
        {
            get { return m_Completo; }
            set { m_Completo = value; }
        }

        public string EstadoUnica
        {
            get { return m_EstadoUnica; }
            set { m_EstadoUnica = value; }
        }

        public Int32 IdUsrReg
        {
            get { return m_IdUsrReg; }
            set { m_IdUsrReg = value; }
        }

        public Int32? IdUsrAsg
        {
            get { return m_IdUsrAsg; }
            set { m_IdUsrAsg = value; }
        }

        public Int32? IdUsrEla
        {
            get { return m_IdUsrEla; }
            set { m_IdUsrEla = value; }
        }

        public Int32? IdUsrEnt
        {
            get { return m_IdUsrEnt; }
            set { m_IdUsrEnt = value; }
        }

        public Guid? IdAgregado
        {
            get { return m_IdAgregado; }
            set { m_IdAgregado = value; }
        }

        public string IdDocAgregado
        {
            get { return m_IdDocAgregado; }
            set { m_IdDocAgregado = value; }
        }

        public string NumDocAgregado
        {
            get { return m_NumDocAgregado; }
            set { m_NumDocAgregado = value; }
        }

        /// <summary>
        /// Replacing the Agregado object leaves IdAgregado, IdDocAgregado and NumDocAgregado
        /// unchanged, and changing those leaves the object unchanged.
        /// </summary>
        public Agregado Agregado
        {
            get { return m_Agregado; }
            set { m_Agregado = value; }
        }

        public Usuario UsrRegistra
        {
            get { return m_UsrRegistra; }
            set { m_UsrRegistra = value; }
        }

        public Usuario UsrAsigna
        {
            get { return m_UsrAsigna; }
            set { m_UsrAsigna = value; }
        }

        public Usuario UsrElabora
        {
            get { return m_UsrElabora; }
            set { m_UsrElabora = value; }
        }

        public Usuario UsrEntrega
        {
            get { return m_UsrEntrega; }
            set { m_UsrEntrega = value; }
        }

        public string sUsrRegistra
        {
            get { return sm_UsrRegistra; }
            set { sm_UsrRegistra = value; }
        }

        public string sUsrAsigna
        {
            get { return sm_UsrAsigna; }
            set { sm_UsrAsigna = value; }
        }

        public string sUsrElabora
        {
            get { return sm_UsrElabora; }
            set { sm_UsrElabora = value; }
        }

        public string sUsrEntrega
        {
            get { return sm_UsrEntrega; }
            set { sm_UsrEntrega = value; }
        }

        public DetalleExpediente DetalleExpediente
        {
            get { return m_DetalleExpediente; }
            set { m_DetalleExpediente = value; }
        }

        /// <summary>
        /// Exposes the list itself, so callers that add or remove items change this object's
        /// contents directly.
        /// </summary>
        public System.Collections.Generic.List<DetalleExpediente> ListaDetalleExpediente
        {
            get { return m_ListaDetalleExpediente; }
            set { m_ListaDetalleExpediente = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        /// <summary>
        /// Decoded on each read from m_EstadoUnica: R, A, D, E, C and N map to their labels, and
        /// anything else, including null, gives "No Definido"; for example, "E" yields "Elaborado".
        /// </summary>
        public string DescripcionEstadoUnica
        {
            get { return (m_EstadoUnica=="R"? "Recepcionado" : 
                        (m_EstadoUnica == "A" ? "Asignado" :
                         (m_EstadoUnica == "D" ? "Derivado" :
                          (m_EstadoUnica == "E" ? "Elaborado" :
                           (m_EstadoUnica == "C" ? "Entregado" :
                            (m_EstadoUnica == "N" ? "No Recibido Unica" : "No Definido"))))));
            }
        }
        public string DescripcionEstadoInmigracion
        {
            get { return (m_EstadoUnica == "R" ? "Recepcionado" :
                        (m_EstadoUnica == "E" ? "Enviado" :
                         (m_EstadoUnica == "I" ? "Recibido" :
                          (m_EstadoUnica == "C" ? "Concluido" : "No Definido"))));
            }
        }

        public string NumeroExpedienteCompuesto
        {
            // Pads the internal number to at least five characters, then appends a dash and the
            // registration year. With the default year 1, 42 gives "00042-1"; 123456 is not
            // truncated and gives "123456-1"; -7 pads its text "-7" to "000-7", giving "000-7-1".
            get { return m_NumeroInterno.ToString().PadLeft(5, '0') + "-" + m_FechaHoraReg.Year.ToString(); }
        }

        /// <summary>
        /// Has no null state; see the m_Interno default for which constructors leave it true.
        /// </summary>
        public bool Interno
        {
            get { return m_Interno; }
            set { m_Interno = value; }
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

        public DateTime? FechaCulminacionOficio
        {
            get { return m_FechaCulminacionOficio; }
            set { m_FechaCulminacionOficio = value; }
        }

        public bool CulminadoOficio
        {
            get { return m_CulminadoOficio; }
            set { m_CulminadoOficio = value; }
        }

        /// <summary>
        /// Both this and CodValidacion read as empty strings, not null, until assigned.
        /// </summary>
        public string sAsuntoOficio
        {
            get { return m_asuntoOficio; }
            set { m_asuntoOficio = value; }
        }
        public string CodValidacion
        {
            get { return m_CodValidacion; }
            set { m_CodValidacion = value; }
        }
        /// <summary>
        /// Not part of any constructor and not derived from IdDependencia; the two dependency ids
        /// are independent.
        /// </summary>
        public string IdDependenciaCitaEntrega
        {
            get { return m_IdDependenciaCitaEntrega; }
            set { m_IdDependenciaCitaEntrega = value; }
        }
    }
}
