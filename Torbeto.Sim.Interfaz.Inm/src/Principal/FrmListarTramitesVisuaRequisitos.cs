/*
 * Lists procedures for requirement viewing by handing the date range and filter text unchanged to
 * TramiteInmListarVisualizacionRequisitos and returning that service's list as is.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Visualización de Requisitos: the rows TramiteInmListarVisualizacionRequisitos gives for the dates and filter.</summary>
    public class FrmListarTramitesVisuaRequisitos : FrmListaPorFechas
    {
        public FrmListarTramitesVisuaRequisitos()
        {
            this.Text = "Visualización de Requisitos";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarVisualizacionRequisitos(desde, hasta, filtro);
        }
    }
}
