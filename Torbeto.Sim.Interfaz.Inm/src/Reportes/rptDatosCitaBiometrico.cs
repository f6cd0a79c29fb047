/*
 * Binds the embedded layout rptDatosCitaBiometrico.rpt to a class derived from ReportClass. Its
 * overrides return literals for the resource names and the generator flag and ignore assignments.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptDatosCitaBiometrico.
    /// </summary>
    public class rptDatosCitaBiometrico : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptDatosCitaBiometrico()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rptDatosCitaBiometrico.rpt";
            }
            // No-op setter; ResourceName reads back the same constant after any write.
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
        /// Must match the manifest name of the embedded .rpt exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptDatosCitaBiometrico.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
