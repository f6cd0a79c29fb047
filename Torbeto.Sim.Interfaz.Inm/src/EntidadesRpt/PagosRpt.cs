namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One row of the payment summary (ficha de pagos) of a procedure.
    /// </summary>
    public class PagosRpt
    {
        public int Item { get; set; }
        public string NroRecibo { get; set; }
        public string Fecha { get; set; }
        public string DescPago { get; set; }
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        public string Exonerado { get; set; }
        public string CodVoucher { get; set; }
        public string NumTarjetaPOS { get; set; }
        public string TipoDeposito { get; set; }
    }
}
