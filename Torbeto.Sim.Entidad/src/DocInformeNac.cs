/*
 * Serializable record of a report and its dictamen, tied to a trámite number, with a second group
 * of Arch fields for a related report and memo. It is a plain property bag: each property reads
 * and writes its own field directly, with no validation or cross-field rule, so callers fill and
 * read it as a whole.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class DocInformeNac
	{
		#region "Atributos"

		/// <summary>
		/// Stays 0 on a new instance; nothing in this class assigns it.
		/// </summary>
		private int m_IdDocNac = 0;
		/// <summary>
		/// Text fields default to string.Empty rather than null, so a fresh instance can have
		/// string members called on them; an explicit null assignment still passes through the
		/// setters.
		/// </summary>
		private string m_NumeroTramite = string.Empty;
		private string m_NumInforme = string.Empty;
		/// <summary>
		/// Dates are Nullable, so an absent date reads as null rather than as DateTime.MinValue.
		/// </summary>
		private Nullable<DateTime> m_FechaInforme = null;
		private string m_NumDictamen = string.Empty;
		private Nullable<DateTime> m_FechaDictamen = null;
		private string m_Tipo = string.Empty;
		private string m_Observaciones = string.Empty;
		/// <summary>
		/// A new instance starts inactive until a caller sets Activo.
		/// </summary>
		private bool m_Activo = false;
		private string m_NumInformeArch = string.Empty;
		private Nullable<DateTime> m_FechaInformeArch = null;
		/// <summary>
		/// Three-state value: null when nothing has been recorded, otherwise true or false.
		/// </summary>
		private Nullable<bool> m_InformeArchApro = null;
		private string m_NumMemoArch = string.Empty;
		private Nullable<DateTime> m_FechaMemoArch = null;

		#endregion

		#region "Constructores"

		public DocInformeNac(){}

		#endregion

		#region "Propiedades"

		public int IdDocNac
		{
			get { return m_IdDocNac; }
			set { m_IdDocNac = value; }
		}

		public string NumeroTramite
		{
			get { return m_NumeroTramite; }
			set { m_NumeroTramite = value; }
		}

		public string NumInforme
		{
			get { return m_NumInforme; }
			set { m_NumInforme = value; }
		}

		public Nullable<DateTime> FechaInforme
		{
			get { return m_FechaInforme; }
			set { m_FechaInforme = value; }
		}

		public string NumDictamen
		{
			get { return m_NumDictamen; }
			set { m_NumDictamen = value; }
		}

		public Nullable<DateTime> FechaDictamen
		{
			get { return m_FechaDictamen; }
			set { m_FechaDictamen = value; }
		}

		public string Tipo
		{
			get { return m_Tipo; }
			set { m_Tipo = value; }
		}

		public string Observaciones
		{
			get { return m_Observaciones; }
			set { m_Observaciones = value; }
		}

		public bool Activo
		{
			get { return m_Activo; }
			set { m_Activo = value; }
		}

		public string NumInformeArch
		{
			get { return m_NumInformeArch; }
			set { m_NumInformeArch = value; }
		}

		public Nullable<DateTime> FechaInformeArch
		{
			get { return m_FechaInformeArch; }
			set { m_FechaInformeArch = value; }
		}

		public Nullable<bool> InformeArchApro
		{
			get { return m_InformeArchApro; }
			set { m_InformeArchApro = value; }
		}

		public string NumMemoArch
		{
			get { return m_NumMemoArch; }
			set { m_NumMemoArch = value; }
		}

		public Nullable<DateTime> FechaMemoArch
		{
			get { return m_FechaMemoArch; }
			set { m_FechaMemoArch = value; }
		}

		#endregion
	}
}
