using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte de Trámites Subsanados en Agencia Digital: the rows TramiteInmListarSubsanadosAgenciaDigital gives for the dates and filter.</summary>
    public class FrmListarTramiteSubsanadosAgenciaDigital : FrmListaPorFechas
    {
        public FrmListarTramiteSubsanadosAgenciaDigital()
        {
            this.Text = "Reporte de Trámites Subsanados en Agencia Digital";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteInmListarSubsanadosAgenciaDigital(desde, hasta, filtro);
        }
    }
}
