/*
 * Holds one registration document record in serializable form: identifiers, a procedure number, a
 * date, the file bytes, reprint and active flags, a session id, a response text and a user. Each
 * property only reads or writes its backing field, with no checks, and the constructor gives every
 * property a starting value, so a new instance has empty strings, zeros, false flags, no file and
 * the current time.
 */
using System;


namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de InscripcionRceDocumento.
	/// </summary>
	[Serializable()]
	public class InscripcionRceDocumento
	{
		private string TipoField;
		private int IdInscripcionDocumento;
		private string NumeroTramiteField;
		private int IdInscripcionField;
		private System.DateTime FechaField;
		private byte[] ArchivoField;
		/// <summary>
		/// Kept apart from the string Reimpresion field below; setting either property leaves the
		/// other unchanged.
		/// </summary>
		private bool ReimpresionField;
		private int MarcaIdSesionField;
		private bool Activo;
		private string Respuesta;
		private string Reimpresion;
		private string UsuarioField;

		public string sTipo
		{
			get
			{
				return this.TipoField;
			}
			set
			{
				this.TipoField = value;
			}
		}

		public int nIdInscripcionDocumento
		{
			get
			{
				return this.IdInscripcionDocumento;
			}
			set
			{
				this.IdInscripcionDocumento = value;
			}
		}

		public string sNumeroTramite
		{
			get
			{
				return this.NumeroTramiteField;
			}
			set
			{
				this.NumeroTramiteField = value;
			}
		}

		public int nIdInscripcion
		{
			get
			{
				return this.IdInscripcionField;
			}
			set
			{
				this.IdInscripcionField = value;
			}
		}

		public System.DateTime dFecha
		{
			get
			{
				return this.FechaField;
			}
			set
			{
				this.FechaField = value;
			}
		}

		/// <summary>
		/// The getter hands back the stored array itself, so changing its bytes changes this
		/// record's file; null means no file.
		/// </summary>
		public byte[] vArchivo
		{
			get
			{
				return this.ArchivoField;
			}
			set
			{
				this.ArchivoField = value;
			}
		}

		public bool bReimpresion
		{
			get
			{
				return this.ReimpresionField;
			}
			set
			{
				this.ReimpresionField = value;
			}
		}

		public int nIdSesion
		{
			get
			{
				return this.MarcaIdSesionField;
			}
			set
			{
				this.MarcaIdSesionField = value;
			}
		}

		public bool bActivo
		{
			get
			{
				return this.Activo;
			}
			set
			{
				this.Activo = value;
			}
		}

		

		public string sRespuesta
		{
			get
			{
				return this.Respuesta;
			}
			set
			{
				this.Respuesta = value;
			}
		}

		public string sReimpresion
		{
			get
			{
				return this.Reimpresion;
			}
			set
			{
				this.Reimpresion = value;
			}
		}

		public string sUsuario 
		{
			get
			{
				return this.UsuarioField;
			}
			set
			{
				this.UsuarioField = value;
			}
		}

		public InscripcionRceDocumento()
		{
			this.sTipo=String.Empty;
			this.nIdInscripcionDocumento	= 0;
			this.sNumeroTramite				= String.Empty;
			this.nIdInscripcion				= 0;
			// Local time at construction, not a stored date; it stays until a caller assigns
			// dFecha.
			this.dFecha						= System.DateTime.Now;
			this.vArchivo					= null;
			this.bReimpresion				= false;
			this.sReimpresion				= "";
			this.nIdSesion					= 0;
			this.bActivo					= false;
			this.sRespuesta					= "";
			this.sUsuario					= "";
		}
	}
}
