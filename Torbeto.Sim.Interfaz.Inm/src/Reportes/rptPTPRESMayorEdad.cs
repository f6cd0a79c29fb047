/*
 * Crystal Reports class for the rptPTPRESMayorEdad.rpt layout. ReportClass provides loading,
 * binding and export, and this class returns fixed identifying names and a fixed flag.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptPTPRESMayorEdad.
    /// </summary>
    public class rptPTPRESMayorEdad : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptPTPRESMayorEdad()
        {
        }

        /// <summary>
        /// Unqualified layout name. Writes are ignored by the empty setter.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptPTPRESMayorEdad.rpt";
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
        /// Fully qualified name of the same file as ResourceName. Both must change together on
        /// rename or move.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptPTPRESMayorEdad.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
