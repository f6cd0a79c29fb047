namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Autorización Impresión - Inscripción en Línea: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmImpresionIRCE : FrmTramiteProceso
    {
        public FrmImpresionIRCE()
        {
            this.Text = "Autorización Impresión - Inscripción en Línea";
        }

        public FrmImpresionIRCE(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Autorización Impresión - Inscripción en Línea";
        }
    }
}
