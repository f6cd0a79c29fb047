using CrystalDecisions.CrystalReports.Engine;

namespace Torbeto.Sim.Interfaz.Comun
{
	/// <summary>
	/// Form F001, second layout (LibSimPas, by the procedure's type): the procedure's data as parameters.
	/// </summary>
	public class RptFormularioF001_A : ReportClass
	{
		public RptFormularioF001_A()
		{
		}

		public override string ResourceName
		{
			get { return "RptFormularioF001_A.rpt"; }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			get { return "Torbeto.Sim.Interfaz.Comun.RptFormularioF001_A.rpt"; }
			set { }
		}
	}
}
