/*
 * Serializable inscription record for one person. It combines links (person Guid, trámite number,
 * optional organization id, inscription id) with personal data stored on the record and with
 * annulment fields. The long constructor fills every field except IdFicha, and each property is a
 * direct read and write of its field. Anulado and FechaAnulacion are stored independently, and
 * nothing here keeps them consistent.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class FichaInscripcion
	{
		#region "Atributos"

		/// <summary>
		/// The full constructor does not take this field, so instances built with it carry 0 here
		/// until IdFicha is set.
		/// </summary>
		private int m_IdFicha = 0;
		/// <summary>
		/// Guid is a value type, so an unset person is Guid.Empty, never null.
		/// </summary>
		private Guid m_IdPersona = Guid.Empty;
		private string m_NumeroTramite = String.Empty;
		/// <summary>
		/// Nullable, so a ficha can exist without an organization id; null means none was given.
		/// </summary>
		private Nullable<int> m_IdOrganizacion = null;
		private int m_IdInscripcion = 0;
		private string m_NumeroFicha = String.Empty;
		/// <summary>
		/// FechaHora and FechaNacimiento are non-nullable, so a fresh instance reports
		/// DateTime.MinValue for both until they are assigned.
		/// </summary>
		private DateTime m_FechaHora = DateTime.MinValue;
		private string m_Paterno = string.Empty;
		private string m_Materno = string.Empty;
		private string m_Nombre = string.Empty;
		private DateTime m_FechaNacimiento = DateTime.MinValue;
		private string m_Sexo = string.Empty;
		private string m_IdNacionalidad = string.Empty;
		private string m_PasNumero = string.Empty;
		private string m_IdEstadoCivil = string.Empty;
		private int m_IdCalidad = 0;
		/// <summary>
		/// Set separately from m_Anulado, so a record can hold Anulado true with a null date, or a
		/// date with Anulado false.
		/// </summary>
		private Nullable<DateTime> m_FechaAnulacion = null;
		private bool m_Anulado = false;
		private string m_Observaciones = String.Empty;

		#endregion

		#region "Constructores"

		public FichaInscripcion(){}
		/// <summary>
		/// Takes eighteen positional arguments, several of the same type (strings, DateTimes,
		/// ints), so a swapped pair such as Paterno and Materno still compiles and silently lands
		/// in the wrong fields.
		/// </summary>
		public FichaInscripcion(
			Guid m_IdPersona
			, string m_NumeroTramite
			, Nullable<int> m_IdOrganizacion
			, int m_IdInscripcion
			, string m_NumeroFicha
			, DateTime m_FechaHora
			, string m_Paterno
			, string m_Materno
			, string m_Nombre
			, DateTime m_FechaNacimiento
			, string m_Sexo
			, string m_IdNacionalidad
			, string m_PasNumero
			, string m_IdEstadoCivil
			, int m_IdCalidad
			, Nullable<DateTime> m_FechaAnulacion
			, bool m_Anulado
			, string m_Observaciones)
		{
			// Each parameter hides the field of the same name, so the this. prefix is required for
			// the value to reach the field.
			this.m_IdPersona = m_IdPersona;
			this.m_NumeroTramite = m_NumeroTramite;
			this.m_IdOrganizacion = m_IdOrganizacion;
			this.m_IdInscripcion = m_IdInscripcion;
			this.m_NumeroFicha = m_NumeroFicha;
			this.m_FechaHora = m_FechaHora;
			this.m_Paterno = m_Paterno;
			this.m_Materno = m_Materno;
			this.m_Nombre = m_Nombre;
			this.m_FechaNacimiento = m_FechaNacimiento;
			this.m_Sexo = m_Sexo;
			this.m_IdNacionalidad = m_IdNacionalidad;
			this.m_PasNumero = m_PasNumero;
			this.m_IdEstadoCivil = m_IdEstadoCivil;
			this.m_IdCalidad = m_IdCalidad;
			this.m_FechaAnulacion = m_FechaAnulacion;
			this.m_Anulado = m_Anulado;
			this.m_Observaciones = m_Observaciones;
		}

		#endregion

		#region "Propiedades"

		public int IdFicha
		{
			get { return m_IdFicha;}
			set { m_IdFicha = value;}
		}

		public Guid IdPersona
		{
			get { return m_IdPersona;}
			set { m_IdPersona = value;}
		}

		public string NumeroTramite
		{
			get { return m_NumeroTramite;}
			set { m_NumeroTramite = value;}
		}

		public Nullable<int> IdOrganizacion
		{
			get { return m_IdOrganizacion;}
			set { m_IdOrganizacion = value;}
		}

		public int IdInscripcion
		{
			get { return m_IdInscripcion;}
			set { m_IdInscripcion = value;}
		}

		public string NumeroFicha
		{
			get { return m_NumeroFicha;}
			set { m_NumeroFicha = value;}
		}

		public DateTime FechaHora
		{
			get { return m_FechaHora;}
			set { m_FechaHora = value;}
		}

		public string Paterno
		{
			get { return m_Paterno;}
			set { m_Paterno = value;}
		}

		public string Materno
		{
			get { return m_Materno;}
			set { m_Materno = value;}
		}

		public string Nombre
		{
			get { return m_Nombre;}
			set { m_Nombre = value;}
		}

		public DateTime FechaNacimiento
		{
			get { return m_FechaNacimiento;}
			set { m_FechaNacimiento = value;}
		}

		public string Sexo
		{
			get { return m_Sexo;}
			set { m_Sexo = value;}
		}

		public string IdNacionalidad
		{
			get { return m_IdNacionalidad;}
			set { m_IdNacionalidad = value;}
		}

		public string PasNumero
		{
			get { return m_PasNumero;}
			set { m_PasNumero = value;}
		}

		public string IdEstadoCivil
		{
			get { return m_IdEstadoCivil;}
			set { m_IdEstadoCivil = value;}
		}

		public int IdCalidad
		{
			get { return m_IdCalidad;}
			set { m_IdCalidad = value;}
		}

		public Nullable<DateTime> FechaAnulacion
		{
			get { return m_FechaAnulacion;}
			set { m_FechaAnulacion = value;}
		}

		public bool Anulado
		{
			get { return m_Anulado;}
			set { m_Anulado = value;}
		}

		public string Observaciones
		{
			get { return m_Observaciones;}
			set { m_Observaciones = value;}
		}

		#endregion
	}
}
