/*
 * Bundles a person's Guid, names, document and country fields, dates, day counts, concept and
 * CodTributario text, several decimal amounts, receipt and payment ids, a state flag with its
 * text, and nIdTipFormaPago with sFormaPago, in one serializable object. Every property plainly
 * reads or writes its field and the empty constructor assigns nothing, so unset strings read null,
 * numbers 0, the flag false and the dates DateTime.MinValue. No member derives one value from
 * another, so amounts, day counts and ids hold only what callers assign.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Entidad que representa las estructuras que seran utilizadas en la pantalla de pago
    /// </summary>
    [Serializable]
    public class OrdenPagoCaja
    {
        #region Variables Privadas

        private String _sNombres;
        private String _sIdDocumento;
        private String _sNumeroDoc;
        private String _sIdPaisNacimiento;
        private DateTime _dFecha;
        private String _sNumSerie;
        private Int32 _nDiasAsignados;
        /// <summary>
        /// _dFecha and _FechaIngreso are non-nullable, so each reads DateTime.MinValue until set.
        /// </summary>
        private DateTime _FechaIngreso;
        private Int32 _nDiasTranscurridos;
        /// <summary>
        /// The three day counts are stored as given; nDiasExceso is not worked out from the other
        /// two here.
        /// </summary>
        private Int32 _nDiasExceso;
        private String _CodTributario;
        private String _DesConcepto;
        /// <summary>
        /// nImporte, nImporteCobrado and nImporteBn are separate decimals that the class never
        /// compares or subtracts; decimal keeps such work exact, e.g. 120.50m - 100.00m is 20.50m.
        /// </summary>
        private Decimal _nImporte;
        private Decimal _nImporteCobrado;
        private String _sCodRecibo;
        private Decimal _nImporteBn;
        /// <summary>
        /// Kept as a String, so leading zeros survive exactly as set and nothing here computes or
        /// checks it.
        /// </summary>
        private String _sDigitoVerifica;
        /// <summary>
        /// A String despite its f prefix, set apart from the Boolean in _fEstado; nothing keeps the
        /// text matching the flag.
        /// </summary>
        private String _fEstadoDescripcion;
        private Int32 _nIdDetPago;
        private Int32 _nIdPago;
        private Boolean _fEstado;
        /// <summary>
        /// Stored independently of the text in _sFormaPago, so changing one does not update the
        /// other.
        /// </summary>
        private Int32 _nIdTipFormaPago;
        private String _sIdMovMigratorio;
        private String _sIdPaisNacionalidad;
        private String _sFormaPago;
        /// <summary>
        /// Guid is a value type, so this reads Guid.Empty until assigned.
        /// </summary>
        private Guid _uIdPersona;
        private string _sDesRegularizacion;
        private string _sDesExoneracion;
        /// <summary>
        /// Named with the m_ prefix unlike its neighbors; a value such as 3.745m is held exactly as
        /// a decimal, and no member applies it to nImporte or the other amounts.
        /// </summary>
        private decimal m_nTipoCambio;
        #endregion

        #region Constructores

        public OrdenPagoCaja()
        {
            
        }

        #endregion

        #region Propiedades

        public Guid uIdPersona
        {
            get { return _uIdPersona; }
            set { _uIdPersona = value; }
        }

        public String sNombres
        {
            get { return _sNombres; }
            set { _sNombres = value; }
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

        public String sIdPaisNacimiento
        {
            get { return _sIdPaisNacimiento; }
            set { _sIdPaisNacimiento = value; }
        }

        public DateTime dFecha
        {
            get { return _dFecha; }
            set { _dFecha = value; }
        }

        public String sNumSerie
        {
            get { return _sNumSerie; }
            set { _sNumSerie = value; }
        }

        public Int32 nDiasAsignados
        {
            get { return _nDiasAsignados; }
            set { _nDiasAsignados = value; }
        }

        public DateTime FechaIngreso
        {
            get { return _FechaIngreso; }
            set { _FechaIngreso = value; }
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

        public String CodTributario
        {
            get { return _CodTributario; }
            set { _CodTributario = value; }
        }

        public String DesConcepto
        {
            get { return _DesConcepto; }
            set { _DesConcepto = value; }
        }

        public Decimal nImporte
        {
            get { return _nImporte; }
            set { _nImporte = value; }
        }

        public Decimal nImporteCobrado
        {
            get { return _nImporteCobrado; }
            set { _nImporteCobrado = value; }
        }

        public String sCodRecibo
        {
            get { return _sCodRecibo; }
            set { _sCodRecibo = value; }
        }

        public Decimal nImporteBn
        {
            get { return _nImporteBn; }
            set { _nImporteBn = value; }
        }

        public String sDigitoVerifica
        {
            get { return _sDigitoVerifica; }
            set { _sDigitoVerifica = value; }
        }

        public String fEstadoDescripcion
        {
            get { return _fEstadoDescripcion; }
            set { _fEstadoDescripcion = value; }
        }

        public Int32 nIdDetPago
        {
            get { return _nIdDetPago; }
            set { _nIdDetPago = value; }
        }

        public Int32 nIdPago
        {
            get { return _nIdPago; }
            set { _nIdPago = value; }
        }

        public Boolean fEstado
        {
            get { return _fEstado; }
            set { _fEstado = value; }
        }

        public Int32 nIdTipFormaPago
        {
            get { return _nIdTipFormaPago; }
            set { _nIdTipFormaPago = value; }
        }

        public String sIdMovMigratorio
        {
            get { return _sIdMovMigratorio; }
            set { _sIdMovMigratorio = value; }
        }

        public String sDesRegularizacion
        {
            get { return _sDesRegularizacion; }
            set { _sDesRegularizacion = value; }
        }

        public String sDesExoneracion
        {
            get { return _sDesExoneracion; }
            set { _sDesExoneracion = value; }
        }
        public decimal nTipoCambio
        {
            get { return m_nTipoCambio; }
            set { m_nTipoCambio = value; }
        }
        public String sIdPaisNacionalidad
        {
            get { return _sIdPaisNacionalidad; }
            set { _sIdPaisNacionalidad = value; }
        }

        public String sFormaPago
        {
            get { return _sFormaPago; }
            set { _sFormaPago = value; }
        }
        #endregion
    }
}
