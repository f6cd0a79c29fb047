/*
 * Describes a candidate person to be checked. It holds identity, document, origin, family, address
 * and physical data, a list of passports and an optional prior tramite id. Besides plain get/set
 * pairs it has one computed member, DescripcionSexo, which turns the sex code into display text
 * each time it is read. Nothing is checked when values are set. Value-type members start at their
 * defaults (0, false, Guid.Empty), and reference members start null.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad
{
	[Serializable]
	public class PersonaVerificar
	{
		/// <summary>
		/// IdPosiblePersona is separate from IdPersona. The class can carry a numeric id and a Guid
		/// at the same time, and nothing here ties the two together.
		/// </summary>
		private Int32 m_IdPosiblePersona;
		private Guid m_IdPersona;
		private String m_ApellidoPaterno;
		private String m_ApellidoMaterno;
		private String m_Nombre;
		private String m_Sexo;
		/// <summary>
		/// The birth date is nullable, so an unknown date is null. In PersonaQuery it would instead
		/// be DateTime.MinValue.
		/// </summary>
		private Nullable<DateTime> m_FechaNacimiento;
		private String m_Observaciones;
		/// <summary>
		/// Activo reads false until it is set.
		/// </summary>
		private Boolean m_Activo;
		private Int32 m_IdCalidad;
		private String m_IdPaisNacimiento;
		private String m_IdPaisResidencia;
		private String m_IdPaisNacionalidad;
		private String m_CodAnterior;
		private String m_IdEstadoCivil;
		private String m_IdProfesion;
		private String m_IdDocViaje;
		private String m_NumDocViaje;
		private String m_IdDocIdentidad;
		private String m_NumDocIdentidad;
		private String m_NombrePadre;
		private String m_NombreMadre;
		private String m_Domicilio;
		private String m_Telefono;
		/// <summary>
		/// Estatura is a Decimal that defaults to 0.
		/// </summary>
		private Decimal m_Estatura;
		/// <summary>
		/// The colour ids are Int32 and read 0 when unset. In PersonaQuery the same data is held as
		/// strings.
		/// </summary>
		private Int32 m_IdColorCabello;
		private Int32 m_IdColorOjos;
		private String m_IdUbigeoDomicilio;
		private String m_IdUbigeoNacimiento;
        /// <summary>
        /// IdDocumento and NumeroDoc sit beside the pairs IdDocViaje/NumDocViaje and
        /// IdDocIdentidad/NumDocIdentidad. This class does not copy values between these pairs.
        /// </summary>
        private String m_IdDocumento;
        private String m_NumeroDoc;
        /// <summary>
        /// The passport list is not created here and is null until a list is assigned. Callers must
        /// check for null before adding to it or iterating it. To serialize a non-null list,
        /// PasaporteVerificar has to be serializable.
        /// </summary>
        private List<PasaporteVerificar> m_Pasaportes;
        /// <summary>
        /// IdTramitePrv is nullable, so "no prior tramite" is null rather than 0.
        /// </summary>
        private Nullable<Int32> m_IdTramitePrv;

		public PersonaVerificar()
		{
		}
		public Int32 IdPosiblePersona 
		{
			get { return m_IdPosiblePersona; }
			set { m_IdPosiblePersona = value; }
		}
        public Nullable<Int32> IdTramitePrv
        {
            get { return m_IdTramitePrv; }
            set { m_IdTramitePrv = value; }
        }
		public Guid IdPersona 
		{
			get { return m_IdPersona; }
			set { m_IdPersona = value; }
		}
		public String ApellidoPaterno 
		{
			get { return m_ApellidoPaterno; }
			set { m_ApellidoPaterno = value; }
		}
		public String ApellidoMaterno 
		{
			get { return m_ApellidoMaterno; }
			set { m_ApellidoMaterno = value; }
		}
		public String Nombre 
		{
			get { return m_Nombre; }
			set { m_Nombre = value; }
		}
		public String Sexo 
		{
			get { return m_Sexo; }
			set { m_Sexo = value; }
		}
		public Nullable<DateTime> FechaNacimiento 
		{
			get { return m_FechaNacimiento; }
			set { m_FechaNacimiento = value; }
		}
		public String Observaciones 
		{
			get { return m_Observaciones; }
			set { m_Observaciones = value; }
		}
		public Boolean Activo 
		{
			get { return m_Activo; }
			set { m_Activo = value; }
		}
		public Int32 IdCalidad 
		{
			get { return m_IdCalidad; }
			set { m_IdCalidad = value; }
		}
		public String IdPaisNacimiento 
		{
			get { return m_IdPaisNacimiento; }
			set { m_IdPaisNacimiento = value; }
		}
		public String IdPaisResidencia 
		{
			get { return m_IdPaisResidencia; }
			set { m_IdPaisResidencia = value; }
		}
		public String IdPaisNacionalidad 
		{
			get { return m_IdPaisNacionalidad; }
			set { m_IdPaisNacionalidad = value; }
		}
		public String CodAnterior 
		{
			get { return m_CodAnterior; }
			set { m_CodAnterior = value; }
		}
		public String IdEstadoCivil 
		{
			get { return m_IdEstadoCivil; }
			set { m_IdEstadoCivil = value; }
		}
		public String IdProfesion 
		{
			get { return m_IdProfesion; }
			set { m_IdProfesion = value; }
		}
		public String IdDocViaje 
		{
			get { return m_IdDocViaje; }
			set { m_IdDocViaje = value; }
		}
		public String NumDocViaje 
		{
			get { return m_NumDocViaje; }
			set { m_NumDocViaje = value; }
		}
		public String IdDocIdentidad 
		{
			get { return m_IdDocIdentidad; }
			set { m_IdDocIdentidad = value; }
		}
		public String NumDocIdentidad 
		{
			get { return m_NumDocIdentidad; }
			set { m_NumDocIdentidad = value; }
		}
		public String NombrePadre 
		{
			get { return m_NombrePadre; }
			set { m_NombrePadre = value; }
		}
		public String NombreMadre 
		{
			get { return m_NombreMadre; }
			set { m_NombreMadre = value; }
		}
		public String Domicilio 
		{
			get { return m_Domicilio; }
			set { m_Domicilio = value; }
		}
		public String Telefono 
		{
			get { return m_Telefono; }
			set { m_Telefono = value; }
		}
		public Decimal Estatura 
		{
			get { return m_Estatura; }
			set { m_Estatura = value; }
		}
		public Int32 IdColorCabello 
		{
			get { return m_IdColorCabello; }
			set { m_IdColorCabello = value; }
		}
		public Int32 IdColorOjos 
		{
			get { return m_IdColorOjos; }
			set { m_IdColorOjos = value; }
		}
		public String IdUbigeoDomicilio 
		{
			get { return m_IdUbigeoDomicilio; }
			set { m_IdUbigeoDomicilio = value; }
		}
		public String IdUbigeoNacimiento 
		{
			get { return m_IdUbigeoNacimiento; }
			set { m_IdUbigeoNacimiento = value; }
		}
        public String IdDocumento 
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }
        public String NumeroDoc 
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }
        /// <summary>
        /// The setter stores the caller's list itself. Items added later through that caller's
        /// reference appear here as well.
        /// </summary>
        public List<PasaporteVerificar> Pasaportes 
        {
            get { return m_Pasaportes; }
            set { m_Pasaportes = value; }
        }
        /// <summary>
        /// DescripcionSexo has no backing field, so it is not part of the serialized data. It is
        /// worked out again from m_Sexo on every read.
        /// </summary>
        public string DescripcionSexo
        {
            get
            {
                // The comparison is exact and case-sensitive. "M" gives "Masculino" and "F" gives
                // "Femenino". Any other value is kept and followed by " - ???": "m" gives "m -
                // ???". Null gives " - ???", because concatenating null adds nothing.
                return (m_Sexo == "M") ? "Masculino" : (m_Sexo == "F") ? "Femenino" : m_Sexo + " - ???";
            }
        }
    }
}
