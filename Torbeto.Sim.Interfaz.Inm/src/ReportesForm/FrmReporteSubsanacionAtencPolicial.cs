/*
 * Shows the Subsanación Antecedentes Policiales report for a date range and a filter, with the
 * rows supplied by the remote service.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>Reporte Subsanación Antecedentes Policiales: the rows SubsanacionAtencPolicialReporteListar gives for the dates and filter.</summary>
    public class FrmReporteSubsanacionAtencPolicial : FrmListaPorFechas
    {
        public FrmReporteSubsanacionAtencPolicial()
        {
            this.Text = "Reporte Subsanación Antecedentes Policiales";
        }

        /// <summary>
        /// Passes the date range and the filter unchanged to SubsanacionAtencPolicialReporteListar
        /// and returns that list as it comes back.
        /// </summary>
        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.SubsanacionAtencPolicialReporteListar(desde, hasta, filtro);
        }
    }
}
