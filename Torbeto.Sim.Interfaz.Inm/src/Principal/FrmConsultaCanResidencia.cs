using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Reporte de C. de Residencia - C. de Calidad Migratoria: the rows CancelacionListar gives for the dates and filter.</summary>
    public class FrmConsultaCanResidencia : FrmListaPorFechas
    {
        public FrmConsultaCanResidencia()
        {
            this.Text = "Reporte de C. de Residencia - C. de Calidad Migratoria";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.CancelacionListar(desde, hasta, filtro);
        }
    }
}
