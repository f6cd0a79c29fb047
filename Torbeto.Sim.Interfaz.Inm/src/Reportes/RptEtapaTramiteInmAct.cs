/*
 * Binds the layout RptEtapaTramiteInmAct.rpt to a strongly typed subclass of the Crystal Reports
 * ReportClass. The resource names and generator flag are hard-coded, so nothing has to be
 * configured after construction.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptEtapaTramiteInmAct.
    /// </summary>
    public class RptEtapaTramiteInmAct : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptEtapaTramiteInmAct()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptEtapaTramiteInmAct.rpt";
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
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptEtapaTramiteInmAct.rpt";
            }
            // Writes are swallowed here, so FullResourceName always yields the literal above. To
            // point at another layout, change the string itself.
            set
            {
                // do nothing
            }
        }
    }
}
