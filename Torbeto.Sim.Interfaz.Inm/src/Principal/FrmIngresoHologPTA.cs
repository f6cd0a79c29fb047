namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Ingreso N° Holograma PTA: the case's open stage is approved through the process screen's common work.
    /// </summary>
    public class FrmIngresoHologPTA : FrmTramiteProceso
    {
        public FrmIngresoHologPTA()
        {
            this.Text = "Ingreso N° Holograma PTA";
        }

        public FrmIngresoHologPTA(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Ingreso N° Holograma PTA";
        }
    }
}
