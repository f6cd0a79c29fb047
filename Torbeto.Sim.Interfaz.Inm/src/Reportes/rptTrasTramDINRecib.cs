/*
 * Typed Crystal Reports wrapper for the rptTrasTramDINRecib.rpt layout. Loading, binding and
 * export are inherited from ReportClass, and this class supplies only fixed identifying names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptTrasTramDINRecib.
    /// </summary>
    public class rptTrasTramDINRecib : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptTrasTramDINRecib()
        {
        }

        /// <summary>
        /// Layout file name only. The setter does nothing, so reads always return this literal.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTrasTramDINRecib.rpt";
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
        /// Namespace plus ResourceName. Both must be updated together if the .rpt file is renamed
        /// or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptTrasTramDINRecib.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
