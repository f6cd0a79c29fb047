namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Fraccionamiento: evaluation of the request, or, with _perdidaBeneficio, the loss of the
    /// benefit; either way the case's open stage is approved.
    /// </summary>
    public class FrmFraccioEvaluacion : FrmTramiteProceso
    {
        /// <summary>Set by the caller before Show: the screen records the loss of the benefit.</summary>
        public bool _perdidaBeneficio;

        public FrmFraccioEvaluacion()
        {
            this.Text = "Fraccionamiento - Evaluación de la Solicitud";
            this.Load += delegate
            {
                if (_perdidaBeneficio)
                    this.Text = "Fraccionamiento - Pérdida de Beneficio";
            };
        }
    }
}
