/*
 * Carries one document record (identifiers, holder names, cancellation data, reason, institution
 * and a linked DocInvalidacion) as private fields. Each field has a get/set property that stores
 * and returns the value with no checks. Callers fill and read the properties directly, and no call
 * order is required.
 */
namespace Torbeto.Sim.Entidad
{
	using System;
	using System.Data.SqlClient;

	/// <summary>
	/// Binary serialization copies every field, including the referenced DocInvalidacion object, so
	/// that type must also be serializable for an instance to serialize.
	/// </summary>
	[Serializable()]
	public class DocumentoNoValidoPorPaisDocumento
	
	{
	    //Variables locales

		private int m_IdDocInvalidacion;
		private string m_IdDocumento;
		private string m_NumeroDoc;
		private string m_IdPaisNac;
		private string m_Paterno;
		private string m_Materno;
		private string m_Nombre;
		
        private DateTime m_FechaCancelacion;
		private int m_OrdenDigitacion;
        private bool m_Activo;
        
        private string m_IdMotivoInv;
        private string m_Observaciones;
        
        private string m_IdInstitucion;
        private string m_Institucion;
        private string m_Motivo;
        private string m_Flag;
        
        /// <summary>
        /// These three fields form a separate set alongside m_IdDocumento, m_NumeroDoc and
        /// m_IdPaisNac. The class never copies values between the two sets, so callers must fill
        /// each set themselves.
        /// </summary>
        private string m_IdDocumentoBk;
        private string m_NumeroDocBk;
        private string m_IdPaisNacBk;
    
        private DocInvalidacion m_DocInvalidacion;

		/// <summary>
		/// Leaves every field at its default: strings and DocInvalidacion are null, the ints are 0,
		/// Activo is false and FechaCancelacion is DateTime.MinValue. Readers must expect these
		/// unset values.
		/// </summary>
		public DocumentoNoValidoPorPaisDocumento() {}

        #region Mostar variables de la entidad de 'Documento No Valido Por Pais  Documento'
		
		public int IdDocInvalidacion
		{	get{ return this.m_IdDocInvalidacion; }
			set{ this.m_IdDocInvalidacion=value;}
		}
		
		public string IdDocumento
		{	get{ return this.m_IdDocumento; }
			set{ this.m_IdDocumento=value;}
		}
		
		public string NumeroDoc
		{	get{ return this.m_NumeroDoc; }
			set{ this.m_NumeroDoc=value;}
		}

        public string Paterno
		{	get{ return this.m_Paterno; }
			set{ this.m_Paterno=value;}
		}

        public string Materno
		{	get{ return this.m_Materno; }
			set{ this.m_Materno=value;}
		}

        public string Nombre
		{	get{ return this.m_Nombre; }
			set{ this.m_Nombre=value;}
		}

        public DateTime FechaCancelacion
		{	get{ return this.m_FechaCancelacion; }
			set{ this.m_FechaCancelacion=value;}
		}

        public bool Activo
		{	get{ return this.m_Activo; }
			set{ this.m_Activo=value;}
		}
        

        public string IdMotivoInv
		{	get{ return this.m_IdMotivoInv; }
			set{ this.m_IdMotivoInv=value;}
		}

        public DocInvalidacion DocInvalidacion
		{	get{ return this.m_DocInvalidacion; }
			set{ this.m_DocInvalidacion=value;}
		}

        /// <summary>
        /// Exposes the field m_Observaciones under the singular name Observacion. No property here
        /// is named Observaciones.
        /// </summary>
        public string Observacion
		{	get{ return this.m_Observaciones; }
			set{ this.m_Observaciones=value;}
		}

        public int OrdenDigitacion
		{	get{ return this.m_OrdenDigitacion; }
			set{ this.m_OrdenDigitacion=value;}
		}

        public string IdDocumentoBk
		{	get{ return this.m_IdDocumentoBk; }
			set{ this.m_IdDocumentoBk=value;}
		}

        public string NumeroDocBk
		{	get{ return this.m_NumeroDocBk; }
			set{ this.m_NumeroDocBk=value;}
		}

        public string IdInstitucion
		{	get{ return this.m_IdInstitucion; }
			set{ this.m_IdInstitucion=value;}
		}

        public string Institucion
		{	get{ return this.m_Institucion; }
			set{ this.m_Institucion=value;}
		}

        public string Motivo
		{	get{ return this.m_Motivo; }
			set{ this.m_Motivo=value;}
		}

        public string Flag
		{	get{ return this.m_Flag; }
			set{ this.m_Flag=value;}
		}

        public string IdPaisNac
		{	get{ return this.m_IdPaisNac; }
			set{ this.m_IdPaisNac=value;}
		}

        public string IdPaisNacBk
		{	get{ return this.m_IdPaisNacBk; }
			set{ this.m_IdPaisNacBk=value;}
		}
		
		
		#endregion

    }
}
