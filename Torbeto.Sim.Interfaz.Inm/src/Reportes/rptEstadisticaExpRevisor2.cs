/*
 * Wraps the embedded layout rptEstadisticaExpRevisor2.rpt in a typed ReportClass subclass. It is a
 * separate class and file from rptEstadisticaExpRevisor, with its own fixed resource names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptEstadisticaExpRevisor2.
    /// </summary>
    public class rptEstadisticaExpRevisor2 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptEstadisticaExpRevisor2()
        {
        }

        /// <summary>
        /// Includes the trailing 2, which distinguishes this layout's file from
        /// rptEstadisticaExpRevisor.rpt.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptEstadisticaExpRevisor2.rpt";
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
        /// Must match the embedded resource's manifest name exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor2.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
