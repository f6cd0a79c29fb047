/*
 * Gives the embedded layout rptCedulaNotifPRRNO.rpt a strongly typed ReportClass class. All
 * behaviour lives in the base class; the overrides only supply constant names and a flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCedulaNotifPRRNO.
    /// </summary>
    public class rptCedulaNotifPRRNO : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCedulaNotifPRRNO()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCedulaNotifPRRNO.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Fixed at true for every instance; the setter cannot change it.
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
        /// Must match the embedded resource name exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifPRRNO.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
