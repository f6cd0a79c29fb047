namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Traslado de Sellos - Residente: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmTrasladoSellos : FrmTramiteProceso
    {
        public FrmTrasladoSellos()
        {
            this.Text = "Traslado de Sellos - Residente";
        }

        public FrmTrasladoSellos(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Traslado de Sellos - Residente";
        }
    }
}
