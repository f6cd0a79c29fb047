namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cancelación de Permanencia/Residencia por Oficio: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmCancelacionOficio : FrmTramiteProceso
    {
        public FrmCancelacionOficio()
        {
            this.Text = "Cancelación de Permanencia/Residencia por Oficio";
        }

        public FrmCancelacionOficio(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Cancelación de Permanencia/Residencia por Oficio";
        }
    }
}
