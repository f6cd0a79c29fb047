/*
 * Provides a typed ReportClass wrapper for rptConstanciaHologramaPTA.rpt. No state is kept: each
 * override returns a constant and throws away assigned values.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptConstanciaHologramaPTA.
    /// </summary>
    public class rptConstanciaHologramaPTA : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptConstanciaHologramaPTA()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptConstanciaHologramaPTA.rpt";
            }
            // Dropping the value keeps ResourceName constant across every instance.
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
        /// Qualified by the Inm.Reportes namespace; update it by hand if the layout or class is
        /// renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptConstanciaHologramaPTA.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
