/*
 * Typed Crystal Reports wrapper for the rptPTPFormVenMenorEdad.rpt layout. Everything beyond
 * naming is inherited from ReportClass, and this class only supplies constant resource names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptPTPFormVenMenorEdad.
    /// </summary>
    public class rptPTPFormVenMenorEdad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptPTPFormVenMenorEdad()
        {
        }

        /// <summary>
        /// Layout file name only. The setter drops assignments, so reads always return this
        /// literal.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPTPFormVenMenorEdad.rpt";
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
        /// Namespace-qualified counterpart of ResourceName. Keep the two consistent when the .rpt
        /// file is renamed or relocated.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptPTPFormVenMenorEdad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
