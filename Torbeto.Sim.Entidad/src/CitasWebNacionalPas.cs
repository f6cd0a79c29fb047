/*
 * Holds a flat, serializable set of values: slot and date identifiers, office and procedure codes,
 * a beneficiary and a second person each with document type, number, names and birth date, bank
 * receipt values, contact data and status flags. Every property but one just stores or returns its
 * backing field, with no validation. sNombreCompleto alone is computed, and it rebuilds the
 * beneficiary's full name on each read.
 */
using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// [Serializable] lets binary serialization write the private m_ fields directly, so renaming
	/// or retyping one changes the serialized form even when the public property keeps its name.
	/// </summary>
	[Serializable]
	public class CitasWebNacionalPas
	{
		private int m_nIdCitaDiaFilaConfig;

		private int m_nIdFilaHoraria;

		/// <summary>
		/// Non-nullable, so an unset date reads as DateTime.MinValue rather than null; the same
		/// holds for the two birth dates, the receipt date and the audit timestamp.
		/// </summary>
		private DateTime m_dFechaCita;

		private string m_sDescFilaHoraria;

		private string m_sIdDependencia;

		private int m_nIdTipoTramite;

		private string m_sIdDocBeneficiario;

		private string m_sNumDocBeneficiario;

		private string m_sNomBeneficiario;

		private string m_sPriApeBeneficiario;

		private string m_sSegApeBeneficiario;

		private DateTime m_dFecNacBeneficiario;

		/// <summary>
		/// The second person's fields mirror the beneficiary's; nothing here ties them to
		/// bApoderado, so setting the flag neither fills nor clears them.
		/// </summary>
		private string m_sIdDocApoderado;

		private string m_sNumDocApoderado;

		private string m_sNomApoderado;

		private string m_sPriApeApoderado;

		private string m_sSegApeApoderado;

		private DateTime m_dFecNacApoderado;

		private string m_sSecRecBanco;

		private string m_sDigVerRecBanco;

		private DateTime m_dFecRecBanco;

		/// <summary>
		/// bAnulado, bActivo, bPostergado and bRegistro are independent booleans; the class
		/// enforces no combination, so bAnulado and bActivo can both be true at once.
		/// </summary>
		private bool m_bAnulado;

		private bool m_bActivo;

		private string m_sCorreo;

		private int m_nIdSesion;

		private bool m_bRegistro;

		private string m_sMensaje;

		private bool m_bApoderado;

		private int m_nIdCitaWebNacional;

		private string m_sDesIdDocApoderado;

		private string m_sNomDependencia;

		private bool m_bPostergado;

		/// <summary>
		/// Defaults to 0 when never assigned; the class does not check that it differs from
		/// nIdCitaWebNacional.
		/// </summary>
		private int m_nIdCitaWebNacionalPrevio;

		/// <summary>
		/// The only nullable date in the class: null means no value was set, unlike the other
		/// DateTime fields, which fall back to DateTime.MinValue; nothing ties it to bAnulado.
		/// </summary>
		private DateTime? m_dFecAnulacion;

		private DateTime m_dFechaHoraAud;

		private string m_sNumTelefono;

		public int nIdCitaDiaFilaConfig
		{
			get
			{
				return m_nIdCitaDiaFilaConfig;
			}
			set
			{
				m_nIdCitaDiaFilaConfig = value;
			}
		}

		public int nIdFilaHoraria
		{
			get
			{
				return m_nIdFilaHoraria;
			}
			set
			{
				m_nIdFilaHoraria = value;
			}
		}

		public DateTime dFechaCita
		{
			get
			{
				return m_dFechaCita;
			}
			set
			{
				m_dFechaCita = value;
			}
		}

		public string sDescFilaHoraria
		{
			get
			{
				return m_sDescFilaHoraria;
			}
			set
			{
				m_sDescFilaHoraria = value;
			}
		}

		public string sIdDependencia
		{
			get
			{
				return m_sIdDependencia;
			}
			set
			{
				m_sIdDependencia = value;
			}
		}

		public int nIdTipoTramite
		{
			get
			{
				return m_nIdTipoTramite;
			}
			set
			{
				m_nIdTipoTramite = value;
			}
		}

		public string sIdDocBeneficiario
		{
			get
			{
				return m_sIdDocBeneficiario;
			}
			set
			{
				m_sIdDocBeneficiario = value;
			}
		}

		public string sNumDocBeneficiario
		{
			get
			{
				return m_sNumDocBeneficiario;
			}
			set
			{
				m_sNumDocBeneficiario = value;
			}
		}

		public string sNomBeneficiario
		{
			get
			{
				return m_sNomBeneficiario;
			}
			set
			{
				m_sNomBeneficiario = value;
			}
		}

		public string sPriApeBeneficiario
		{
			get
			{
				return m_sPriApeBeneficiario;
			}
			set
			{
				m_sPriApeBeneficiario = value;
			}
		}

		public string sSegApeBeneficiario
		{
			get
			{
				return m_sSegApeBeneficiario;
			}
			set
			{
				m_sSegApeBeneficiario = value;
			}
		}

		public DateTime dFecNacBeneficiario
		{
			get
			{
				return m_dFecNacBeneficiario;
			}
			set
			{
				m_dFecNacBeneficiario = value;
			}
		}

		public string sIdDocApoderado
		{
			get
			{
				return m_sIdDocApoderado;
			}
			set
			{
				m_sIdDocApoderado = value;
			}
		}

		public string sNumDocApoderado
		{
			get
			{
				return m_sNumDocApoderado;
			}
			set
			{
				m_sNumDocApoderado = value;
			}
		}

		public string sNomApoderado
		{
			get
			{
				return m_sNomApoderado;
			}
			set
			{
				m_sNomApoderado = value;
			}
		}

		public string sPriApeApoderado
		{
			get
			{
				return m_sPriApeApoderado;
			}
			set
			{
				m_sPriApeApoderado = value;
			}
		}

		public string sSegApeApoderado
		{
			get
			{
				return m_sSegApeApoderado;
			}
			set
			{
				m_sSegApeApoderado = value;
			}
		}

		public DateTime dFecNacApoderado
		{
			get
			{
				return m_dFecNacApoderado;
			}
			set
			{
				m_dFecNacApoderado = value;
			}
		}

		public string sSecRecBanco
		{
			get
			{
				return m_sSecRecBanco;
			}
			set
			{
				m_sSecRecBanco = value;
			}
		}

		public string sDigVerRecBanco
		{
			get
			{
				return m_sDigVerRecBanco;
			}
			set
			{
				m_sDigVerRecBanco = value;
			}
		}

		public DateTime dFecRecBanco
		{
			get
			{
				return m_dFecRecBanco;
			}
			set
			{
				m_dFecRecBanco = value;
			}
		}

		public bool bAnulado
		{
			get
			{
				return m_bAnulado;
			}
			set
			{
				m_bAnulado = value;
			}
		}

		public bool bActivo
		{
			get
			{
				return m_bActivo;
			}
			set
			{
				m_bActivo = value;
			}
		}

		public string sCorreo
		{
			get
			{
				return m_sCorreo;
			}
			set
			{
				m_sCorreo = value;
			}
		}

		public int nIdSesion
		{
			get
			{
				return m_nIdSesion;
			}
			set
			{
				m_nIdSesion = value;
			}
		}

		public bool bRegistro
		{
			get
			{
				return m_bRegistro;
			}
			set
			{
				m_bRegistro = value;
			}
		}

		public string sMensaje
		{
			get
			{
				return m_sMensaje;
			}
			set
			{
				m_sMensaje = value;
			}
		}

		public bool bApoderado
		{
			get
			{
				return m_bApoderado;
			}
			set
			{
				m_bApoderado = value;
			}
		}

		public int nIdCitaWebNacional
		{
			get
			{
				return m_nIdCitaWebNacional;
			}
			set
			{
				m_nIdCitaWebNacional = value;
			}
		}

		public string sDesIdDocApoderado
		{
			get
			{
				return m_sDesIdDocApoderado;
			}
			set
			{
				m_sDesIdDocApoderado = value;
			}
		}

		public string sNomDependencia
		{
			get
			{
				return m_sNomDependencia;
			}
			set
			{
				m_sNomDependencia = value;
			}
		}

		public bool bPostergado
		{
			get
			{
				return m_bPostergado;
			}
			set
			{
				m_bPostergado = value;
			}
		}

		public int nIdCitaWebNacionalPrevio
		{
			get
			{
				return m_nIdCitaWebNacionalPrevio;
			}
			set
			{
				m_nIdCitaWebNacionalPrevio = value;
			}
		}

		public DateTime? dFecAnulacion
		{
			get
			{
				return m_dFecAnulacion;
			}
			set
			{
				m_dFecAnulacion = value;
			}
		}

		public DateTime dFechaHoraAud
		{
			get
			{
				return m_dFechaHoraAud;
			}
			set
			{
				m_dFechaHoraAud = value;
			}
		}

		/// <summary>
		/// Read-only and rebuilt on every get from the three beneficiary name fields, in the order
		/// first surname, second surname, given name, joined by single spaces. String concatenation
		/// treats null as empty, so with only sPriApeBeneficiario = "X" and sNomBeneficiario = "Y"
		/// set, the result is "X  Y" with two spaces. With all three null, the result is two
		/// spaces.
		/// </summary>
		public string sNombreCompleto
		{
			get
			{
				return this.m_sPriApeBeneficiario + " " + this.m_sSegApeBeneficiario + " " + this.m_sNomBeneficiario;
			}
		}

		public string sNumTelefono
		{
			get { return m_sNumTelefono; }
			// Same plain storage as the expanded properties above, written in the shorter accessor
			// form.
			set { m_sNumTelefono = value; }
		}
	}
}
