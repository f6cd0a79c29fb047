/*
 * Typed Crystal Reports wrapper for the rptListadoExpRevisorTram.rpt layout. Loading, binding and
 * export are inherited from ReportClass, and this class only supplies fixed names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptListadoExpRevisorTram.
    /// </summary>
    public class rptListadoExpRevisorTram : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptListadoExpRevisorTram()
        {
        }

        /// <summary>
        /// Unqualified file name of the layout. The setter does nothing, so the value cannot be
        /// overridden.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptListadoExpRevisorTram.rpt";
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
        /// Qualified counterpart of ResourceName. Both must be updated together if the .rpt file is
        /// renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
