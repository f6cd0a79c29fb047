/*
 * Crystal Reports class bound to the rptListaRD.rpt layout. The ReportClass base does the work,
 * and these overrides return constants.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptListaRD.
    /// </summary>
    public class rptListaRD : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptListaRD()
        {
        }

        /// <summary>
        /// Short layout name. Assignments are ignored by the empty setter.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptListaRD.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Returns true on every read. The setter discards values, so the flag is fixed for all
        /// instances.
        /// </summary>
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
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptListaRD.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
