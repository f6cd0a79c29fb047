namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Duplicado de Carné PTP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmDuplicadoCPTP : FrmTramiteProceso
    {
        public FrmDuplicadoCPTP()
        {
            this.Text = "Duplicado de Carné PTP";
        }

        public FrmDuplicadoCPTP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Duplicado de Carné PTP";
        }
    }
}
