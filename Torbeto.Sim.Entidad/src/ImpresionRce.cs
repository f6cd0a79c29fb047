/*
 * Holds one print record's values along with person and document details, and turns two
 * single-letter codes into display text. Tipo and Estado are stored raw and read back unchanged.
 * DescripcionTipo and DescripcionEstado are getter-only and recompute their text on every read, so
 * they always follow the current codes. The nine-argument constructor fills only some fields; the
 * rest stay at type defaults until set through properties.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Formatter-based serialization copies only fields, so the two description properties are not
	/// stored and are rebuilt from Tipo and Estado when read after deserialization.
	/// </summary>
	[Serializable()]
	public class ImpresionRce
	{
		private int		 m_IdImpresion;
		private String	 m_Tipo;
		private int		 m_IdMotivoImpresion;
		private String	 m_DescMotivo;
		private int		 m_IdRegistro;
		private int		 m_IdEstacion;
		private String	 m_NomEstacion;
		private String	 m_NombreImpresora;
		private String	 m_Estado;
		/// <summary>
		/// False by default, so an instance from the parameterless constructor reads as not
		/// annulled.
		/// </summary>
		private bool	 m_Anulado;
		private String	 m_Observaciones;
		private String	 m_NumeroTramite;
		private DateTime m_FechaHoraAud;
		
		/// <summary>
		/// From here down, no constructor assigns any field; each is filled only through its
		/// property.
		/// </summary>
		private String	m_Nombre;
		private String	m_Paterno;
		private String	m_Materno;
		private int		m_IdCalidad;
		private Guid	m_IdPersona;
		private String	m_IdPaisNacionalidad;
		private String	m_NumeroCarnet;
		private String	m_NroCarnetAnt;
		private DateTime m_FechaInscripcion;
		private DateTime m_FechaVencRes;
		private DateTime m_FechaHora;
		private String	m_EstadoActual;
		private DateTime m_FechaEmision;
        private String  m_NombDepend;

		public ImpresionRce()
		{
		}
		/// <summary>
		/// Sets nine fields. IdImpresion, DescMotivo, NomEstacion, FechaHoraAud and every field
		/// from Nombre onward keep their defaults (0, null, DateTime.MinValue, Guid.Empty).
		/// Parameters share the field names, so the this. prefix is what makes each assignment
		/// reach the field instead of the parameter.
		/// </summary>
		public ImpresionRce(String m_Tipo, int m_IdMotivoImpresion, int m_IdRegistro, int m_IdEstacion, String m_NombreImpresora, String m_Estado, bool m_Anulado, String m_Observaciones, String m_NumeroTramite)
		{
			this.m_Tipo = m_Tipo;
			this.m_IdMotivoImpresion = m_IdMotivoImpresion;
			this.m_IdRegistro = m_IdRegistro;
			this.m_IdEstacion = m_IdEstacion;
			this.m_NombreImpresora = m_NombreImpresora;
			this.m_Estado = m_Estado;
			this.m_Anulado = m_Anulado;
			this.m_Observaciones = m_Observaciones;
			this.m_NumeroTramite = m_NumeroTramite;
		}
		public int IdImpresion
		{
			set
			{
                m_IdImpresion = value;
			}
			get
			{
                return m_IdImpresion;
			}
		}
		public String Tipo
		{
			set
			{
				m_Tipo = value;
			}
			get
			{
				return m_Tipo;
			}
		}
		public int IdMotivoImpresion
		{
			set
			{
				m_IdMotivoImpresion = value;
			}
			get
			{
				return m_IdMotivoImpresion;
			}
		}
        public String DescMotivo
		{
			set
			{
				m_DescMotivo = value;
			}
			get
			{
				return m_DescMotivo;
			}
		}
		public int IdRegistro
		{
			set
			{
				m_IdRegistro = value;
			}
			get
			{
				return m_IdRegistro;
			}
		}
		public int IdEstacion
		{
			set
			{
				m_IdEstacion = value;
			}
			get
			{
				return m_IdEstacion;
			}
		}
        public String NomEstacion
		{
			set
			{
				m_NomEstacion = value;
			}
			get
			{
				return m_NomEstacion;
			}
		}
        public String NombreImpresora
		{
			set
			{
				m_NombreImpresora = value;
			}
			get
			{
				return m_NombreImpresora;
			}
		}
		public String Estado
		{
			set
			{
				m_Estado = value;
			}
			get
			{
				return m_Estado;
			}
		}
		public bool Anulado
		{
			set
			{
				m_Anulado = value;
			}
			get
			{
				return m_Anulado;
			}
		}
		public String Observaciones
		{
			set
			{
				m_Observaciones = value;
			}
			get
			{
				return m_Observaciones;
			}
		}
		public String NumeroTramite
		{
			set
			{
				m_NumeroTramite = value;
			}
			get
			{
				return m_NumeroTramite;
			}
		}
        /// <summary>
        /// Only "C", "F" and "Ficha" are mapped; any other value is shown as "&lt;Desconocido&gt;". The
        /// comparison is case-sensitive, and a null Tipo also gives "&lt;Desconocido&gt;".
        /// </summary>
        public String DescripcionTipo
		{
			get
			{
                // The "C" test runs first, then the two Ficha spellings. Tipo "F" and Tipo "Ficha"
                // both yield "Ficha", so two stored values produce the same label.
                return ( m_Tipo=="C" ? "Carnet" : ( (m_Tipo=="F" || m_Tipo=="Ficha") ? "Ficha" : "<Desconocido>" ) );
			}
		}
        public String DescripcionEstado
		{
			get
			{
                // "P" gives "Pre-Impresión" and "I" gives "Impresión". Anything else, such as
                // null, an empty string or lowercase "p", gives "<Desconocido>", because == on
                // strings is an ordinal, case-sensitive comparison.
                return (m_Estado == "P" ? "Pre-Impresión" : (m_Estado == "I" ? "Impresión" : "<Desconocido>"));
			}
		}
		public DateTime FechaHoraAud
		{
			set { m_FechaHoraAud = value; }
			get { return m_FechaHoraAud; }
		}
		public String Nombre
		{
			set { m_Nombre = value; }
			get { return m_Nombre; }
		}
		public String Paterno
		{
			set { m_Paterno = value; }
			get { return m_Paterno; }
		}
		public String Materno
		{
			set { m_Materno = value; }
			get { return m_Materno; }
		}
		public int IdCalidad
		{
			set { m_IdCalidad = value; }
			get { return m_IdCalidad; }
		}
		public Guid IdPersona
		{
			set { m_IdPersona = value; }
			get { return m_IdPersona; }
		}
		public String IdPaisNacionalidad
		{
			set { m_IdPaisNacionalidad = value; }
			get { return m_IdPaisNacionalidad; }
		}
        public String NumeroCarnet
		{
			set { m_NumeroCarnet = value; }
			get { return m_NumeroCarnet; }
		}
		public String NroCarnetAnt
		{
			set { m_NroCarnetAnt = value; }
			get { return m_NroCarnetAnt; }
		}
		public DateTime FechaInscripcion
		{
			set { m_FechaInscripcion = value; }
			get { return m_FechaInscripcion; }
		}
		public DateTime FechaVencRes
		{
			set { m_FechaVencRes = value; }
			get { return m_FechaVencRes; }
		}
		public DateTime FechaHora
		{
			set { m_FechaHora = value; }
			get { return m_FechaHora; }
		}
		public String EstadoActual
		{
			set { m_EstadoActual = value; }
			get { return m_EstadoActual; }
		}
		public DateTime FechaEmision
		{
			set { m_FechaEmision = value; }
			get { return m_FechaEmision; }
		}
        public String NombDepend
		{
			set { m_NombDepend = value; }
			get { return m_NombDepend; }
		}
    }
}
