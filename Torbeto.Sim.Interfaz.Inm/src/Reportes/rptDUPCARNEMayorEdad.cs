/*
 * Typed Crystal Reports wrapper for the embedded layout rptDUPCARNEMayorEdad.rpt. Its resource
 * names and NewGenerator flag are constants that assignment cannot change.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptDUPCARNEMayorEdad.
    /// </summary>
    public class rptDUPCARNEMayorEdad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptDUPCARNEMayorEdad()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptDUPCARNEMayorEdad.rpt";
            }
            // Writes are ignored, so the getter's literal always wins.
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
        /// Inm.Reportes namespace plus file name; must match the embedded .rpt's manifest name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptDUPCARNEMayorEdad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
