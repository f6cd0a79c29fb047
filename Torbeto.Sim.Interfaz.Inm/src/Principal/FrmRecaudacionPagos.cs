using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte de Recaudación: the rows PagosRecaudacionListar gives for the dates and filter.</summary>
    public class FrmRecaudacionPagos : FrmListaPorFechas
    {
        public FrmRecaudacionPagos()
        {
            this.Text = "Reporte de Recaudación";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.PagosRecaudacionListar(desde, hasta, filtro);
        }
    }
}
