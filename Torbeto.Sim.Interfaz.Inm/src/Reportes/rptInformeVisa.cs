/*
 * Typed wrapper for the rptInformeVisa.rpt Crystal layout. Report loading and output come from
 * ReportClass, and this class only fixes the resource names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptInformeVisa.
    /// </summary>
    public class rptInformeVisa : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptInformeVisa()
        {
        }

        /// <summary>
        /// Layout file name without namespace. Writes are discarded, so it always reads as this
        /// literal.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptInformeVisa.rpt";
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
        /// Namespace plus ResourceName. Change both together if the file is renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptInformeVisa.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
