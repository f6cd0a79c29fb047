using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte Trámites Observados y Subsanados por Datos Biométricos: the rows TramiteSubsanacionListar gives for the dates and filter.</summary>
    public class FrmConsultaTramitesObservados : FrmListaPorFechas
    {
        public FrmConsultaTramitesObservados()
        {
            this.Text = "Reporte Trámites Observados y Subsanados por Datos Biométricos";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.TramiteSubsanacionListar(desde, hasta, filtro);
        }
    }
}
