/*
 * Crystal Reports class for the rptFichaPagoMultiple.rpt layout. Everything beyond naming is
 * inherited from ReportClass, and the three overrides return constants and ignore writes.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptFichaPagoMultiple.
    /// </summary>
    public class rptFichaPagoMultiple : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptFichaPagoMultiple()
        {
        }

        /// <summary>
        /// Unqualified layout name. The setter does nothing, so the value cannot be replaced at run
        /// time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptFichaPagoMultiple.rpt";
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
        /// Namespace plus ResourceName. Both strings must be edited together if the .rpt file is
        /// renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptFichaPagoMultiple.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
