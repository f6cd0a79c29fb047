/*
 * Serializable record tying an operator id to a procedure id, with a Denegado flag, a DataRowState
 * in Estado and an optional Procedimiento object. The two-argument constructor fills only the two
 * ids, through the property setters.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;
	using System.Data;

	[Serializable]
	public class OperadorProcedimiento
	{
		private int m_idOperador;
		private string m_idProcedimiento;
		private bool m_denegado;
		private DataRowState m_Estado;
		/// <summary>
		/// Held independently of m_idProcedimiento, and nothing here keeps the object's
		/// IdProcedimiento equal to it. It stays null unless assigned.
		/// </summary>
		private Procedimiento m_Procedimiento;

		public OperadorProcedimiento()
		{
		}
		public OperadorProcedimiento(int idOperador, string idProc)
		{
			IdOperador = idOperador;
			IdProcedimiento = idProc;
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
		public bool Denegado 
		{
			get
			{
				return m_denegado;
			}
			set 	
			{
				m_denegado = value;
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
		public Procedimiento Procedimiento 
		{
			get 
			{ 
				return m_Procedimiento; 
			}
			set 
			{ 
				m_Procedimiento = value; 
			}
		}

	}
}
