namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Impresión de Resoluciones PTP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmImprimeResolucionPTP : FrmTramiteProceso
    {
        public FrmImprimeResolucionPTP()
        {
            this.Text = "Impresión de Resoluciones PTP";
        }

        public FrmImprimeResolucionPTP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Impresión de Resoluciones PTP";
        }
    }
}
