/*
 * Crystal Reports class for the rptInformeRegularizaExt.rpt layout. ReportClass carries all
 * behaviour, and the overrides here return constant names and a constant generator flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptInformeRegularizaExt.
    /// </summary>
    public class rptInformeRegularizaExt : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptInformeRegularizaExt()
        {
        }

        /// <summary>
        /// Bare layout file name. The setter is empty, so any assignment leaves the value
        /// unchanged.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptInformeRegularizaExt.rpt";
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
        /// Namespace-qualified equivalent of ResourceName. The two strings must stay consistent
        /// when the .rpt file is renamed or relocated.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptInformeRegularizaExt.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
