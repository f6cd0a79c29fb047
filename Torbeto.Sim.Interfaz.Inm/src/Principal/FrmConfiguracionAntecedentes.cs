/*
 * Lists the antecedent check settings the service returns for the text filter.
 */
using System;
using System.Collections;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Configuración de Antecedentes: the rows ModoVerificaAntecedenteInmListar gives for the filter.</summary>
    public class FrmConfiguracionAntecedentes : FrmListaPorFechas
    {
        public FrmConfiguracionAntecedentes()
        {
            this.Text = "Configuración de Antecedentes";
            // Consultar ignores desde and hasta. Only the filter reaches the service.
            UsaFechas = false;
        }

        protected override IList Consultar(DateTime desde, DateTime hasta, string filtro)
        {
            return Globales.ServicioRemoto.ModoVerificaAntecedenteInmListar(filtro);
        }
    }
}
