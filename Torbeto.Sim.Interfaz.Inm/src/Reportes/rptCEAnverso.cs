/*
 * Typed Crystal Reports wrapper for rptCEAnverso.rpt. It adds no behaviour to ReportClass beyond
 * returning constant resource names and a constant NewGenerator value.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCEAnverso.
    /// </summary>
    public class rptCEAnverso : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCEAnverso()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCEAnverso.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Hard-wired to true; the empty setter below means this cannot be switched off per
        /// instance.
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
        /// Must stay equal to the embedded file's manifest name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCEAnverso.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
