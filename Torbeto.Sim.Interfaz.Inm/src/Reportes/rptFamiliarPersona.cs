/*
 * Typed Crystal Reports wrapper for the rptFamiliarPersona.rpt layout. The ReportClass base does
 * all report work, and this class only returns constant names and a constant flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptFamiliarPersona.
    /// </summary>
    public class rptFamiliarPersona : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptFamiliarPersona()
        {
        }

        /// <summary>
        /// Layout file name without namespace. Assignments are ignored, so callers cannot point
        /// this instance at another file.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptFamiliarPersona.rpt";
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
        /// Fully qualified name for the same file as ResourceName. Keep the two strings matching
        /// when renaming.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptFamiliarPersona.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
