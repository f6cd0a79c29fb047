namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Certificado de Visa: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmCertificadoVisa : FrmTramiteProceso
    {
        public FrmCertificadoVisa()
        {
            this.Text = "Certificado de Visa";
        }

        public FrmCertificadoVisa(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Certificado de Visa";
        }
    }
}
