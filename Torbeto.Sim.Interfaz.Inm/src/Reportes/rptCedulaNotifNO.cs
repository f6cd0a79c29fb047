/*
 * Typed ReportClass wrapper for rptCedulaNotifNO.rpt, with resource names and the NewGenerator
 * flag fixed as constants that assignment cannot alter.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCedulaNotifNO.
    /// </summary>
    public class rptCedulaNotifNO : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCedulaNotifNO()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCedulaNotifNO.rpt";
            }
            // Ignores the value; reading ResourceName afterwards still gives the literal above.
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
        /// Written as the Inm.Reportes namespace followed by the file name, and must match the
        /// embedded .rpt's manifest name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifNO.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
