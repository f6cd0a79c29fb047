namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Actualización de Residencia MRE: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmResidenciaActualizacion : FrmTramiteProceso
    {
        public FrmResidenciaActualizacion()
        {
            this.Text = "Actualización de Residencia MRE";
        }

        public FrmResidenciaActualizacion(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Actualización de Residencia MRE";
        }
    }
}
