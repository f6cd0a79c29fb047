using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Estadística de Atención: the rows TramiteInmListarAtencion gives for the dates and filter.</summary>
    public class FrmEstadisticaAtencion : FrmListaPorFechas
    {
        public FrmEstadisticaAtencion()
        {
            this.Text = "Estadística de Atención";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarAtencion(desde, hasta, filtro);
        }
    }
}
