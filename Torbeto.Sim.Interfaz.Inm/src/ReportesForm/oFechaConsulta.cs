/*
 * Carries two settable DateTime values; nothing checks that dFechaInicial precedes dFechaFinal.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    public class oFechaConsulta
    {
        public DateTime dFechaInicial { get; set; }

        public DateTime dFechaFinal { get; set; }
    }
}
