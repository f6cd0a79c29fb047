namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cancelación de Permanencia/Residencia por PTP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmCancelacionPerPTP : FrmTramiteProceso
    {
        public FrmCancelacionPerPTP()
        {
            this.Text = "Cancelación de Permanencia/Residencia por PTP";
        }

        public FrmCancelacionPerPTP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Cancelación de Permanencia/Residencia por PTP";
        }
    }
}
