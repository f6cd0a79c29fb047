namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Toma de Imágenes for enrollment: the fingerprints of the case are registered as in FrmBiometria; the
    /// caller sets the case with NumeroTramite and asks RegistroEnrrolar after the dialog.
    /// </summary>
    public class FrmBiometriaEnrolar : FrmBiometria
    {
        public FrmBiometriaEnrolar()
        {
            this.Text = "Toma de Imágenes - Enrolamiento";
        }
    }
}
