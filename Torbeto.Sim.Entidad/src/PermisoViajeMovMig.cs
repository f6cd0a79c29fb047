/*
 * Holds one serializable record that pairs a travel-permit procedure with a migratory movement. It
 * covers the procedure number, dates and exit document, the movement identifier and type, flags
 * and dates for enabled exit and entry, and status and audit values. A second set of the same
 * kinds of values carries the _MM_Ult suffix. Each property only stores or returns its backing
 * field; none is computed or validated.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// [Serializable] means binary serialization writes the private fields, so their names and
	/// types, not the property names, define the stored layout.
	/// </summary>
	[Serializable]
	public class PermisoViajeMovMig
	{
		/// <summary>
		/// Int identifier that reads as 0 until assigned; the class does not generate it.
		/// </summary>
		private int m_nIdPermisoViajeEntradaSalida;

		private string m_sNumTramitePermisoViaje;

		/// <summary>
		/// Most dates here are DateTime?, so null marks a date that was never set; only
		/// dFechaHoraAud is a plain DateTime and reads as DateTime.MinValue when unset.
		/// </summary>
		private DateTime? m_dFechaTramitePerViaje;

		private string m_sNumTramiteOrigenPrevio;

		/// <summary>
		/// Backing field for IdMovMigratorio, the one property here whose name lacks the s prefix
		/// its field carries; code that looks properties up by name must use IdMovMigratorio.
		/// </summary>
		private string m_sIdMovMigratorio;

		private string m_sTipoMovimiento;

		/// <summary>
		/// Guid value type; reads as Guid.Empty when never assigned.
		/// </summary>
		private Guid m_uIdPersona;

		private DateTime? m_dFechaInicioTramPerViaje;

		private DateTime? m_dFechaFinTramPerViaje;

		private string m_sNroDocSalidaTramPerViaje;

		private DateTime? m_dFechaDocSalidaTramPerViaje;

		/// <summary>
		/// Each enabled flag has its own date, but nothing links them: bSalidaHabilitada can be
		/// true while dFechaSalidaHabilitadaMovMig is null, and the same holds for the entrada
		/// pair.
		/// </summary>
		private bool m_bSalidaHabilitada;

		private DateTime? m_dFechaSalidaHabilitadaMovMig;

		private bool m_bEntradaHabilitada;

		private DateTime? m_dFechaEntradaHabilitadaMovMig;

		private string m_sObservacionesPerViajeMovMig;

		/// <summary>
		/// bActivo and sEstado are stored separately and never derived from each other, so they can
		/// disagree.
		/// </summary>
		private bool m_bActivo;

		private string m_sEstado;

		private DateTime m_dFechaHoraAud;

		/// <summary>
		/// A string rather than a bool, and any text is accepted; the class does not restrict it to
		/// particular values.
		/// </summary>
		private string m_sReg_MovMig_PV_SI_NO;

		private string m_sIdModuloDigita;

		private string m_sCalidadMM_PERS;

		/// <summary>
		/// Start of the _MM_Ult group, which repeats the movement and procedure values above in
		/// separate fields; assigning one group never changes the other.
		/// </summary>
		private string m_sIdMovMigratorio_MM_Ult;

		private DateTime? m_dFechaControl_MM_Ult;

		private string m_sTramPerViaje_MM_Ult;

		private string m_sTramPrevio_MM_Ult;

		private DateTime? m_dFechaInicioTramPerViaje_MM_Ult;

		private DateTime? m_dFechaFinTramPerViaje_MM_Ult;

		private string m_sNroDocSalidaTramPerViaje_MM_Ult;

		private DateTime? m_dFechaDocSalidaTramPerViaje_MM_Ult;

		private string m_sIdModuloDigita_MM_Ult;

		/// <summary>
		/// Leaves all fields at their defaults: strings and nullable dates null, bools false, the
		/// int 0, the Guid empty and dFechaHoraAud at DateTime.MinValue.
		/// </summary>
		public PermisoViajeMovMig()
		{
		}

		public int nIdPermisoViajeEntradaSalida
		{
			get
			{
				return m_nIdPermisoViajeEntradaSalida;
			}
			set
			{
				m_nIdPermisoViajeEntradaSalida = value;
			}
		}

		public string sNumTramitePermisoViaje
		{
			get
			{
				return m_sNumTramitePermisoViaje;
			}
			set
			{
				m_sNumTramitePermisoViaje = value;
			}
		}

		public DateTime? dFechaTramitePerViaje
		{
			get
			{
				return m_dFechaTramitePerViaje;
			}
			set
			{
				m_dFechaTramitePerViaje = value;
			}
		}

		public string sNumTramiteOrigenPrevio
		{
			get
			{
				return m_sNumTramiteOrigenPrevio;
			}
			set
			{
				m_sNumTramiteOrigenPrevio = value;
			}
		}

		/// <summary>
		/// Exposes m_sIdMovMigratorio; get and set pass the string through unchanged, including
		/// null.
		/// </summary>
		public string IdMovMigratorio
		{
			get
			{
				return m_sIdMovMigratorio;
			}
			set
			{
				m_sIdMovMigratorio = value;
			}
		}

		public string sTipoMovimiento
		{
			get
			{
				return m_sTipoMovimiento;
			}
			set
			{
				m_sTipoMovimiento = value;
			}
		}

		public Guid uIdPersona
		{
			get
			{
				return m_uIdPersona;
			}
			set
			{
				m_uIdPersona = value;
			}
		}

		public DateTime? dFechaInicioTramPerViaje
		{
			get
			{
				return m_dFechaInicioTramPerViaje;
			}
			set
			{
				m_dFechaInicioTramPerViaje = value;
			}
		}

		public DateTime? dFechaFinTramPerViaje
		{
			get
			{
				return m_dFechaFinTramPerViaje;
			}
			set
			{
				m_dFechaFinTramPerViaje = value;
			}
		}

		public string sNroDocSalidaTramPerViaje
		{
			get
			{
				return m_sNroDocSalidaTramPerViaje;
			}
			set
			{
				m_sNroDocSalidaTramPerViaje = value;
			}
		}

		public DateTime? dFechaDocSalidaTramPerViaje
		{
			get
			{
				return m_dFechaDocSalidaTramPerViaje;
			}
			set
			{
				m_dFechaDocSalidaTramPerViaje = value;
			}
		}

		public bool bSalidaHabilitada
		{
			get
			{
				return m_bSalidaHabilitada;
			}
			set
			{
				m_bSalidaHabilitada = value;
			}
		}

		public DateTime? dFechaSalidaHabilitadaMovMig
		{
			get
			{
				return m_dFechaSalidaHabilitadaMovMig;
			}
			set
			{
				m_dFechaSalidaHabilitadaMovMig = value;
			}
		}

		public bool bEntradaHabilitada
		{
			get
			{
				return m_bEntradaHabilitada;
			}
			set
			{
				m_bEntradaHabilitada = value;
			}
		}

		public DateTime? dFechaEntradaHabilitadaMovMig
		{
			get
			{
				return m_dFechaEntradaHabilitadaMovMig;
			}
			set
			{
				m_dFechaEntradaHabilitadaMovMig = value;
			}
		}

		public string sObservacionesPerViajeMovMig
		{
			get
			{
				return m_sObservacionesPerViajeMovMig;
			}
			set
			{
				m_sObservacionesPerViajeMovMig = value;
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

		public string sEstado
		{
			get
			{
				return m_sEstado;
			}
			set
			{
				m_sEstado = value;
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

		public string sReg_MovMig_PV_SI_NO
		{
			get
			{
				return m_sReg_MovMig_PV_SI_NO;
			}
			set
			{
				m_sReg_MovMig_PV_SI_NO = value;
			}
		}

		public string sIdModuloDigita
		{
			get
			{
				return m_sIdModuloDigita;
			}
			set
			{
				m_sIdModuloDigita = value;
			}
		}

		public string sCalidadMM_PERS
		{
			get
			{
				return m_sCalidadMM_PERS;
			}
			set
			{
				m_sCalidadMM_PERS = value;
			}
		}

		public string sIdMovMigratorio_MM_Ult
		{
			get
			{
				return m_sIdMovMigratorio_MM_Ult;
			}
			set
			{
				m_sIdMovMigratorio_MM_Ult = value;
			}
		}

		public DateTime? dFechaControl_MM_Ult
		{
			get
			{
				return m_dFechaControl_MM_Ult;
			}
			set
			{
				m_dFechaControl_MM_Ult = value;
			}
		}

		public string sTramPerViaje_MM_Ult
		{
			get
			{
				return m_sTramPerViaje_MM_Ult;
			}
			set
			{
				m_sTramPerViaje_MM_Ult = value;
			}
		}

		public string sTramPrevio_MM_Ult
		{
			get
			{
				return m_sTramPrevio_MM_Ult;
			}
			set
			{
				m_sTramPrevio_MM_Ult = value;
			}
		}

		public DateTime? dFechaInicioTramPerViaje_MM_Ult
		{
			get
			{
				return m_dFechaInicioTramPerViaje_MM_Ult;
			}
			set
			{
				m_dFechaInicioTramPerViaje_MM_Ult = value;
			}
		}

		public DateTime? dFechaFinTramPerViaje_MM_Ult
		{
			get
			{
				return m_dFechaFinTramPerViaje_MM_Ult;
			}
			set
			{
				m_dFechaFinTramPerViaje_MM_Ult = value;
			}
		}

		public string sNroDocSalidaTramPerViaje_MM_Ult
		{
			get
			{
				return m_sNroDocSalidaTramPerViaje_MM_Ult;
			}
			set
			{
				m_sNroDocSalidaTramPerViaje_MM_Ult = value;
			}
		}

		public DateTime? dFechaDocSalidaTramPerViaje_MM_Ult
		{
			get
			{
				return m_dFechaDocSalidaTramPerViaje_MM_Ult;
			}
			set
			{
				m_dFechaDocSalidaTramPerViaje_MM_Ult = value;
			}
		}

		public string sIdModuloDigita_MM_Ult
		{
			get
			{
				return m_sIdModuloDigita_MM_Ult;
			}
			set
			{
				m_sIdModuloDigita_MM_Ult = value;
			}
		}
	}
}
