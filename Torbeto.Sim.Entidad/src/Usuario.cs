/*
 * Serializable user record extending Operador; its constructor fixes the base Tipo to 'U' and
 * exposes it read-only. It adds login and name, organisational ids and names, restriction and
 * password flags, byte arrays named for hash, salt and Firma, and identity and session values.
 * Apart from Tipo, every property is a plain field-backed get/set with no validation. Keeping
 * related pairs such as an id and its name consistent is left to whoever fills the object.
 */
namespace Torbeto.Sim.Entidad 
{
	using System;

	[Serializable]
	public class Usuario : Operador
	{
		private string m_sloginsige;
		private bool m_tipologeo;
		private string m_login;
		private string m_nombre;
		private string m_idDependencia;
		private string m_CodigoArea;
		private bool m_debeCambiarPwd = false;
		private string m_CodAnterior;
		/// <summary>
		/// The hash and salt arrays are kept exactly as given; this class neither computes nor
		/// compares them. Each getter hands back the same array instance its setter received.
		/// </summary>
		private byte[] m_hashBytes;
		private byte[] m_saltBytes;
		private string m_GrupoControl;
		private string m_Siglas;
		private string m_SiglaDocumento;
		private string m_NombreDependencia;
		private string m_SiglaDependencia;
		private string m_NombreArea;
		private int m_IdSesion;
		private bool m_RestringirEstacion = false;
		private bool m_RestringirDependencia = false;
		private string m_ClaveAnterior;
		private bool m_ValidaFecDig;
		private string m_Dependencia;
		private byte[] m_Firma;
		private string m_DNI;
		private bool m_ActivoSe = false;
		private bool m_AccesoWeb=false;
		private bool m_usrAsbanc=false;
		private string m_Empresa_id;
		/// <summary>
		/// Held as a string here, unlike the int of the same name on PuertoNav, so comparing values
		/// across the two needs a conversion.
		/// </summary>
		private string m_nIdPuertoPais;
		private string m_CodigoUOrganica;
		private string m_NombreUnidadOrganica;


		public Usuario(): base()
		{
			// Assigned through the base member because the Tipo declared in this class has no
			// setter. Every Usuario, and every subclass built through this constructor, starts
			// with 'U'.
			base.Tipo = 'U';
			ActivoSe=false;
		}
		/// <summary>
		/// This overload calls the parameterless constructor, so base.Tipo is set to 'U' there.
		/// </summary>
		public Usuario(int idOperador, string login, string nombre) : this()
		{
			// IdOperador comes from Operador. Login and name go straight to the fields, bypassing
			// the property setters, which do nothing more here anyway.
			IdOperador = idOperador;
			m_nombre = nombre;
			m_login = login;
			ActivoSe = false;
		}
		public string Dependencia
		{
			get{return m_Dependencia;}
			set{m_Dependencia=value;}
		}

		public bool AccesoWeb
		{
			get{return m_AccesoWeb;}
			set{m_AccesoWeb=value;}
		}

		public bool usrAsbanc
		{
			get{return m_usrAsbanc;}
			set{m_usrAsbanc=value;}
		}

		public string Empresa_id
		{
			get{return m_Empresa_id;}
			set{m_Empresa_id=value;}
		}
		
		
		public string nIdPuertoPais
		{
			get{return m_nIdPuertoPais;}
			set{m_nIdPuertoPais=value;}
		}


		public string sloginsige
		{
			get
			{
				return m_sloginsige;
			}
			set
			{
				m_sloginsige = value;
			}
		}
		
		public bool tipologeo
		{
			get
			{
				return m_tipologeo;
			}
			set
			{
				m_tipologeo = value;
			}
		}



		public string Login
		{
			get
			{
				return m_login;
			}
			set
			{
				m_login = value;
			}
		}

		public string Nombre
		{
			get
			{
				return m_nombre;
			}
			set
			{
				m_nombre = value;
			}
		}

