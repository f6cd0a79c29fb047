/*
 * Typed wrapper for the rptTrasTramDG.rpt Crystal layout. All behaviour is inherited from
 * ReportClass, and this class pins the resource names and generator flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptTrasTramDG.
    /// </summary>
    public class rptTrasTramDG : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptTrasTramDG()
        {
        }

        /// <summary>
        /// Short layout file name. Writes are discarded by the empty setter.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTrasTramDG.rpt";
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
        /// Qualified form of ResourceName. Rename or move both together so they stay aligned.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptTrasTramDG.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
