/*
 * Wraps the layout rptCPPMayorEdad.rpt in a typed ReportClass subclass. Its resource names and
 * NewGenerator flag are fixed literals that no assignment can change.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCPPMayorEdad.
    /// </summary>
    public class rptCPPMayorEdad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCPPMayorEdad()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptCPPMayorEdad.rpt";
            }
            // Writes to ResourceName are dropped, leaving the getter's literal in place.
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
        /// Has to match the embedded .rpt's manifest name character for character.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCPPMayorEdad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
