using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Inm.ReportesForm
{
    /// <summary>Reportes Impresión CE Trámites Web: the rows ImpresionRceListarTramitesWeb gives for the dates and filter.</summary>
    public class FrmReporteImpresionTramWebCE : FrmListaPorFechas
    {
        public FrmReporteImpresionTramWebCE()
        {
            this.Text = "Reportes Impresión CE Trámites Web";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.ImpresionRceListarTramitesWeb(desde, hasta, filtro);
        }
    }
}
