using CrystalDecisions.CrystalReports.Engine;

namespace Torbeto.Sim.Interfaz.Comun
{
	/// <summary>
	/// Form F001 of a passport procedure (FrmPersona): the procedure's data as parameters.
	/// </summary>
	public class RptFormularioF001 : ReportClass
	{
		public RptFormularioF001()
		{
		}

		public override string ResourceName
		{
			get { return "RptFormularioF001.rpt"; }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			get { return "Torbeto.Sim.Interfaz.Comun.RptFormularioF001.rpt"; }
			set { }
		}
	}
}
