using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte de Fraccionamiento: the rows TramiteFraccionamientoListar gives for the dates and filter.</summary>
    public class FrmFraccioReporte : FrmListaPorFechas
    {
        public FrmFraccioReporte()
        {
            this.Text = "Reporte de Fraccionamiento";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteFraccionamientoListar(desde, hasta, filtro);
        }
    }
}
