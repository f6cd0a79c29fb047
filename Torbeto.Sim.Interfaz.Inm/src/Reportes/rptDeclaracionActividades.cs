/*
 * Exposes rptDeclaracionActividades.rpt as a strongly typed Crystal Reports class, adding only
 * constant resource names and a constant NewGenerator flag to ReportClass.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptDeclaracionActividades.
    /// </summary>
    public class rptDeclaracionActividades : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptDeclaracionActividades()
        {
        }

        /// <summary>
        /// Bare file name; FullResourceName adds the Inm.Reportes prefix.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptDeclaracionActividades.rpt";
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
        /// Must match the embedded layout's manifest name; renaming the file or namespace requires
        /// editing this literal.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptDeclaracionActividades.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
