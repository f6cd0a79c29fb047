/*
 * Crystal Reports class bound to the rptFichaInterpol.rpt layout. All loading and rendering is
 * inherited from ReportClass, and the overrides here only pin its resource names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptFichaInterpol.
    /// </summary>
    public class rptFichaInterpol : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptFichaInterpol()
        {
        }

        /// <summary>
        /// Short .rpt name. The setter discards values, so reading always yields this literal.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptFichaInterpol.rpt";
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
        /// Namespace-qualified counterpart of ResourceName. It must change together with it if the
        /// layout is renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptFichaInterpol.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
