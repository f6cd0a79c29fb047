/*
 * Serializable pair of a string identifier and a name; both fields start null and the properties
 * store whatever is assigned, without checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class Dedo
	{
		#region "Atributos"

		private string m_idDedo=null;
		private string m_nombre=null;

		#endregion
	
		#region "Constructores"

		public Dedo(){}

		#endregion

		#region "Propiedades"

		public string IdDedo
		{
			get{return m_idDedo;}
			set{m_idDedo=value;}
		}

		public string Nombre
		{
			get{return m_nombre;}
			set{m_nombre=value;}
		}

		#endregion
	}
}
