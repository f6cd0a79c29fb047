/*
 * Holds one set of personal data (names, birth date, sex, nationality id and person Guid) keyed by
 * two integer ids, with an Anulado flag. Every property reads and writes its own backing field
 * with no checks or conversions. The empty constructor leaves each field at its CLR default.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Runtime serialization formatters that honour this attribute write the private m_ fields
	/// directly, so renaming or retyping one changes the serialized shape.
	/// </summary>
	[Serializable()]
	public class AgregadoDocExoMultaMigra
	{
		private	int m_IdAgregadoExoMulta;
		private int m_IdDocExoMulMig;
        private System.Guid m_IdPersona;
		private bool m_Anulado;
		private string m_ApellidoPaterno;
		private string m_ApellidoMaterno;
		private string m_Nombre;
		/// <summary>
		/// The constructor never sets this field, so it reads DateTime.MinValue until assigned. In
		/// the same way IdPersona reads Guid.Empty and the strings read null.
		/// </summary>
		private DateTime m_FechaNacimiento;
		private string m_Sexo;
		private string m_IdPaisNacionalidad;

		public AgregadoDocExoMultaMigra()
		{
		}

		public int IdAgregadoExoMulta
		{
			get
			{
				return m_IdAgregadoExoMulta;
			}
			set
			{
				m_IdAgregadoExoMulta = value;
			}
		}
	
		public int IdDocExoMulMig
		{
			get
			{
				return m_IdDocExoMulMig;
			}
			set
			{
				m_IdDocExoMulMig = value;
			}
		}
	
        public System.Guid IdPersona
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
	
		public bool Anulado
		{
			get
			{
				return m_Anulado;
			}
			set
			{
				m_Anulado = value;
			}
		}
		
		public string ApellidoMaterno
		{
			get
			{
				return m_ApellidoMaterno;
			}
			set
			{
				m_ApellidoMaterno = value;
			}
		}

		public string ApellidoPaterno
		{
			get
			{
				return m_ApellidoPaterno;
			}
			set
			{
				m_ApellidoPaterno = value;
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
	
	}
}
