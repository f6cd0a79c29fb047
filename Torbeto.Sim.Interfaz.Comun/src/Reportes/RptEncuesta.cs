using CrystalDecisions.CrystalReports.Engine;

namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
	/// <summary>
	/// The survey's informative note (FrmEncuesta): a list of NotaInformativa as its data source.
	/// </summary>
	public class RptEncuesta : ReportClass
	{
		public RptEncuesta()
		{
		}

		public override string ResourceName
		{
			get { return "RptEncuesta.rpt"; }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			get { return "Torbeto.Sim.Interfaz.Comun.Reportes.RptEncuesta.rpt"; }
			set { }
		}
	}
}
