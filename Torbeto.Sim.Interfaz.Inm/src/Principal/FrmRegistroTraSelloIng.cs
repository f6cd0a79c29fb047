namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Traslado de Sellos de Ingreso - Registro del Trámite: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmRegistroTraSelloIng : FrmTramiteProceso
    {
        public FrmRegistroTraSelloIng()
        {
            this.Text = "Traslado de Sellos de Ingreso - Registro del Trámite";
        }

        public FrmRegistroTraSelloIng(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Traslado de Sellos de Ingreso - Registro del Trámite";
        }
    }
}
