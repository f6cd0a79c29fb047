/*
 * Carries a start and end date; nothing checks that start precedes end.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    public class oFechaConsultaSolicitud
    {
        public DateTime dFechaInicial { get; set; }
        public DateTime dFechaFinal { get; set; }
    }
}
