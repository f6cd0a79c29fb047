/*
 * Typed Crystal Reports wrapper for the rptRequisitoMercosur.rpt layout. The ReportClass base does
 * all report work, and this class only returns constant names and a constant flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptRequisitoMercosur.
    /// </summary>
    public class rptRequisitoMercosur : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptRequisitoMercosur()
        {
        }

        /// <summary>
        /// Layout file name without namespace. The empty setter ignores writes, so this literal is
        /// always read.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptRequisitoMercosur.rpt";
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
        /// Namespace plus ResourceName. Keep them matching when the layout is renamed or relocated.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptRequisitoMercosur.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
