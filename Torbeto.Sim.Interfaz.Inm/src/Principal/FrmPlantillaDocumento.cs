using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Plantillas de Pago por Trámite: the rows PagoTramitePlantillaListar gives for the filter.</summary>
    public class FrmPlantillaDocumento : FrmListaPorFechas
    {
        public FrmPlantillaDocumento()
        {
            this.Text = "Plantillas de Pago por Trámite";
            UsaFechas = false;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.PagoTramitePlantillaListar(filtro);
        }
    }
}
