/*
 * Serializable record describing a module: string id, name, description, version, executable and
 * server, plus boolean flags and a CodAnterior string. Properties store and return their fields
 * unchanged. Only NombreCompuesto derives a value, joining the id and the name.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class Modulo
	{
		private string m_IdModulo;
		private string m_Nombre;
		private string m_Descripcion;
		private string m_Version;
		private string m_Ejecutable;
		private string m_Servidor;
		private bool m_Actualizable;
		private bool m_RestHorario;
		private string m_CodAnterior;
		private bool m_Activo;

		public Modulo()
		{
		}
		/// <summary>
		/// The parameters share the field names, so the this. qualifier is what makes the
		/// assignments reach the fields. Every other field keeps its default: null for strings,
		/// false for flags.
		/// </summary>
		public Modulo(string m_IdModulo, string m_Nombre)
		{
			this.m_IdModulo = m_IdModulo;
			this.m_Nombre = m_Nombre;
		}
		public string IdModulo
		{
			get
			{
				return m_IdModulo;
			}
			set
			{
				m_IdModulo = value;
			}
		}
		public string Nombre
		{
			get
			{
				return m_Nombre;
			}
			set
			{
				m_Nombre = value;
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
		public string Version
		{
			get
			{
				return m_Version;
			}
			set
			{
				m_Version = value;
			}
		}
		public string Ejecutable
		{
			get
			{
				return m_Ejecutable;
			}
			set
			{
				m_Ejecutable = value;
			}
		}

		public string Servidor
		{
			get
			{
				return m_Servidor;
			}
			set
			{
				m_Servidor = value;
			}
		}
		public bool Actualizable
		{
			get
			{
				return m_Actualizable;
			}
			set
			{
				m_Actualizable = value;
			}
		}

		public bool RestHorario
		{
			get
			{
				return m_RestHorario;
			}
			set
			{
				m_RestHorario = value;
			}
		}
		public string CodAnterior
		{
			get
			{
				return m_CodAnterior;
			}
			set
			{
				m_CodAnterior = value;
			}
		}
		public bool Activo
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
		/// <summary>
		/// Read-only and rebuilt on every read from the two fields. For example, id "AB" and name
		/// "Caja" give "AB - Caja". A null part concatenates as empty, so a null name gives "AB -
		/// ".
		/// </summary>
		public string NombreCompuesto
		{
			get
			{
				return m_IdModulo+" - "+m_Nombre;
			}
		}

	}
}
