/*
 * Lists the procedures that the remote TramiteInmListarReporte call returns. The base list screen
 * supplies the date range and filter text and displays the rows.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>Reportes Trámites Inmigración: the rows TramiteInmListarReporte gives for the dates and filter.</summary>
    public class FrmReporteTramitesInm : FrmListaPorFechas
    {
        public FrmReporteTramitesInm()
        {
            this.Text = "Reportes Trámites Inmigración";
        }

        /// <summary>
        /// The dates and filter go to the service exactly as given, with no check here that desde
        /// comes before hasta.
        /// </summary>
        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarReporte(desde, hasta, filtro);
        }
    }
}
