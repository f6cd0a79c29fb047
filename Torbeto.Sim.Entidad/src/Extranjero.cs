/*
 * Extends Persona with a foreign resident's contact, physical, residence and registration details,
 * kept as a serializable record. Three constructors fill different subsets. One sets only the
 * inherited IdPersona plus this class's own fields, another sets inherited personal data through
 * Persona's properties plus the same own fields, and the parameterless one only sets sUsuario.
 * Properties read and write their fields directly, so any value the chosen constructor does not
 * receive stays at its default until assigned.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class Extranjero : Persona
	{
		#region miembros de datos

		private string m_Domicilio;
		private string m_IdUbigeoDomicilio;
		private string m_Telefono;
		private decimal m_Estatura;
		private string m_Email;
		/// <summary>
		/// FechaInicial, FechaEstadia, IdOrganizacion and UltimaInscripcion are nullable, so null
		/// is a valid stored state. IdColorCabello and IdColorOjos are plain ints and read 0 when
		/// never set.
		/// </summary>
		private Nullable<DateTime> m_FechaInicial;
		private Nullable<DateTime> m_FechaEstadia;
		private int m_IdColorCabello;
		private int m_IdColorOjos;
		private string m_IdReligion;
		private Nullable<int> m_IdOrganizacion;
		private string m_CiudadNatal;
		private Nullable<int> m_UltimaInscripcion;
		private string m_CarnetActual;
        /// <summary>
        /// Holds the value exposed by sUsuario. It is null after either parameterized constructor,
        /// since only the parameterless one assigns it.
        /// </summary>
        private string cnw;

		#endregion

		#region constructor(es)

		/// <summary>
		/// Assigns sUsuario so that a default-built instance starts with an empty string there
		/// rather than null; every other own field keeps its default.
		/// </summary>
		public Extranjero() 
		{
			sUsuario = ""; 	     
		}

		/// <summary>
		/// Sets IdPersona through the inherited property, then copies the twelve own-field
		/// arguments. UltimaInscripcion, CarnetActual and sUsuario are not touched and stay null,
		/// and no other Persona property is assigned here.
		/// </summary>
		public Extranjero(Guid m_IdPersona, string m_Domicilio, string m_IdUbigeoDomicilio, 
			string m_Telefono, decimal m_Estatura, string m_Email, 
			Nullable<DateTime> m_FechaInicial, Nullable<DateTime> m_FechaEstadia,
			int m_IdColorCabello, int m_IdColorOjos, string m_IdReligion, 
			Nullable<int> m_IdOrganizacion, string m_CiudadNatal)
		{
			this.IdPersona= m_IdPersona;
            this.m_Domicilio = m_Domicilio;
			this.m_IdUbigeoDomicilio= m_IdUbigeoDomicilio;
			this.m_Telefono= m_Telefono;
			this.m_Estatura= m_Estatura;
			this.m_Email= m_Email;
			this.m_FechaInicial= m_FechaInicial;
			this.m_FechaEstadia= m_FechaEstadia;
			this.m_IdColorCabello= m_IdColorCabello;
			this.m_IdColorOjos= m_IdColorOjos;
			this.m_IdReligion= m_IdReligion;
			this.m_IdOrganizacion= m_IdOrganizacion;
			this.m_CiudadNatal= m_CiudadNatal;
		}


		/// <summary>
		/// Assigns twenty-two inherited Persona properties from the first group of arguments, then
		/// the same twelve own fields the previous constructor copies. IdPersona,
		/// UltimaInscripcion, CarnetActual and sUsuario are left unassigned.
		/// </summary>
		public Extranjero(
			string m_Nombre,string m_Paterno,string m_Materno,
			DateTime m_FechaNacimiento,string m_Sexo,string m_IdEstadoCivil,
			string m_IdProfesion,int m_IdCalidad,string m_IdPaisNacimiento,
			string m_IdPaisResidencia,string m_IdPaisNacionalidad,string m_IdDocViaje,
			string m_NumDocViaje,string m_IdDocIdentidad,string m_NumDocIdentidad,
			int m_Permanencia,Nullable<DateTime> m_UltimoIngreso,bool m_EnElPais,
			string m_CodAnterior,string m_UltimoPasaporte,string m_Observaciones,
			bool m_Activo,
			string m_Domicilio, string m_IdUbigeoDomicilio, 
			string m_Telefono, decimal m_Estatura, string m_Email, 
			Nullable<DateTime> m_FechaInicial, Nullable<DateTime> m_FechaEstadia,
			int m_IdColorCabello, int m_IdColorOjos, string m_IdReligion, 
			Nullable<int> m_IdOrganizacion, string m_CiudadNatal)
		{
			// The arguments m_Paterno and m_Materno land in ApellidoPaterno and ApellidoMaterno.
			// The parameter names differ from the property names, so keep this mapping in mind
			// when reordering arguments.
			this.Nombre= m_Nombre;
			this.ApellidoPaterno= m_Paterno;
			this.ApellidoMaterno= m_Materno;
			this.FechaNacimiento= m_FechaNacimiento;
			this.Sexo= m_Sexo;
			this.IdEstadoCivil= m_IdEstadoCivil;
			this.IdProfesion= m_IdProfesion;
			this.IdCalidad= m_IdCalidad;
			this.IdPaisNacimiento= m_IdPaisNacimiento;
			this.IdPaisResidencia= m_IdPaisResidencia;
			this.IdPaisNacionalidad= m_IdPaisNacionalidad;
			this.IdDocViaje= m_IdDocViaje;
			this.NumDocViaje= m_NumDocViaje;
			this.IdDocIdentidad= m_IdDocIdentidad;
			this.NumDocIdentidad= m_NumDocIdentidad;
			this.Permanencia= m_Permanencia;
			this.UltimoIngreso= m_UltimoIngreso;
			this.EnElPais= m_EnElPais;
			this.CodAnterior= m_CodAnterior;
			this.UltimoPasaporte= m_UltimoPasaporte;
			this.Observaciones= m_Observaciones;
			this.Activo= m_Activo;
            // Own fields are assigned directly rather than through their properties. Here that
            // makes no difference, because those setters only store the value.
            this.m_Domicilio = m_Domicilio;
            this.m_IdUbigeoDomicilio = m_IdUbigeoDomicilio;
            this.m_Telefono = m_Telefono;
            this.m_Estatura = m_Estatura;
            this.m_Email = m_Email;
            this.m_FechaInicial = m_FechaInicial;
            this.m_FechaEstadia = m_FechaEstadia;
            this.m_IdColorCabello = m_IdColorCabello;
            this.m_IdColorOjos = m_IdColorOjos;
            this.m_IdReligion = m_IdReligion;
            this.m_IdOrganizacion = m_IdOrganizacion;
            this.m_CiudadNatal = m_CiudadNatal;
		}
		#endregion

		#region Propiedades

		public string Domicilio 
		{
			get
			{
				return m_Domicilio;
			}
			set
			{
				m_Domicilio = value;
			}
		}
		public string IdUbigeoDomicilio 
		{
			get
			{
				return m_IdUbigeoDomicilio;
			}
			set
			{
				m_IdUbigeoDomicilio = value;
			}
		}
		public string Telefono 
		{
			get
			{
				return m_Telefono;
			}
			set
			{
				m_Telefono = value;
			}
		}
		/// <summary>
		/// Stored as a decimal with no unit or range check, so any value, including 0 or a negative
		/// number, is accepted.
		/// </summary>
		public decimal Estatura 
		{
			get
			{
				return m_Estatura;
			}
			set
			{
				m_Estatura = value;
			}
		}
		public string Email 
		{
			get
			{
				return m_Email;
			}
			set
			{
				m_Email = value;
			}
		}
		public Nullable<DateTime> FechaInicial 
		{
			get
			{
				return m_FechaInicial;
			}
			set
			{
				m_FechaInicial = value;
			}
		}
		public Nullable<DateTime> FechaEstadia 
		{
			get
			{
				return m_FechaEstadia;
			}
			set
			{
				m_FechaEstadia = value;
			}
		}
		public int IdColorCabello 
		{
			get
			{
				return m_IdColorCabello;
			}
			set
			{
				m_IdColorCabello = value;
			}
		}
		public int IdColorOjos 
		{
			get
			{
				return m_IdColorOjos;
			}
			set
			{
				m_IdColorOjos = value;
			}
		}
		public string IdReligion 
		{
			get
			{
				return m_IdReligion;
			}
			set
			{
				m_IdReligion = value;
			}
		}
		public Nullable<int> IdOrganizacion 
		{
			get
			{
				return m_IdOrganizacion;
			}
			set
			{
				m_IdOrganizacion = value;
			}
		}
		public string CiudadNatal 
		{
			get
			{
				return m_CiudadNatal;
			}
			set
			{
				m_CiudadNatal = value;
			}
		}
   
        public Nullable<int> UltimaInscripcion
        {
            get
            {
                return m_UltimaInscripcion;
            }
            set
            {
                m_UltimaInscripcion = value;
            }
        }

        public string CarnetActual
        {
            get
            {
                return m_CarnetActual;
            }
            set
            {
                m_CarnetActual = value;
            }
        }

		public string sUsuario
		{
			get{ return cnw;}
			set{cnw=value;} 
		} 
		#endregion

	}
}
