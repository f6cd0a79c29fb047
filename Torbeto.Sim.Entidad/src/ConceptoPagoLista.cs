/*
 * Declares two serializable row holders, ConceptoPagoLista and ConceptoPagoListaBanco. The Banco
 * class repeats every field of the first and adds Importe, NumeroReciboBN and DigitoVerificacion.
 * Neither class inherits from the other or converts between them, so a change to a shared property
 * has to be made in both. Each property only stores and returns its field, and no amount is
 * computed from another.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    using System;


    [Serializable]
    public class ConceptoPagoLista
    {
        /// <summary>
        /// The constructor is empty, so strings start null, decimals and the int start at 0, and
        /// FechaPago starts at DateTime.MinValue.
        /// </summary>
        public ConceptoPagoLista() { }
        #region Atributos

        #region Atributos Tabla CarneM
        /// <summary>
        /// Field and property names differ in this class: _sLogin backs login, and
        /// _sidDocNacionalidad backs DocNacionalidad.
        /// </summary>
        private string _sLogin;
        private int _nIdPago;
        private DateTime _dFechaPago;
        private string _sNumeroRecibo;
        private string _sCajero;
        private string _sAdministrado;
        private string _sNacionalidad;
        private string _sidDocNacionalidad;
        private string _sNumDocIdentidad;
        private string _sCalidadMigratoria;
        /// <summary>
        /// Total, TipoDeCambio and ImporteBN are stored independently. For example, setting Total
        /// to 100 and TipoDeCambio to 3.5 leaves ImporteBN at whatever it held, not 350.
        /// </summary>
        private decimal _nTotal;
        private decimal _nTipoDeCambio;
        private decimal _nImporteBN;
        /// <summary>
        /// Moneda is text here, so it carries whatever label the caller assigns, and nothing checks
        /// it against the amounts.
        /// </summary>
        private string _sMoneda;
        private string _sConcepto;
        private string _sCodTributario;
        private string _sFormaPago;
        private string _sDependenciaPago;
        #endregion


        #endregion

        #region Getter y Setter
        #region GetterSetter CarneM
        /// <summary>
        /// XmlSerializer and JSON serializers read these public properties, while
        /// Serializable-based formatters read the private fields. Renaming one kind of member
        /// therefore does not rename the other.
        /// </summary>
        public string login { get { return _sLogin; } set { _sLogin = value; } }
        public int idPago { get { return _nIdPago; } set { _nIdPago = value; } }
        public DateTime FechaPago { get { return _dFechaPago; } set { _dFechaPago = value; } }
        public string NumeroRecibo { get { return _sNumeroRecibo; } set { _sNumeroRecibo = value; } }
        public string Cajero { get { return _sCajero; } set { _sCajero = value; } }
        public string Administrado { get { return _sAdministrado; } set { _sAdministrado = value; } }
        public string Nacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }
        public string DocNacionalidad
        {
            get { return _sidDocNacionalidad; }
            set { _sidDocNacionalidad = value; }
        }
        public string NumDocIdentidad
        {
            get { return _sNumDocIdentidad; }
            set { _sNumDocIdentidad = value; }
        }
        public string CalidadMigratoria
        {
            get { return _sCalidadMigratoria; }
            set { _sCalidadMigratoria = value; }
        }
        public decimal Total { get { return _nTotal; } set { _nTotal = value; } }
        public decimal TipoDeCambio { get { return _nTipoDeCambio; } set { _nTipoDeCambio = value; } }
        public decimal ImporteBN { get { return _nImporteBN; } set { _nImporteBN = value; } }
        public string Moneda { get { return _sMoneda; } set { _sMoneda = value; } }
        public string Concepto { get { return _sConcepto; } set { _sConcepto = value; } }
        public string CodTributario { get { return _sCodTributario; } set { _sCodTributario = value; } }
        public string FormaPago { get { return _sFormaPago; } set { _sFormaPago = value; } }
        public string DependenciaPago { get { return _sDependenciaPago; } set { _sDependenciaPago = value; } }
        #endregion

        #endregion
    }





    [Serializable]
    public class ConceptoPagoListaBanco
    {
        /// <summary>
        /// The empty constructor gives the same defaults as ConceptoPagoLista.
        /// </summary>
        public ConceptoPagoListaBanco() { }
        #region Atributos

        #region Atributos Tabla CarneM
        /// <summary>
        /// The field list repeats ConceptoPagoLista in the same order, with the three extra fields
        /// inserted among them.
        /// </summary>
        private string _sLogin;
        private int _nIdPago;
        private DateTime _dFechaPago;
        private string _sNumeroRecibo;
        private string _sCajero;
        private string _sAdministrado;
        private string _sNacionalidad;
        private string _sidDocNacionalidad;
        private string _sNumDocIdentidad;
        private string _sCalidadMigratoria;
        private decimal _nTotal;
        private decimal _nTipoDeCambio;
        /// <summary>
        /// Importe exists only in the Banco class, beside ImporteBN. Each is set on its own, and
        /// neither is derived from Total or TipoDeCambio.
        /// </summary>
        private decimal _nImporte;
        private decimal _nImporteBN;
        private string _sMoneda;
        private string _sConcepto;
        private string _sCodTributario;
        private string _sFormaPago;
        /// <summary>
        /// NumeroReciboBN is added in the Banco class while NumeroRecibo is kept too, so a row can
        /// hold both receipt strings.
        /// </summary>
        private string _sNumeroReciboBN;
        /// <summary>
        /// The field is named _sCodigoVerificacion but its property is DigitoVerificacion. It is a
        /// string, so leading zeros and letters are kept as given.
        /// </summary>
        private string _sCodigoVerificacion;
        private string _sDependenciaPago;
        #endregion


        #endregion

        #region Getter y Setter
        #region GetterSetter CarneM
        public string login { get { return _sLogin; } set { _sLogin = value; } }
        public int idPago { get { return _nIdPago; } set { _nIdPago = value; } }
        public DateTime FechaPago { get { return _dFechaPago; } set { _dFechaPago = value; } }
        public string NumeroRecibo { get { return _sNumeroRecibo; } set { _sNumeroRecibo = value; } }
        public string Cajero { get { return _sCajero; } set { _sCajero = value; } }
        public string Administrado { get { return _sAdministrado; } set { _sAdministrado = value; } }
        public string Nacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }
        public string DocNacionalidad
        {
            get { return _sidDocNacionalidad; }
            set { _sidDocNacionalidad = value; }
        }
        public string NumDocIdentidad
        {
            get { return _sNumDocIdentidad; }
            set { _sNumDocIdentidad = value; }
        }
        public string CalidadMigratoria
        {
            get { return _sCalidadMigratoria; }
            set { _sCalidadMigratoria = value; }
        }
        public decimal Total { get { return _nTotal; } set { _nTotal = value; } }
        public decimal TipoDeCambio { get { return _nTipoDeCambio; } set { _nTipoDeCambio = value; } }
        public decimal Importe { get { return _nImporte; } set { _nImporte = value; } }
        public decimal ImporteBN { get { return _nImporteBN; } set { _nImporteBN = value; } }
        public string Moneda { get { return _sMoneda; } set { _sMoneda = value; } }
        public string Concepto { get { return _sConcepto; } set { _sConcepto = value; } }
        public string CodTributario { get { return _sCodTributario; } set { _sCodTributario = value; } }
        public string FormaPago { get { return _sFormaPago; } set { _sFormaPago = value; } }
        public string NumeroReciboBN { get { return _sNumeroReciboBN; } set { _sNumeroReciboBN = value; } }
        public string DigitoVerificacion { get { return _sCodigoVerificacion; } set { _sCodigoVerificacion = value; } }
        public string DependenciaPago { get { return _sDependenciaPago; } set { _sDependenciaPago = value; } }
        #endregion

        #endregion
    }
}
