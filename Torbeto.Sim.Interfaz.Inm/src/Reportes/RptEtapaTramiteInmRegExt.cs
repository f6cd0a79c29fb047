/*
 * Ties RptEtapaTramiteInmRegExt.rpt to a class derived from the Crystal Reports ReportClass. Its
 * short and full resource names and the NewGenerator flag have fixed getters and no-op setters.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptEtapaTramiteInmRegExt.
    /// </summary>
    public class RptEtapaTramiteInmRegExt : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptEtapaTramiteInmRegExt()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptEtapaTramiteInmRegExt.rpt";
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

        public override string FullResourceName
        {
            get
            {
                // Qualified with the Inm.Reportes namespace. The class name is not used to build
                // this literal, so the two must be kept in step by hand.
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptEtapaTramiteInmRegExt.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
