namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Duplicado de Carné CPP: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmDuplicadoCCPP : FrmTramiteProceso
    {
        public FrmDuplicadoCCPP()
        {
            this.Text = "Duplicado de Carné CPP";
        }

        public FrmDuplicadoCCPP(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Duplicado de Carné CPP";
        }
    }
}
