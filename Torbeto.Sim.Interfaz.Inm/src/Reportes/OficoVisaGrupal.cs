/*
 * Typed report class that ties the embedded OficoVisaGrupal.rpt to ReportClass. Callers create it,
 * then set its data and parameters before showing it.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for OficoVisaGrupal.
    /// </summary>
    public class OficoVisaGrupal : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public OficoVisaGrupal()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "OficoVisaGrupal.rpt";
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
                return "Torbeto.Sim.Interfaz.Inm.Reportes.OficoVisaGrupal.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
