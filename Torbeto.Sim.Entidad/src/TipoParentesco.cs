/*
 * Holds one TipoParentesco entry, an integer id, a description, an active flag and CodAnterior, as
 * serializable get/set properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class TipoParentesco
	{
		#region atributos privados
		private int m_IdParentesco;
		private string m_Descripcion;
		private Boolean m_Activo;
		private string m_CodAnterior;
		#endregion
		
		#region Constructor por defecto 
		public TipoParentesco(){}
		#endregion
		
		#region Constructor con parámetros 
		/// <summary>
		/// Leaves IdParentesco at 0 and CodAnterior null.
		/// </summary>
		public TipoParentesco(string m_Descripcion, bool m_Activo)
		{
			this.m_Descripcion = m_Descripcion;
			this.m_Activo = m_Activo;
		}

		/// <summary>
		/// Leaves Activo false, so an instance built this way reads as inactive unless Activo is
		/// set afterwards.
		/// </summary>
		public TipoParentesco(int m_IdParentesco, string m_Descripcion)
		{
			this.m_IdParentesco = m_IdParentesco;
			this.m_Descripcion = m_Descripcion;
		}
		#endregion
		
		#region Set y Get de atributos
		public int IdParentesco { 
			get {return m_IdParentesco;} 
			set {m_IdParentesco = value;}  
		} 
		public string Descripcion { 
			get {return m_Descripcion;} 
			set {m_Descripcion = value;}  
		}
		/// <summary>
		/// No constructor sets this; only the property assigns it.
		/// </summary>
		public string CodAnterior { 
			get {return m_CodAnterior;} 
			set {m_CodAnterior = value;}  
		}
		public Boolean Activo { 
			get {return m_Activo;} 
			set {m_Activo = value;}  
		} 
		#endregion
	}
}
