using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// One row of the case-distribution report: the case, its dates, whether it came complete and
    /// the operator it was given to.
    /// </summary>
    public class TramiteDistribuirRpt
    {
        public string NumeroTramite { get; set; }
        public DateTime FechaExpediente { get; set; }
        public DateTime FechaRecepcion { get; set; }
        public string Completo { get; set; }
        public int IdOperador { get; set; }
        public string Operador { get; set; }
    }
}
