/*
 * Holds the extra contact, document, birthplace, religion and entry-date data that PersonaAnt
 * reaches through its Extranjero property. It is a serializable set of plain get/set properties
 * with no logic.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class PersonaExtranjeoAnt 
	{
		private String m_sTelefono;
		private String m_sTipoDoc;
		private String m_sNumDoc;
		private String m_sObservacion;
		private String m_sCuidadNac;
		private String m_sIdReligion;
		/// <summary>
		/// PersonaAnt has its own dFecIngreso. The two are separate fields, and nothing here keeps
		/// them in step.
		/// </summary>
		private Nullable<DateTime> m_dFecIngreso;
		
		public PersonaExtranjeoAnt()
		{
		}
	public String sTelefono 
	{
		get { return m_sTelefono; }
		set { m_sTelefono = value; }
	}

	public String sTipoDoc 
	{
		get { return m_sTipoDoc; }
		set { m_sTipoDoc = value; }
	}

	public String sNumDoc 
	{
		get { return m_sNumDoc; }
		set { m_sNumDoc = value; }
	}

	public String sObservacion 
	{
		get { return m_sObservacion; }
		set { m_sObservacion = value; }
	}

	public String sCuidadNac 
	{
		get { return m_sCuidadNac; }
		set { m_sCuidadNac = value; }
	}

	public String sIdReligion 
	{
		get { return m_sIdReligion; }
		set { m_sIdReligion = value; }
	}

	public Nullable<DateTime> dFecIngreso 
	{
		get { return m_dFecIngreso; }
		set { m_dFecIngreso = value; }
	}

    }
}
