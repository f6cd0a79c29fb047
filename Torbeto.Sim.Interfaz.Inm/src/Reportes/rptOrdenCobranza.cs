/*
 * Crystal Reports class for the rptOrdenCobranza.rpt layout. ReportClass supplies loading and
 * export, and this class returns fixed identifiers only.
 */
namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rptOrdenCobranza.
    /// </summary>
    public class rptOrdenCobranza : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rptOrdenCobranza()
        {
        }

        /// <summary>
        /// Unqualified layout name. The empty setter leaves the value unchanged on any write.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "rptOrdenCobranza.rpt";
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Always true. Because assignments are discarded, the flag cannot vary between instances.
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
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rptOrdenCobranza.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
