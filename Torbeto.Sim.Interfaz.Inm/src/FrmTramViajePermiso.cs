namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Permiso de Viaje of a case opened from the admission screen: the case's open stage is approved
    /// through the process screen's common work.
    /// </summary>
    public class FrmTramViajePermiso : FrmTramiteProceso
    {
        public FrmTramViajePermiso(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Permiso de Viaje";
        }
    }
}
