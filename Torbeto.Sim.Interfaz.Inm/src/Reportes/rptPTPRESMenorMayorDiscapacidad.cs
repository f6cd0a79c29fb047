/*
 * Typed wrapper bound to the rptPTPRESMenorMayorDiscapacidad.rpt Crystal layout. All report
 * behaviour comes from ReportClass, and the overrides here only return constant names and discard
 * any attempt to change them.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptPTPRESMenorMayorDiscapacidad.
    /// </summary>
    public class rptPTPRESMenorMayorDiscapacidad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptPTPRESMenorMayorDiscapacidad()
        {
        }

        /// <summary>
        /// Bare layout file name. The setter does nothing, so the value stays fixed for every
        /// instance.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPTPRESMenorMayorDiscapacidad.rpt";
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
        /// Namespace plus ResourceName. Update both strings together if the .rpt file is renamed or
        /// moved to another namespace.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptPTPRESMenorMayorDiscapacidad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
