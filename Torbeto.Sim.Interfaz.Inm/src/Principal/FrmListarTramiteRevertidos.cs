using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte de Trámites Revertidos: the rows TramiteInmListarRevertidos gives for the dates and filter.</summary>
    public class FrmListarTramiteRevertidos : FrmListaPorFechas
    {
        public FrmListarTramiteRevertidos()
        {
            this.Text = "Reporte de Trámites Revertidos";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarRevertidos(desde, hasta, filtro);
        }
    }
}
