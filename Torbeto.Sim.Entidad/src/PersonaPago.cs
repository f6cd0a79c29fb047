/*
 * Serializable person record with a Guid id, a separate string id, document, name, birth, sex,
 * country and origin fields, plus audit time and session id. All properties are plain get/set
 * pass-throughs, and none is derived from another.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de PersonaPago.
	/// </summary>

	[Serializable]
	public class PersonaPago
	{
		#region Declaraciones

		/// <summary>
		/// Guid identifier stored separately from the string IdPersona. The two are not linked
		/// here, so setting one leaves the other unchanged.
		/// </summary>
		private Guid m_uIdPersona;
	
		private int m_IdPersonaPago;
	

		private string m_NumeroDocumento;
	

		private string m_Nombres;
	

		private string m_ApellidoPat;
	

		private string m_ApellidoMat;
	

		/// <summary>
		/// Non-nullable, so an unknown birth date reads as DateTime.MinValue.
		/// </summary>
		private DateTime m_FechaNacimiento;
	

		private string m_Sexo;
	

		/// <summary>
		/// Activo is a string here, unlike the bool Activo in OrdenCobranza and other entities in
		/// this namespace, so checks must compare against the exact text that callers store.
		/// </summary>
		private string m_Activo;
	

		/// <summary>
		/// Also non-nullable; defaults to DateTime.MinValue until set.
		/// </summary>
		private DateTime m_FechaHoraAud;
	

		private int m_IdSesion;

        private string m_IdPersona;

        /// <summary>
        /// IdDocumento and NomDocumento are stored independently; changing the id does not update
        /// the name.
        /// </summary>
        private string m_IdDocumento;

        private string m_NomDocumento;

        /// <summary>
        /// IdPais, Nacionalidad and NombrePais are three unrelated strings here; none is filled
        /// from another.
        /// </summary>
        private string m_IdPais;

        private string m_Nacionalidad;
  
        private string m_NombrePais;

        private string m_IdOrigen;

        #endregion

        #region Propiedades

        public Guid UIdPersona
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

        public string IdOrigen
        {
            get
            {
                return m_IdOrigen;
            }
            set
            {
                m_IdOrigen = value;
            }
        }

        public string NombrePais
        {
            get
            {
                return m_NombrePais;
            }
            set
            {
                m_NombrePais = value;
            }
        }

        public string NomDocumento
        {
            get
            {
                return m_NomDocumento;
            }
            set
            {
                m_NomDocumento = value;
            }
        }

        public string Nacionalidad
        {
            get
            {
                return m_Nacionalidad;
            }
            set
            {
                m_Nacionalidad = value;
            }
        }

        public DateTime FechaNacimiento
			{
			get
				{
				return m_FechaNacimiento;
				}
			set
				{
				m_FechaNacimiento = value;
				}
			}
		
		public string Sexo
			{
			get
				{
				return m_Sexo;
				}
			set
				{
				m_Sexo = value;
				}
			}
		
		public int IdPersonaPago
			{
			get
				{
				return m_IdPersonaPago;
				}
			set
				{
				m_IdPersonaPago = value;
				}
			}
		
		public int IdSesion
			{
			get
				{
				return m_IdSesion;
				}
			set
				{
				m_IdSesion = value;
				}
			}
		
		public DateTime FechaHoraAud
			{
			get
				{
				return m_FechaHoraAud;
				}
			set
				{
				m_FechaHoraAud = value;
				}
			}
		
		public string ApellidoMat
			{
			get
				{
				return m_ApellidoMat;
				}
			set
				{
				m_ApellidoMat = value;
				}
			}
		
		public string IdPais
			{
			get
				{
				return m_IdPais;
				}
			set
				{
				m_IdPais = value;
				}
			}
		
		public string IdDocumento
			{
			get
				{
				return m_IdDocumento;
				}
			set
				{
				m_IdDocumento = value;
				}
			}
		
		public string ApellidoPat
			{
			get
				{
				return m_ApellidoPat;
				}
			set
				{
				m_ApellidoPat = value;
				}
			}
		
		public string Activo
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
		
		public string IdPersona
			{
			get
				{
				return m_IdPersona;
				}
			set
				{
				m_IdPersona = value;
				}
			}
		
		public string NumeroDocumento
			{
			get
				{
				return m_NumeroDocumento;
				}
			set
				{
				m_NumeroDocumento = value;
				}
			}
		
		public string Nombres
			{
			get
				{
				return m_Nombres;
				}
			set
				{
				m_Nombres = value;
				}
			}
		#endregion
	}
}
