/*
 * Declares six data classes that only store values, five of them marked [Serializable]. Each
 * property reads and writes its backing field directly, with no validation. Null, empty, negative
 * or out-of-range values therefore pass through unchanged, and any rule linking two fields must be
 * kept by the caller. Beyond storage, there are only three pieces of logic: the
 * NumeradorTramDocDep constructor fills its key fields, the ExoPagTramVulner constructor sets
 * archivoDataModificado, and ExoPagTramVulner.Clonar copies every field of that class into a new
 * instance.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "Entidades"
    /// <summary>
    /// The empty constructor leaves every field at its default: strings null, nIdPago 0, fEnviado
    /// false and the two non-nullable dates DateTime.MinValue. Callers must set each property they
    /// rely on.
    /// </summary>
    [Serializable]
    /// <summary>
    /// Entidad: OrdenPagoCorreo 
    /// </summary>
    public class OrdenPagoCorreo
    {
        private string _sIdDependencia;
        private string _sIdDependenciaRegular;
        private string _sNombreDependencia;                                        
        private string _sEmailDependencia;              
        private string _sPaterno;                       
        private string _sMaterno;                      
        private string _sNombre;                                      
        /// <summary>
        /// Non-nullable, so an unset birth date reads as DateTime.MinValue rather than as missing.
        /// </summary>
        private System.DateTime _dFechaNacimiento;                   
        private string _sIdPaisNacionalidad;  
        private string _sIdDocumento;                
        private string _sNumeroDoc;                      
        private System.DateTime _dFechaRegularizacion;              
        /// <summary>
        /// Nullable, unlike the other two dates in this class, so an absent value here is null
        /// rather than DateTime.MinValue.
        /// </summary>
        private Nullable<System.DateTime> m_dFechaEntradaRegular;        
        /// <summary>
        /// Starts false, and nothing in this class sets it to true.
        /// </summary>
        private bool m_fEnviado;        
        private string m_sIdMovMigratorio;      
        /// <summary>
        /// An unset id reads as 0, which cannot be told apart from an explicit 0.
        /// </summary>
        private int m_nIdPago;

        public OrdenPagoCorreo()
        {
        }

        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }
        public string sIdDependenciaRegular
        {
            get { return _sIdDependenciaRegular; }
            set { _sIdDependenciaRegular = value; }
        }
        public string sNombreDependencia
        {
            get { return _sNombreDependencia; }
            set { _sNombreDependencia = value; }
        }
        public string sEmailDependencia
        {
            get { return _sEmailDependencia; }
            set { _sEmailDependencia = value; }
        }
        public string sPaterno
        {
            get { return _sPaterno; }
            set { _sPaterno = value; }
        }
        public string sMaterno
        {
            get { return _sMaterno; }
            set { _sMaterno = value; }
        }
        public string sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }
        public System.DateTime dFechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }
        public string sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }
        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }
        public string sNumeroDoc
        {
            get { return _sNumeroDoc; }
            set { _sNumeroDoc = value; }
        }
        public System.DateTime dFechaRegularizacion
        {
            get { return _dFechaRegularizacion; }
            set { _dFechaRegularizacion = value; }
        }
        public Nullable<System.DateTime> dFechaEntradaRegular
        {
            get { return m_dFechaEntradaRegular; }
            set { m_dFechaEntradaRegular = value; }
        }
        public bool fEnviado
        {
            get { return m_fEnviado; }
            set { m_fEnviado = value; }
        }
        public string sIdMovMigratorio
        {
            get { return m_sIdMovMigratorio; }
            set { m_sIdMovMigratorio = value; }
        }
        public int nIdPago
        {
            get { return m_nIdPago; }
            set { m_nIdPago = value; }
        }
    }

    /// <summary>
    /// The three day counts are stored independently. Nothing here derives nDiasExceso from
    /// nDiasAsignados and nDiasTranscurridos, so they agree only if the caller sets them
    /// consistently.
    /// </summary>
    [Serializable]
    public class AuditoriaCorreo
    {
        private string _sNombre;
        private string _sIdDocumento;
        private string _sNumeroDoc;
        private string _sIdPaisNacionalidad;
        private int _nDiasAsignados;
        /// <summary>
        /// Non-nullable, so an unset control date reads as DateTime.MinValue.
        /// </summary>
        private System.DateTime _dFechaControl;
        private int _nDiasTranscurridos;
        private int _nDiasExceso;
        private string _sUsuario;
        private string _sDescripcion;

        public AuditoriaCorreo()
        {
        }

        public string sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }
        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }
        public string sNumeroDoc
        {
            get { return _sNumeroDoc; }
            set { _sNumeroDoc = value; }
        }
        public string sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }
        public int nDiasAsignados
        {
            get { return _nDiasAsignados; }
            set { _nDiasAsignados = value; }
        }
        public System.DateTime dFechaControl
        {
            get { return _dFechaControl; }
            set { _dFechaControl = value; }
        }
        public int nDiasTranscurridos
        {
            get { return _nDiasTranscurridos; }
            set { _nDiasTranscurridos = value; }
        }
        public int nDiasExceso
        {
            get { return _nDiasExceso; }
            set { _nDiasExceso = value; }
        }
        public string sUsuario
        {
            get { return _sUsuario; }
            set { _sUsuario = value; }
        }
        public string sDescripcion
        {
            get { return _sDescripcion; }
            set { _sDescripcion = value; }
        }
    }

    /// <summary>
    /// With no explicit constructor, the compiler-supplied one leaves nIdSedesDep at 0, bActivo
    /// false, the strings null and dFechaHoraAud at DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class JefaturaZonalDep
    {
        private int m_nIdSedesDep;
        private string m_sIdDependencia;
        private string m_sNombreCiudad;
        private string m_sNombreDepartamento;
        private DateTime m_dFechaHoraAud;
        private bool m_bActivo;

        public int nIdSedesDep
        {
            get { return m_nIdSedesDep; }
            set { m_nIdSedesDep = value; }
        }

        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }

        public string sNombreCiudad
        {
            get { return m_sNombreCiudad; }
            set { m_sNombreCiudad = value; }
        }

        public string sNombreDepartamento
        {
            get { return m_sNombreDepartamento; }
            set { m_sNombreDepartamento = value; }
        }

        public DateTime dFechaHoraAud
        {
            get { return m_dFechaHoraAud; }
            set { m_dFechaHoraAud = value; }
        }

        public bool bActivo
        {
            get { return m_bActivo; }
            set { m_bActivo = value; }
        }
    }

    /// <summary>
    /// The four key properties (IdDependencia, Ano, IdTipoDoc and the optional IdTipoTramite) sit
    /// alongside the counter value UltimoNumero.
    /// </summary>
    [Serializable]
    public class NumeradorTramDocDep
    {
        #region "Atributos"

        private int m_UltimoNumero;
        private string m_IdDependencia;
        /// <summary>
        /// Nullable, so a key can be built without this value, and null stays distinct from 0.
        /// </summary>
        private int? m_IdTipoTramite;
        /// <summary>
        /// Stored as a string, so no format is enforced and comparisons on it are textual.
        /// </summary>
        private string m_Ano;
        private string m_IdTipoDoc;

        #endregion "Atributos"

        #region "Constructores"

        /// <summary>
        /// Leaves every key field null and UltimoNumero 0; fill them through the properties.
        /// </summary>
        public NumeradorTramDocDep()
        {
        }
        /// <summary>
        /// The parameters share the field names, which is why each assignment needs this. to reach
        /// the field. UltimoNumero is not a parameter and stays 0.
        /// </summary>
        public NumeradorTramDocDep(string m_IdDependencia, string m_Ano, string m_IdTipoDoc, int? m_IdTipoTramite)
        {
            this.m_IdDependencia = m_IdDependencia;
            this.m_Ano = m_Ano;
            this.m_IdTipoDoc = m_IdTipoDoc;
            this.m_IdTipoTramite = m_IdTipoTramite;
        }

        #endregion "Constructores"

        #region "Getters y Setters"

        public int UltimoNumero
        {
            get { return m_UltimoNumero; }
            set { m_UltimoNumero = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        public int? IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public string IdTipoDoc
        {
            get { return m_IdTipoDoc; }
            set { m_IdTipoDoc = value; }
        }

        #endregion "Getters y Setters"
    }

    [Serializable]
    public class ExoPagTramVulner
    {
        #region "constructores, destructores y clonadores"
        
        /// <summary>
        /// False is already the bool default, so this only makes explicit that a new instance
        /// starts with archivoDataModificado unset.
        /// </summary>
        public ExoPagTramVulner()
        {
            archivoDataModificado = false;
        }

        /// <summary>
        /// Makes a shallow copy. Value-type fields are duplicated and strings are shared, which is
        /// harmless because strings are immutable. archivoData, however, ends up as the same byte
        /// array in both objects, so writing into its bytes through either one is seen by both. A
        /// field added to the class is copied only if it is also added here.
        /// </summary>
        public ExoPagTramVulner Clonar()
        {
            ExoPagTramVulner clon = new ExoPagTramVulner();
            // Set through the property while the other lines write the clone's private fields
            // directly. Both work, because code in a class can reach the private members of any
            // instance of that class.
            clon.nIdExoPagTramVuln                            = m_nIdExoPagTramVuln;
            clon.m_sNumeroTramite           = m_sNumeroTramite;
            clon.m_uIdPersona               = m_uIdPersona;
            clon.m_dFechaHoraAud            = m_dFechaHoraAud;
            clon.m_bActivo                  = m_bActivo;
            clon.m_nIdSesion                = m_nIdSesion;
            clon.m_sTipoDoc                 = m_sTipoDoc;
            clon.m_sNumDoc                  = m_sNumDoc;
            clon.m_dFechaDoc                = m_dFechaDoc;
            clon.m_sMotivo                  = m_sMotivo;
            clon.m_sObservaciones           = m_sObservaciones;
            // Copies the array reference only; replace the array rather than editing it in place
            // to keep the two objects independent.
            clon.m_archivoData              = m_archivoData;
            clon.m_archivoNombre              = m_archivoNombre;
            clon.m_usoMultiple              = m_usoMultiple;
            clon.m_sEstado                  = m_sEstado;
            clon.m_sComentarioEstado        = m_sComentarioEstado;
            clon.m_nIdTipoTramite           = m_nIdTipoTramite;
            // Copied as well, so a clone of a record whose file was changed still reports it as
            // changed.
            clon.archivoDataModificado      = archivoDataModificado;
            return clon;
        }
        #endregion

        #region "Getters y Setters"

        private int m_nIdExoPagTramVuln;
        private string m_sNumeroTramite;
        /// <summary>
        /// Reads as Guid.Empty until set.
        /// </summary>
        private Guid m_uIdPersona;
        private DateTime m_dFechaHoraAud;
        private bool m_bActivo;
        private int m_nIdSesion;
        private string m_sTipoDoc;
        private string m_sNumDoc;
        /// <summary>
        /// Non-nullable, so an unset document date reads as DateTime.MinValue.
        /// </summary>
        private DateTime m_dFechaDoc;
        private string m_sMotivo;
        private string m_sObservaciones;
        private byte[] m_archivoData;
        private string m_archivoNombre;
        private bool m_usoMultiple;
        private string m_sEstado;
        private string m_sComentarioEstado;
        private int m_nIdTipoTramite;

        public int nIdExoPagTramVuln
        {
           get { return m_nIdExoPagTramVuln; }
           set { m_nIdExoPagTramVuln = value; }
        }
        public int nIdSesion
        {
           get { return m_nIdSesion; }
           set { m_nIdSesion = value; }
        }       
        public string sNumeroTramite
        {
           get { return m_sNumeroTramite; }
           set { m_sNumeroTramite = value; }
        }
        public string sTipoDoc
        {
           get { return m_sTipoDoc; }
           set { m_sTipoDoc = value; }
        }
        public string sNumDoc
        {
           get { return m_sNumDoc; }
           set { m_sNumDoc = value; }
        }
        public Guid uIdPersona
        {
           get { return m_uIdPersona; }
           set { m_uIdPersona = value; }
        }
        public string sObservaciones
        {
           get { return m_sObservaciones; }
           set { m_sObservaciones = value; }
        }
        public DateTime dFechaDoc
        {
           get { return m_dFechaDoc; }
           set { m_dFechaDoc = value; }
        }

        public DateTime dFechaHoraAud
        {
           get { return m_dFechaHoraAud; }
           set { m_dFechaHoraAud = value; }
        }
        public bool bActivo
        {
           get { return m_bActivo; }
           set { m_bActivo = value; }
        }
        public string sMotivo
        {
            get { return m_sMotivo; }
            set { m_sMotivo = value; }
        }
        public int nIdTipoTramite
        {
            get { return m_nIdTipoTramite; }
            set { m_nIdTipoTramite = value; }
        }
        public string sComentarioEstado
        {
            get { return m_sComentarioEstado; }
            set { m_sComentarioEstado = value; }
        }
        public string sEstado
        {
            get { return m_sEstado; }
            set { m_sEstado = value; }
        }
        /// <summary>
        /// Setting this does not update archivoDataModificado; a caller that replaces the file must
        /// also set that flag itself.
        /// </summary>
        public byte[] archivoData
        {
            get { return m_archivoData; }
            set { m_archivoData = value; }
        }
        public string archivoNombre
        {
            get { return m_archivoNombre; }
            set { m_archivoNombre = value; }
        }
        public bool usoMultiple
        {
            get { return m_usoMultiple; }
            set { m_usoMultiple = value; }
        }
        private bool m_archivoDataModificado;
        public bool archivoDataModificado
        {
            get { return m_archivoDataModificado; }
            set { m_archivoDataModificado = value; }
        }
        #endregion
    }

    /// <summary>
    /// Three strings that are null until set; unlike the other classes in this file, this one
    /// carries no [Serializable] attribute.
    /// </summary>
    public class DiccionarioTipos
    {
        public string identificador { get; set; }
        public string valor { get; set; }
        public string tipo { get; set; }

        public DiccionarioTipos()
        {
        }
    }
    #endregion

}
