/*
 * Typed wrapper around the rptFichaPago.rpt Crystal layout. ReportClass supplies the behaviour,
 * and this class fixes which layout and names it reports.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptFichaPago.
    /// </summary>
    public class rptFichaPago : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptFichaPago()
        {
        }

        /// <summary>
        /// Layout file name only. Writes are silently ignored, keeping the value constant.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptFichaPago.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true. The setter discards assignments, so the flag cannot be switched off per
        /// instance.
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

        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptFichaPago.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
