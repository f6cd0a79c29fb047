using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Trámites Pendientes: the rows TramiteInmListarPendientes gives for the dates and filter.</summary>
    public class FrmTramitesPendientes : FrmListaPorFechas
    {
        public FrmTramitesPendientes()
        {
            this.Text = "Trámites Pendientes";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarPendientes(desde, hasta, filtro);
        }
    }
}
