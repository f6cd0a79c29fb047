/*
 * Collects, in one serializable record, identity and address data, a debt with its amount, days
 * and installments, a second group of the same kinds of values carrying the Eva suffix, and
 * resolution and closure numbers and states. Every property just stores or returns its backing
 * field, and none is computed. Dates are all held as strings, amounts as decimal and counts as
 * int, so no value is parsed, checked or linked to another.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// [Serializable] makes binary serialization record the private fields by name, so renaming m_
	/// fields changes what is written, whereas renaming only a property does not.
	/// </summary>
	[Serializable]
	public class DatosGeneralesFraccionamiento
	{
		private string m_sNombre;
		private string m_sPaterno;
		private string m_sMaterno;
		/// <summary>
		/// Every date in this class, including the debt, evaluation, issue and closure dates, is a
		/// plain string: any text is accepted, comparisons are textual, and callers must parse it
		/// themselves.
		/// </summary>
		private string m_sFechaNacimiento;
		private string m_sCalMigra;
		private string m_sPais;
		private string m_sIdNacionalidad;
		private string m_sNacionalidad;
		private string m_sNumeroDocumento;
		private string m_sInicioSolicitud;
		private string m_sDomicilio;
		/// <summary>
		/// Address parts are four independent strings; nothing checks that district, province and
		/// department agree.
		/// </summary>
		private string m_sDistrito;
		private string m_sProvincia;
		private string m_sDepartamento;
		/// <summary>
		/// Money values use decimal, which keeps base-10 amounts exact, so 1250.10 is stored as
		/// written with no binary rounding; unset amounts read as 0.
		/// </summary>
		private decimal m_nTributoImpositivaTotal;
		private string m_sTipoDeuda;
		private string m_sFechaInicioDeuda;
		/// <summary>
		/// Counts such as days and installments are int, and unset ones read as 0, which the class
		/// does not tell apart from an explicit zero.
		/// </summary>
		private int m_nDiasExceso;
		private decimal m_nMontotalDeuda;
		private int m_nCuotas;
		private decimal m_nPagoPrevio;
		private string m_sTipoDoc;
		/// <summary>
		/// Separate from sNumeroDocumento; the two document-number fields are never synchronised,
		/// so a caller may fill either or both.
		/// </summary>
		private string m_sNumeroDoc;
		private string m_sGenero;
		private int m_nIdSolicitud;
		/// <summary>
		/// Guid value type; when never assigned it reads as Guid.Empty, not null.
		/// </summary>
		private Guid m_uIdpersona;
		/// <summary>
		/// States such as sEstadoSolicitud, sEstadoEva, sEstadoResolucion and sEstadoCulminacion
		/// are free strings; the class keeps no order between them, so any combination can be
		/// stored.
		/// </summary>
		private string m_sEstadoSolicitud;
		/// <summary>
		/// Start of the Eva group; these fields hold their own values, and nothing copies the debt
		/// start, days, total or installment count from above into them.
		/// </summary>
		private int m_nIdFraDeuEvaluacion;
		private string m_sInicioDeudaEva;
		private string m_sFinDeudaEva;
		private int m_nDiasExceoEva;
		private decimal m_nMontotalDeudaEva;
		private int m_nNumeroCuotasEva;
		private decimal m_nMontoCuotaInicialEva;
		private string m_sFechaCuotaInicialEva;
		private string m_sEstadoEva;
		private string m_sObservacionEva;
		private string m_sAbreDependencia;
		/// <summary>
		/// Start of the resolution and closure group; sNumeroResolucionAnterior is a separate
		/// string, and setting sNumeroResolucion does not move the old value into it.
		/// </summary>
		private int m_nIdFraDeuResolucion;
		private string m_sNumeroInforme;
		private string m_sNumeroResolucion;
		private string m_sNumeroResolucionAnterior;
		private string m_sFechaEmision;
		private string m_sEstadoResolucion;
		private string m_sEstadoCulminacion;
		private string m_sFechaCulminacion;

		/// <summary>
		/// Name parts stay in three fields and no combined name is built here; a caller needing one
		/// joins sPaterno, sMaterno and sNombre itself.
		/// </summary>
		public string sNombre
		{
			get
			{
				return m_sNombre;
			}
			set
			{
				m_sNombre = value;
			}
		}

		public string sPaterno
		{
			get
			{
				return m_sPaterno;
			}
			set
			{
				m_sPaterno = value;
			}
		}

		public string sMaterno
		{
			get
			{
				return m_sMaterno;
			}
			set
			{
				m_sMaterno = value;
			}
		}

		public string sFechaNacimiento
		{
			get
			{
				return m_sFechaNacimiento;
			}
			set
			{
				m_sFechaNacimiento = value;
			}
		}

		public string sCalMigra
		{
			get
			{
				return m_sCalMigra;
			}
			set
			{
				m_sCalMigra = value;
			}
		}

		public string sPais
		{
			get
			{
				return m_sPais;
			}
			set
			{
				m_sPais = value;
			}
		}

		public string sIdNacionalidad
		{
			get
			{
				return m_sIdNacionalidad;
			}
			set
			{
				m_sIdNacionalidad = value;
			}
		}

		public string sNacionalidad
		{
			get
			{
				return m_sNacionalidad;
			}
			set
			{
				m_sNacionalidad = value;
			}
		}

		public string sNumeroDocumento
		{
			get
			{
				return m_sNumeroDocumento;
			}
			set
			{
				m_sNumeroDocumento = value;
			}
		}

		public string sInicioSolicitud
		{
			get
			{
				return m_sInicioSolicitud;
			}
			set
			{
				m_sInicioSolicitud = value;
			}
		}

		public string sDomicilio
		{
			get
			{
				return m_sDomicilio;
			}
			set
			{
				m_sDomicilio = value;
			}
		}

		public string sDistrito
		{
			get
			{
				return m_sDistrito;
			}
			set
			{
				m_sDistrito = value;
			}
		}

		public string sProvincia
		{
			get
			{
				return m_sProvincia;
			}
			set
			{
				m_sProvincia = value;
			}
		}

		public string sDepartamento
		{
			get
			{
				return m_sDepartamento;
			}
			set
			{
				m_sDepartamento = value;
			}
		}

		public decimal nTributoImpositivaTotal
		{
			get
			{
				return m_nTributoImpositivaTotal;
			}
			set
			{
				m_nTributoImpositivaTotal = value;
			}
		}

		public string sTipoDeuda
		{
			get
			{
				return m_sTipoDeuda;
			}
			set
			{
				m_sTipoDeuda = value;
			}
		}

		public string sFechaInicioDeuda
		{
			get
			{
				return m_sFechaInicioDeuda;
			}
			set
			{
				m_sFechaInicioDeuda = value;
			}
		}

		public int nDiasExceso
		{
			get
			{
				return m_nDiasExceso;
			}
			set
			{
				m_nDiasExceso = value;
			}
		}

		public decimal nMontotalDeuda
		{
			get
			{
				return m_nMontotalDeuda;
			}
			set
			{
				m_nMontotalDeuda = value;
			}
		}

		public int nCuotas
		{
			get
			{
				return m_nCuotas;
			}
			set
			{
				m_nCuotas = value;
			}
		}

		public decimal nPagoPrevio
		{
			get
			{
				return m_nPagoPrevio;
			}
			set
			{
				m_nPagoPrevio = value;
			}
		}

		public string sTipoDoc
		{
			get
			{
				return m_sTipoDoc;
			}
			set
			{
				m_sTipoDoc = value;
			}
		}

		public string sNumeroDoc
		{
			get
			{
				return m_sNumeroDoc;
			}
			set
			{
				m_sNumeroDoc = value;
			}
		}

		public string sGenero
		{
			get
			{
				return m_sGenero;
			}
			set
			{
				m_sGenero = value;
			}
		}

		public int nIdSolicitud
		{
			get
			{
				return m_nIdSolicitud;
			}
			set
			{
				m_nIdSolicitud = value;
			}
		}

		public Guid uIdpersona
		{
			get
			{
				return m_uIdpersona;
			}
			set
			{
				m_uIdpersona = value;
			}
		}

		public string sEstadoSolicitud
		{
			get
			{
				return m_sEstadoSolicitud;
			}
			set
			{
				m_sEstadoSolicitud = value;
			}
		}

		public int nIdFraDeuEvaluacion
		{
			get
			{
				return m_nIdFraDeuEvaluacion;
			}
			set
			{
				m_nIdFraDeuEvaluacion = value;
			}
		}

		public string sInicioDeudaEva
		{
			get
			{
				return m_sInicioDeudaEva;
			}
			set
			{
				m_sInicioDeudaEva = value;
			}
		}

		public string sFinDeudaEva
		{
			get
			{
				return m_sFinDeudaEva;
			}
			set
			{
				m_sFinDeudaEva = value;
			}
		}

		public int nDiasExceoEva
		{
			get
			{
				return m_nDiasExceoEva;
			}
			set
			{
				m_nDiasExceoEva = value;
			}
		}

		public decimal nMontotalDeudaEva
		{
			get
			{
				return m_nMontotalDeudaEva;
			}
			set
			{
				m_nMontotalDeudaEva = value;
			}
		}

		public int nNumeroCuotasEva
		{
			get
			{
				return m_nNumeroCuotasEva;
			}
			set
			{
				m_nNumeroCuotasEva = value;
			}
		}

		public decimal nMontoCuotaInicialEva
		{
			get
			{
				return m_nMontoCuotaInicialEva;
			}
			set
			{
				m_nMontoCuotaInicialEva = value;
			}
		}

		public string sFechaCuotaInicialEva
		{
			get
			{
				return m_sFechaCuotaInicialEva;
			}
			set
			{
				m_sFechaCuotaInicialEva = value;
			}
		}

		public string sEstadoEva
		{
			get
			{
				return m_sEstadoEva;
			}
			set
			{
				m_sEstadoEva = value;
			}
		}

		public string sObservacionEva
		{
			get
			{
				return m_sObservacionEva;
			}
			set
			{
				m_sObservacionEva = value;
			}
		}

		public string sAbreDependencia
		{
			get
			{
				return m_sAbreDependencia;
			}
			set
			{
				m_sAbreDependencia = value;
			}
		}

		public int nIdFraDeuResolucion
		{
			get
			{
				return m_nIdFraDeuResolucion;
			}
			set
			{
				m_nIdFraDeuResolucion = value;
			}
		}

		public string sNumeroInforme
		{
			get
			{
				return m_sNumeroInforme;
			}
			set
			{
				m_sNumeroInforme = value;
			}
		}

		public string sNumeroResolucion
		{
			get
			{
				return m_sNumeroResolucion;
			}
			set
			{
				m_sNumeroResolucion = value;
			}
		}

		public string sNumeroResolucionAnterior
		{
			get
			{
				return m_sNumeroResolucionAnterior;
			}
			set
			{
				m_sNumeroResolucionAnterior = value;
			}
		}

		public string sFechaEmision
		{
			get
			{
				return m_sFechaEmision;
			}
			set
			{
				m_sFechaEmision = value;
			}
		}

		public string sEstadoResolucion
		{
			get
			{
				return m_sEstadoResolucion;
			}
			set
			{
				m_sEstadoResolucion = value;
			}
		}

		public string sEstadoCulminacion
		{
			get
			{
				return m_sEstadoCulminacion;
			}
			set
			{
				m_sEstadoCulminacion = value;
			}
		}

		public string sFechaCulminacion
		{
			get
			{
				return m_sFechaCulminacion;
			}
			set
			{
				m_sFechaCulminacion = value;
			}
		}

		/// <summary>
		/// Leaves every field at its default: strings null, numbers 0 and the Guid empty. A caller
		/// that reads before setting gets these values, and nothing is validated later.
		/// </summary>
		public DatosGeneralesFraccionamiento()
		{
		}
	}
}
