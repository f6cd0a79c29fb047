/*
 * Serializable record of document identifiers, the holder's name parts, a cancellation date, a
 * typing order, reason and institution codes with their texts, a flag, a parallel set of Bk
 * identifiers and a nested DocInvalidacion. Properties are plain pass-throughs to private fields.
 * Nothing is validated, derived or kept in sync between related fields.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de DocumentoNoValidoPorPais.
	/// </summary>
	[Serializable]
	
	public class DocumentoNoValidoPorPais
	{
		#region Declaraciones
		private int m_IdDocInvalidacion;

        /// <summary>
        /// Identifiers are strings, so leading zeros and non-numeric codes are kept exactly as
        /// given.
        /// </summary>
        private string m_IdDocumento;

		private string m_NumeroDoc;

		private string m_IdPaisNac;
	

		private string m_Paterno;
	

		private string m_Materno;
	

		private string m_Nombre;
	

		/// <summary>
		/// Not nullable, so an unset cancellation date reads as DateTime.MinValue rather than null;
		/// callers cannot tell "no date" from that value.
		/// </summary>
		private DateTime m_FechaCancelacion;

        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private int m_OrdenDigitacion;

		private bool m_Activo;
	

		private string m_IdMotivoInv;
	
        private string m_Observaciones;

        private string m_IdInstitucion;

        private string m_Institucion;

        private string m_Motivo;

        private string m_Flag;

        /// <summary>
        /// IdDocumentoBk, NumeroDocBk and IdPaisNacBk are independent fields parallel to
        /// IdDocumento, NumeroDoc and IdPaisNac. No code here copies values between the two sets,
        /// so each must be set on its own.
        /// </summary>
        private string m_IdDocumentoBk;

        private string m_NumeroDocBk;

        private string m_IdPaisNacBk;

        /// <summary>
        /// Stays at its default until assigned; no property here creates or fills it.
        /// </summary>
        private DocInvalidacion m_DocInvalidacion;

		#endregion


		#region Propiedades

		public int IdDocInvalidacion
			{
			get
				{
				return m_IdDocInvalidacion;
				}
			set
				{
				m_IdDocInvalidacion = value;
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
		
		public string NumeroDoc
			{
			get
				{
				return m_NumeroDoc;
				}
			set
				{
				m_NumeroDoc = value;
				}
			}
		
		public string Paterno
			{
			get
				{
				return m_Paterno;
				}
			set
				{
				m_Paterno = value;
				}
			}
		
		public string Materno
			{
			get
				{
				return m_Materno;
				}
			set
				{
				m_Materno = value;
				}
			}
		
		public string Nombre
			{
			get
				{
				return m_Nombre;
				}
			set
				{
				m_Nombre = value;
				}
			}
		
		public DateTime FechaCancelacion
			{
			get
				{
				return m_FechaCancelacion;
				}
			set
				{
				m_FechaCancelacion = value;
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
		
		public string IdMotivoInv
			{
			get
				{
				return m_IdMotivoInv;
				}
			set
				{
				m_IdMotivoInv = value;
				}
			}
		
		public DocInvalidacion DocInvalidacion
			{
			get
				{
				return m_DocInvalidacion;
				}
			set
				{
				m_DocInvalidacion = value;
				}
			}

        /// <summary>
        /// Exposes m_Observaciones under the singular name Observacion. No property named
        /// Observaciones exists, so serializers and binders see only Observacion.
        /// </summary>
        public string Observacion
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

        public int OrdenDigitacion
        {
            get
            {
                return m_OrdenDigitacion;
            }
            set
            {
                m_OrdenDigitacion = value;
            }
        }

        public string IdDocumentoBk
        {
            get
            {
                return m_IdDocumentoBk;
            }
            set
            {
                m_IdDocumentoBk = value;
            }
        }

        public string NumeroDocBk
        {
            get
            {
                return m_NumeroDocBk;
            }
            set
            {
                m_NumeroDocBk = value;
            }
        }

        public string IdInstitucion
        {
            get
            {
                return m_IdInstitucion;
            }
            set
            {
                m_IdInstitucion = value;
            }
        }

        public string Institucion
        {
            get
            {
                return m_Institucion;
            }
            set
            {
                m_Institucion = value;
            }
        }

        public string Motivo
        {
            get
            {
                return m_Motivo;
            }
            set
            {
                m_Motivo = value;
            }
        }

        /// <summary>
        /// Free-form string with no values checked here; its meaning is set entirely by the code
        /// that assigns it.
        /// </summary>
        public string Flag
        {
            get
            {
                return m_Flag;
            }
            set
            {
                m_Flag = value;
            }
        }
        
        public string IdPaisNac
        {
            get
            {
                return m_IdPaisNac;
            }
            set
            {
                m_IdPaisNac = value;
            }
        }

        public string IdPaisNacBk
        {
            get
            {
                return m_IdPaisNacBk;
            }
            set
            {
                m_IdPaisNacBk = value;
            }
        }
        #endregion
    }
}
