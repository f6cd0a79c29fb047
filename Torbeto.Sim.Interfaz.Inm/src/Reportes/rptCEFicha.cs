/*
 * Associates the embedded layout rptCEFicha.rpt with a class derived from ReportClass. The
 * overrides return literals and drop writes, so each instance describes the same layout.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCEFicha.
    /// </summary>
    public class rptCEFicha : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCEFicha()
        {
        }

        /// <summary>
        /// Bare file name of the layout, without the namespace prefix carried by FullResourceName.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptCEFicha.rpt";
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

        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCEFicha.rpt";
            }
            // Assignments are ignored.
            set
            {
                // do nothing
            }
        }
    }
}
