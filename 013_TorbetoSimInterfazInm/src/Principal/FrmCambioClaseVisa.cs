namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Cambio de Clase de Visa: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmCambioClaseVisa : FrmTramiteProceso
    {
        public FrmCambioClaseVisa()
        {
            this.Text = "Cambio de Clase de Visa";
        }

        public FrmCambioClaseVisa(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Cambio de Clase de Visa";
        }
    }
}
