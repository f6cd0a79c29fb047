/*
 * Serializable record of int, string, DateTime and bool values. Each value is read and written
 * through a one-line property, and nothing is validated or derived.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class PuertoNav
	{
		private int m_nIdPuertoPais ;
		private string m_sNombre  ;
		private string m_sIdPais  ; 
		/// <summary>
		/// Stays DateTime.MinValue until assigned, because the constructor sets nothing. By type
		/// alone, an unset date cannot be told apart from a real one.
		/// </summary>
		private DateTime m_dFechaCreacion ;
		private bool m_bActivo  ;
		private string m_sSigla ; 
		private int m_nIdSesion ;
		private bool m_bPuertoAtendido;
														
		public PuertoNav()
		{
		}

		public int nIdPuertoPais
		{
			get{return m_nIdPuertoPais;}
			set{m_nIdPuertoPais=value;}
		}
		public string sNombre
		{
			get{return m_sNombre;}
			set{m_sNombre=value;}
		}
		public string sIdPais
		{
			get{return m_sIdPais;}
			set{m_sIdPais=value;}
		}
		public DateTime dFechaCreacion
		{
			get{return m_dFechaCreacion;}
			set{m_dFechaCreacion=value;}
		}

		public bool bActivo
		{
			get{return m_bActivo;}
			set{m_bActivo=value;}
		}
		public string sSigla
		{
			get{return m_sSigla;}
			set{m_sSigla=value;}
		}
		public int nIdSesion
		{
			get{return m_nIdSesion;}
			set{m_nIdSesion=value;}
		}
		public bool bPuertoAtendido
		{
			get{return m_bPuertoAtendido;}
			set{m_bPuertoAtendido=value;}
		}

	}
}
