/*
 * Holds one Tramite record as a mutable, serializable data object. Each value sits in a private
 * field behind a get/set property that stores and returns it unchanged, with no validation,
 * conversion or change notification. The values group into the TTramite table columns, descriptive
 * "Adicionales" values such as names and descriptions, and workflow, Oblevan and Sine fields.
 * Callers either use the parameterless constructor and assign properties, or pass the nineteen
 * TTramite values to the second constructor. Both constructors leave ActivoSe false. The
 * EtapaTramite and Pagos lists start empty rather than null and are handed out by reference.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Serializable, so the field set, including the private backing fields of the derived
    /// TramiteCm, is part of the serialized shape.
    /// </summary>
    [Serializable]
    public partial class Tramite
    {
        private string m_sAlertaDnv;
        /// <summary>
        /// Neither constructor assigns m_sAlertaDnv, so this reads null until a caller sets it; any
        /// string, empty included, is stored as given.
        /// </summary>
        public string sAlertaDnv
        {
            get { return m_sAlertaDnv; }
            set { m_sAlertaDnv = value; }
        }


        /// <summary>
        /// These workflow text fields have no default and stay null until assigned.
        /// </summary>
        private string m_TomaImagen;
        private string m_AutoImpresion;
        private string m_Impresion2;
        /// <summary>
        /// FechaTramite is held as text, unlike FechaHora which is a DateTime, so assigning it
        /// parses nothing and checks no format.
        /// </summary>
        private string m_FechaTramite;
        private string m_Recepcion;
        private string m_Asociacion;
        private string m_ActDeDatos;
        private string m_LugarRecojo;
        /// <summary>
        /// FechaRecojo is also plain text with no link to FechaHora or FechaHoraReg; changing one
        /// leaves the others as they were.
        /// </summary>
        private string m_FechaRecojo;

        public string TomaImagen
        {
            get
            {
                return m_TomaImagen;
            }
            set
            {
                m_TomaImagen = value;
            }
        }

        public string AutoImpresion
        {
            get
            {
                return m_AutoImpresion;
            }
            set
            {
                m_AutoImpresion = value;
            }
        }

        public string Impresion2
        {
            get
            {
                return m_Impresion2;
            }
            set
            {
                m_Impresion2 = value;
            }
        }

        public string FechaTramite
        {
            get
            {
                return m_FechaTramite;
            }
            set
            {
                m_FechaTramite = value;
            }
        }

        public string Recepcion
        {
            get
            {
                return m_Recepcion;
            }
            set
            {
                m_Recepcion = value;
            }
        }

        public string Asociacion
        {
            get
            {
                return m_Asociacion;
            }
            set
            {
                m_Asociacion = value;
            }
        }

        public string ActDeDatos
        {
            get
            {
                return m_ActDeDatos;
            }
            set
            {
                m_ActDeDatos = value;
            }
        }

        public string LugarRecojo
        {
            get
            {
                return m_LugarRecojo;
            }
            set
            {
                m_LugarRecojo = value;
            }
        }

        public string FechaRecojo
        {
            get
            {
                return m_FechaRecojo;
            }
            set
            {
                m_FechaRecojo = value;
            }
        }

        /// <summary>
        /// Declared apart from its property, which is further down beside NumeroTramite.
        /// </summary>
        private string m_sEstadoObservacion;

        /// <summary>
        /// Backed by m_MuestraImagenOblevan, which is declared further down among the "Adicionales"
        /// fields.
        /// </summary>
        public bool MuestraImagenOblevan
        {
            // A bool field, so this reads false until it is assigned; neither constructor touches
            // it.
            get
            {
                return m_MuestraImagenOblevan;
            }
            set
            {
                m_MuestraImagenOblevan = value;
            }
        }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime m_dFechaOblevan;

        public System.DateTime dFechaOblevan
        {
            get
            {
                return m_dFechaOblevan;
            }
            set
            {
                m_dFechaOblevan = value;
            }
        }
        /// <summary>
        /// m_bOblevan is independent of m_dFechaOblevan: setting the flag does not set the date, so
        /// bOblevan can be true while dFechaOblevan still holds DateTime.MinValue.
        /// </summary>
        private bool m_bOblevan;

        public bool bOblevan
        {
            get
            {
                return m_bOblevan;
            }
            set
            {
                m_bOblevan = value;
            }
        }
        /// <summary>
        /// Defaults to false under both constructors, since neither assigns it.
        /// </summary>
        private bool m_busado;

        public bool busado
        {
            get
            {
                return m_busado;
            }
            set
            {
                m_busado = value;
            }
        }

        /// <summary>
        /// String receipt code, null until set; the property stores whatever is passed, including
        /// null.
        /// </summary>
        private string m_scodrecibo;

        public string scodrecibo
        {
            get
            {
                return m_scodrecibo;
            }
            set
            {
                m_scodrecibo = value;
            }
        }

        //Atributos de la tabla TTramite
        private string m_NumeroTramite;
        /// <summary>
        /// Unlike the int and Guid identifiers beside it, IdDependencia is kept as a string, so no
        /// numeric conversion happens on assignment.
        /// </summary>
        private string m_IdDependencia;
        private Guid m_IdPersona;
        /// <summary>
        /// Under the parameterless constructor this stays 0 until a value is assigned, and 0 cannot
        /// be told apart from a real identifier of 0.
        /// </summary>
        private int m_IdTipoTramite;
        private int m_IdMotivoTramite;
        /// <summary>
        /// Nullable, so "no cancellation reason" is null rather than 0; a caller that reads .Value
        /// without checking HasValue gets an InvalidOperationException.
        /// </summary>
        private int? m_IdMotivoCancelacion;
        /// <summary>
        /// Non-nullable, so after the parameterless constructor it holds DateTime.MinValue until
        /// assigned.
        /// </summary>
        private DateTime m_FechaHora;
        /// <summary>
        /// The explicit false initialisers match the bool default. Both constructors leave these
        /// flags false unless given.
        /// </summary>
        private bool m_Culminado = false;
        private bool m_Cancelado = false;
        private bool m_Gratuito = false;
        private bool m_Automatico = false;
        private string m_NumeroTramiteOrigen;
        private bool m_errado;
        private bool m_Torbeto;
        private string m_codAnterior;
        private bool m_ImportadoProv;
        private bool m_Retenido;
        private bool m_Desconectado;
        private string m_Observaciones;


        //Adicionales
        private List<EtapaTramite> m_EtapaTramite = new List<EtapaTramite>();
        /// <summary>
        /// Initialised at declaration, so both constructors start with an empty list and callers
        /// can Add to it without a null check.
        /// </summary>
        private List<Pagos> m_Pagos = new List<Pagos>();
        private string m_DescPersona;
        private string m_DescTipoTramite;
        private string m_DescDependencia;
        /// <summary>
        /// Plain int with no initialiser; it reads 0 until set and is not derived from
        /// EtapaTramite.
        /// </summary>
        private int m_IdTramiteActual;
        private string m_EstadoActual;
        private string m_TipoTramite;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        /// <summary>
        /// Backs the MuestraImagenOblevan property declared near the top of the class.
        /// </summary>
        private bool m_MuestraImagenOblevan;

        /// <summary>
        /// Only set through the property. Neither constructor assigns it, so it stays
        /// DateTime.MinValue until loaded.
        /// </summary>
        private DateTime m_FechaHoraReg;

        /// <summary>
        /// The three Sine/sigla strings have no initialiser and neither constructor sets them, so
        /// they read null until assigned.
        /// </summary>
        private string m_sNumeroTramiteSine;
        private string m_sEstadoNotiSine;
        private string m_sSigla;

        /// <summary>
        /// No initialiser. The constructors assign false explicitly through ActivoSe, which matches
        /// the bool default.
        /// </summary>
        private bool m_ActivoSe;

        /// <summary>
        /// Nullable, so a missing request date stays null instead of DateTime.MinValue.
        /// </summary>
        private System.Nullable<DateTime> m_dFechaSolicitud;

        #region Constructores
        /// <summary>
        /// Only ActivoSe is set explicitly. Everything else keeps its field default or initialiser.
        /// </summary>
        public Tramite()
        {
            // Goes through the ActivoSe property. Its setter only stores the value, so the result
            // matches writing m_ActivoSe directly.
            ActivoSe = false;
        }

        /// <summary>
        /// Parameters reuse the field names, so "this." is required on each line. Without it the
        /// parameter would be assigned to itself and the field left at its default.
        /// </summary>
        public Tramite(string m_NumeroTramite, string m_IdDependencia, Guid m_IdPersona, int m_IdTipoTramite, int m_IdMotivoTramite, int? m_IdMotivoCancelacion, DateTime m_FechaHora, bool m_Culminado, bool m_Cancelado, bool m_Gratuito, bool m_Automatico, string m_NumeroTramiteOrigen, bool m_errado, bool m_Torbeto, string m_codAnterior, bool m_ImportadoProv, bool m_Retenido, bool m_Desconectado, string m_Observaciones)
        {
            // Each parameter is copied straight into its field with no checks, so null strings are
            // stored as null, and IdMotivoCancelacion keeps null when null is passed.
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdDependencia = m_IdDependencia;
            // Goes through the property rather than the field. The effect is the same, since the
            // setter only stores the value.
            this.IdPersona = m_IdPersona;
            this.m_IdTipoTramite = m_IdTipoTramite;
            this.m_IdMotivoTramite = m_IdMotivoTramite;
            this.m_IdMotivoCancelacion = m_IdMotivoCancelacion;
            this.m_FechaHora = m_FechaHora;
            // These four assignments overwrite the false initialisers. For example, passing
            // m_Cancelado true and m_Culminado false leaves Cancelado true and Culminado false.
            this.m_Culminado = m_Culminado;
            this.m_Cancelado = m_Cancelado;
            this.m_Gratuito = m_Gratuito;
            this.m_Automatico = m_Automatico;
            this.m_NumeroTramiteOrigen = m_NumeroTramiteOrigen;
            this.m_errado = m_errado;
            this.m_Torbeto = m_Torbeto;
            this.m_codAnterior = m_codAnterior;
            this.m_ImportadoProv = m_ImportadoProv;
            this.m_Retenido = m_Retenido;
            this.m_Desconectado = m_Desconectado;
            this.m_Observaciones = m_Observaciones;
            // Repeated here because this constructor does not chain to the parameterless one.
            ActivoSe = false;
        }
        #region Get y Set
        /// <summary>
        /// Backed by m_sEstadoObservacion, which is declared well above, just before
        /// MuestraImagenOblevan.
        /// </summary>
        public string sEstadoObservacion
        {
            get { return m_sEstadoObservacion; }
            set { m_sEstadoObservacion = value; }
        }
        /// <summary>
        /// The setter accepts any string, so nothing here keeps NumeroTramite unique or non-empty.
        /// </summary>
        public string NumeroTramite
        {
            get
            {
                return m_NumeroTramite;
            }
            set
            {
                m_NumeroTramite = value;
            }
        }

        public string IdDependencia
        {
            get
            {
                return m_IdDependencia;
            }
            set
            {
                m_IdDependencia = value;
            }
        }

        /// <summary>
        /// The second constructor writes this through the setter rather than the field.
        /// </summary>
        public Guid IdPersona
        {
            get
            {
                return m_IdPersona;
            }
            set
            {
                m_IdPersona = value;
            }
        }

        public int IdTipoTramite
        {
            get
            {
                return m_IdTipoTramite;
            }
            set
            {
                m_IdTipoTramite = value;
            }
        }

        public int IdMotivoTramite
        {
            get
            {
                return m_IdMotivoTramite;
            }
            set
            {
                m_IdMotivoTramite = value;
            }
        }

        /// <summary>
        /// No link to Cancelado is kept: setting a reason does not set Cancelado, and clearing
        /// Cancelado does not clear the reason.
        /// </summary>
        public int? IdMotivoCancelacion
        {
            get
            {
                return m_IdMotivoCancelacion;
            }
            set
            {
                m_IdMotivoCancelacion = value;
            }
        }

        public DateTime FechaHora
        {
            get
            {
                return m_FechaHora;
            }
            set
            {
                m_FechaHora = value;
            }
        }

        /// <summary>
        /// Separate from FechaHora. Neither value is derived from the other, and only FechaHora is
        /// filled by the second constructor.
        /// </summary>
        public DateTime FechaHoraReg
        {
            get
            {
                return m_FechaHoraReg;
            }
            set
            {
                m_FechaHoraReg = value;
            }
        }
        /// <summary>
        /// Culminado and Cancelado are stored independently, so nothing here prevents both from
        /// being true at once.
        /// </summary>
        public bool Culminado
        {
            get
            {
                return m_Culminado;
            }
            set
            {
                m_Culminado = value;
            }
        }

        public bool Cancelado
        {
            get
            {
                return m_Cancelado;
            }
            set
            {
                m_Cancelado = value;
            }
        }

        public bool Gratuito
        {
            get
            {
                return m_Gratuito;
            }
            set
            {
                m_Gratuito = value;
            }
        }

        public bool Automatico
        {
            get
            {
                return m_Automatico;
            }
            set
            {
                m_Automatico = value;
            }
        }

        public string NumeroTramiteOrigen
        {
            get
            {
                return m_NumeroTramiteOrigen;
            }
            set
            {
                m_NumeroTramiteOrigen = value;
            }
        }

        /// <summary>
        /// The property name differs from the field m_errado only in case.
        /// </summary>
        public bool Errado
        {
            get
            {
                return m_errado;
            }
            set
            {
                m_errado = value;
            }
        }

        public bool Torbeto
        {
            get
            {
                return m_Torbeto;
            }
            set
            {
                m_Torbeto = value;
            }
        }

        /// <summary>
        /// Exposes m_codAnterior. The property and field names differ only in the case of their
        /// first letter.
        /// </summary>
        public string CodAnterior
        {
            get
            {
                return m_codAnterior;
            }
            set
            {
                m_codAnterior = value;
            }
        }

        public bool ImportadoProv
        {
            get
            {
                return m_ImportadoProv;
            }
            set
            {
                m_ImportadoProv = value;
            }
        }

        /// <summary>
        /// Retenido and Desconectado are separate flags that each store exactly what is assigned.
        /// </summary>
        public bool Retenido
        {
            get
            {
                return m_Retenido;
            }
            set
            {
                m_Retenido = value;
            }
        }

        public bool Desconectado
        {
            get
            {
                return m_Desconectado;
            }
            set
            {
                m_Desconectado = value;
            }
        }

        /// <summary>
        /// Free text stored as given; null is kept as null.
        /// </summary>
        public string Observaciones
        {
            get
            {
                return m_Observaciones;
            }
            set
            {
                m_Observaciones = value;
            }
        }

        //Adicionales
        public string DescPersona
        {
            get
            {
                return m_DescPersona;
            }
            set
            {
                m_DescPersona = value;
            }
        }

        public string DescTipoTramite
        {
            get
            {
                return m_DescTipoTramite;
            }
            set
            {
                m_DescTipoTramite = value;
            }
        }

        public string DescDependencia
        {
            get
            {
                return m_DescDependencia;
            }
            set
            {
                m_DescDependencia = value;
            }
        }

        /// <summary>
        /// TipoTramite, IdTipoTramite and DescTipoTramite are separate stores, and setting one does
        /// not update the others.
        /// </summary>
        public string TipoTramite
        {
            get
            {
                return m_TipoTramite;
            }
            set
            {
                m_TipoTramite = value;
            }
        }

        /// <summary>
        /// The int value is stored and returned without being checked against the entries in
        /// EtapaTramite.
        /// </summary>
        public int IdTramiteActual
        {
            get
            {
                return m_IdTramiteActual;
            }
            set
            {
                m_IdTramiteActual = value;
            }
        }
        /// <summary>
        /// The setter replaces the list instance itself, so references taken from the old list no
        /// longer track this object.
        /// </summary>
        public List<EtapaTramite> EtapaTramite
        {
            // Returns the live list, so Add or Remove through this getter changes this object's
            // stages directly.
            get
            {
                return m_EtapaTramite;
            }
            // Accepts null. The getter then returns null, and a later Add through it throws
            // NullReferenceException.
            set
            {
                m_EtapaTramite = value;
            }
        }

        /// <summary>
        /// Shares the behaviour of EtapaTramite: the live Pagos list is returned, and the setter
        /// replaces it, null included.
        /// </summary>
        public List<Pagos> Pagos
        {
            get
            {
                return m_Pagos;
            }
            set
            {
                m_Pagos = value;
            }
        }
        /// <summary>
        /// EstadoActual is a stored string and is not computed from EtapaTramite or the Culminado
        /// and Cancelado flags.
        /// </summary>
        public string EstadoActual
        {
            get
            {
                return m_EstadoActual;
            }
            set
            {
                m_EstadoActual = value;
            }
        }
        /// <summary>
        /// Paterno, Materno and Nombre are kept separately, and DescPersona is not built from them.
        /// </summary>
        public string Paterno
        {
            get
            {
                return m_Paterno;
            }
            set
            {
                m_Paterno = value;
            }
        }
        /// <summary>
        /// Null until assigned; neither constructor fills any of the name parts.
        /// </summary>
        public string Materno
        {
            get
            {
                return m_Materno;
            }
            set
            {
                m_Materno = value;
            }
        }
        public string Nombre
        {
            get
            {
                return m_Nombre;
            }
            set
            {
                m_Nombre = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Neither constructor sets this, so it reads null on a freshly built object.
        /// </summary>
        public string sNumeroTramiteSine
        {
            get
            {
                return m_sNumeroTramiteSine;
            }
            set
            {
                m_sNumeroTramiteSine = value;
            }
        }

        /// <summary>
        /// Stored and returned unchanged, with no list of allowed values enforced.
        /// </summary>
        public string sEstadoNotiSine
        {
            get
            {
                return m_sEstadoNotiSine;
            }
            set
            {
                m_sEstadoNotiSine = value;
            }
        }

        public string sSigla
        {
            get
            {
                return m_sSigla;
            }
            set
            {
                m_sSigla = value;
            }
        }

        /// <summary>
        /// Both constructors set this to false. After that it changes only through this setter.
        /// </summary>
        public bool ActivoSe
        {
            get
            {
                return m_ActivoSe;
            }
            set
            {
                m_ActivoSe = value;
            }
        }

        /// <summary>
        /// Stays null until assigned. Callers should test HasValue before reading .Value, which
        /// throws InvalidOperationException on null.
        /// </summary>
        public System.Nullable<DateTime> dFechaSolicitud
        {
            get
            {
                return m_dFechaSolicitud;
            }
            set
            {
                m_dFechaSolicitud = value;
            }
        }

        /// <summary>
        /// Private backing fields from here on lack the m_ prefix. sSexo here is a field, not a
        /// property.
        /// </summary>
        private string sDescCalidadMigratoria;

        /// <summary>
        /// Backed by sDescCalidadMigratoria, a private field without the m_ prefix.
        /// </summary>
        public string DescCalidadMigratoria
        {
            get { return sDescCalidadMigratoria; }
            set { sDescCalidadMigratoria = value; }
        }

        private string sNumeroCarne;

        /// <summary>
        /// Stores the string as given, with no format check on the value.
        /// </summary>
        public string NumeroCarne
        {
            get { return sNumeroCarne; }
            set { sNumeroCarne = value; }
        }

        private string sSexo;
        /// <summary>
        /// Any string is accepted, including null; no set of values is enforced.
        /// </summary>
        public string Sexo
        {
            get { return sSexo; }
            set { sSexo = value; }
        }
        /// <summary>
        /// Unlike the two fields just above, this one keeps the m_ prefix. As an int it reads 0
        /// until assigned, and neither constructor sets it.
        /// </summary>
        private int m_nIdSesion;
        public int nIdSesion
        {
            get { return m_nIdSesion; }
            set { m_nIdSesion = value; }
        }
    }

    }
