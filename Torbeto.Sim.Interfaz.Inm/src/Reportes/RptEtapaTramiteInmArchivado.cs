/*
 * Wraps RptEtapaTramiteInmArchivado.rpt in a ReportClass subclass. The constructor does no work of
 * its own, and the properties only report the constant names under which the layout is embedded.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptEtapaTramiteInmArchivado.
    /// </summary>
    public class RptEtapaTramiteInmArchivado : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptEtapaTramiteInmArchivado()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptEtapaTramiteInmArchivado.rpt";
            }
            // The empty setter makes ResourceName effectively read-only: an assignment compiles
            // and runs but changes nothing.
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
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptEtapaTramiteInmArchivado.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
