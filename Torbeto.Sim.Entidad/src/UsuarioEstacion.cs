/*
 * Serializable record linking an operator id to a station id. It also carries the station's name
 * and an IdDepEstacion string, which only the setters fill.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class UsuarioEstacion
	{
		private int m_idOperador;
		private int m_idEstacion;
		private string m_NomEstacion;
		private string m_IdDepEstacion;

		public UsuarioEstacion()
		{
		}
		public UsuarioEstacion(int idOperador, int IdEstacion)
		{
			IdOperador = idOperador;
			// The parameter shares the property's name, so this. is required. Without it, the
			// parameter would be assigned to itself and IdEstacion would stay 0.
			this.IdEstacion = IdEstacion;
		}

		public int IdOperador
		{
			get
			{
				return m_idOperador;
			}
			set
			{
				m_idOperador = value;
			}
		}
		public int IdEstacion
		{
			get
			{
				return m_idEstacion;
			}
			set
			{
				m_idEstacion = value;
			}
		}
		public string NomEstacion
		{
			get
			{
				return m_NomEstacion;
			}
			set
			{
				m_NomEstacion = value;
			}
		}
		public string IdDepEstacion
		{
			get
			{
				return m_IdDepEstacion;
			}
			set
			{
				m_IdDepEstacion = value;
			}
		}
	}
}
