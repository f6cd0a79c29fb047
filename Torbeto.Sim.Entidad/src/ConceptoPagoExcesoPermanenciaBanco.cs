/*
 * Carries one bank payment record for an excess-stay charge: who paid and where, the amounts, the
 * day counts, and the last entry and exit dates. Each value is exposed as a plain property over a
 * private field. The class only holds values and computes no total, exchange or day count, so
 * callers must keep related fields consistent. It is marked [Serializable]. Its public read/write
 * properties and parameterless constructor suit XmlSerializer, whose element names follow the
 * property names.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ConceptoPagoExcesoPermanenciaBanco
    {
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
        /// The four decimal amounts are independent and all start at zero; for example, Total is
        /// not derived here from Importe and TipoDeCambio.
        /// </summary>
        private decimal _nTotal;
        private decimal _nTipoDeCambio;
        private decimal _nImporte;
        private decimal _nImporteBN;
        private string _sMoneda;
        private string _sConcepto;
        private string _sCodTributario;
        private string _sFormaPago;
        /// <summary>
        /// The three day counts are stored as given; none is computed from the others or checked
        /// for range.
        /// </summary>
        private int _nDiasAsignados;
        private int _nDiasTranscurridos;
        private int _nDiasExceso;
        private DateTime _dFechaNacimiento;
        /// <summary>
        /// These are nullable so the last exit, last entry and regularization dates can be absent.
        /// FechaPago and FechaNacimiento are not nullable and fall back to DateTime.MinValue when
        /// unset.
        /// </summary>
        private DateTime? _UltimaSalida;
        private DateTime? _UltimaEntrada;
        /// <summary>
        /// The exoneration and regularization flags are strings, not bool, so they hold whatever
        /// text the caller supplies.
        /// </summary>
        private string _aplicoExoneracion;
        private string _aplicoRegularizacion;
        private DateTime? _fechaRegularizacion;
        private string _dependenciaRegularizacion;

        private string _sNumeroReciboBN;
        private string _sCodigoVerificacion;
        private string _sDependenciaPago;

        /// <summary>
        /// Property names here mix lower-case and upper-case starts, and property-based serializers
        /// keep that casing in their output.
        /// </summary>
        public string login
        {
            get { return _sLogin; }
            set { _sLogin = value; }
        }

        public int idPago
        {
            get { return _nIdPago; }
            set { _nIdPago = value; }
        }

        public DateTime FechaPago
        {
            get { return _dFechaPago; }
            set { _dFechaPago = value; }
        }

        public string NumeroRecibo
        {
            get { return _sNumeroRecibo; }
            set { _sNumeroRecibo = value; }
        }

        public string Cajero
        {
            get { return _sCajero; }
            set { _sCajero = value; }
        }

        public string Administrado
        {
            get { return _sAdministrado; }
            set { _sAdministrado = value; }
        }
        
        
        public string Nacionalidad
        {
            get { return _sNacionalidad; }
            set { _sNacionalidad = value; }
        }

        /// <summary>
        /// The property name differs from its field _sidDocNacionalidad. XmlSerializer, which works
        /// on properties, writes DocNacionalidad, while the runtime's field-based serialization
        /// uses the field name.
        /// </summary>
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

        public decimal Total
        {
            get { return _nTotal; }
            set { _nTotal = value; }
        }

        public decimal TipoDeCambio
        {
            get { return _nTipoDeCambio; }
            set { _nTipoDeCambio = value; }
        }

        public decimal Importe
        {
            get { return _nImporte; }
            set { _nImporte = value; }
        }

        public decimal ImporteBN
        {
            get { return _nImporteBN; }
            set { _nImporteBN = value; }
        }

        public string Moneda
        {
            get { return _sMoneda; }
            set { _sMoneda = value; }
        }

        public string Concepto
        {
            get { return _sConcepto; }
            set { _sConcepto = value; }
        }

        public string CodTributario
        {
            get { return _sCodTributario; }
            set { _sCodTributario = value; }
        }

        public string FormaPago
        {
            get { return _sFormaPago; }
            set { _sFormaPago = value; }
        }

        public int DiasAsignados
        {
            get { return _nDiasAsignados; }
            set { _nDiasAsignados = value; }
        }

        public int DiasTranscurridos
        {
            get { return _nDiasTranscurridos; }
            set { _nDiasTranscurridos = value; }
        }

        public int DiasExceso
        {
            get { return _nDiasExceso; }
            set { _nDiasExceso = value; }
        }

        public DateTime FechaNacimiento
        {
            get { return _dFechaNacimiento; }
            set { _dFechaNacimiento = value; }
        }

        public DateTime? UltimaSalida
        {
            get { return _UltimaSalida; }
            set { _UltimaSalida = value; }
        }

        public DateTime? UltimaEntrada
        {
            get { return _UltimaEntrada; }
            set { _UltimaEntrada = value; }
        }

        public string aplicoExoneracion
        {
            get { return _aplicoExoneracion; }
            set { _aplicoExoneracion = value; }
        }

        public string aplicoRegularizacion
        {
            get { return _aplicoRegularizacion; }
            set { _aplicoRegularizacion = value; }
        }

        public DateTime? fechaRegularizacion
        {
            get { return _fechaRegularizacion; }
            set { _fechaRegularizacion = value; }
        }

        
        public string dependenciaRegularizacion
        {
            get { return _dependenciaRegularizacion; }
            set { _dependenciaRegularizacion = value; }
        }

        /// <summary>
        /// NumeroReciboBN is a separate string from NumeroRecibo; the class does not relate the
        /// two.
        /// </summary>
        public string NumeroReciboBN
        {
            get { return _sNumeroReciboBN; }
            set { _sNumeroReciboBN = value; }
        }

        
        /// <summary>
        /// Exposes _sCodigoVerificacion under the name DigitoVerificacion. As with DocNacionalidad,
        /// renaming the field or the property changes a different serialized form.
        /// </summary>
        public string DigitoVerificacion
        {
            get { return _sCodigoVerificacion; }
            set { _sCodigoVerificacion = value; }
        }
        
        
        public string DependenciaPago
        {
            get { return _sDependenciaPago; }
            set { _sDependenciaPago = value; }
        }


        /// <summary>
        /// Explicit parameterless constructor with an empty body; every field keeps its default
        /// value.
        /// </summary>
        public ConceptoPagoExcesoPermanenciaBanco()
        {   }
    }
}
