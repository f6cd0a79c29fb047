/*
 * Serializable holder for two strings, Empresa_Id and Empresa, each a plain get/set property with
 * no validation.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class InstitucionWeb
	{
		private string m_Empresa_Id;
		private string m_Empresa;

		public InstitucionWeb()
		{
		}

		public string Empresa_Id
		{
			get{return m_Empresa_Id;}
			set{m_Empresa_Id=value;}
		}
		public string Empresa
		{
			get{return m_Empresa;}
			set{m_Empresa=value;}
		}
	}
}
