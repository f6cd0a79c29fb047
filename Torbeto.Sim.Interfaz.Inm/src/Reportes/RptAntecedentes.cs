/*
 * Typed report class that ties the embedded RptAntecedentes.rpt to ReportClass. Callers create it,
 * then set its data and parameters before showing it.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for RptAntecedentes.
    /// </summary>
    public class RptAntecedentes : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public RptAntecedentes()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "RptAntecedentes.rpt";
            }
            // Setters ignore assignments, so the resource names and the generator flag stay fixed.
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

        public override string FullResourceName
        {
            get
            {
                // The report is loaded by this full name, namespace plus file, so renaming either
                // side means changing both.
                return "Torbeto.Sim.Interfaz.Inm.Reportes.RptAntecedentes.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
