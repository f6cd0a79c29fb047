/*
 * Holds one record's values in private fields, each exposed through a get/set property that only
 * reads or writes its own field. No member derives, checks or links one value to another, so
 * callers must keep related values consistent themselves.
 */
using System;

namespace Torbeto.Sim.Interfaz.Comun.EntidadesRpt
{
    /// <summary>
    /// Runtime serialization writes the private m_ fields by name, not the properties. Renaming,
    /// removing or retyping a field changes the serialized shape, and data written before such a
    /// change may fail to load or lose that value.
    /// </summary>
    [Serializable]
    class TramiteF001
    {
        /// <summary>
        /// Starts as Guid.Empty until assigned.
        /// </summary>
        private Guid m_IdPersona;
        /// <summary>
        /// Every string field starts as null, not as an empty string, so readers must handle null
        /// for any value the caller never set.
        /// </summary>
        private string m_IdEstadoCivil;
        private string m_IdProfesion;
        private string m_PasNumero;
        private string m_NumeroTramite;
        private string m_IdDocumento;
        private string m_NumeroDoc;
        private string m_Paterno;
        private string m_Materno;
        private string m_Nombre;
        private string m_Sexo;
        private string m_DescripcionProfesion;
        /// <summary>
        /// Every DateTime field starts as DateTime.MinValue, which a reader cannot tell apart from
        /// a value assigned on purpose.
        /// </summary>
        private DateTime m_FechaNacimiento;
        /// <summary>
        /// Starts at 0. The value is kept exactly as given, with no rounding and no unit
        /// conversion.
        /// </summary>
        private decimal m_Estatura;
        private string m_NombrePadre;
        private string m_NombreMadre;
        private string m_Domicilio;
        private string m_Telefono;
        private string m_IdUbigeo;
        private string m_DepartamentoDomicilio;
        private string m_ProvinciaDomicilio;
        private string m_DistritoDomicilio;
        private string m_PaisNacimiento;
        private string m_DescripcionColorOjos;
        private string m_DescripcionColorCabello;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int m_IdTipoTramite;
        private string m_DescripcionTipoTramite;
        private DateTime m_FechaSolicitud;
        private string m_NombreRevisor;
        private string m_NombreTomaDatos;
        private string m_IdDependencia;
        private string m_NombreDependencia;
        private string m_PasaportesAnulados;
        private string m_Observaciones;
        private string m_MotivoAnulacion;
        private string m_DocumentoAnulacion;
        private string m_sidubigeonacimiento;
        private DateTime m_dFechaHora;
        private DateTime m_dFecExpedicionPas;
        private DateTime m_dFecVencimientoPas;

        /// <summary>
        /// Sets nothing, so each field keeps the default noted at its declaration until a property
        /// setter runs.
        /// </summary>
        public TramiteF001()
        {
        }

        /// <summary>
        /// The issue and expiry dates are independent: setting one neither adjusts nor compares the
        /// other.
        /// </summary>
        public DateTime dFecExpedicionPas
        {
            get { return m_dFecExpedicionPas; }
            set { m_dFecExpedicionPas = value; }
        }

        public DateTime dFecVencimientoPas
        {
            get { return m_dFecVencimientoPas; }
            set { m_dFecVencimientoPas = value; }
        }

        public DateTime dFechaHora
        {
            get { return m_dFechaHora; }
            set { m_dFechaHora = value; }
        }

        /// <summary>
        /// Stored apart from IdUbigeo, so setting either leaves the other unchanged.
        /// </summary>
        public string sidubigeonacimiento
        {
            get { return m_sidubigeonacimiento; }
            set { m_sidubigeonacimiento = value; }
        }

        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public string IdEstadoCivil
        {
            get { return m_IdEstadoCivil; }
            set { m_IdEstadoCivil = value; }
        }

