namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Solicitud de Visa: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmVisaSolicitud : FrmTramiteProceso
    {
        public FrmVisaSolicitud()
        {
            this.Text = "Solicitud de Visa";
        }

        public FrmVisaSolicitud(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Solicitud de Visa";
        }
    }
}
