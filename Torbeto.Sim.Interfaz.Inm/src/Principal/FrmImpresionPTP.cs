namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Impresión de Nuevo Carné PTP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmImpresionPTP : FrmTramiteProceso
    {
        public FrmImpresionPTP()
        {
            this.Text = "Impresión de Nuevo Carné PTP";
        }

        public FrmImpresionPTP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Impresión de Nuevo Carné PTP";
        }
    }
}
