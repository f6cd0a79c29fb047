/*
 * Typed wrapper tied to the rptPTPFormExtConHijos.rpt Crystal layout. Loading, binding and export
 * come from ReportClass, and this class only pins the resource names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptPTPFormExtConHijos.
    /// </summary>
    public class rptPTPFormExtConHijos : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptPTPFormExtConHijos()
        {
        }

        /// <summary>
        /// Bare file name of the layout. The setter does nothing, so this literal is always
        /// returned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPTPFormExtConHijos.rpt";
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
        /// Qualified form of ResourceName. Rename or move both together so they name the same .rpt
        /// file.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptPTPFormExtConHijos.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
