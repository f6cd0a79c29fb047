/*
 * Holds one detail line of a notification as five private fields, each read and written through an
 * unchecked property, set either one by one after the empty constructor or all at once by the
 * five-argument one.
 */
using System;


namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Field-based serializers store the private field names, so renaming them can break reading
    /// stored data.
    /// </summary>
    [Serializable]
    public class DetalleNotificacion
    {
		#region Variables Locales
		/// <summary>
		///		Variables Locales
		/// </summary>
		
		private string m_IdDetalleNot;
		/// <summary>
		/// After the empty constructor the strings stay null, NroOrden 0 and Activo false.
		/// </summary>
		private string m_NroNotificacion;
		private int m_NroOrden;
		private string m_Descripcion;
		private bool m_Activo;
		#endregion
		
		#region Constructores
		/// <summary>
		///		Constructores
		/// </summary>
		public DetalleNotificacion(){}
		
		/// <summary>
		/// Parameters share the field names, so each assignment needs this. to reach the field.
		/// </summary>
		public DetalleNotificacion(string m_IdDetalleNot,string m_NroNotificacion,int m_NroOrden,string m_Descripcion,bool m_Activo)
		{
			this.m_IdDetalleNot=m_IdDetalleNot;
			this.m_NroNotificacion=m_NroNotificacion;
			this.m_NroOrden=m_NroOrden;
			this.m_Descripcion=m_Descripcion;
			this.m_Activo=m_Activo;
		}
		#endregion
		
		#region Propiedades
		/// <summary>
		///		Propiedades
		/// </summary>
		
		public string IdDetalleNot
		{
			get{ return m_IdDetalleNot; }
			set{ m_IdDetalleNot = value; }
		}
		
		public string NroNotificacion
		{
			get{ return m_NroNotificacion; }
			set{ m_NroNotificacion = value; }
		}
		
		public int NroOrden
		{
			get{ return m_NroOrden; }
			set{ m_NroOrden = value; }
		}
		
		public string Descripcion
		{
			get{ return m_Descripcion; }
			set{ m_Descripcion = value; }
		}
		
		public bool Activo
		{
			get{ return m_Activo; }
			set{ m_Activo = value; }
		}
		#endregion
	}
}
