using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Constancia Prórroga de Residencia: the case is read by its number and its constancy
    /// (rptConstanciaHologramaPR) is printed by FrmResolucionGenJef.ImprimirConstanciaA.
    /// </summary>
    public class FrmConstanciaPR : FrmTramiteProceso
    {
        public FrmConstanciaPR()
        {
            this.Text = "Constancia Prórroga de Residencia";
            btnProcesar.Text = "&Imprimir Constancia";
        }

        public FrmConstanciaPR(string numeroTramite) : base(numeroTramite)
        {
            this.Text = "Constancia Prórroga de Residencia";
            btnProcesar.Text = "&Imprimir Constancia";
        }

        protected override bool Procesar(TramiteInm objTram)
        {
            using (FrmResolucionGenJef frm = new FrmResolucionGenJef())
                frm.ImprimirConstanciaA(objTram);
            return true;
        }
    }
}
