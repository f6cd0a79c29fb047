/*
 * Exposes the embedded layout rptConstanciaHologramaPR.rpt as a class derived from ReportClass.
 * Its resource names and NewGenerator flag are fixed as literals whose setters ignore input.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptConstanciaHologramaPR.
    /// </summary>
    public class rptConstanciaHologramaPR : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptConstanciaHologramaPR()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptConstanciaHologramaPR.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Returns true unconditionally; callers cannot turn it off through the setter.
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
        /// Has to match the embedded .rpt's manifest name exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptConstanciaHologramaPR.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
