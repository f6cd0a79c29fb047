/*
 * Holds a motive, with an id, a description, a type id and an optional active flag, as a
 * serializable record.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de Motivo.
	/// </summary>
	[Serializable()]
	public class Motivo
	{
		#region miembros de datos

		private int m_IdMotivo;
		private string m_Descripcion;
		private int m_IdTipoMotivo;
		/// <summary>
		/// The field initializer runs before either constructor body, so Activo starts as false,
		/// not null. It becomes null only when null is assigned through the property.
		/// </summary>
		private Nullable<bool> m_Activo =false;   //* Nullable inicializa en null*/

		#endregion

		#region constructor(es)

		public Motivo() { }


		/// <summary>
		/// Leaves Activo at its initial value of false.
		/// </summary>
		public Motivo(int m_IdMotivo,string m_Descripcion,int m_IdTipoMotivo
			)
		{
			this.m_IdMotivo= m_IdMotivo;
			this.m_Descripcion= m_Descripcion;
			this.m_IdTipoMotivo= m_IdTipoMotivo;
		}
		#endregion

		#region Propiedades

		public int IdMotivo 
		{
			get
			{
				return m_IdMotivo;
			}
			set
			{
				m_IdMotivo = value;
			}
		}
		public string Descripcion 
		{
			get
			{
				return m_Descripcion;
			}
			set
			{
				m_Descripcion = value;
			}
		}
		public Nullable<bool> Activo 
		{
			get
			{
				return m_Activo;
			}
			set
			{
				m_Activo = value;
			}
		}
		public int IdTipoMotivo 
		{
			get
			{
				return m_IdTipoMotivo;
			}
			set
			{
				m_IdTipoMotivo = value;
			}
		}
		#endregion

	}
}
