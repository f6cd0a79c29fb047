/*
 * Serializable pair of an int station id and a string module id, each a plain get/set property
 * with no checks.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class EstacionModulo
	{
		private int m_idEstacion;
		private string m_idModulo;

		public EstacionModulo()
		{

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
	}
}
