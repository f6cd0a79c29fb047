/*
 * Serializable Usuario subtype adding an int IdCorrelativo, optional start and end DateTimes and
 * its own IdModulo string.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class UsuarioDigitacion : Usuario
	{
		private int m_IdCorrelativo;
		private DateTime? m_FechaDigIni;
		private DateTime? m_FechaDigFin;
		private string m_IdModulo;

		/// <summary>
		/// Implicitly runs Usuario(), so Tipo is 'U' and ActivoSe is false. Both dates start as
		/// null, meaning unset, and nothing checks the start against the end.
		/// </summary>
		public UsuarioDigitacion()
		{

		}
		public int IdCorrelativo
		{
			get
			{
				return m_IdCorrelativo;
			}
			set
			{
				m_IdCorrelativo = value;
			}
		}
		public DateTime? FechaDigIni
		{
			get
			{
				return m_FechaDigIni;
			}
			set
			{
				m_FechaDigIni = value;
			}
		}

		public DateTime? FechaDigFin
		{
			get
			{
				return m_FechaDigFin;
			}
			set
			{
				m_FechaDigFin = value;
			}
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

	}
}
