/*
 * Serializable data holder that ties an integer IdFamiliar to a document identifier, a document
 * number and a Principal flag; its properties are plain get/set with no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class DocFamiliar
	{
		private int m_IdFamiliar;
		private string m_IdDocumento;
		private string m_NumeroDoc;
		private bool m_Principal;

		//Constructores
		public DocFamiliar(){}
		/// <summary>
		/// Parameters reuse the field names, so the this. prefix is required; without it each line
		/// would assign a parameter to itself.
		/// </summary>
		public DocFamiliar(int m_IdFamiliar, string m_IdDocumento, string m_NumeroDoc, bool m_Principal)
		{
			this.m_IdFamiliar = m_IdFamiliar;
			this.m_IdDocumento = m_IdDocumento;
			this.m_NumeroDoc = m_NumeroDoc;
			this.m_Principal = m_Principal;
		}

		//Propiedades
		public int IdFamiliar
		{
			get { return m_IdFamiliar; }
			set { m_IdFamiliar = value; }
		}
		public string IdDocumento
		{
			get { return m_IdDocumento; }
			set { m_IdDocumento = value; }
		}
		public string NumeroDoc
		{
			get { return m_NumeroDoc; }
			set { m_NumeroDoc = value; }
		}
		public bool Principal
		{
			get { return m_Principal; }
			set { m_Principal = value; }
		}
	}
}
