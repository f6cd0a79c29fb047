namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Permiso de Viaje CPP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmTramViajePermisoCPP : FrmTramiteProceso
    {
        public FrmTramViajePermisoCPP()
        {
            this.Text = "Permiso de Viaje CPP";
        }

        public FrmTramViajePermisoCPP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Permiso de Viaje CPP";
        }
    }
}