        public string IdProfesion
        {
            get { return m_IdProfesion; }
            set { m_IdProfesion = value; }
        }

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string IdDocumento
        {
            get { return m_IdDocumento; }
            set { m_IdDocumento = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        public string Paterno
        {
            get { return m_Paterno; }
            set { m_Paterno = value; }
        }

        public string Materno
        {
            get { return m_Materno; }
            set { m_Materno = value; }
        }

        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }

        public string Sexo
        {
            get { return m_Sexo; }
            set { m_Sexo = value; }
        }

        public string DescripcionProfesion
        {
            get { return m_DescripcionProfesion; }
            set { m_DescripcionProfesion = value; }
        }

        /// <summary>
        /// The DateTime is stored as passed, keeping whatever Kind (local, UTC or unspecified) the
        /// caller gave it.
        /// </summary>
        public DateTime FechaNacimiento
        {
            get { return m_FechaNacimiento; }
            set { m_FechaNacimiento = value; }
        }

        public decimal Estatura
        {
            get { return m_Estatura; }
            set { m_Estatura = value; }
        }

        public string NombrePadre
        {
            get { return m_NombrePadre; }
            set { m_NombrePadre = value; }
        }

        public string NombreMadre
        {
            get { return m_NombreMadre; }
            set { m_NombreMadre = value; }
        }

        public string Domicilio
        {
            get { return m_Domicilio; }
            set { m_Domicilio = value; }
        }

        public string Telefono
        {
            get { return m_Telefono; }
            set { m_Telefono = value; }
        }

        /// <summary>
        /// Stored apart from the department, province and district text below, which are never
        /// derived from it. Changing this code does not update those names.
        /// </summary>
        public string IdUbigeo
        {
            get { return m_IdUbigeo; }
            set { m_IdUbigeo = value; }
        }

        /// <summary>
        /// Department, province and district are three separate strings, and each must be set on
        /// its own.
        /// </summary>
        public string DepartamentoDomicilio
        {
            get { return m_DepartamentoDomicilio; }
            set { m_DepartamentoDomicilio = value; }
        }

        public string ProvinciaDomicilio
        {
            get { return m_ProvinciaDomicilio; }
            set { m_ProvinciaDomicilio = value; }
        }

        public string DistritoDomicilio
        {
            get { return m_DistritoDomicilio; }
            set { m_DistritoDomicilio = value; }
        }

        public string PaisNacimiento
        {
            get { return m_PaisNacimiento; }
            set { m_PaisNacimiento = value; }
        }

        public string DescripcionColorOjos
        {
            get { return m_DescripcionColorOjos; }
            set { m_DescripcionColorOjos = value; }
        }

        public string DescripcionColorCabello
        {
            get { return m_DescripcionColorCabello; }
            set { m_DescripcionColorCabello = value; }
        }

        /// <summary>
        /// The id and DescripcionTipoTramite are stored separately. For example, setting the id to
        /// 2 leaves the previous description in place until it too is assigned.
        /// </summary>
        public int IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public string DescripcionTipoTramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
        }

        public DateTime FechaSolicitud
        {
            get { return m_FechaSolicitud; }
            set { m_FechaSolicitud = value; }
        }

        public string NombreRevisor
        {
            get { return m_NombreRevisor; }
            set { m_NombreRevisor = value; }
        }

        public string NombreTomaDatos
        {
            get { return m_NombreTomaDatos; }
            set { m_NombreTomaDatos = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }

        /// <summary>
        /// A single string: any list layout inside it is defined by whoever fills it.
        /// </summary>
        public string PasaportesAnulados
        {
            get { return m_PasaportesAnulados; }
            set { m_PasaportesAnulados = value; }
        }

        public string Observaciones
        {
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }

        public string MotivoAnulacion
        {
            get { return m_MotivoAnulacion; }
            set { m_MotivoAnulacion = value; }
        }

        /// <summary>
        /// Like the other anulación fields, this is only stored and is never checked against
        /// MotivoAnulacion or PasaportesAnulados.
        /// </summary>
        public string DocumentoAnulacion
        {
            get { return m_DocumentoAnulacion; }
            set { m_DocumentoAnulacion = value; }
        }
    }
}
