using System;

namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>One requirement of a procedure on the requirements sheet (RptFichaRequisitos).</summary>
    public class RequisitosRpt
    {
        public string DescRequisito { get; set; }
        public string IdDocumento { get; set; }
        public string DescDocumento { get; set; }
        public string NumeroDoc { get; set; }
        public string Obligatorio { get; set; }
        public DateTime FechaHoraReg { get; set; }
    }
}
