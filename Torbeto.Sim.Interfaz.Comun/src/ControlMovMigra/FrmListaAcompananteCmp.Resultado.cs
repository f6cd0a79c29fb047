/*
 * Fills the migratory-movement grid with one companion's history for the current person, fetched
 * from the remote service, and exposes the form's stored result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
	public partial class FrmListaAcompananteCmp : Form
	{
		private void CargaMovimientoMigratorio(Guid uIdPersonaAcompanante)
		{
			List<AcompananteMovMigra> list = new List<AcompananteMovMigra>();
			try
			{
				// Shows only the grid's designed columns instead of one per property.
				DgMovMigra.AutoGenerateColumns = false;
				AcompananteMovMigra acompananteMovMigra = new AcompananteMovMigra();
				acompananteMovMigra.sTipo = "05";
				acompananteMovMigra.uIdPersona = uIdPersona;
				acompananteMovMigra.uIdPersonaAcom = uIdPersonaAcompanante;
				list = Globales.ServicioRemoto.AcompananteMovMigratorioListaHistorialMovimiento(acompananteMovMigra);
				DgMovMigra.DataSource = list;
			}
			catch (Exception ex)
			{
				// If the call fails, the grid keeps its previous data source.
				SimException.LanzarError(ex);
			}
		}

		public AcompananteMovMigra DevuelveResultado()
		{
			return oGuardaFinal;
		}
	}
}
