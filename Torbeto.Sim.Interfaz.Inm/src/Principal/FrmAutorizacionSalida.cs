namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Autorización de Salida: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmAutorizacionSalida : FrmTramiteProceso
    {
        public FrmAutorizacionSalida()
        {
            this.Text = "Autorización de Salida";
        }

        public FrmAutorizacionSalida(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Autorización de Salida";
        }
    }
}
