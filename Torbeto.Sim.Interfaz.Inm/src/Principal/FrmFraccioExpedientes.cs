namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Fraccionamiento - Culminación de Solicitudes: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmFraccioExpedientes : FrmTramiteProceso
    {
        public FrmFraccioExpedientes()
        {
            this.Text = "Fraccionamiento - Culminación de Solicitudes";
        }

        public FrmFraccioExpedientes(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Fraccionamiento - Culminación de Solicitudes";
        }
    }
}
