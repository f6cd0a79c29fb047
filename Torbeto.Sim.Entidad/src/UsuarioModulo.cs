/*
 * Serializable record linking an int user id to a string module id, with a NomModulo string backed
 * by m_NombModulo.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class UsuarioModulo
	{
		private int m_idUsuario;
		private string m_idModulo;
		private string m_NombModulo;

		public UsuarioModulo()
		{

		}
		public UsuarioModulo(int IdUsuario, string IdModulo)
		{
			// Both parameters share their property names, so this. is what routes them to the
			// properties.
			this.IdUsuario = IdUsuario;
			this.IdModulo = IdModulo;
		}

		public int IdUsuario
		{
			get
			{
				return m_idUsuario;
			}
			set
			{
				m_idUsuario = value;
			}
		}
		public string IdModulo
		{
			get
			{
				return m_idModulo;
			}
			set
			{
				m_idModulo = value;
			}
		}

		public string NomModulo
		{
			get
			{
				return m_NombModulo;
			}
			set
			{
				m_NombModulo = value;
			}			
		}
	}
}
