/*
 * Crystal Reports class for the rtpPTPVenProv3.rpt layout. All behaviour is inherited from
 * ReportClass, and this class only fixes the names it reports.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rtpPTPVenProv3.
    /// </summary>
    public class rtpPTPVenProv3 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rtpPTPVenProv3()
        {
        }

        /// <summary>
        /// Unqualified layout file name. Writes are discarded, so it always reads as this literal.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rtpPTPVenProv3.rpt";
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
        /// Namespace plus ResourceName. Update both together on any rename or move of the .rpt
        /// file.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rtpPTPVenProv3.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
