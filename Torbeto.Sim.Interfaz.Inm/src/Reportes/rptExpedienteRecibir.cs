/*
 * Typed Crystal Reports wrapper for the rptExpedienteRecibir.rpt layout. Loading, data binding and
 * export come from ReportClass, and this class only supplies fixed names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptExpedienteRecibir.
    /// </summary>
    public class rptExpedienteRecibir : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptExpedienteRecibir()
        {
        }

        /// <summary>
        /// Bare layout file name. The empty setter drops any assignment, so this value never
        /// changes.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptExpedienteRecibir.rpt";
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
        /// Namespace prefix plus ResourceName. If the .rpt file is renamed or moved, update both
        /// strings together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptExpedienteRecibir.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
