/*
 * Wraps RptInformacionAdicionalPTP.rpt in a typed ReportClass subclass declared in the
 * Interfaz.Comun.Reportes namespace. Its resource names and generator flag are constants whose
 * setters ignore input.
 */
namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
    /// <summary>
    /// Summary description for RptInformacionAdicionalPTP.
    /// </summary>
    public class RptInformacionAdicionalPTP : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptInformacionAdicionalPTP()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptInformacionAdicionalPTP.rpt";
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
        /// Carries the Comun.Reportes prefix of the class's own namespace, and the literal has to
        /// match the embedded resource's manifest name exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Comun.Reportes.RptInformacionAdicionalPTP.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
