using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Impresión Masiva de Carné PTP: the rows ImpresionMasivaCPTPListar gives for the dates and filter.</summary>
    public class FrmConsultaImpresionPTP : FrmListaPorFechas
    {
        public FrmConsultaImpresionPTP()
        {
            this.Text = "Impresión Masiva de Carné PTP";
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.ImpresionMasivaCPTPListar(desde, hasta, filtro);
        }
    }
}
