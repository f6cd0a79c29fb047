/*
 * Foreigner restriction list. Dates are hidden and Consultar ignores them, sending only the
 * trimmed, upper-case filter to the service. Whatever list comes back, including null, is bound to
 * the grid by the base screen.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Restricciones de Extranjeros: the rows ExtranjeroNoTramitesListar gives for the filter.</summary>
    public class FrmRestriccionExtranjero : FrmListaPorFechas
    {
        public FrmRestriccionExtranjero()
        {
            this.Text = "Restricciones de Extranjeros";
            UsaFechas = false;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.ExtranjeroNoTramitesListar(filtro);
        }
    }
}
