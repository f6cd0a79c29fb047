/*
 * Collects the fields of one NumeroTramite record into a single serializable object of independent
 * properties. No field has an initializer, so strings read as null, DateTime values as
 * DateTime.MinValue and Estatura as 0 until set. Id and description pairs are stored side by side
 * with nothing linking them, so whoever fills the object must set each one.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class TramiteF001
    {
        /// <summary>
        /// This is a non-nullable Guid, so unlike the Guid? fields elsewhere it cannot express
        /// absence with null.
        /// </summary>
        private System.Guid m_IdPersona;
        public System.Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        private string m_IdEstadoCivil;
        public string IdEstadoCivil
        {
            get { return m_IdEstadoCivil; }
            set { m_IdEstadoCivil = value; }
        }

        /// <summary>
        /// IdProfesion and DescripcionProfesion below are separate fields; setting the id does not
        /// look up or change the description.
        /// </summary>
        private string m_IdProfesion;
        public string IdProfesion
        {
            get { return m_IdProfesion; }
            set { m_IdProfesion = value; }
        }

        /// <summary>
        /// PasNumero and NumeroTramite are free strings with no format or length check.
        /// </summary>
        private string m_PasNumero;
        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }


        private string m_NumeroTramite;
        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        /// <summary>
        /// IdDocumento and NumeroDoc are stored independently, and nothing checks the number
        /// against the id.
        /// </summary>
        private string m_IdDocumento;
        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        private string m_NumeroDoc;
        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        private string m_Paterno;
        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }

        private string m_Materno;
        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }

        private string m_Nombre;
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        private string m_Sexo;
        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        private string m_DescripcionProfesion;
        public string DescripcionProfesion
        {
            get { return m_DescripcionProfesion; }
            set { m_DescripcionProfesion = value; }
        }


        /// <summary>
        /// Has no initializer, so it reads as DateTime.MinValue until set. Nothing checks that it
        /// precedes FechaSolicitud or dFecExpedicionPas.
        /// </summary>
        private DateTime m_FechaNacimiento;
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        /// <summary>
        /// decimal keeps the value exactly as given. No unit or range is enforced, so 0 and
        /// negative values are accepted.
        /// </summary>
        private decimal m_Estatura;
        public decimal Estatura
        {
            get { return m_Estatura; }
            set { m_Estatura = value; }
        }

        /// <summary>
        /// NombrePadre and NombreMadre are each a single string, unlike the three separate Paterno,
        /// Materno and Nombre fields.
        /// </summary>
        private string m_NombrePadre;
        public string NombrePadre
        {
            get { return m_NombrePadre; }
            set { m_NombrePadre = value; }
        }

        private string m_NombreMadre;
        public string NombreMadre
        {
            get { return m_NombreMadre; }
            set { m_NombreMadre = value; }
        }

        private string m_Domicilio;
        public string Domicilio
        {
            get { return m_Domicilio; }
            set { m_Domicilio = value; }
        }

        private string m_Telefono;
        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }

        /// <summary>
        /// IdUbigeo and the three Domicilio name fields are independent strings: changing IdUbigeo
        /// leaves DepartamentoDomicilio, ProvinciaDomicilio and DistritoDomicilio as they were.
        /// </summary>
        private string m_IdUbigeo;
        public string IdUbigeo
        {
            get { return m_IdUbigeo; }
            set { m_IdUbigeo = value; }
        }

        private string m_DepartamentoDomicilio;
        public string DepartamentoDomicilio
        {
            get { return m_DepartamentoDomicilio; }
            set { m_DepartamentoDomicilio = value; }
        }

        private string m_ProvinciaDomicilio;
        public string ProvinciaDomicilio
        {
            get { return m_ProvinciaDomicilio; }
            set { m_ProvinciaDomicilio = value; }
        }

        private string m_DistritoDomicilio;
        public string DistritoDomicilio
        {
            get { return m_DistritoDomicilio; }
            set { m_DistritoDomicilio = value; }
        }

        private string m_PaisNacimiento;
        public string PaisNacimiento
        {
            get { return m_PaisNacimiento; }
            set { m_PaisNacimiento = value; }
        }

        private string m_DescripcionColorOjos;
        public string DescripcionColorOjos
        {
            get { return m_DescripcionColorOjos; }
            set { m_DescripcionColorOjos = value; }
        }

        private string m_DescripcionColorCabello;
        public string DescripcionColorCabello
        {
            get { return m_DescripcionColorCabello; }
            set { m_DescripcionColorCabello = value; }
        }

        /// <summary>
        /// IdTipoTramite is an int starting at 0, and DescripcionTipoTramite is kept separately
        /// rather than derived from it.
        /// </summary>
        private int m_IdTipoTramite;
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        private string m_DescripcionTipoTramite;
        public string DescripcionTipoTramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
        }

        /// <summary>
        /// Like the other DateTime fields, this is a value type and cannot be null; an unset value
        /// is DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaSolicitud;
        public DateTime FechaSolicitud
        {
            get { return m_FechaSolicitud; }
            set { m_FechaSolicitud = value; }
        }

        private string m_NombreRevisor;
        public string NombreRevisor
        {
            get { return m_NombreRevisor; }
            set { m_NombreRevisor = value; }
        }

        private string m_NombreTomaDatos;
        public string NombreTomaDatos
        {
            get { return m_NombreTomaDatos; }
            set { m_NombreTomaDatos = value; }
        }

        /// <summary>
        /// IdDependencia and NombreDependencia are paired by name only, and nothing here keeps them
        /// consistent.
        /// </summary>
        private string m_IdDependencia;
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }
        private string m_NombreDependencia;
        public string NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }

        /// <summary>
        /// PasaportesAnulados is a single string, so any list of values must be packed into it by
        /// the caller; the class does no splitting or joining.
        /// </summary>
        private string m_PasaportesAnulados;
        public string PasaportesAnulados
        {
            get { return m_PasaportesAnulados; }
            set { m_PasaportesAnulados = value; }
        }

        private string m_Observaciones;
        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        /// <summary>
        /// MotivoAnulacion and Observaciones accept any text, including null, with no length limit.
        /// </summary>
        private string m_MotivoAnulacion;
        public string MotivoAnulacion
        {
            get { return m_MotivoAnulacion; }
            set { m_MotivoAnulacion = value; }
        }

        /// <summary>
        /// Neither date setter checks that dFecExpedicionPas comes before dFecVencimientoPas; both
        /// default to DateTime.MinValue.
        /// </summary>
        private DateTime m_dFecExpedicionPas;
        public DateTime dFecExpedicionPas
        {
            get { return m_dFecExpedicionPas; }
            set { m_dFecExpedicionPas = value; }
        }

        private DateTime m_dFecVencimientoPas;
        public DateTime dFecVencimientoPas
        {
            get { return m_dFecVencimientoPas; }
            set { m_dFecVencimientoPas = value; }
        }


	
    }
}
