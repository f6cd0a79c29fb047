/*
 * Gives the embedded layout rptEtapaTipoTramiteTraslado.rpt a strongly typed class derived from
 * ReportClass. Its overrides supply constant resource names and a constant NewGenerator flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptEtapaTipoTramiteTraslado.
    /// </summary>
    public class rptEtapaTipoTramiteTraslado : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptEtapaTipoTramiteTraslado()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptEtapaTipoTramiteTraslado.rpt";
            }
            // Writes are discarded; ResourceName always returns the literal above.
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
        /// Inm.Reportes namespace followed by the file name; keep it identical to the embedded
        /// .rpt's manifest name when renaming.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptEtapaTipoTramiteTraslado.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
