namespace Torbeto.Sim.Interfaz.Inm.Reportes
{
    /// <summary>
    /// Summary description for rtpFichaPagos.
    /// </summary>
    public class rtpFichaPagos : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public rtpFichaPagos()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "rtpFichaPagos.rpt";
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

        public override string FullResourceName
        {
            get
            {
                return "Torbeto.Sim.Interfaz.Inm.Reportes.rtpFichaPagos.rpt";
            }
            set
            {
                // do nothing
            }
        }
    }
}
