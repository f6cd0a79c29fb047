/*
 * Wraps the embedded layout rptCedulaNotifACDSI.rpt in a typed ReportClass subclass. The
 * constructor adds nothing, and the property overrides return fixed names and a fixed flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCedulaNotifACDSI.
    /// </summary>
    public class rptCedulaNotifACDSI : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCedulaNotifACDSI()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCedulaNotifACDSI.rpt";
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
        /// Hard-coded rather than derived from the type, so renaming the class, file or namespace
        /// needs a matching edit here.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifACDSI.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