		public string IdDependencia
		{
			get
			{
				return m_idDependencia;
			}
			set
			{
				m_idDependencia = value;
			}
		}

		public string CodigoArea
		{
			get
			{
				return m_CodigoArea;
			}
			set
			{
				m_CodigoArea = value;
			}
		}

		public bool DebeCambiarPwd
		{
			get
			{
				return m_debeCambiarPwd;
			}
			set
			{
				m_debeCambiarPwd = value;
			}
		}

		public string CodAnterior
		{
			get
			{
				return m_CodAnterior;
			}
			set
			{
				m_CodAnterior = value;
			}
		}

		public byte[] HashBytes
		{
			get
			{
				return m_hashBytes;
			}
			set
			{
				m_hashBytes = value;
			}
		}

		public byte[] SaltBytes
		{
			get
			{
				return m_saltBytes;
			}
			set
			{
				m_saltBytes = value;
			}
		}

		/// <summary>
		/// Hides the base Tipo with a getter only, so code holding a Usuario reference can read it
		/// but not assign it. Through an Operador-typed reference the base member is still reached,
		/// since new hides rather than overrides.
		/// </summary>
		public new char Tipo
		{
			get 
			{
				return base.Tipo;
			}
		}


		public string GrupoControl
		{
			get
			{
				return m_GrupoControl;
			}
			set
			{
				m_GrupoControl = value;
			}
		}
		public string Siglas
		{
			get
			{
				return m_Siglas;
			}
			set
			{
				m_Siglas = value;
			}
		}
		public string NombreDependencia
		{
			get
			{
				return m_NombreDependencia;
			}
			set
			{
				m_NombreDependencia = value;
			}
		}
		public string SiglaDependencia
		{
			get
			{
				return m_SiglaDependencia;
			}
			set
			{
				m_SiglaDependencia = value;
			}
		}
		public string NombreArea
		{
			get
			{
				return m_NombreArea;
			}
			set
			{
				m_NombreArea = value;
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

		public bool RestringirEstacion
		{
			get
			{
				return m_RestringirEstacion;
			}
			set
			{
				m_RestringirEstacion = value;
			}
		}

		public bool RestringirDependencia
		{
			get
			{
				return m_RestringirDependencia;
			}
			set
			{
				m_RestringirDependencia = value;
			}
		}

		public string ClaveAnterior
		{
			get
			{
				return m_ClaveAnterior;
			}
			set
			{
				m_ClaveAnterior = value;
			}
		}

		public bool ValidaFecDig
		{
			get
			{
				return m_ValidaFecDig;
			}
			set
			{
				m_ValidaFecDig = value;
			}
		}

		/// <summary>
		/// The getter returns the stored array itself, so a caller's changes to its elements show
		/// up in this object.
		/// </summary>
		public byte[] Firma
		{
			set
			{
				m_Firma = value;
			}
			get
			{
				return m_Firma;
			}
		}

		public string DNI
		{
			get
			{
				return m_DNI;
			}
			set
			{
				m_DNI = value;
			}
		}
		/// <summary>
		/// Both constructors force this to false, so callers must set it afterwards to get true.
		/// </summary>
		public bool ActivoSe
		{
			get
			{
				return m_ActivoSe;
			}
			set
			{
				m_ActivoSe = value;
			}
		}
		
		public string SiglaDocumento
		{
			get
			{
				return m_SiglaDocumento;
			}
			set
			{
				m_SiglaDocumento=value;
			}
		}
		public string CodigoUOrganica
		{
			get
			{
				return m_CodigoUOrganica ;
			}
			set
			{
				m_CodigoUOrganica =value;
			}
		}

		public string NombreUnidadOrganica
		{
			get
			{
				return m_NombreUnidadOrganica ;
			}
			set
			{
				m_NombreUnidadOrganica =value;
			}
		}	
	}
}
