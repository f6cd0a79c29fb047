/*
 * Typed wrapper for the rptTrasTramDINxDia.rpt Crystal layout. ReportClass supplies loading,
 * binding and export, and the overrides here return fixed names and ignore writes.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptTrasTramDINxDia.
    /// </summary>
    public class rptTrasTramDINxDia : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptTrasTramDINxDia()
        {
        }

        /// <summary>
        /// Short layout file name. The empty setter leaves the value unchanged.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTrasTramDINxDia.rpt";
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
        /// Qualified form of ResourceName. Both strings must change together if the layout is
        /// renamed or relocated.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptTrasTramDINxDia.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
