namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Solicitar Liberación de Recibo: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmLiberarReciboSolicitud : FrmTramiteProceso
    {
        public FrmLiberarReciboSolicitud()
        {
            this.Text = "Solicitar Liberación de Recibo";
        }

        public FrmLiberarReciboSolicitud(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Solicitar Liberación de Recibo";
        }
    }
}
