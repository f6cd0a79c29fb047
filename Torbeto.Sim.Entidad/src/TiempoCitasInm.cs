/*
 * Holds one timing entry: a tramite type id with its names, a type string, an optional calidad id
 * with its name, a time value, an acronym, an active flag, and the session and date-time of the
 * last audit. It is a serializable object with plain get/set properties and no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class TiempoCitasInm
	{
		/// <summary>
		/// sIdTimeCitaInm is an Int32 even though its prefix matches the String fields here, and it
		/// reads 0 until set.
		/// </summary>
		private Int32 m_sIdTimeCitaInm;
		private Int32 m_nIdTipoTramite;
		private String m_sTipo;
		/// <summary>
		/// The calidad id is nullable, so an entry with no calidad is null rather than 0. In
		/// PersonaVerificar, IdCalidad is a non-nullable Int32.
		/// </summary>
		private Nullable<Int32> m_nIdCalidad;
		/// <summary>
		/// nTiempo is an Int32 with no range check, so 0 or negative values pass through unchanged.
		/// </summary>
		private Int32 m_nTiempo;
		private Int32 m_nIdSesion;
		/// <summary>
		/// The audit date-time is not nullable and reads DateTime.MinValue until set.
		/// </summary>
		private DateTime m_dFechaHoraAud;
		private String m_sTramiteNombres;
		private String m_sNombreCalidad;
		private String m_Sigla;
		/// <summary>
		/// bActivo reads false for a newly constructed object, so a new entry counts as inactive
		/// until the flag is set.
		/// </summary>
		private Boolean m_bActivo;

		public TiempoCitasInm()
		{
		}

	public Int32 sIdTimeCitaInm 
	{
	    get { return m_sIdTimeCitaInm; }
	    set { m_sIdTimeCitaInm = value; }
	}

	public Int32 nIdTipoTramite 
	{
	    get { return m_nIdTipoTramite; }
	    set { m_nIdTipoTramite = value; }
	}

	public String sTipo 
	{
	    get { return m_sTipo; }
	    set { m_sTipo = value; }
	}

	public Nullable<Int32> nIdCalidad 
	{
	    get { return m_nIdCalidad; }
	    set { m_nIdCalidad = value; }
	}

	public Int32 nTiempo 
	{
	    get { return m_nTiempo; }
	    set { m_nTiempo = value; }
	}

	public Int32 nIdSesion 
	{
	    get { return m_nIdSesion; }
	    set { m_nIdSesion = value; }
	}

	public DateTime dFechaHoraAud 
	{
	    get { return m_dFechaHoraAud; }
	    set { m_dFechaHoraAud = value; }
	}
	
	public String sTramiteNombres 
	{
	    get { return m_sTramiteNombres; }
		set { m_sTramiteNombres = value; }
	}

	public String sNombreCalidad 
	{
	    get { return m_sNombreCalidad; }
	    set { m_sNombreCalidad = value; }
	}

	public String Sigla 
	{
	    get { return m_Sigla; }
	    set { m_Sigla = value; }
	}

	public Boolean bActivo 
	{
	    get { return m_bActivo; }
	    set { m_bActivo = value; }
	}


    }
}
