/*
 * Carries one authority record as plain get/set properties over private fields, marked
 * Serializable so the runtime's serializers can write those fields. It has no behaviour of its
 * own; callers fill it field by field after the empty constructor or through the seven-argument
 * constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class Autoridad
	{ 
		#region atributos privados
		private int m_IdAutoridad;
		private string m_IdInstitucion;
		private string m_NombreInstitucion;
		private int m_IdTipoAutoridad;
		private string m_DescripcionTipoAutoridad;
		private string m_Nombre;
		private string m_Cargo;
		private string m_Direccion;
		private string m_Contacto;
		/// <summary>
		/// Boolean is the same type as bool, so a new instance starts with Activo false.
		/// </summary>
		private Boolean m_Activo;
		#endregion
		
		#region Constructor por defecto 
		public Autoridad(){}
		#endregion
		
		#region Constructor con parámetros 
		/// <summary>
		/// Sets seven of the ten fields; IdAutoridad stays 0, and NombreInstitucion and
		/// DescripcionTipoAutoridad stay null until assigned through their properties.
		/// </summary>
		public Autoridad(
			string m_IdInstitucion,
			int m_IdTipoAutoridad,
			string m_Nombre,
			string m_Cargo,
			string m_Direccion,
			string m_Contacto,
			bool m_Activo
			)
		{
			// Parameters share the field names, so this. is needed to reach the fields; without it
			// each line would assign a parameter to itself and leave the field unset.
			this.m_IdInstitucion = m_IdInstitucion;
			this.m_IdTipoAutoridad = m_IdTipoAutoridad;
			this.m_Nombre = m_Nombre;
			this.m_Cargo = m_Cargo;
			this.m_Direccion = m_Direccion;
			this.m_Contacto = m_Contacto;
			this.m_Activo = m_Activo;
		}
		#endregion
		
		#region Set y Get de atributos
		public int IdAutoridad { 
			get {return m_IdAutoridad;} 
			set {m_IdAutoridad = value;}  
		} 
		public string IdInstitucion { 
			get {return m_IdInstitucion;} 
			set {m_IdInstitucion = value;}  
		} 
		public string NombreInstitucion { 
			get {return m_NombreInstitucion;} 
			set {m_NombreInstitucion = value;}  
		} 
		public int IdTipoAutoridad { 
			get {return m_IdTipoAutoridad;} 
			set {m_IdTipoAutoridad = value;}  
		} 
		public string DescripcionTipoAutoridad { 
			get {return m_DescripcionTipoAutoridad;} 
			set {m_DescripcionTipoAutoridad = value;}  
		} 
		public string Nombre { 
			get {return m_Nombre;} 
			set {m_Nombre = value;}  
		} 
		public string Cargo { 
			get {return m_Cargo;} 
			set {m_Cargo = value;}  
		} 
		public string Direccion { 
			get {return m_Direccion;} 
			set {m_Direccion = value;}  
		} 
		public string Contacto { 
			get {return m_Contacto;} 
			set {m_Contacto = value;}  
		} 
		public Boolean Activo { 
			get {return m_Activo;} 
			set {m_Activo = value;}  
		} 
		#endregion
	}
}
