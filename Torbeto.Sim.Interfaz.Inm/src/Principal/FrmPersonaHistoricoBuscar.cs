/*
 * Historical person search. Dates are hidden and Consultar ignores them, sending only the trimmed,
 * upper-case filter to the service. Whatever list comes back, including null, is bound to the grid
 * by the base screen.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Buscar Persona (Histórico) - Archivo: the rows PersonaHistoricoBuscar gives for the filter.</summary>
    public class FrmPersonaHistoricoBuscar : FrmListaPorFechas
    {
        public FrmPersonaHistoricoBuscar()
        {
            this.Text = "Buscar Persona (Histórico) - Archivo";
            UsaFechas = false;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.PersonaHistoricoBuscar(filtro);
        }
    }
}
