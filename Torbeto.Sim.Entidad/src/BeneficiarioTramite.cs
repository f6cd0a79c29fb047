/*
 * Links a tramite number string to a person Guid as a serializable value holder, with no
 * validation.
 */
namespace Torbeto.Sim.Entidad
{
	using System;

	[Serializable]
	public class BeneficiarioTramite
	{
		private string m_NumeroTramite;
		private System.Guid m_IdPersona;

		/// <summary>
		/// With this constructor, NumeroTramite stays null and IdPersona stays Guid.Empty until
		/// they are set.
		/// </summary>
		public BeneficiarioTramite() { }
		public BeneficiarioTramite(string m_NumeroTramite, System.Guid m_IdPersona)
		{
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdPersona = m_IdPersona;
		}

		public string NumeroTramite
		{
			get { return m_NumeroTramite; }
			set { m_NumeroTramite = value; }
		}
		public System.Guid IdPersona
		{
			get { return m_IdPersona; }
			set { m_IdPersona = value; }
		}
	}
}
