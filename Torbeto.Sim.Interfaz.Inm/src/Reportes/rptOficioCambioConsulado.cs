/*
 * Crystal Reports class bound to the rptOficioCambioConsulado.rpt layout. The ReportClass base
 * handles loading, binding and export, and this class only returns constant names and a constant
 * flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptOficioCambioConsulado.
    /// </summary>
    public class rptOficioCambioConsulado : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptOficioCambioConsulado()
        {
        }

        /// <summary>
        /// Short file name of the layout. The setter discards values, so it always reads the same.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptOficioCambioConsulado.rpt";
            }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified name of the same file as ResourceName. The two must change together
        /// on rename or move.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptOficioCambioConsulado.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
