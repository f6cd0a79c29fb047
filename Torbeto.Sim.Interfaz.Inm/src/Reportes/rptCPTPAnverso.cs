/*
 * Binds rptCPTPAnverso.rpt to a class derived from ReportClass. Nothing is computed: each override
 * returns a literal and discards assigned values.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCPTPAnverso.
    /// </summary>
    public class rptCPTPAnverso : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCPTPAnverso()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCPTPAnverso.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true for this class; no code path returns false.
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
        /// Namespace plus file name of the embedded layout, kept in step with it by hand.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCPTPAnverso.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
