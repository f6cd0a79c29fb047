using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Listado de Permiso de Trabajo Provisional: the rows PermisoTrabajoExtraListar gives for the dates and filter.</summary>
    public class FrmListadoPermisoTrabajo : FrmListaPorFechas
    {
        public FrmListadoPermisoTrabajo()
        {
            this.Text = "Listado de Permiso de Trabajo Provisional";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.PermisoTrabajoExtraListar(desde, hasta, filtro);
        }
    }
}
