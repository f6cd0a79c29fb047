/*
 * Typed Crystal Reports wrapper tied to the rptFichaSalidaDefinitiva.rpt layout. The base
 * ReportClass performs loading, binding and export, and this class supplies only fixed identifying
 * names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptFichaSalidaDefinitiva.
    /// </summary>
    public class rptFichaSalidaDefinitiva : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptFichaSalidaDefinitiva()
        {
        }

        /// <summary>
        /// Short file name of the layout. The setter drops assigned values, so this literal is
        /// always returned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptFichaSalidaDefinitiva.rpt";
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
        /// Qualified form of ResourceName. It must name the same .rpt file, so update both if the
        /// layout moves or is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptFichaSalidaDefinitiva.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
