namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Registro N° Control Individual CE: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmRegistroControlCE : FrmTramiteProceso
    {
        public FrmRegistroControlCE()
        {
            this.Text = "Registro N° Control Individual CE";
        }

        public FrmRegistroControlCE(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Registro N° Control Individual CE";
        }
    }
}
