/*
 * Crystal Reports class bound to the rptPTPFormVenMayorEdad.rpt layout. The ReportClass base
 * performs all report work, and these overrides return constant names and ignore writes.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptPTPFormVenMayorEdad.
    /// </summary>
    public class rptPTPFormVenMayorEdad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptPTPFormVenMayorEdad()
        {
        }

        /// <summary>
        /// Short layout file name. Assigned values are discarded, so the name cannot be redirected
        /// per instance.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPTPFormVenMayorEdad.rpt";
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
        /// Namespace plus ResourceName. The two strings must be updated together if the layout is
        /// renamed or moved.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptPTPFormVenMayorEdad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
