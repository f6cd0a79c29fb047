/*
 * Provides a typed ReportClass wrapper for the embedded layout rptDistribuirExpediente.rpt. Its
 * resource names and generator flag are fixed, and the setters accept and ignore any value.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptDistribuirExpediente.
    /// </summary>
    public class rptDistribuirExpediente : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptDistribuirExpediente()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptDistribuirExpediente.rpt";
            }
            // Ignoring the value keeps ResourceName fixed for all instances.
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
        /// Qualified by the Inm.Reportes namespace; it has to match the embedded .rpt's manifest
        /// name exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptDistribuirExpediente.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
