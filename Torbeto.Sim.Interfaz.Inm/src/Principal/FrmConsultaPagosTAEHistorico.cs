/*
 * Lists archived TAE payments by passing only the filter text to PagoTasaAnualAntListar, so the
 * rows never depend on a date range.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Consultar Pagos TAE (Histórico) - Archivo: the rows PagoTasaAnualAntListar gives for the filter.</summary>
    public class FrmConsultaPagosTAEHistorico : FrmListaPorFechas
    {
        public FrmConsultaPagosTAEHistorico()
        {
            this.Text = "Consultar Pagos TAE (Histórico) - Archivo";
            UsaFechas = false;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            // The desde and hasta arguments are ignored here.
            return Globales.ServicioRemoto.PagoTasaAnualAntListar(filtro);
        }
    }
}
