/*
 * Holds a report record tied to a request, including the byte array InformePdf, as serializable
 * get/set properties with no logic. It can be filled through the ten-argument constructor or
 * property by property after the empty one; m_sIdDependencia, m_IdTipoDoc and m_Firmado are set
 * only through their properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[System.Serializable()]
	public class InformeSolicitudVulnerable {
		
		#region atributos privados
		private Int32 m_Tipo;
		private Int32 m_IdDocumento;		
		private Int32 m_NumeroSolicitud;
		private byte[] m_InformePdf;
		private string m_Descripcion;
		private string m_NumeroInforme;
		/// <summary>
		/// Null until a date is supplied; a non-nullable DateTime would instead default to
		/// DateTime.MinValue.
		/// </summary>
		private System.Nullable<DateTime> m_FechaInforme;
		private Int32 m_IdOperador;
		private Boolean m_Activo;
		private string m_EstadoSolicitud;
		private string m_sIdDependencia;
        private string m_IdTipoDoc;
        private Boolean m_Firmado;
        #endregion
		
		#region Constructor por defecto 
		public InformeSolicitudVulnerable() {}
		#endregion
		
		#region Constructor con parámetros 
		/// <summary>
		/// Assigns ten fields; sIdDependencia and IdTipoDoc stay null and bFirmado stays false
		/// until they are set through their properties.
		/// </summary>
		public InformeSolicitudVulnerable(Int32 m_Tipo, 		Int32 m_IdDocumento,		Int32 m_NumeroSolicitud, 		byte[] m_InformePdf, string m_Descripcion,
			string m_NumeroInforme, System.Nullable<DateTime> m_FechaInforme, 		Int32 m_IdOperador, Boolean m_Activo,
			string m_EstadoSolicitud)
		{
			this.m_Tipo = m_Tipo;
			this.m_IdDocumento = m_IdDocumento;
			this.m_NumeroSolicitud = m_NumeroSolicitud;
			// Stores the caller's array reference without copying it, so later changes to that
			// array show through InformePdf.
			this.m_InformePdf = m_InformePdf;
			this.m_Descripcion = m_Descripcion;
			this.m_NumeroInforme = m_NumeroInforme;
			this.m_FechaInforme = m_FechaInforme;
			this.m_IdOperador = m_IdOperador;
			this.m_Activo = m_Activo;
			this.m_EstadoSolicitud = m_EstadoSolicitud;
		}
		#endregion
		
		#region Set y Get de atributos
		public Int32 Tipo { 
			get {return m_Tipo;} 
			set {m_Tipo = value;}  
		} 
		public Int32 IdDocumento { 
			get {return m_IdDocumento;} 
			set {m_IdDocumento = value;}  
		} 
		public Int32 NumeroSolicitud { 
			get {return m_NumeroSolicitud;} 
			set {m_NumeroSolicitud = value;}  
		} 
		public byte[] InformePdf { 
			get {return m_InformePdf;} 
			set {m_InformePdf = value;}  
		} 
		public string Descripcion { 
			get {return m_Descripcion;} 
			set {m_Descripcion = value;}  
		} 
		public string EstadoSolicitud {
			get { return m_EstadoSolicitud; }
			set { m_EstadoSolicitud = value; }
		}
		public string NumeroInforme { 
			get {return m_NumeroInforme;} 
			set {m_NumeroInforme = value;}  
		}
		public System.Nullable<DateTime> FechaInforme {
			get { return m_FechaInforme; }
			set { m_FechaInforme = value; }
		}
		public Int32 IdOperador { 
			get {return m_IdOperador;} 
			set {m_IdOperador = value;}  
		}
		public string sIdDependencia {
			get { return m_sIdDependencia; }
			set { m_sIdDependencia = value; }
		}

        public string IdTipoDoc {
            get { return m_IdTipoDoc; }
            set { m_IdTipoDoc = value; }
		}
		/// <summary>
		/// The property name differs from its field m_Firmado; serializers that write fields see
		/// m_Firmado, while those that write public properties see bFirmado.
		/// </summary>
		public Boolean bFirmado {
            get { return m_Firmado; }
            set { m_Firmado = value; }
		}

		public Boolean Activo { 
			get {return m_Activo;} 
			set {m_Activo = value;}  
		} 
		#endregion		
	}
}
