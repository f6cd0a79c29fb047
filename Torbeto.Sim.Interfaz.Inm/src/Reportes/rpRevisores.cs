/*
 * Wraps the embedded layout rpRevisores.rpt in a ReportClass subclass. Its resource names and
 * generator flag are fixed as literals, so instances need no configuration.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rpRevisores.
    /// </summary>
    public class rpRevisores : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rpRevisores()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rpRevisores.rpt";
            }
            // No-op: the name cannot be changed at run time.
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
        /// Full name combining the Inm.Reportes namespace with the file name; it has to match the
        /// embedded .rpt exactly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rpRevisores.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
