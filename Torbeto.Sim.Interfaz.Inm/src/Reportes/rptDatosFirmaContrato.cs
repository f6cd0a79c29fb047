/*
 * Wraps rptDatosFirmaContrato.rpt in a typed ReportClass subclass. Its empty constructor and
 * constant-returning overrides make every instance refer to the same embedded layout.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptDatosFirmaContrato.
    /// </summary>
    public class rptDatosFirmaContrato : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptDatosFirmaContrato()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptDatosFirmaContrato.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true; assigning to it has no effect.
        /// </summary>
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
        /// Namespace-qualified resource name, kept in step with the embedded file by hand.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptDatosFirmaContrato.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
