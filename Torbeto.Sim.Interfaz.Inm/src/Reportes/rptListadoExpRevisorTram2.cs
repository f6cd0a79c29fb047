/*
 * Crystal Reports class for the rptListadoExpRevisorTram2.rpt layout. It is separate from the
 * similarly named classes only through the resource names below, with all behaviour inherited from
 * ReportClass.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptListadoExpRevisorTram2.
    /// </summary>
    public class rptListadoExpRevisorTram2 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptListadoExpRevisorTram2()
        {
        }

        /// <summary>
        /// Layout file name only. Writes are dropped, so this literal is always returned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptListadoExpRevisorTram2.rpt";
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
        /// Namespace plus ResourceName. Keep both strings pointing at the same .rpt file when
        /// renaming.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptListadoExpRevisorTram2.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
