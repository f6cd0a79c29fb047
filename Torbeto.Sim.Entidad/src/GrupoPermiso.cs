/*
 * Serializable permission group record: a numeric id, a description, an active flag, and a session
 * id with a timestamp; the properties pass values straight through.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class GrupoPermiso
	{
		#region "Atributos"

		private int m_nIdGrupo=0;
		private string m_sDescripcion=null;
		/// <summary>
		/// These two fields have no initializer, so they take the CLR defaults: false and
		/// DateTime.MinValue.
		/// </summary>
		private bool m_bActivo;
		private int m_nIdSesion=0;
		private DateTime m_dFechaHoraAud;

		#endregion
	
		#region "Constructores"

		public GrupoPermiso(){}

		#endregion

		#region "Propiedades"

		public int nIdGrupo
		{
			get{return m_nIdGrupo;}
			set{m_nIdGrupo=value;}
		}

		public string sDescripcion
		{
			get{return m_sDescripcion;}
			set{m_sDescripcion=value;}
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

		#endregion
	}
}
