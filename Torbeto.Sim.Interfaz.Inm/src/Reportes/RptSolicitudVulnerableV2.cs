/*
 * Gives RptSolicitudVulnerableV2.rpt a strongly typed ReportClass wrapper. Its constructor is
 * empty, and its three overridden properties return constants while ignoring any value assigned to
 * them.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptSolicitudVulnerableV2.
    /// </summary>
    public class RptSolicitudVulnerableV2 : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptSolicitudVulnerableV2()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptSolicitudVulnerableV2.rpt";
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
            // Discarding the value keeps NewGenerator true for every instance, whatever a caller
            // assigns.
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Must equal the embedded .rpt's full manifest name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptSolicitudVulnerableV2.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
