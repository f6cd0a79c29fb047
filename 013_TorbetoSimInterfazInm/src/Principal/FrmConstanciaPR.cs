namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Constancia Prórroga de Residencia: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmConstanciaPR : FrmTramiteProceso
    {
        public FrmConstanciaPR()
        {
            this.Text = "Constancia Prórroga de Residencia";
        }

        public FrmConstanciaPR(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Constancia Prórroga de Residencia";
        }
    }
}
