/*
 * Ties the embedded layout rptConstanciaLandingCard.rpt to a strongly typed subclass of
 * ReportClass that supplies constant resource names and a constant generator flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptConstanciaLandingCard.
    /// </summary>
    public class rptConstanciaLandingCard : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptConstanciaLandingCard()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptConstanciaLandingCard.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true; the paired setter leaves it unchanged.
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
        /// Must equal the manifest name of the embedded .rpt. Because it is a literal, nothing
        /// keeps it in step with renames automatically.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptConstanciaLandingCard.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
