namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Entrega de Carné PTP/CPP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmEntregaCarnetPTP : FrmTramiteProceso
    {
        public FrmEntregaCarnetPTP()
        {
            this.Text = "Entrega de Carné PTP/CPP";
        }

        public FrmEntregaCarnetPTP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Entrega de Carné PTP/CPP";
        }
    }
}
