/*
 * Carries one authorization-alert record as a flat set of [Serializable] fields, each behind a
 * property whose getter and setter only read and write that field, with no validation and no
 * derived values. The default constructor assigns nothing, so every member keeps its CLR default
 * until a caller sets it. The nullable members (bool?, int?, DateTime?) can tell an unset value
 * apart from false, zero or DateTime.MinValue; the non-nullable ones cannot. Binary serialization
 * records private field names, so renaming a backing field changes the serialized shape even when
 * the property name stays the same.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase entidad para autorizacion de alertas
    /// </summary>
    [Serializable]

    public class AutorizacionAlerta
    {
        /// <summary>
        /// Leaves all fields at their defaults: ints 0, bools false, strings and nullables null,
        /// and the non-nullable DateTime fields at DateTime.MinValue.
        /// </summary>
        public AutorizacionAlerta()
        { }
        #region campos

        private int _xTipo;
        /// <summary>
        /// _bActivoSe is a plain bool and reads false when never set, while _bActivo is nullable
        /// and reads null; only the latter can separate "not set" from false.
        /// </summary>
        private bool _bActivoSe;
        private bool? _bActivo;

        private int _nIdAutorizacionAlerta;
        private int _nIdPersonaNoAutorzada;
        /// <summary>
        /// Nullable, unlike the other int ids in this block, so it can stay null where those fall
        /// back to 0.
        /// </summary>
        private int? _nIdDocInvalidacion;
        private string _sNumSerie;
        private string _sDecripcionTipoDoc;
        private string _sNumDocInvalida;
        private string _sIdMotivoInv;
        private string _sIdDependencia;
        private string _sIdAlertaInv;
        /// <summary>
        /// Typed int, as is its property, so it defaults to 0 rather than null.
        /// </summary>
        private int _sDescripcionTipoAlerta;

        private string _sBeneficiario;
        

        private string _sEstado;
        /// <summary>
        /// _dFechaHoraRegistro and _dFechaHoraAutorizacion are DateTime? and read null until set,
        /// whereas _dFechaHoraRegistroLev is a plain DateTime that reads DateTime.MinValue when
        /// never assigned.
        /// </summary>
        private DateTime? _dFechaHoraRegistro;

        private DateTime _dFechaHoraRegistroLev;
        private DateTime? _dFechaHoraAutorizacion;

        /// <summary>
        /// Like every property in this class, a direct pass-through to its backing field; setting
        /// it has no effect on any other member.
        /// </summary>
        public int xTipo
        {
            get { return _xTipo; }
            set { _xTipo = value; }
        }
        public bool bActivoSe
        {
            get { return _bActivoSe; }
            set { _bActivoSe = value; }
        }
        public bool? bActivo
        {
            get { return _bActivo; }
            set { _bActivo = value; }
        }

        public int nIdAutorizacionAlerta
        {
            get { return _nIdAutorizacionAlerta; }
            set { _nIdAutorizacionAlerta = value; }
        }
        public int nIdPersonaNoAutorzada
        {
            get { return _nIdPersonaNoAutorzada; }
            set { _nIdPersonaNoAutorzada = value; }
        }
        public int? nIdDocInvalidacion
        {
            get { return _nIdDocInvalidacion; }
            set { _nIdDocInvalidacion = value; }
        }
        public string sNumSerie
        {
            get { return _sNumSerie; }
            set { _sNumSerie = value; }
        }
        public string sDecripcionTipoDoc
        {
            get { return _sDecripcionTipoDoc; }
            set { _sDecripcionTipoDoc = value; }
        }
        public string sNumDocInvalida
        {
            get { return _sNumDocInvalida; }
            set { _sNumDocInvalida = value; }
        }
        
        public string sIdMotivoInv
        {
            get { return _sIdMotivoInv; }
            set { _sIdMotivoInv = value; }
        }
        public string sIdDependencia
        {
            get { return _sIdDependencia; }
            set { _sIdDependencia = value; }
        }
       
        public string sIdAlertaInv
        {
            get { return _sIdAlertaInv; }
            set { _sIdAlertaInv = value; }
        }
        public int sDescripcionTipoAlerta
        {
            get { return _sDescripcionTipoAlerta; }
            set { _sDescripcionTipoAlerta = value; }
        }
        
        public string sBeneficiario
        {
            get { return _sBeneficiario; }
            set { _sBeneficiario = value; }
        }

        public string sEstado
        {
            get { return _sEstado; }
            set { _sEstado = value; }
        }
        public DateTime? dFechaHoraRegistro
        {
            get { return _dFechaHoraRegistro; }
            set { _dFechaHoraRegistro = value; }
        }
      
      
        /// <summary>
        /// Returns DateTime.MinValue on an instance where it was never assigned, so callers cannot
        /// test it for null the way they can test dFechaHoraRegistro.
        /// </summary>
        public DateTime dFechaHoraRegistroLev
        {
            get { return _dFechaHoraRegistroLev; }
            set { _dFechaHoraRegistroLev = value; }
        }
        public DateTime? dFechaHoraAutorizacion
        {
            get { return _dFechaHoraAutorizacion; }
            set { _dFechaHoraAutorizacion = value; }
        }
        
        
        /// <summary>
        /// Second field block, covering operator, person, document, login and action data. Only
        /// _bUso and _nTiempoRestante are nullable here; the DateTime fields default to
        /// DateTime.MinValue and the int fields to 0.
        /// </summary>
        private int _nIdOperador;
        private string _sNombreOperadorDesignado;
        private int _nIdOperadorAutorizacion;
        private string _sNombreOperador;
        private bool? _bUso;
        private int _nIdCorrela;
        private string _sDependencia;

        private string _sPaterno;
        private string _sMaterno;
        private string _sNombre;
        private string _sNacionalidad;
        private DateTime _dFechaNacimiento;
        /// <summary>
        /// Stored independently of _dFechaNacimiento; nothing here derives one from the other, so
        /// setting one leaves the other unchanged.
        /// </summary>
        private int _nEdad;
        private string _sSexo;
        private string _sIdDocumento;
        private string _sNumDocIdentidad;
        private string _sIdDocInvalida;
        private string _Institucion;
        private DateTime _dFechaEmision;
        private DateTime _dFechaRecepcion;
        private string _sLoginReg;
        private string _sNombreLoginReg;
        private string _sLoginLev;
        private string _sNombreLoginLev;
        private string _sTipoAccion;
        /// <summary>
        /// Declared int?, so null on a fresh instance is distinct from an explicit 0.
        /// </summary>
        private int? _nTiempoRestante;

        public int nIdOperador
        {
            get { return _nIdOperador; }
            set { _nIdOperador = value; }
        }
        public string sNombreOperadorDesignado
        {
            get { return _sNombreOperadorDesignado; }
            set { _sNombreOperadorDesignado = value; }
        }
        public int nIdOperadorAutorizacion
        {
            get { return _nIdOperadorAutorizacion; }
            set { _nIdOperadorAutorizacion = value; }
        }
        public string sNombreOperador
        {
            get { return _sNombreOperador; }
            set { _sNombreOperador = value; }
        }
        /// <summary>
        /// Has three states: null on a new instance, then true or false once assigned.
        /// </summary>
        public bool? bUso
        {
            get { return _bUso; }
            set { _bUso = value; }
        }
        public int nIdCorrela
        {
            get { return _nIdCorrela; }
            set { _nIdCorrela = value; }
        }
        public string sDependencia
        {
            get { return _sDependencia; }
            set { _sDependencia = value; }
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
        public string sNacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }
        public DateTime dFechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }
        public int nEdad
        {
            get { return _nEdad; }
            set { _nEdad = value; }
        }
        public string sSexo
        {
            get { return _sSexo; }
            set { _sSexo = value; }
        }
        public string sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }
        public string sNumDocIdentidad
        {
            get { return _sNumDocIdentidad; }
            set { _sNumDocIdentidad = value; }
        }
        public string sIdDocInvalida
        {
            get { return _sIdDocInvalida; }
            set { _sIdDocInvalida = value; }
        }
        /// <summary>
        /// A string property that shares its name with the Institucion entity class in this
        /// namespace; its backing field _Institucion lacks the prefix the other string fields use.
        /// </summary>
        public string Institucion
        {
            get { return _Institucion; }
            set { _Institucion = value; }
        }
        public DateTime dFechaEmision
        {
            get { return _dFechaEmision; }
            set { _dFechaEmision = value; }
        }
        public DateTime dFechaRecepcion
        {
            get { return _dFechaRecepcion; }
            set { _dFechaRecepcion = value; }
        }
       
        public string sLoginReg
        {
            get { return _sLoginReg; }
            set { _sLoginReg = value; }
        }
        public string sNombreLoginReg
        {
            get { return _sNombreLoginReg; }
            set { _sNombreLoginReg = value; }
        }
        public string sLoginLev
        {
            get { return _sLoginLev; }
            set { _sLoginLev = value; }
        }
        public string sNombreLoginLev
        {
            get { return _sNombreLoginLev; }
            set { _sNombreLoginLev = value; }
        }

        public string sTipoAccion
        {
            get { return _sTipoAccion; }
            set { _sTipoAccion = value; }
        }
        /// <summary>
        /// Returns null until assigned, so arithmetic on it needs a fallback: for example,
        /// nTiempoRestante ?? 0 yields 0 on a fresh instance.
        /// </summary>
        public int? nTiempoRestante
        {
            get { return _nTiempoRestante; }
            set { _nTiempoRestante = value; }
        }
        #endregion campos
    }
}
