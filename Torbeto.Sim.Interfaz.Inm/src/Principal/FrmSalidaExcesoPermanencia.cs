namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Salida por Exceso de Permanencia: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmSalidaExcesoPermanencia : FrmTramiteProceso
    {
        public FrmSalidaExcesoPermanencia()
        {
            this.Text = "Salida por Exceso de Permanencia";
        }

        public FrmSalidaExcesoPermanencia(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Salida por Exceso de Permanencia";
        }
    }
}
