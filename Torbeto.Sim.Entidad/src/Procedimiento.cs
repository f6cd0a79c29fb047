/*
 * Serializable record for a procedure: string ids for itself and its module, a name, an Activo
 * flag, a CodAnterior string and an int TipoUsuario. Only a parameterless constructor exists, so
 * every field starts at its default.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class Procedimiento
	{
		private string m_idProcedimiento;
		private string m_idModulo;
		private string m_nombre;
		private bool m_activo;
		private string m_codAnterior;
		/// <summary>
		/// A plain int with no range check; it is 0 until assigned.
		/// </summary>
		private int m_TipoUsuario;

		public Procedimiento()
		{
		}
		public string IdProcedimiento 
		{
			get
			{
				return m_idProcedimiento;
			}
			set 	
			{
				m_idProcedimiento = value;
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
		public string Nombre 
		{
			get
			{
				return m_nombre;
			}
			set 	
			{
				m_nombre = value;
			}
		}
		public bool Activo 
		{
			get
			{
				return m_activo;
			}
			set 	
			{
				m_activo = value;
			}
		}
		public string CodAnterior 
		{
			get
			{
				return m_codAnterior;
			}
			set 	
			{
				m_codAnterior = value;
			}
		}

		public int TipoUsuario 
		{
			get
			{
				return m_TipoUsuario;
			}
			set 	
			{
				m_TipoUsuario = value;
			}
		}
	}
}
