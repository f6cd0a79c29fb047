/*
 * Wraps rptCedulaNotifRE.rpt in a typed Crystal Reports class. The empty constructor leaves all
 * setup to ReportClass, and the three overrides only return literals.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCedulaNotifRE.
    /// </summary>
    public class rptCedulaNotifRE : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCedulaNotifRE()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCedulaNotifRE.rpt";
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
        /// Namespace-qualified name of the embedded .rpt, which has to match its manifest name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE.rpt";
            }
            // Any assigned value is discarded.
            set
            {
                // do nothing
            }
        }
    }
}
