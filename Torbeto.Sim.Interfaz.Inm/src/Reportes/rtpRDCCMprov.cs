/*
 * Crystal Reports class bound to the rtpRDCCMprov.rpt layout. The ReportClass base does all report
 * work, and these overrides return fixed identifiers.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rtpRDCCMprov.
    /// </summary>
    public class rtpRDCCMprov : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rtpRDCCMprov()
        {
        }

        /// <summary>
        /// Bare layout file name. The empty setter drops assignments, so the value never changes.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rtpRDCCMprov.rpt";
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
        /// Namespace-qualified form of ResourceName. Keep both naming the same .rpt file when
        /// renaming.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rtpRDCCMprov.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
