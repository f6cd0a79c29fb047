/*
 * Holds one report row as a serializable object: name and document fields, several DateTime
 * values, sLineaArea and sNumeroVuelo text, user fields, three day counts, concept codes, four
 * decimal amounts, payment ids, two date texts, and sCodOficina, sRed and sDesEstacion strings.
 * Every property plainly reads or writes its backing field and the empty constructor assigns
 * nothing, so unset strings read null, integers and decimals 0 and DateTime values
 * DateTime.MinValue. No member derives or checks one value against another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad para el rporte del general Previo
    /// </summary>
    [Serializable]
    public class ReporteGeneral
    {
        #region Variables Privadas

        /// <summary>
        /// Declared with the keyword string while the rest use String; both name System.String, so
        /// the type is identical.
        /// </summary>
        private string _sPaterno;
        /// <summary>
        /// The capital S differs from the other fields' case; since [Serializable] serialization
        /// works on field names, renaming it changes the serialized form even though sMaterno stays
        /// the same.
        /// </summary>
        private String _SMaterno;
        private String _sNombre;
        /// <summary>
        /// Non-nullable, so an unset _dFechaNacimiento, _dFechaIngreso or _dFechaSalida reads
        /// DateTime.MinValue, not null.
        /// </summary>
        private DateTime _dFechaNacimiento; 
        private String _sIdPaisNacionalidad;
        private DateTime _dFechaIngreso;
        private DateTime _dFechaSalida;
        private String _sLineaArea;
        private String _sNumeroVuelo;
        private String _sNombreUsuario;
        private String _sUsuarioRed;
        private String _sIdModuloDigita;
        private Int32 _nDiasAsignados;
        private Int32 _nDiasTranscurridos;
        /// <summary>
        /// Stored as given and never computed here: setting 90 and 100 in the other two day counts
        /// leaves this at 0 until it is set itself.
        /// </summary>
        private Int32 _nDiasExceso;  
        private String _sCodTributario;
        private String _sDesConcepto;
        /// <summary>
        /// The three amounts and _nDescuento are independent decimals; nothing subtracts
        /// _nDescuento or compares nMontoPagado with nMontoBn, so any total is worked out outside
        /// this class.
        /// </summary>
        private Decimal _nMontoSistema;
        private Decimal _nMontoPagado;
        private Decimal _nMontoBn;
        private String _sCodRecibo;
        private String _sDigitoVerifica;
        /// <summary>
        /// The Int32 ids read 0 when unset, and nothing here tells that apart from a real id of 0.
        /// </summary>
        private Int32 _nIdPago;
        private Int32 _nIdDetPago;
        private Decimal _nDescuento; 
        /// <summary>
        /// Both are Strings despite the d prefix, so they hold date text as formatted by the setter
        /// and compare as text: "10/02" sorts before "9/01" in ordinal order.
        /// </summary>
        private String _dFechaDevOperacion;
        private String _dFechaDevAuditoria;
        private String _sOperadorDev;
        private String _sDesDependencia;
        private String _sRed;
        private String _sDesEstacion;
        /// <summary>
        /// Plain strings with no format check on either address.
        /// </summary>
        private String _sIPAddress;
        private String _sMacAddress;
        private Int32 _nIdSesion;
        private String _sCodOficina;
        /// <summary>
        /// Document values are plain strings, so leading zeros in sNumeroDoc survive exactly as
        /// set.
        /// </summary>
        private String _sIdDocumento;
        private String _sNumeroDoc;
        #endregion

        #region Constructores

        public ReporteGeneral()
        {
        }
        #endregion

        #region Propiedades

        public String sPaterno
        {
            get { return _sPaterno; }
            set { _sPaterno = value; }
        }

        public String sMaterno
        {
            get { return _SMaterno; }
            set { _SMaterno = value; }
        }

        public String sNombre
        {
            get { return _sNombre; }
            set { _sNombre = value; }
        }

        public DateTime dFechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }

        public String sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }

        public DateTime dFechaIngreso
        {
            get { return _dFechaIngreso; }
            set { _dFechaIngreso = value; }
        }

        public DateTime dFechaSalida
        {
            get { return _dFechaSalida; }
            set { _dFechaSalida = value; }
        }

        public String sLineaArea
        {
            get { return _sLineaArea; }
            set { _sLineaArea = value; }
        }

        public String sNumeroVuelo
        {
            get { return _sNumeroVuelo; }
            set { _sNumeroVuelo = value; }
        }

        public String sNombreUsuario
        {
            get { return _sNombreUsuario; }
            set { _sNombreUsuario = value; }
        }

        public String sUsuarioRed
        {
            get { return _sUsuarioRed; }
            set { _sUsuarioRed = value; }
        }

        public String sIdModuloDigita
        {
            get { return _sIdModuloDigita; }
            set { _sIdModuloDigita = value; }
        }

        public Int32 nDiasAsignados
        {
            get { return _nDiasAsignados; }
            set { _nDiasAsignados = value; }
        }

        public Int32 nDiasTranscurridos
        {
            get { return _nDiasTranscurridos; }
            set { _nDiasTranscurridos = value; }
        }

        public Int32 nDiasExceso
        {
            get { return _nDiasExceso; }
            set { _nDiasExceso = value; }
        }   

        public String sCodTributario
        {
            get { return _sCodTributario; }
            set { _sCodTributario = value; }
        }

        public String sDesConcepto
        {
            get { return _sDesConcepto; }
            set { _sDesConcepto = value; }
        }

        public Decimal nMontoSistema
        {
            get { return _nMontoSistema; }
            set { _nMontoSistema = value; }
        }

        public Decimal nMontoPagado
        {
            get { return _nMontoPagado; }
            set { _nMontoPagado = value; }
        }

        public Decimal nMontoBn
        {
            get { return _nMontoBn; }
            set { _nMontoBn = value; }
        }

        public String sCodRecibo
        {
            get { return _sCodRecibo; }
            set { _sCodRecibo = value; }
        }

        public String sDigitoVerifica
        {
            get { return _sDigitoVerifica; }
            set { _sDigitoVerifica = value; }
        }

        public Int32 nIdPago
        {
            get { return _nIdPago; }
            set { _nIdPago = value; }
        }

        public Int32 nIdDetPago
        {
            get { return _nIdDetPago; }
            set { _nIdDetPago = value; }
        }

        public Decimal nDescuento
        {
            get { return _nDescuento; }
            set { _nDescuento = value; }
        }

        public String dFechaDevOperacion
        {
            get { return _dFechaDevOperacion; }
            set { _dFechaDevOperacion = value; }
        }

        public String dFechaDevAuditoria
        {
            get { return _dFechaDevAuditoria; }
            set { _dFechaDevAuditoria = value; }
        }

        public String sOperadorDev
        {
            get { return _sOperadorDev; }
            set { _sOperadorDev = value; }
        }

        public String sDesDependencia
        {
            get { return _sDesDependencia; }
            set { _sDesDependencia = value; }
        }

        public String sRed
        {
            get { return _sRed; }
            set { _sRed = value; }
        }
        
        public String sDesEstacion
        {
            get { return _sDesEstacion; }
            set { _sDesEstacion = value; }
        }
        
        public String sIPAddress
        {
            get { return _sIPAddress; }
            set { _sIPAddress = value; }
        }
        
        public String sMacAddress
        {
            get { return _sMacAddress; }
            set { _sMacAddress = value; }
        }
        
        public Int32 nIdSesion
        {
            get { return _nIdSesion; }
            set { _nIdSesion = value; }
        }
        
        public String sCodOficina
        {
            get { return _sCodOficina; }
            set { _sCodOficina = value; }
        }
        
        public String sIdDocumento
        {
            get { return _sIdDocumento; }
            set { _sIdDocumento = value; }
        }
        
        public String sNumeroDoc
        {
            get { return _sNumeroDoc; }
            set { _sNumeroDoc = value; }
        }
        #endregion
    }

}
