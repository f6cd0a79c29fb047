/*
 * Holds one UnidadOrganica entry, an integer id, a description and an active flag, as serializable
 * properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class UnidadOrganica
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public UnidadOrganica()
		{
		}
		
		#region atributos privados
		private int m_CodigoUnidadOrganica;
		private string m_Descripcion;
		/// <summary>
		/// Starts true, so a new instance is active unless bActivo is set to false.
		/// </summary>
		private Boolean m_Activo=true;
		#endregion
		
		#region Set y Get de atributos

		public Int32 nIdSirhUnidadOrganica{
			get{return m_CodigoUnidadOrganica;}
			set{m_CodigoUnidadOrganica = value;}
		}

		public String sDescripcion{
			get{return m_Descripcion;}
			set{m_Descripcion = value;}
		}

		public Boolean bActivo
		{
			get {return m_Activo;}
			set {m_Activo = value;}
		}
		#endregion
	}
}
