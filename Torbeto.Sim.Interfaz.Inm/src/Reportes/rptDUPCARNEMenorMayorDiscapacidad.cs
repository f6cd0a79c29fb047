/*
 * Gives rptDUPCARNEMenorMayorDiscapacidad.rpt a strongly typed ReportClass subclass. All behaviour
 * comes from the base class, and the overrides just return constant names and a fixed flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptDUPCARNEMenorMayorDiscapacidad.
    /// </summary>
    public class rptDUPCARNEMenorMayorDiscapacidad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptDUPCARNEMenorMayorDiscapacidad()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptDUPCARNEMenorMayorDiscapacidad.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Hard-coded to true; no setter or constructor code alters it.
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

        /// <summary>
        /// Keep identical to the embedded layout's manifest name when anything is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptDUPCARNEMenorMayorDiscapacidad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
