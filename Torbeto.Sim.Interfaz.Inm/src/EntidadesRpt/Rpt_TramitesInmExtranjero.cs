using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Description: Entidad que captura los datos para el reporte de tramites de inmigracion
    /// </summary>
    [Serializable]
    class Rpt_TramitesInmExtranjero
    {
        /// <summary>
        /// Every field starts at its type default, since the empty constructor sets nothing:
        /// strings and byte arrays are null and DateTime fields are DateTime.MinValue until a
        /// caller assigns them.
        /// </summary>
        private String m_paterno;
        private String m_materno;
        private String m_nombre;
        /// <summary>
        /// An unset birth date stays DateTime.MinValue rather than null, so a report cannot tell a
        /// missing date from a real one by checking for null.
        /// </summary>
        private DateTime m_fechaNac;
        private String m_sexo;
        private String m_domicilio;
        private String m_distrito;
        private String m_nacionalidad;
        private String m_paisNacimiento;
        private String m_ciudadNatal;
        private String m_fisonomia;
        private String m_observacion;
        private String m_estadoCivil;
        private String m_religion;
        private String m_profesion;
        /// <summary>
        /// Like the birth date, an unset entry date reads as DateTime.MinValue, which a report
        /// shows as a date instead of a blank.
        /// </summary>
        private DateTime m_fechaIngreso;
        private String m_pasaporte;
        private String m_ultimPaisResidencia;
        /// <summary>
        /// The three image arrays are stored by reference, so a caller that changes the array after
        /// assigning it also changes what the report prints.
        /// </summary>
        private byte[] m_Huella;
        private byte[] m_Firma;
        private byte[] m_Foto;
        private String m_calidadMigratoria;
        private String m_tramite;
        private String m_expediente;
        /// <summary>
        /// The start date is a DateTime but the end date below is a String, so an unfinished
        /// procedure can carry a null or empty end while the start always holds some date.
        /// </summary>
        private DateTime m_fechaIniTramite;
        /// <summary>
        /// Because this end date is text, it is shown exactly as the caller formatted it and is
        /// never parsed or checked against the start date here.
        /// </summary>
        private String m_fechafinTramite;
        private String m_estadoTramite;
        private String m_etapaActual;
        private String m_dependencia;
        /// <summary>
        /// This field and m_observacion differ only by case and plural, so they are two separate
        /// values; mixing them up puts the wrong remark on the report.
        /// </summary>
        private String m_Observaciones;

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public Rpt_TramitesInmExtranjero()
        {
        }

        /// <summary>
        /// Propiedad para obtener/asignar el apellido paterno
        /// </summary>
        public String Paterno
        {
            get { return m_paterno; }
            set { m_paterno = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el apellido materno
        /// </summary>
        public String Materno
        {
            get { return m_materno; }
            set { m_materno = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el nombre
        /// </summary>
        public String Nombre
        {
            get { return m_nombre; }
            set { m_nombre = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la fecha de nacimiento
        /// </summary>
        public DateTime FechaNac
        {
            get { return m_fechaNac; }
            set { m_fechaNac = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el sexo
        /// </summary>
        public String Sexo
        {
            get { return m_sexo; }
            set { m_sexo = value; }
        }
               
        /// <summary>
        /// Propiedad para obtener/asignar el domicilio
        /// </summary>
        public String Domicilio
        {
            get { return m_domicilio; }
            set { m_domicilio = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el distrito
        /// </summary>
        public String Distrito
        {
            get { return m_distrito; }
            set { m_distrito = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la nacionalidad
        /// </summary>
        public String Nacionalidad
        {
            get { return m_nacionalidad; }
            set { m_nacionalidad = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el pais de nacimiento
        /// </summary>
        public String PaisNacimiento
        {
            get { return m_paisNacimiento; }
            set { m_paisNacimiento = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la ciudad natal
        /// </summary>
        public String CiudadNatal
        {
            get { return m_ciudadNatal; }
            set { m_ciudadNatal = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar los datos fisionomicos
        /// </summary>
        public String Fisonomia
        {
            get { return m_fisonomia; }
            set { m_fisonomia = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar las observaciones
        /// </summary>
        public String Observacion
        {
            get { return m_observacion; }
            set { m_observacion = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el estado civil
        /// </summary>
        public String EstadoCivil
        {
            get { return m_estadoCivil; }
            set { m_estadoCivil = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la religion
        /// </summary>
        public String Religion
        {
            get { return m_religion; }
            set { m_religion = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la profesion
        /// </summary>
        public String Profesion
        {
            get { return m_profesion; }
            set { m_profesion = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la fecha de ingreso
        /// </summary>
        public DateTime FechaIngreso
        {
            get { return m_fechaIngreso; }
            set { m_fechaIngreso = value; }
        }     

        /// <summary>
        /// Propiedad para obtener/asignar el pasaporte
        /// </summary>
        public String Pasaporte
        {
            get { return m_pasaporte; }
            set { m_pasaporte = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el ultimo pais de residencia
        /// </summary>
        public String UltimPaisResidencia
        {
            get { return m_ultimPaisResidencia; }
            set { m_ultimPaisResidencia = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la huella digitalizada
        /// </summary>
        public byte[] Huella
        {
            // The getter returns the stored array itself with no copy, so code that reads it and
            // edits the bytes changes this entity as well.
            get { return m_Huella; }
            set { m_Huella = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la firma
        /// </summary>
        public byte[] Firma
        {
            // Null means no signature was assigned; this class does not check the bytes for any
            // image format.
            get { return m_Firma; }
            set { m_Firma = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la foto
        /// </summary>
        public byte[] Foto
        {
            // As with the fingerprint and signature, the photo array is shared with the caller
            // rather than copied.
            get { return m_Foto; }
            set { m_Foto = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la calidad migratoria
        /// </summary>
        public String CalidadMigratoria
        {
            get { return m_calidadMigratoria; }
            set { m_calidadMigratoria = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el Tipo de tramite
        /// </summary>
        public String Tramite
        {
            get { return m_tramite; }
            set { m_tramite = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el expediente
        /// </summary>
        public String Expediente
        {
            get { return m_expediente; }
            set { m_expediente = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la fecha de ini de tramite
        /// </summary>
        public DateTime FechaIniTramite
        {
            get { return m_fechaIniTramite; }
            set { m_fechaIniTramite = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la fecha fin de tramite
        /// </summary>
        public String FechafinTramite
        {
            // The value is returned as given, so an empty string and null both reach the report
            // and may print differently.
            get { return m_fechafinTramite; }
            set { m_fechafinTramite = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar el Estado del tramite
        /// </summary>
        public String EstadoTramite
        {
            get { return m_estadoTramite; }
            set { m_estadoTramite = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la descripcion de la etapa del tramite
        /// </summary>
        public String EtapaActual
        {
            get { return m_etapaActual; }
            set { m_etapaActual = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la dependencia
        /// </summary>
        public String Dependencia
        {
            get { return m_dependencia; }
            set { m_dependencia = value; }
        }

        /// <summary>
        /// Propiedad para obtener/asignar la observacion final
        /// </summary>
        public String Observaciones
        {
            // This is a separate remark from Observacion; both can be set at once and neither
            // overwrites the other.
            get { return m_Observaciones; }
            set { m_Observaciones = value; }
        }
    }
}
