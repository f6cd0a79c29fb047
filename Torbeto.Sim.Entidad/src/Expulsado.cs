/*
 * Carries one serializable record of a person: an id, name parts, nationality, document, a motive
 * id, resolution data, an optional day count and two flags. Callers either pass all twenty values
 * to the full constructor or create an empty instance and fill it through the properties. No
 * property validates, converts or links one value to another, so dates, ids and flags are kept
 * exactly as set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de Expulsado.
	/// </summary>
	[Serializable()]
	public class Expulsado
	{
		#region miembros de datos

		/// <summary>
		/// Stays 0 when the parameterless constructor is used, so 0 is what an unassigned id reads.
		/// </summary>
		private int m_IdExpulsado;
		private string m_OrdenSalida;
		/// <summary>
		/// The three DateTime fields are not nullable, so an instance made with the parameterless
		/// constructor holds DateTime.MinValue in each until it is assigned.
		/// </summary>
		private System.DateTime m_FechaOrden;
		private System.DateTime m_FechaSalida;
		private string m_Paterno;
		private string m_Materno;
		private string m_Nombre;
		private string m_IdPaisNacionalidad;
		private string m_IdDocumento;
		private string m_NroDocumento;
		private int m_IdMotivoExpulsion;
		private string m_Resolucion;
		private System.DateTime m_FechaResolucion;
		private string m_Expediente;
		private string m_Dictamen;
		/// <summary>
		/// This is the only nullable field. Null is reachable only through the parameterless
		/// constructor or by assigning null to DiasExpulsion, because the full constructor takes a
		/// plain int.
		/// </summary>
		private Nullable<int> m_DiasExpulsion;
		/// <summary>
		/// Expulsion and Activo are independent flags. Both default to false, and nothing here
		/// keeps them consistent with each other or with DiasExpulsion.
		/// </summary>
		private bool m_Expulsion;
		private string m_IdMovExpulsion;
		private bool m_Activo;
		private string m_Observaciones;
		#endregion

		#region constructor(es)

		public Expulsado() { }


		/// <summary>
		/// Assigns each parameter to the field of the same name, in declaration order. The int
		/// m_DiasExpulsion is implicitly wrapped, so passing 30 stores a DiasExpulsion with
		/// HasValue true and Value 30.
		/// </summary>
		public Expulsado(
			int m_IdExpulsado,string m_OrdenSalida,DateTime m_FechaOrden,
			DateTime m_FechaSalida,string m_Paterno,string m_Materno,
			string m_Nombre,string m_IdPaisNacionalidad,string m_IdDocumento,
			string m_NroDocumento,int m_IdMotivoExpulsion,string m_Resolucion,
			DateTime m_FechaResolucion,string m_Expediente,string m_Dictamen,
			int m_DiasExpulsion,bool m_Expulsion,string m_IdMovExpulsion,
			bool m_Activo,string m_Observaciones
			)
		{
			this.m_IdExpulsado= m_IdExpulsado;
			this.m_OrdenSalida= m_OrdenSalida;
			this.m_FechaOrden= m_FechaOrden;
			this.m_FechaSalida= m_FechaSalida;
			this.m_Paterno= m_Paterno;
			this.m_Materno= m_Materno;
			this.m_Nombre= m_Nombre;
			this.m_IdPaisNacionalidad= m_IdPaisNacionalidad;
			this.m_IdDocumento= m_IdDocumento;
			this.m_NroDocumento= m_NroDocumento;
			this.m_IdMotivoExpulsion= m_IdMotivoExpulsion;
			this.m_Resolucion= m_Resolucion;
			this.m_FechaResolucion= m_FechaResolucion;
			this.m_Expediente= m_Expediente;
			this.m_Dictamen= m_Dictamen;
			this.m_DiasExpulsion= m_DiasExpulsion;
			this.m_Expulsion= m_Expulsion;
			this.m_IdMovExpulsion= m_IdMovExpulsion;
			this.m_Activo= m_Activo;
			this.m_Observaciones= m_Observaciones;
		}
		#endregion

		#region Propiedades

		public int IdExpulsado 
		{
			get
			{
				return m_IdExpulsado;
			}
			set
			{
				m_IdExpulsado = value;
			}
		}
		public string OrdenSalida 
		{
			get
			{
				return m_OrdenSalida;
			}
			set
			{
				m_OrdenSalida = value;
			}
		}
		public System.DateTime FechaOrden 
		{
			get
			{
				return m_FechaOrden;
			}
			set
			{
				m_FechaOrden = value;
			}
		}
		public System.DateTime FechaSalida 
		{
			get
			{
				return m_FechaSalida;
			}
			set
			{
				m_FechaSalida = value;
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
		public string IdPaisNacionalidad 
		{
			get
			{
				return m_IdPaisNacionalidad;
			}
			set
			{
				m_IdPaisNacionalidad = value;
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
		public string NroDocumento 
		{
			get
			{
				return m_NroDocumento;
			}
			set
			{
				m_NroDocumento = value;
			}
		}
		public int IdMotivoExpulsion 
		{
			get
			{
				return m_IdMotivoExpulsion;
			}
			set
			{
				m_IdMotivoExpulsion = value;
			}
		}
		public string Resolucion 
		{
			get
			{
				return m_Resolucion;
			}
			set
			{
				m_Resolucion = value;
			}
		}
		public System.DateTime FechaResolucion 
		{
			get
			{
				return m_FechaResolucion;
			}
			set
			{
				m_FechaResolucion = value;
			}
		}
		public string Expediente 
		{
			get
			{
				return m_Expediente;
			}
			set
			{
				m_Expediente = value;
			}
		}
		public string Dictamen 
		{
			get
			{
				return m_Dictamen;
			}
			set
			{
				m_Dictamen = value;
			}
		}
		/// <summary>
		/// Readers must check HasValue before using Value, since an instance built empty, or set to
		/// null, carries no day count.
		/// </summary>
		public Nullable<int> DiasExpulsion 
		{
			get
			{
				return m_DiasExpulsion;
			}
			set
			{
				m_DiasExpulsion = value;
			}
		}
		public bool Expulsion 
		{
			get
			{
				return m_Expulsion;
			}
			set
			{
				m_Expulsion = value;
			}
		}
		public string IdMovExpulsion 
		{
			get
			{
				return m_IdMovExpulsion;
			}
			set
			{
				m_IdMovExpulsion = value;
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
		#endregion

	}
}
