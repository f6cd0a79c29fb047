namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Pago TAE: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmPagoTAE : FrmTramiteProceso
    {
        public FrmPagoTAE()
        {
            this.Text = "Pago TAE";
        }

        public FrmPagoTAE(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Pago TAE";
        }
    }
}
