/*
 * Plain holder for two settable DateTime values.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    public class oFechaConsultaSolicitud2
    {
        public DateTime dFechaInicial { get; set; }
        public DateTime dFechaFinal { get; set; }

        /// <summary>
        /// Both dates stay DateTime.MinValue until assigned.
        /// </summary>
        public oFechaConsultaSolicitud2()
        {

        }
    }
}
