/*
 * Typed Crystal Reports wrapper for the rtpRD.rpt layout. ReportClass provides loading and export,
 * and this class returns constant names only.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rtpRD.
    /// </summary>
    public class rtpRD : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rtpRD()
        {
        }

        /// <summary>
        /// Layout file name only. The setter ignores assignments, keeping the value fixed.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rtpRD.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true. Values assigned here are discarded, so the flag never varies.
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

        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rtpRD.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
