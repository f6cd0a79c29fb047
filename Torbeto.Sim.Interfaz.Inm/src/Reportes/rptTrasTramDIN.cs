/*
 * Crystal Reports class for the rptTrasTramDIN.rpt layout. ReportClass provides the report
 * behaviour, and these overrides return constants only.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptTrasTramDIN.
    /// </summary>
    public class rptTrasTramDIN : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptTrasTramDIN()
        {
        }

        /// <summary>
        /// Unqualified layout name. Assignments are ignored, so the value cannot change at run
        /// time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptTrasTramDIN.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true. The setter discards values, so every instance reports the same flag.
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
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptTrasTramDIN.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
