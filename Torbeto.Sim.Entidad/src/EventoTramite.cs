/*
 * Serializable event entry for a trámite, holding event and reason ids, two dates, a one-letter
 * state code and display texts. The full constructor fills the values the caller supplies and
 * leaves IdEventoTramite, FechaRegistro and both description texts at their defaults. EstadoDesc
 * is the only computed member and turns the state code into a label.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class EventoTramite
	{
		#region "Atributos"

		private int m_IdEventoTramite = 0;
		private string m_NumeroTramite = string.Empty;
		private int m_IdEvento = 0;
		/// <summary>
		/// Nullable, so an event can carry no reason id.
		/// </summary>
		private Nullable<int> m_IdMotEve = null;
		/// <summary>
		/// Both dates start at DateTime.MinValue, not null; FechaRegistro is never set by the
		/// constructor, so it keeps that value until assigned.
		/// </summary>
		private DateTime m_FechaEvento = DateTime.MinValue;
		private DateTime m_FechaRegistro = DateTime.MinValue;
		private string m_EstadoTramite = string.Empty;
		private string m_Observaciones = string.Empty;
		private string m_EventoDesc = string.Empty;
		private string m_MotEventoDesc = string.Empty;

		#endregion

		#region "Constructores"

		public EventoTramite(){}
		/// <summary>
		/// The parameters share the field names, so the this. prefix on each left side is what
		/// makes the assignment reach the field; without it each line would assign a parameter to
		/// itself and leave the field at its default.
		/// </summary>
		public EventoTramite(
			string m_NumeroTramite
			, int m_IdEvento
			, Nullable<int> m_IdMotEve
			, DateTime m_FechaEvento
			, string m_EstadoTramite
			, string m_Observaciones)
		{
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdEvento = m_IdEvento;
			this.m_IdMotEve = m_IdMotEve;
			this.m_FechaEvento = m_FechaEvento;
			this.m_EstadoTramite = m_EstadoTramite;
			this.m_Observaciones = m_Observaciones;
		}

		#endregion

		#region "Propiedades"

		public int IdEventoTramite
		{
			get { return m_IdEventoTramite;}
			set { m_IdEventoTramite = value;}
		}

		public string NumeroTramite
		{
			get { return m_NumeroTramite;}
			set { m_NumeroTramite = value;}
		}

		public int IdEvento
		{
			get { return m_IdEvento;}
			set { m_IdEvento = value;}
		}

		public Nullable<int> IdMotEve
		{
			get { return m_IdMotEve;}
			set { m_IdMotEve = value;}
		}

		public DateTime FechaEvento
		{
			get { return m_FechaEvento;}
			set { m_FechaEvento = value;}
		}

		public DateTime FechaRegistro
		{
			get { return m_FechaRegistro;}
			set { m_FechaRegistro = value;}
		}

		public string EstadoTramite
		{
			get { return m_EstadoTramite;}
			set { m_EstadoTramite = value;}
		}

		public string Observaciones
		{
			get { return m_Observaciones;}
			set { m_Observaciones = value;}
		}

		public string EventoDesc
		{
			get { return m_EventoDesc; }
			set { m_EventoDesc = value; }
		}

		public string MotEventoDesc
		{
			get { return m_MotEventoDesc; }
			set { m_MotEventoDesc = value; }
		}

		/// <summary>
		/// Computed on every read from m_EstadoTramite using C# string ==, which is ordinal and
		/// case-sensitive: "A" gives "APROBADO", while "a", null, empty or any other code gives
		/// "&lt;No Especificado&gt;".
		/// </summary>
		public string EstadoDesc
		{
			get
			{
				return m_EstadoTramite == "P" ? "PENDIENTE" :
					   m_EstadoTramite == "R" ? "ANULADO" :
					   m_EstadoTramite == "D" ? "DENEGADO" :
					   m_EstadoTramite == "A" ? "APROBADO" :
					   m_EstadoTramite == "E" ? "DESISTIDO" : "<No Especificado>";
			}
		}

		#endregion
	}
}
