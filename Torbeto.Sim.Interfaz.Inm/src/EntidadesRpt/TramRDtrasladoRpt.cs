using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One row of the resolution-transfer reports (procedures sent/received between the offices).
    /// </summary>
    public class TramRDtrasladoRpt
    {
        public string snumerotramite { get; set; }
        public string nombre_tram { get; set; }
        public DateTime dfecha_DIN_env { get; set; }
        public DateTime dfecha_DG_env { get; set; }
        public DateTime dfecha_DIN_recib { get; set; }
        public DateTime dfecha_NumRD_reg { get; set; }
        public string Num_RD_reg { get; set; }
        public string Num_Folio { get; set; }
        public string Ntram_DG_observado { get; set; }
    }
}
