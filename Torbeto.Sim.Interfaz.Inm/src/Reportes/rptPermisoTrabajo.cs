/*
 * Crystal Reports class for the rptPermisoTrabajo.rpt layout. Loading, data binding and export are
 * inherited from ReportClass, and this class fixes the resource names.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptPermisoTrabajo.
    /// </summary>
    public class rptPermisoTrabajo : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptPermisoTrabajo()
        {
        }

        /// <summary>
        /// Short file name of the layout. Assignments are silently discarded.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPermisoTrabajo.rpt";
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
        /// Qualified form of ResourceName. Both must keep naming the same .rpt file after any
        /// rename or move.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptPermisoTrabajo.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
