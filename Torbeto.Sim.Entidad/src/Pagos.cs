using System;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Summary description for Pagos
    /// </summary>
    [System.Serializable]
    public class Pagos
    {
        #region Miembros
        /// <summary>
        /// One payment made for a procedure (NumeroTramite). It carries receipt data and, when paid
        /// at a card terminal, voucher and card details.
        /// </summary>
        private string m_NumeroTramite;
        private string m_IdTipoPago;
        private int m_IdMoneda;
        private DateTime m_Fecha;
        private string m_NroRecibo;
        private string m_CodVerificacion;
        /// <summary>
        /// Importe and ImporteCobrado are separate amounts and may differ, for example when the
        /// charge is taken in another currency at TipoCambioPOS.
        /// </summary>
        private decimal m_Importe;

        private string m_Moneda;
        private string m_DescPago;
        /// <summary>
        /// Records the row state, so the payment can be applied back to a DataTable as added,
        /// modified or deleted. It is not set by either constructor and keeps default(DataRowState)
        /// until assigned.
        /// </summary>
        private DataRowState m_Estado;
        private string m_sCodRecibo;
        private bool m_PagoInicial;
        private int m_IdTipoTramite;
        private decimal m_ImporteCobrado;

        /// <summary>
        /// Card-terminal fields. Numeric ones stay 0 and strings stay null when the payment did not
        /// go through a terminal.
        /// </summary>
        private decimal m_TipoCambioPOS;
        private string m_NumTarjetaPOS;
        private string m_CodVoucher;
        private string m_MonedaPago;
        private string m_TipoDeposito;
        private int m_TipoTarjetaPOS;
        private int m_IdMonedaPOS;
        private string m_NombreTarjeta;
        private int m_SimIdVoucher;
     
        private int m_IdPagoTramite;
        #endregion

        /// <summary>
        /// Parameterless constructor for serializers and binders; every field keeps its type
        /// default.
        /// </summary>
        public Pagos()
        {
        }

        /// <summary>
        /// Sets only the receipt fields. Terminal data, Estado, PagoInicial and the ids stay at
        /// their defaults and must be set separately.
        /// </summary>
        public Pagos(string m_NumeroTramite, string m_IdTipoPago, int m_IdMoneda, DateTime m_Fecha, string m_NroRecibo, string m_CodVerificacion, decimal m_Importe)
        {
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdTipoPago = m_IdTipoPago;
            this.m_IdMoneda = m_IdMoneda;
            this.m_Fecha = m_Fecha;
            this.m_NroRecibo = m_NroRecibo;
            this.m_CodVerificacion = m_CodVerificacion;
            this.m_Importe = m_Importe;
        }

        #region Propiedades

        /// <summary>
        /// Gets or sets Id_Pago_Tramite.
        /// </summary>
        public int IdPagoTramite
        {
            get { return m_IdPagoTramite; }
            set { m_IdPagoTramite = value; }
        }
        /// <summary>
        /// Gets or sets Id_TipoTramite.
        /// </summary>
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }
        /// <summary>
        /// Gets or sets PagoInicial.
        /// </summary>
        public bool PagoInicial
        {
            get { return m_PagoInicial; }
            set { m_PagoInicial = value; }
        }
        /// <summary>
        /// Gets or sets SIM_Id_Voucher.
        /// </summary>
        public int SimIdVoucher
        {
            get { return m_SimIdVoucher; }
            set { m_SimIdVoucher = value; }
        }
        /// <summary>
        /// Gets or sets TipoDeposito.
        /// </summary>
        public string TipoDeposito
        {
            get { return m_TipoDeposito; }
            set { m_TipoDeposito = value; }
        }
        /// <summary>
        /// Gets or sets POS_Cod_Voucher.
        /// </summary>
        public string CodVoucher
        {
            get { return m_CodVoucher; }
            set { m_CodVoucher = value; }
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Gets or sets nombreTarjeta.
        /// </summary>
        public string NombreTarjeta
        {
            get { return m_NombreTarjeta; }
            set { m_NombreTarjeta = value; }
        }
        /// <summary>
        /// Gets or sets POS_Num_Tarjeta.
        /// </summary>
        public string NumTarjetaPOS
        {
            get { return m_NumTarjetaPOS; }
            set { m_NumTarjetaPOS = value; }
        }

        /// <summary>
        /// Gets or sets sCodRecibo.
        /// </summary>
        public string sCodRecibo
        {
            set { m_sCodRecibo = value; }
            get { return m_sCodRecibo; }
        }

        /// <summary>
        /// Gets or sets NumeroTramite.
        /// </summary>
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

		/// <summary>
		/// Gets or sets IdTipoPago.
		/// </summary>
		public string IdTipoPago
		{
			get {return m_IdTipoPago;}
			set {m_IdTipoPago = value;}
		}

		/// <summary>
		/// Gets or sets IdMoneda.
		/// </summary>
		public int IdMoneda
		{
			get {return m_IdMoneda;}
			set {m_IdMoneda = value;}
		}

		/// <summary>
		/// Gets or sets Fecha.
		/// </summary>
		public DateTime Fecha
		{
			get {return m_Fecha;}
			set {m_Fecha = value;}
		}

		/// <summary>
		/// Gets or sets NroRecibo.
		/// </summary>
		public string NroRecibo
		{
			get {return m_NroRecibo;}
			set {m_NroRecibo = value;}
		}

		/// <summary>
		/// Gets or sets CodVerificacion.
		/// </summary>
		public string CodVerificacion
		{
			get {return m_CodVerificacion;}
			set {m_CodVerificacion = value;}
		}

		/// <summary>
		/// Gets or sets Importe.
		/// </summary>
		public decimal Importe
		{
			get {return m_Importe;}
			set {m_Importe = value;}
		}

		/// <summary>
		/// Gets or sets Moneda.
		/// </summary>
		public string Moneda
		{
			get {return m_Moneda;}
			set {m_Moneda = value;}
		}

		/// <summary>
		/// Gets or sets DescPago.
		/// </summary>
		public string DescPago
		{
			get {return m_DescPago;}
			set {m_DescPago = value;}
		}

		/// <summary>
		/// Gets or sets Estado.
		/// </summary>
		public DataRowState Estado
		{
			get {return m_Estado;}
			set {m_Estado = value;}
		}

        public decimal ImporteCobrado
        {
            set { m_ImporteCobrado = value; }
            get { return m_ImporteCobrado; }
        }

        public string MonedaPago
        {
            set { m_MonedaPago = value; }
            get { return m_MonedaPago; }
        }

        public int TipoTarjetaPOS
        {
            set { m_TipoTarjetaPOS = value; }
            get { return m_TipoTarjetaPOS; }
        }

        public int IdMonedaPOS
        {
            set { m_IdMonedaPOS = value; }
            get { return m_IdMonedaPOS; }
        }

        /// <summary>
        /// Exchange rate applied at the terminal. When no terminal was used it is 0, so code must
        /// not divide by it without checking.
        /// </summary>
        public decimal TipoCambioPOS
        {
            set { m_TipoCambioPOS = value; }
            get { return m_TipoCambioPOS; }
        }
        #endregion
    }
}
