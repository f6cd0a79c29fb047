namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Prórroga de Residencia - Pagos a Realizar: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmProResidPagoRealizar : FrmTramiteProceso
    {
        public FrmProResidPagoRealizar()
        {
            this.Text = "Prórroga de Residencia - Pagos a Realizar";
        }

        public FrmProResidPagoRealizar(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Prórroga de Residencia - Pagos a Realizar";
        }
    }
}
