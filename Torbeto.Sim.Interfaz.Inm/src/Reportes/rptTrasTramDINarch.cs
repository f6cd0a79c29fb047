/*
 * Crystal Reports class bound to the rptTrasTramDINarch.rpt layout. The ReportClass base performs
 * all report work, and this class only returns constant resource names and a constant flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptTrasTramDINarch.
    /// </summary>
    public class rptTrasTramDINarch : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptTrasTramDINarch()
        {
        }

        /// <summary>
        /// Bare file name of the layout. Assigned values are silently dropped.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTrasTramDINarch.rpt";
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
        /// Namespace-qualified counterpart of ResourceName. Keep the two naming the same .rpt file
        /// after any rename or move.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptTrasTramDINarch.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
