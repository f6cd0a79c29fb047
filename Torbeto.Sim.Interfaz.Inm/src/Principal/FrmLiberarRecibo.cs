namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Liberar Recibo: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmLiberarRecibo : FrmTramiteProceso
    {
        public FrmLiberarRecibo()
        {
            this.Text = "Liberar Recibo";
        }

        public FrmLiberarRecibo(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Liberar Recibo";
        }
    }
}
