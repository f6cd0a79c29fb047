/*
 * Associates rptCedulaNotifPRRSI.rpt with a ReportClass subclass whose overridden properties are
 * constant getters paired with setters that do nothing.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCedulaNotifPRRSI.
    /// </summary>
    public class rptCedulaNotifPRRSI : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCedulaNotifPRRSI()
        {
        }

        /// <summary>
        /// Unqualified file name; FullResourceName holds the same name prefixed with the namespace.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptCedulaNotifPRRSI.rpt";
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
        /// Keep this literal identical to the embedded layout's manifest name whenever the file,
        /// class or namespace is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifPRRSI.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
