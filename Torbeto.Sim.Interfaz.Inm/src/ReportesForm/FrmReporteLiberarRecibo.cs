using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>Reporte de Liberación de Recibo: the rows ReciboListarLiberados gives for the dates and filter.</summary>
    public class FrmReporteLiberarRecibo : FrmListaPorFechas
    {
        public FrmReporteLiberarRecibo()
        {
            this.Text = "Reporte de Liberación de Recibo";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.ReciboListarLiberados(desde, hasta, filtro);
        }
    }
}
