/*
 * Exposes the report layout RptEtapaTramiteInm.rpt as a typed Crystal Reports class. All three
 * overridden properties return fixed literals and discard writes, so every instance points at the
 * same embedded layout.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptEtapaTramiteInm.
    /// </summary>
    public class RptEtapaTramiteInm : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptEtapaTramiteInm()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptEtapaTramiteInm.rpt";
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
        /// Built from the namespace and the .rpt file name, this must match the embedded resource's
        /// manifest name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptEtapaTramiteInm.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
