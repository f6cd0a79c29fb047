/*
 * Holds one count of a type of movement for a date, operator, operator shift, dependency and
 * module, as a serializable object with plain get/set properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class Record
	{
		/// <summary>
		/// The date is not nullable and reads DateTime.MinValue until set. The int fields read 0
		/// and the strings null.
		/// </summary>
		private DateTime m_fecha;
		private int m_idOperador;
		private string m_idDependencia;
		private string m_idModulo;
		private string m_TipoMovimiento;
		private int m_IdTurnoOperador;
		/// <summary>
		/// Cantidad is an Int32 with no range check, so negative values are accepted as given.
		/// </summary>
		private int m_cantidad;

        public Record(){}

		public DateTime Fecha 
		{
			get { return m_fecha; }
			set { m_fecha = value; }
		}
		public int IdOperador 
		{
			get { return m_idOperador; }
			set { m_idOperador = value; }
		}
		public string IdDependencia 
		{
			get { return m_idDependencia; }
			set { m_idDependencia = value; }
		}
		public string IdModulo 
		{
			get { return m_idModulo; }
			set { m_idModulo = value; }
		}
		public string TipoMovimiento 
		{
			get { return m_TipoMovimiento; }
			set { m_TipoMovimiento = value; }
		}
		public int IdTurnoOperador 
		{
			get { return m_IdTurnoOperador; }
			set { m_IdTurnoOperador = value; }
		}
		public int Cantidad 
		{
			get { return m_cantidad; }
			set { m_cantidad = value; }
		}
	}
}
