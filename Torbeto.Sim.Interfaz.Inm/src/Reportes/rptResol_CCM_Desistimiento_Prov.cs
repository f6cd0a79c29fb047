/*
 * Crystal Reports class bound to the rptResol_CCM_Desistimiento_Prov.rpt layout. ReportClass
 * supplies loading, binding and export, and the overrides here return fixed names and ignore any
 * values assigned to them.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptResol_CCM_Desistimiento_Prov.
    /// </summary>
    public class rptResol_CCM_Desistimiento_Prov : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptResol_CCM_Desistimiento_Prov()
        {
        }

        /// <summary>
        /// Bare layout file name. The setter drops assignments, so this exact literal is always
        /// returned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptResol_CCM_Desistimiento_Prov.rpt";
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
        /// Namespace-qualified counterpart of ResourceName. Both strings must be edited together if
        /// the .rpt file is renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptResol_CCM_Desistimiento_Prov.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
