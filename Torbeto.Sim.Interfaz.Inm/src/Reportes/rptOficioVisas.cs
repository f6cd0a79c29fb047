/*
 * Typed Crystal Reports wrapper for the rptOficioVisas.rpt layout. All behaviour is inherited from
 * ReportClass, and the overrides here only fix the names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptOficioVisas.
    /// </summary>
    public class rptOficioVisas : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptOficioVisas()
        {
        }

        /// <summary>
        /// Layout file name without namespace. Assignments are silently ignored.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptOficioVisas.rpt";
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
        /// Namespace plus ResourceName. Both must be kept in step if the .rpt file is renamed or
        /// relocated.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptOficioVisas.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
