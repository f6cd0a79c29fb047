/*
 * Extends PersonaHis with naturalization data: dates, title, resolution and file numbers, the
 * earlier nationality, and the type of tramite with its description. Each value sits in a private
 * field behind a plain get/set property, with no checks. Together with the base class fields,
 * these make up the serialized object.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class NaturalizadosHis : PersonaHis
	{
		/// <summary>
		/// The person id here is a String, while BeneficiarioTramite and PersonaVerificar type
		/// IdPersona as Guid. Values must be converted when the two are compared.
		/// </summary>
		private String m_IdPersona;
		/// <summary>
		/// Both dates in this class are nullable, so an unknown date reads as null rather than
		/// DateTime.MinValue.
		/// </summary>
		private Nullable<DateTime> m_FechaNatu;
		private String m_NroTituloNatu;
		private String m_AnteriorNacNatu;
		private String m_IdTipoTramite;
		private String m_DescTipoTramite;
		private String m_NumeroExpeNatu;
		private String m_NroResolNatu;
		private Nullable<DateTime> m_FechaEntregaNatu;
 
     		
		public NaturalizadosHis()
		{
		}

		public String IdPersona 
		{
			get { return m_IdPersona; }
			set { m_IdPersona = value; }
		}

		public Nullable<DateTime> FechaNatu 
		{
			get { return m_FechaNatu; }
			set { m_FechaNatu = value; }
		}

		public String NroTituloNatu 
		{
			get { return m_NroTituloNatu; }
			set { m_NroTituloNatu = value; }
		}

		public String AnteriorNacNatu 
		{
			get { return m_AnteriorNacNatu; }
			set { m_AnteriorNacNatu = value; }
		}

		public String IdTipoTramite 
		{
			get { return m_IdTipoTramite; }
			set { m_IdTipoTramite = value; }
		}

		public String DescTipoTramite 
		{
			get { return m_DescTipoTramite; }
			set { m_DescTipoTramite = value; }
		}

		public String NumeroExpeNatu 
		{
			get { return m_NumeroExpeNatu; }
			set { m_NumeroExpeNatu = value; }
		}

		public String NroResolNatu 
		{
			get { return m_NroResolNatu; }
			set { m_NroResolNatu = value; }
		}

		public Nullable<DateTime> FechaEntregaNatu 
		{
			get { return m_FechaEntregaNatu; }
			set { m_FechaEntregaNatu = value; }
		}

    }
}
