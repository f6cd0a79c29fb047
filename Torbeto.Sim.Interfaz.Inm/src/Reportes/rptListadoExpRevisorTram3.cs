/*
 * Typed wrapper for the rptListadoExpRevisorTram3.rpt Crystal layout. It differs from its sibling
 * listing classes only in the names returned here, and ReportClass supplies all report behaviour.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptListadoExpRevisorTram3.
    /// </summary>
    public class rptListadoExpRevisorTram3 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptListadoExpRevisorTram3()
        {
        }

        /// <summary>
        /// Bare layout file name. The empty setter ignores assignments, keeping the value constant.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptListadoExpRevisorTram3.rpt";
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
        /// Fully qualified form of ResourceName. Edit both together if the layout is renamed or
        /// moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram3.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
