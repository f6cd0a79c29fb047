/*
 * Provides a typed handle on the embedded layout RptEtapaTramiteInmPTP.rpt by deriving from
 * ReportClass. Its resource names and NewGenerator flag are pinned to constants that ignore
 * assignment.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptEtapaTramiteInmPTP.
    /// </summary>
    public class RptEtapaTramiteInmPTP : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptEtapaTramiteInmPTP()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptEtapaTramiteInmPTP.rpt";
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
        /// Namespace-qualified name of the .rpt. Renaming the class, namespace or file without
        /// updating this string breaks the match with the embedded resource.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptEtapaTramiteInmPTP.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
