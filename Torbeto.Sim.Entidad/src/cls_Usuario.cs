/*
 * Defines five serializable data classes that only hold values: UsuarioSL, UsuarioTemporalPPT,
 * TributoTipoPagoTramite, TipoAutoridad and Continente. Each public property reads or writes one
 * private backing field and does nothing else: there are no checks, conversions or side effects,
 * so null, empty, negative or zero values are stored and returned unchanged. No property reads or
 * changes another, so a caller can set them in any order. Because the classes are marked
 * [Serializable], runtime serializers that work from fields write the private backing fields by
 * name, not the property names.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// The attribute applies to UsuarioSL even though a blank line follows it.
    /// </summary>
    [Serializable()]

    public class UsuarioSL
    {
        /// <summary>
        /// No member is initialised. Strings start null, ints 0, bools false, the nullable dates
        /// null and UidPersona Guid.Empty.
        /// </summary>
        public UsuarioSL()
        { }

        /// <summary>
        /// The setter accepts any Guid, including Guid.Empty, so Guid.Empty cannot tell an unset
        /// value from one set on purpose.
        /// </summary>
        private Guid m_uidPersona;
        public Guid UidPersona
        {
            get { return m_uidPersona; }
            set { m_uidPersona = value; }
        }

        /// <summary>
        /// SNumTramite and SNumeroTramite are two separate fields. Setting one never changes the
        /// other.
        /// </summary>
        private string m_sNumTramite;
        public string SNumTramite
        {
            get { return m_sNumTramite; }
            set { m_sNumTramite = value; }
        }

        /// <summary>
        /// The lower-case property names differ from their backing fields only by the m_ prefix,
        /// and this holds for most fields in this class.
        /// </summary>
        private int m_nIdUsuario;
        public int nIdUsuario
        {
            get { return m_nIdUsuario; }
            set { m_nIdUsuario = value; }
        }

        private string m_sUsuario;
        public string sUsuario
        {
            get { return m_sUsuario; }
            set { m_sUsuario = value; }
        }

        private string m_sClave;
        public string sClave
        {
            get { return m_sClave; }
            set { m_sClave = value; }
        }

        private string m_sPaterno;
        public string sPaterno
        {
            get { return m_sPaterno; }
            set { m_sPaterno = value; }
        }

        private string m_sMaterno;
        public string sMaterno
        {
            get { return m_sMaterno; }
            set { m_sMaterno = value; }
        }

        private string m_sNombre;
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        private string m_sMail;
        public string sMail
        {
            get { return m_sMail; }
            set { m_sMail = value; }
        }

        /// <summary>
        /// bEstado and bEstActiva further down are separate fields, and setting one never changes
        /// the other.
        /// </summary>
        private bool m_bEstado;
        public bool bEstado
        {
            get { return m_bEstado; }
            set { m_bEstado = value; }
        }


        /// <summary>
        /// sUsuarioAnt is its own field, so changing sUsuario does not copy the old value here; a
        /// caller must set it itself.
        /// </summary>
        private string m_sUsuarioAnt;
        public string sUsuarioAnt
        {
            get { return m_sUsuarioAnt; }
            set { m_sUsuarioAnt = value; }
        }

        /// <summary>
        /// Unlike dFechaAnulacion and dFechaAprob, this date is not nullable. An unset registration
        /// date therefore shows as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime m_dFecRegistro;
        public DateTime dFecRegistro
        {
            get { return m_dFecRegistro; }
            set { m_dFecRegistro = value; }
        }

        /// <summary>
        /// Null means no annulment date has been recorded.
        /// </summary>
        private DateTime? m_dFechaAnulacion;
        public DateTime? dFechaAnulacion
        {
            get { return m_dFechaAnulacion; }
            set { m_dFechaAnulacion = value; }
        }

        private int m_nIdInstitucion;
        public int nIdInstitucion
        {
            get { return m_nIdInstitucion; }
            set { m_nIdInstitucion = value; }
        }

        private string m_sDirMac;
        public string sDirMac
        {
            get { return m_sDirMac; }
            set { m_sDirMac = value; }
        }

        private int m_nIdEncargado;
        public int nIdEncargado
        {
            get { return m_nIdEncargado; }
            set { m_nIdEncargado = value; }
        }

        /// <summary>
        /// Any int is accepted, and the class gives 0 no special meaning.
        /// </summary>
        private int m_opcion;
        public int opcion
        {
            get { return m_opcion; }
            set { m_opcion = value; }
        }

        /// <summary>
        /// Null means no approval date has been recorded.
        /// </summary>
        private DateTime? m_dFechaAprob;
        public DateTime? dFechaAprob
        {
            get { return m_dFechaAprob; }
            set { m_dFechaAprob = value; }
        }

        private string m_sDocAdjunto;
        public string sDocAdjunto
        {
            get { return m_sDocAdjunto; }
            set { m_sDocAdjunto = value; }
        }

        private string m_sEstadoAcceso;
        public string sEstadoAcceso
        {
            get { return m_sEstadoAcceso; }
            set { m_sEstadoAcceso = value; }
        }

        private string m_sAdmin;
        public string sAdmin
        {
            get { return m_sAdmin; }
            set { m_sAdmin = value; }
        }

        private bool m_bEstActiva;
        public bool bEstActiva
        {
            get { return m_bEstActiva; }
            set { m_bEstActiva = value; }
        }

        private string m_sModulo;
        public string sModulo
        {
            get { return m_sModulo; }
            set { m_sModulo = value; }
        }

        /// <summary>
        /// The type id is an int, while sIdDependencia and sIdSubDependencia below are strings.
        /// Their text is kept exactly as given, including any leading zeros.
        /// </summary>
        private int m_nIdTipoDependencia;
        public int nIdTipoDependencia
        {
            get { return m_nIdTipoDependencia; }
            set { m_nIdTipoDependencia = value; }
        }

        private string m_sIdDependencia;
        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }

        private int m_nIdDirigido;
        public int nIdDirigido
        {
            get { return m_nIdDirigido; }
            set { m_nIdDirigido = value; }
        }

        private bool m_bServLin;
        public bool bServLin
        {
            get { return m_bServLin; }
            set { m_bServLin = value; }
        }

        /// <summary>
        /// This backing field uses a b_ prefix instead of m_. Field-based serialization records it
        /// under the name b_bLibRec, so renaming it changes the serialized shape.
        /// </summary>
        private bool b_bLibRec;
        public bool bLibRec
        {
            get { return b_bLibRec; }
            set { b_bLibRec = value; }
        }

        /// <summary>
        /// The underscore prefix also becomes part of the serialized field name.
        /// </summary>
        private bool _bConRQInter;
        public bool bConRQInter
        {
            get { return _bConRQInter; }
            set { _bConRQInter = value; }
        }

        private string _sIdSubDependencia;
        public string sIdSubDependencia
        {
            get { return _sIdSubDependencia; }
            set { _sIdSubDependencia = value; }
        }

        private string m_sAreaTrabajo;
        public string sAreaTrabajo
        {
            get { return m_sAreaTrabajo; }
            set { m_sAreaTrabajo = value; }
        }

        private string m_sDocReferencia;
        public string sDocReferencia
        {
            get { return m_sDocReferencia; }
            set { m_sDocReferencia = value; }
        }

        /// <summary>
        /// The field name m_bMenEdada does not match the property name bMenEdad. Field-based
        /// serializers write m_bMenEdada.
        /// </summary>
        private bool m_bMenEdada;
        public bool bMenEdad
        {
            get { return m_bMenEdada; }
            set { m_bMenEdada = value; }
        }


        /// <summary>
        /// Held as an int, so any leading zeros in the document number are not kept, and values
        /// above Int32.MaxValue cannot be stored.
        /// </summary>
        private int m_nDNI;
        public int nDNI
        {
            get { return m_nDNI; }
            set { m_nDNI = value; }
        }

        private string m_sTelefono;
        public string sTelefono
        {
            get { return m_sTelefono; }
            set { m_sTelefono = value; }
        }

        /// <summary>
        /// Country and city ids are strings here, so their values keep their exact text.
        /// </summary>
        private string m_sIdPais;
        public string sIdPais
        {
            get { return m_sIdPais; }
            set { m_sIdPais = value; }
        }

        private string m_sIdCiudad;
        public string sIdCiudad
        {
            get { return m_sIdCiudad; }
            set { m_sIdCiudad = value; }
        }

        /// <summary>
        /// Independent of SNumTramite above, even though the names are close.
        /// </summary>
        private string m_sNumeroTramite;
        public string SNumeroTramite
        {
            get { return m_sNumeroTramite; }
            set { m_sNumeroTramite = value; }
        }

    }

    /// <summary>
    /// The constructor leaves no string null. Activo starts false.
    /// </summary>
    [Serializable()]
    public class UsuarioTemporalPPT
    {
        /// <summary>
        /// The backing fields are private, so callers reach them only through the properties below.
        /// </summary>
        private string m_Tipo;
        private int m_IdTemporal;
        private string m_Nombres;
        private int m_IdOperador;
        private int m_IdSesion;
        private bool m_Activo;

        //------INICIO----CONSTRUCTOR----------
        public UsuarioTemporalPPT()
        {
            // Values are assigned through the properties, which only store them, so the result is
            // the same as setting the fields directly. Runtime deserialization of [Serializable]
            // types does not run this constructor, so these defaults hold only for instances
            // created with new.
            this.Tipo = "";
            this.Nombres = "";
            // Zero is already the default for int fields, so these three assignments only make the
            // starting state explicit.
            this.IdTemporal = 0;
            this.IdOperador = 0;
            this.IdSesion = 0;
            this.Activo = false;
        }
        //------FIN---CONSTRUCTOR----------

        public int IdTemporal
        {
            get
            {
                return this.m_IdTemporal;
            }
            set
            {
                this.m_IdTemporal = value;
            }
        }

        public int IdOperador
        {
            get
            {
                return this.m_IdOperador;
            }
            set
            {
                this.m_IdOperador = value;
            }
        }

        public string Nombres
        {
            get
            {
                return this.m_Nombres;
            }
            // The setter accepts null, so the constructor's non-null guarantee lasts only until a
            // caller assigns null. The same holds for Tipo.
            set
            {
                this.m_Nombres = value;
            }
        }

        public int IdSesion
        {
            get
            {
                return this.m_IdSesion;
            }
            set
            {
                this.m_IdSesion = value;
            }
        }

        public bool Activo
        {
            get
            {
                return this.m_Activo;
            }
            set
            {
                this.m_Activo = value;
            }
        }
        public string Tipo
        {
            get
            {
                return this.m_Tipo;
            }
            set
            {
                this.m_Tipo = value;
            }
        }
    }
    /// <summary>
    /// Without a constructor body, FechaVigencia starts at DateTime.MinValue and the strings start
    /// null.
    /// </summary>
    [Serializable]
    public class TributoTipoPagoTramite
    {
        public TributoTipoPagoTramite()
        {
        }

        /// <summary>
        /// The fields carry n, s and d prefixes, and the public properties drop them, except
        /// SResultadoSql.
        /// </summary>
        private int nIdTributoTipoPagoTramite;
        private int nIdTipoTramite;
        /// <summary>
        /// The payment type id and tax code are strings, while IdTipoTramite is an int.
        /// </summary>
        private string sIdTipoPago;
        private string sCodTributo;
        private DateTime dFechaVigencia;
        private string sResultadoSql;
        private int nNumCorrelativo;

        /// <summary>Correlative of the matched tax payment; 0 when none.</summary>
        public int NumCorrelativo
        {
            // Any int is stored, including negative values.
            get { return nNumCorrelativo; }
            set { nNumCorrelativo = value; }
        }

        /// <summary>
        /// The property name keeps the leading S, unlike the other properties in this class.
        /// </summary>
        public string SResultadoSql
        {
            get { return sResultadoSql; }
            set { sResultadoSql = value; }
        }
        public int IdTributoTipoPagoTramite
        {
            get { return nIdTributoTipoPagoTramite; }
            set { nIdTributoTipoPagoTramite = value; }
        }
        public int IdTipoTramite
        {
            get { return nIdTipoTramite; }
            set { nIdTipoTramite = value; }
        }
        public string IdTipoPago
        {
            get { return sIdTipoPago; }
            set { sIdTipoPago = value; }
        }
        public string CodTributo
        {
            get { return sCodTributo; }
            set { sCodTributo = value; }
        }
        public DateTime FechaVigencia
        {
            // The stored DateTime is returned as given, with its Kind unchanged.
            get { return dFechaVigencia; }
            set { dFechaVigencia = value; }
        }

    }
    [Serializable()]
    public class TipoAutoridad
    {
        /// <summary>
        /// With the parameterless constructor, IdTipoAutoridad is 0 and Descripcion is null.
        /// </summary>
        private int m_IdTipoAutoridad;
        private string m_Descripcion;
        /// <summary>
        /// The initialiser gives false, not null, so Activo is null only when it is set explicitly.
        /// Both constructors keep it false.
        /// </summary>
        private Boolean? m_Activo = false;
           

        public TipoAutoridad() { }

        /// <summary>
        /// The parameter names are the same as the field names, so this. is needed on the left
        /// side. Without it, each parameter would be assigned to itself and the fields would stay
        /// at 0 and null.
        /// </summary>
        public TipoAutoridad(int m_IdTipoAutoridad, string m_Descripcion)
        {
            this.m_IdTipoAutoridad = m_IdTipoAutoridad;
            this.m_Descripcion = m_Descripcion;
        }

        public int IdTipoAutoridad
        {
            get
            {
                return m_IdTipoAutoridad;
            }
            set
            {
                m_IdTipoAutoridad = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return m_Descripcion;
            }
            set
            {
                m_Descripcion = value;
            }
        }

        /// <summary>
        /// Nullable, so Activo has three states: true, false and null. In contrast,
        /// Continente.Activo is a plain bool.
        /// </summary>
        public Boolean? Activo
        {
            get
            {
                return m_Activo;
            }
            set
            {
                m_Activo = value;
            }
        }

    }
    [Serializable()]
    public class Continente
    {
        /// <summary>
        /// With the parameterless constructor, IdContinente is 0, Nombre is null and Activo is
        /// false.
        /// </summary>
        private int m_IdContinente;
        private string m_Nombre;
        private bool m_Activo;


        public Continente() { }

        /// <summary>
        /// Activo is not a parameter here, so a Continente built this way starts inactive.
        /// </summary>
        public Continente(int m_IdContinente, string m_Nombre)
        {
            // As in TipoAutoridad, this. sends the parameter values into the fields that share
            // their names.
            this.m_IdContinente = m_IdContinente;
            this.m_Nombre = m_Nombre;
        }

        public int IdContinente
        {
            get
            {
                return m_IdContinente;
            }
            set
            {
                m_IdContinente = value;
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

        /// <summary>
        /// As a plain bool, Activo cannot hold an unknown state, so false covers both "inactive"
        /// and "never set".
        /// </summary>
        public bool Activo
        {
            get
            {
                return m_Activo;
            }
            set
            {
                m_Activo = value;
            }
        }
    }
}
