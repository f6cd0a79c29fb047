namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Copia Certificada CE: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmCopiaCertificadaCE : FrmTramiteProceso
    {
        public FrmCopiaCertificadaCE()
        {
            this.Text = "Copia Certificada CE";
        }

        public FrmCopiaCertificadaCE(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Copia Certificada CE";
        }
    }
}
