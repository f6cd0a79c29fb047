/*
 * Serializable link between a permission group id and an operator id, carrying display texts, an
 * active flag and session and timestamp fields; each property is a plain field accessor with no
 * checks.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class GrupoPermisoUsuario
	{
		#region "Atributos"

		/// <summary>
		/// Both ids start at 0 and the strings at null, so a fresh instance names no group or
		/// operator until a caller assigns them.
		/// </summary>
		private int m_nIdGrupo=0;
		private int m_nIdOperador=0;
		private string m_sNombre=null;
		private bool m_bActivo=false;
		private int m_nIdSesion=0;
		private DateTime m_dFechaHoraAud=DateTime.MinValue;
		private string m_sLogin=null;
		private string m_sNomUsuario=null;

		#endregion
	
		#region "Constructores"

		public GrupoPermisoUsuario(){}

		#endregion

		#region "Propiedades"

		public int nIdGrupo
		{
			get{return m_nIdGrupo;}
			set{m_nIdGrupo=value;}
		}

		public int nIdOperador
		{
			get{return m_nIdOperador;}
			set{m_nIdOperador=value;}
		}

		public string sNombre
		{
			get{return m_sNombre;}
			set{m_sNombre=value;}
		}

		public bool bActivo
		{
			get{return m_bActivo;}
			set{m_bActivo=value;}
		}

		public int nIdSesion
		{
			get{return m_nIdSesion;}
			set{m_nIdSesion=value;}
		}

		public DateTime dFechaHoraAud
		{
			get{return m_dFechaHoraAud;}
			set{m_dFechaHoraAud=value;}
		}

		public string sLogin
		{
			get{return m_sLogin;}
			set{m_sLogin=value;}
		}

		public string sNomUsuario
		{
			get{return m_sNomUsuario;}
			set{m_sNomUsuario=value;}
		}

		#endregion
	}
}
