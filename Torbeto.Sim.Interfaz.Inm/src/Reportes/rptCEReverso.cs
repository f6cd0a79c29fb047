/*
 * Exposes rptCEReverso.rpt through a ReportClass subclass with an empty constructor and three
 * constant-valued overrides whose setters do nothing.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCEReverso.
    /// </summary>
    public class rptCEReverso : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCEReverso()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCEReverso.rpt";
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
        /// Namespace-qualified resource name. Editing the namespace, class or file name without
        /// updating this literal can leave it pointing at a name that no longer exists in the
        /// assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCEReverso.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
