/*
 * Provides a strongly typed handle for rptCPPMenorMayorDiscapacidad.rpt by deriving from
 * ReportClass. It overrides the resource-name and generator properties with constants whose
 * setters ignore input.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptCPPMenorMayorDiscapacidad.
    /// </summary>
    public class rptCPPMenorMayorDiscapacidad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptCPPMenorMayorDiscapacidad()
        {
        }

        public override string ResourceName
        {
            // Short name, file only; the qualified form is in FullResourceName.
            get
            {
                return "rptCPPMenorMayorDiscapacidad.rpt";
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
        /// Keep identical to the manifest name of the embedded layout when renaming the file, class
        /// or namespace.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptCPPMenorMayorDiscapacidad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
