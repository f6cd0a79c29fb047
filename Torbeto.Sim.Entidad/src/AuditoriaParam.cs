/*
 * Holds one recorded change to a named value: the name, the value before and after, the session it
 * came from, and details of the user, the station and the dependency. It has no logic. The
 * four-argument constructor fills in only the change and the session. The remaining properties,
 * including the id and FechaHora, are set later through their setters.
 */
namespace Torbeto.Sim.Entidad
{
	using System;

	/// <summary>
	/// With [Serializable] the runtime serializer writes every private field. Renaming or retyping
	/// a field therefore changes the serialized form.
	/// </summary>
	[Serializable]
	public class AuditoriaParam
	{
		private int m_IdAuditoriaParam;
		private string m_Nombre;
		private DateTime m_FechaHora;
		private string m_ValorAnterior;
		private string m_ValorActual;
		private int m_IdSesion;
		private string m_LoginUsuario;
		private string m_NombreUsuario;
		private string m_NombreEstacion;
		private string m_IdDependencia;

		public AuditoriaParam() { }
		/// <summary>
		/// The parameters have the same names as the fields, so each assignment needs `this.`.
		/// Without it, each parameter would be assigned to itself and the field would keep its
		/// default. Fields not passed here stay at their defaults: IdAuditoriaParam 0, FechaHora
		/// DateTime.MinValue, and the user, station and dependency strings null.
		/// </summary>
		public AuditoriaParam(string m_Nombre, string m_ValorAnterior, string m_ValorActual, int m_IdSesion)
		{
			this.m_Nombre = m_Nombre;
			this.m_ValorAnterior = m_ValorAnterior;
			this.m_ValorActual = m_ValorActual;
			this.m_IdSesion = m_IdSesion;
		}

		public int IdAuditoriaParam { 
			get { return m_IdAuditoriaParam; }
			set { m_IdAuditoriaParam = value; }
		}
		public string Nombre { 
			get { return m_Nombre; }
			set { m_Nombre = value; }
		}
		public DateTime FechaHora { 
			get { return m_FechaHora; }
			set { m_FechaHora = value; }
		}
		public string ValorAnterior { 
			get { return m_ValorAnterior; }
			set { m_ValorAnterior = value; }
		}
		public string ValorActual { 
			get { return m_ValorActual; }
			set { m_ValorActual = value; }
		}
		public int IdSesion { 
			get { return m_IdSesion; }
			set { m_IdSesion = value; }
		}
		public string LoginUsuario { 
			get { return m_LoginUsuario; }
			set { m_LoginUsuario = value; }
		}
		public string NombreUsuario { 
			get { return m_NombreUsuario; }
			set { m_NombreUsuario = value; }
		}
		public string NombreEstacion { 
			get { return m_NombreEstacion; }
			set { m_NombreEstacion = value; }
		}
		public string IdDependencia { 
			get { return m_IdDependencia; }
			set { m_IdDependencia = value; }
		}
	}
}
