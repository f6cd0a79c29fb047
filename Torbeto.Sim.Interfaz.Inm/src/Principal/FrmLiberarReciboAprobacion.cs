namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Aprobar Liberación de Recibo: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmLiberarReciboAprobacion : FrmTramiteProceso
    {
        public FrmLiberarReciboAprobacion()
        {
            this.Text = "Aprobar Liberación de Recibo";
        }

        public FrmLiberarReciboAprobacion(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Aprobar Liberación de Recibo";
        }
    }
}
