namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cancelación de Permanencia: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmPermanenciaCancelacion : FrmTramiteProceso
    {
        public FrmPermanenciaCancelacion()
        {
            this.Text = "Cancelación de Permanencia";
        }

        public FrmPermanenciaCancelacion(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Cancelación de Permanencia";
        }
    }
}
