/*
 * Serializable link record holding an operator id and a group id, with a DataRowState in Estado
 * and a setPass flag. Every property stores and returns its field without checks.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;
	using System.Data;

	[Serializable]
	public class GrupoOperador
	{
		private int m_idOperador;
		private int m_idGrupo;
		/// <summary>
		/// Until assigned this holds 0, which matches none of the named DataRowState values.
		/// </summary>
		private DataRowState m_Estado;
		private bool m_setPass=false;

		public GrupoOperador()
		{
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
		public int IdGrupo
		{
			get
			{
				return m_idGrupo;
			}
			set
			{
				m_idGrupo = value;
			}
		}
		public DataRowState Estado
		{
			get
			{
				return m_Estado;
			}
			set
			{
				m_Estado=value;
			}
		}
		public bool setPass
		{
			get
			{
				return m_setPass;
			}
			set
			{
				m_setPass=value;
			}
		}



	}
}
