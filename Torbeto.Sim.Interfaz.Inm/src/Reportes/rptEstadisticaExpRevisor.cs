/*
 * Ties rptEstadisticaExpRevisor.rpt to a class derived from ReportClass. The constructor is empty,
 * and each override returns a literal while discarding anything assigned.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptEstadisticaExpRevisor.
    /// </summary>
    public class rptEstadisticaExpRevisor : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptEstadisticaExpRevisor()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptEstadisticaExpRevisor.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Constant true; the setter below cannot change it.
        /// </summary>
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
        /// Literal namespace-qualified name of the embedded .rpt, not derived from the type, so
        /// renames need a matching edit here.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptEstadisticaExpRevisor.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
