namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Registro de Duplicado de TAM: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmRegistroServProc : FrmTramiteProceso
    {
        public FrmRegistroServProc()
        {
            this.Text = "Registro de Duplicado de TAM";
        }

        public FrmRegistroServProc(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Registro de Duplicado de TAM";
        }
    }
}
