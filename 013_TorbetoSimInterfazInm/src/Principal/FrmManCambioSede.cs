namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cambio de Dependencia: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmManCambioSede : FrmTramiteProceso
    {
        public FrmManCambioSede()
        {
            this.Text = "Cambio de Dependencia";
        }

        public FrmManCambioSede(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Cambio de Dependencia";
        }
    }
}
