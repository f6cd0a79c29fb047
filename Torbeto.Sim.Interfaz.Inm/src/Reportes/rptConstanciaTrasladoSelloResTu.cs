/*
 * Wraps rptConstanciaTrasladoSelloResTu.rpt in a class derived from ReportClass. Its constructor
 * is empty, and its three property overrides return literals while discarding writes.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptConstanciaTrasladoSelloResTu.
    /// </summary>
    public class rptConstanciaTrasladoSelloResTu : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptConstanciaTrasladoSelloResTu()
        {
        }

        public override string ResourceName
        {
            // File name alone; the namespace-qualified form lives in FullResourceName.
            get
            {
                return "rptConstanciaTrasladoSelloResTu.rpt";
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
        /// Has to match the embedded resource's manifest name exactly, so renaming the .rpt, class
        /// or namespace needs a matching edit here.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptConstanciaTrasladoSelloResTu.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
