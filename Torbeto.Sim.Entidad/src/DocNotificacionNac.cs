/*
 * Serializable record holding numbers, two optional dates, remarks and an active flag. Every
 * property is a plain pass-through to its private field, so nothing is validated or derived.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de DocNotificacionNac.
	/// </summary>
	
	[Serializable]
	public class DocNotificacionNac
	{
        #region Declaraciones
        private int m_IdDocNac;
		

		private string m_NumeroTramite;
	

		private string m_NumNotificacion;
	

		/// <summary>
		/// Nullable so an unset date stays null and cannot be confused with DateTime.MinValue; the
		/// explicit = null is the same as the default.
		/// </summary>
		private DateTime? m_FechaNotificacion = null;
	

		private string m_NumSubsanacion;
	

		/// <summary>
		/// Same nullable convention as m_FechaNotificacion; callers must check HasValue before
		/// reading Value.
		/// </summary>
		private DateTime? m_FechaSubsanacion = null;
	

		private string m_Observaciones;
	

		/// <summary>
		/// Defaults to false, so a newly constructed instance is inactive until Activo is set.
		/// </summary>
		private bool m_Activo;
		
		public int IdDocNac
			{
			get
				{
				return m_IdDocNac;
				}
			set
				{
				m_IdDocNac = value;
				}
			}
		
		public string NumeroTramite
			{
			get
				{
				return m_NumeroTramite;
				}
			set
				{
				m_NumeroTramite = value;
				}
			}
		
		public string NumNotificacion
			{
			get
				{
				return m_NumNotificacion;
				}
			set
				{
				m_NumNotificacion = value;
				}
			}
		
		public DateTime? FechaNotificacion
			{
			get
				{
				return m_FechaNotificacion;
				}
			set
				{
				m_FechaNotificacion = value;
				}
			}
		
		public string NumSubsanacion
			{
			get
				{
				return m_NumSubsanacion;
				}
			set
				{
				m_NumSubsanacion = value;
				}
			}
		
		public DateTime? FechaSubsanacion
			{
			get
				{
				return m_FechaSubsanacion;
				}
			set
				{
				m_FechaSubsanacion = value;
				}
			}
		
		public string Observaciones
			{
			get
				{
				return m_Observaciones;
				}
			set
				{
				m_Observaciones = value;
				}
			}
		
		public bool Activo
			{
			get
				{
				return m_Activo;
				}
			set
				{
				m_Activo = value;
				}
			}
		
		#endregion
	
	}
}
