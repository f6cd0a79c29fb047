/*
 * Holds the values of one payment-order report as plain get/set properties over private fields,
 * with no validation, computation or cross-field checks. Any agreement between totals, subtotal,
 * amounts and exemption amounts is up to the code that fills the object. After the parameterless
 * constructor, strings are null, numbers are zero and the date is DateTime.MinValue until they are
 * set.
 */
using System;
namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>
    /// Marking the class serializable lets formatters that honor this attribute write out the
    /// private fields below, so renaming or retyping a field changes the serialized shape.
    /// </summary>
    [System.Serializable]
    public class EntOrdenPago
    {
        #region Propiedades
        private string _sMoneda;
        private string _sNumSerie;
        /// <summary>
        /// nTotal and nSubTotal are stored independently and neither is derived from the other; for
        /// example, setting nSubTotal to 100 leaves nTotal at 0.
        /// </summary>
        private decimal _nTotal;
        private decimal _nSubTotal;
        private string _sNombresApellidos;
        private string _sNacionalidad;
        private string _sDocumento;
        /// <summary>
        /// DateTime cannot be null, so an entry date that was never set reads as DateTime.MinValue
        /// rather than as empty.
        /// </summary>
        private DateTime _dFechaIngreso;
        private int _nPermanenciaAutorizada;
        private string _sConcepto;
        private decimal _nImporte;
        private string _sDescripcionExon;
        private decimal _nImporteExon;
        private string _sNumOperacion;
        private string _sTituloRpt;
        /// <summary>
        /// The separate dollar series number and the per-currency totals sit alongside sMoneda and
        /// nTotal, and the class neither links them nor converts between them.
        /// </summary>
        private string _sNumSerieDol;
        private decimal _nTotalSoles;
        private decimal _nTotalDolares;

        /// <summary>
        /// A public parameterless constructor keeps the type creatable by reflection-based tools
        /// that need one.
        /// </summary>
        public EntOrdenPago()
        {
        }

        /// <summary>
        /// Each property lists its setter before its getter and simply passes the value through, so
        /// null strings and negative or zero amounts are kept exactly as given.
        /// </summary>
        public string sMoneda
        {
            set { _sMoneda = value; }
            get { return _sMoneda; }
        }
        public string sNumSerie
        {
            set { _sNumSerie = value; }
            get { return _sNumSerie; }
        }
        public decimal nTotal
        {
            set { _nTotal = value; }
            get { return _nTotal; }
        }
        public decimal nSubTotal
        {
            set { _nSubTotal = value; }
            get { return _nSubTotal; }
        }
        public string sNombresApellidos
        {
            set { _sNombresApellidos = value; }
            get { return _sNombresApellidos; }
        }
        public string sNacionalidad
        {
            set { _sNacionalidad = value; }
            get { return _sNacionalidad; }
        }
        public string sDocumento
        {
            set { _sDocumento = value; }
            get { return _sDocumento; }
        }
        public DateTime dFechaIngreso
        {
            set { _dFechaIngreso = value; }
            get { return _dFechaIngreso; }
        }
        public int nPermanenciaAutorizada
        {
            set { _nPermanenciaAutorizada = value; }
            get { return _nPermanenciaAutorizada; }
        }
        public string sConcepto
        {
            set { _sConcepto = value; }
            get { return _sConcepto; }
        }
        public decimal nImporte
        {
            set { _nImporte = value; }
            get { return _nImporte; }
        }
        public string sDescripcionExon
        {
            set { _sDescripcionExon = value; }
            get { return _sDescripcionExon; }
        }
        public decimal nImporteExon
        {
            set { _nImporteExon = value; }
            get { return _nImporteExon; }
        }
        public string sNumOperacion
        {
            set { _sNumOperacion = value; }
            get { return _sNumOperacion; }
        }
        public string sTituloRpt
        {
            set { _sTituloRpt = value; }
            get { return _sTituloRpt; }
        }
        public string sNumSerieDol
        {
            set { _sNumSerieDol = value; }
            get { return _sNumSerieDol; }
        }
        public decimal nTotalSoles
        {
            set { _nTotalSoles = value; }
            get { return _nTotalSoles; }
        }
        public decimal nTotalDolares
        {
            set { _nTotalDolares = value; }
            get { return _nTotalDolares; }
        }
        #endregion
    }
}
