/*
 * Holds a code, a description and a decimal amount as one serializable record; each property
 * stores and returns its value unchanged, with no checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class AbonoCargo
	{
		private string m_Codigo;
		private string m_Descripcion;
		private decimal m_Monto;

		public string Codigo
		{
			get
			{
				return m_Codigo;
			}
			set
			{
				m_Codigo = value;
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

		public decimal Monto
		{
			get
			{
				return m_Monto;
			}
			set
			{
				m_Monto = value;
			}
		}
	}
}
