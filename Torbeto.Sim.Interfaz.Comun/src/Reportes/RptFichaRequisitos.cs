using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
	/// <summary>
	/// The requirements sheet of a procedure (FrmRequisito): the list of requirements as its data
	/// source, with the parameters Operador, NroTramite, DescTramite, CalidadMigratoria and
	/// Dependencia.
	/// </summary>
	public class RptFichaRequisitos : ReportClass
	{
		public RptFichaRequisitos()
		{
		}

		public override string ResourceName
		{
			get { return "RptFichaRequisitos.rpt"; }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			get { return "Torbeto.Sim.Interfaz.Comun.Reportes.RptFichaRequisitos.rpt"; }
			set { }
		}
	}
}
