/*
 * Serializable inscription record extending TramiteInm. It adds start and expiry dates, oficio and
 * Interpol document references, several boolean flags, and fields for a duplicate card. The empty
 * constructor leaves every value at its default. The long constructor fills fifteen values and
 * routes NumeroTramite through the inherited property, since this class declares no field for it.
 * Each property here is a direct field accessor, so no rule links the flags or dates.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class InscripcionRce: TramiteInm
	{
		#region "Atributos"

		/// <summary>
		/// Neither constructor takes this value, so it stays 0 until IdInscripcion is set.
		/// </summary>
		private int m_IdInscripcion = 0;
		private bool m_Anulado = false;
		/// <summary>
		/// FechaInicio and FechaCaducidad are non-nullable and start at DateTime.MinValue; the
		/// other dates here are nullable and start null.
		/// </summary>
		private DateTime m_FechaInicio = DateTime.MinValue;
		private string m_TipoInicio = String.Empty;
		private Nullable<DateTime> m_FechaVencRes = null;
		private string m_NroCarnetAnterior = String.Empty;
		private bool m_Exonerado = false;
		private string m_IdDocOficio = String.Empty;
		private string m_NumeroOficio = String.Empty;
		private Nullable<DateTime> m_FechaOficio = null;
		private string m_IdDocInterpol = String.Empty;
		private string m_NumeroInterpol = String.Empty;
		private Nullable<DateTime> m_FechaInterpol = null;
		private bool m_ProhTrab = false;
		private bool m_ConvenioArg = false;
		/// <summary>
		/// No constructor sets this field or any field after it, so they keep their defaults until
		/// set through their properties.
		/// </summary>
		private string m_NumTramiteDup = String.Empty;
		private bool m_ConvenioMSur = false;
		private bool m_AcuerdoMSur = false;
		private bool m_RegistroResidencia = false;
		private DateTime m_FechaCaducidad = DateTime.MinValue;
		private string m_NroCarnetDuplicado = String.Empty;

		#endregion

		#region "Constructores"

		public InscripcionRce(){}

		/// <summary>
		/// Most parameters carry the m_ prefix and hide fields of the same name, which is why this.
		/// is needed. ProhTrab and ConvenioArg do not carry it; their names match properties
		/// instead.
		/// </summary>
		public InscripcionRce(
			string m_NumeroTramite
			, bool m_Anulado
			, DateTime m_FechaInicio
			, string m_TipoInicio
			, Nullable<DateTime> m_FechaVencRes
			, string m_NroCarnetAnterior
			, bool m_Exonerado
			, string m_IdDocOficio
			, string m_NumeroOficio
			, Nullable<DateTime> m_FechaOficio
			, string m_IdDocInterpol
			, string m_NumeroInterpol
			, Nullable<DateTime> m_FechaInterpol
			, bool ProhTrab
			, bool ConvenioArg)
		{
			// Assigned through the NumeroTramite property of TramiteInm rather than a field, so
			// any logic in that setter runs here too.
			this.NumeroTramite = m_NumeroTramite;
			this.m_Anulado = m_Anulado;
			this.m_FechaInicio = m_FechaInicio;
			this.m_TipoInicio = m_TipoInicio;
			this.m_FechaVencRes = m_FechaVencRes;
			this.m_NroCarnetAnterior = m_NroCarnetAnterior;
			this.m_Exonerado = m_Exonerado;
			this.m_IdDocOficio = m_IdDocOficio;
			this.m_NumeroOficio = m_NumeroOficio;
			this.m_FechaOficio = m_FechaOficio;
			this.m_IdDocInterpol = m_IdDocInterpol;
			this.m_NumeroInterpol = m_NumeroInterpol;
			this.m_FechaInterpol = m_FechaInterpol;
			// Inside the constructor the ProhTrab parameter hides the property of the same name,
			// so this line copies the argument straight into the field; ConvenioArg below works
			// the same way.
			this.m_ProhTrab = ProhTrab;
			this.m_ConvenioArg = ConvenioArg;
		}

		#endregion

		#region "Campos Extendidos"

		/// <summary>
		/// Kept in its own region apart from the main properties; it is set only through this
		/// setter.
		/// </summary>
		public string NroCarnetDuplicado
		{
			get { return m_NroCarnetDuplicado;}
			set { m_NroCarnetDuplicado = value;}
		}

		#endregion

		#region "Propiedades"

		public int IdInscripcion
		{
			get { return m_IdInscripcion;}
			set { m_IdInscripcion = value;}
		}

		public bool Anulado
		{
			get { return m_Anulado;}
			set { m_Anulado = value;}
		}

		public DateTime FechaInicio
		{
			get { return m_FechaInicio;}
			set { m_FechaInicio = value;}
		}

		public string TipoInicio
		{
			get { return m_TipoInicio;}
			set { m_TipoInicio = value;}
		}

		public Nullable<DateTime> FechaVencRes
		{
			get { return m_FechaVencRes;}
			set { m_FechaVencRes = value;}
		}

		public string NroCarnetAnterior
		{
			get { return m_NroCarnetAnterior;}
			set { m_NroCarnetAnterior = value;}
		}

		public bool Exonerado
		{
			get { return m_Exonerado;}
			set { m_Exonerado = value;}
		}

		public string IdDocOficio
		{
			get { return m_IdDocOficio;}
			set { m_IdDocOficio = value;}
		}

		public string NumeroOficio
		{
			get { return m_NumeroOficio;}
			set { m_NumeroOficio = value;}
		}

		public Nullable<DateTime> FechaOficio
		{
			get { return m_FechaOficio;}
			set { m_FechaOficio = value;}
		}

		public string IdDocInterpol
		{
			get { return m_IdDocInterpol;}
			set { m_IdDocInterpol = value;}
		}

		public string NumeroInterpol
		{
			get { return m_NumeroInterpol;}
			set { m_NumeroInterpol = value;}
		}

		public Nullable<DateTime> FechaInterpol
		{
			get { return m_FechaInterpol;}
			set { m_FechaInterpol = value;}
		}

		public bool ProhTrab
		{
			get { return m_ProhTrab;}
			set { m_ProhTrab = value;}
		}

		public bool ConvenioArg
		{
			get { return m_ConvenioArg;}
			set { m_ConvenioArg = value;}
		}

		public string NumTramiteDup
		{
			get { return m_NumTramiteDup;}
			set { m_NumTramiteDup = value;}
		}

		public bool ConvenioMSur
		{
			get { return m_ConvenioMSur;}
			set { m_ConvenioMSur = value;}
		}

		public bool AcuerdoMSur
		{
			get { return m_AcuerdoMSur;}
			set { m_AcuerdoMSur = value;}
		}

		public bool RegistroResidencia
		{
			get { return m_RegistroResidencia;}
			set { m_RegistroResidencia = value;}
		}

		public DateTime FechaCaducidad
		{
			get { return m_FechaCaducidad;}
			set { m_FechaCaducidad = value;}
		}

		#endregion
	}
}
