/*
 * Stores one record of report values: procedure and type, office, file dates, the person's names,
 * documents and nationality, the operators, and several descriptive codes and texts. There is no
 * logic in it. Older members use explicit private backing fields and later ones are
 * auto-implemented, but both kinds return whatever was last assigned. Dates arrive as a mix of
 * DateTime and preformatted strings, so formatting the string ones is left to whatever fills the
 * object.
 */
using System;


namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Marked internal, so only code in this assembly can create or read it.
    /// </summary>
    internal class ReporteAtencionTramInmRpt
    {
        #region Constructor
        /// <summary>
        /// The empty constructor leaves every field at its default: strings are null, IdTipoTramite
        /// is 0 and FechaExpediente is DateTime.MinValue until assigned.
        /// </summary>
        public ReporteAtencionTramInmRpt()
        {
        }
        #endregion

        #region Campos
        private String m_NumeroTramite;
        /// <summary>
        /// An int, so a type that is never set reads as 0 rather than null.
        /// </summary>
        private Int32 m_IdTipoTramite;
        private String m_SiglaTramite;
        private String m_DescripcionTipoTramite;
        private String m_IdDependencia;
        private String m_NombreDependencia;
        /// <summary>
        /// This is the only DateTime among the dates. FechaRegExpediente, FechaNac and FechaExo are
        /// strings whose content and format are not checked here.
        /// </summary>
        private DateTime m_FechaExpediente;
        private String m_FechaRegExpediente;
        private String m_FechaNac;
        /// <summary>
        /// A string here, not a bool, so any text is accepted as its value.
        /// </summary>
        private String m_Completo;
        private String m_Origen;
        private String m_nombre;
        private String m_paterno;
        private String m_materno;
        private String m_estado;
        private String m_sexo;
        private string m_operadorReg;
        private string m_operadorEnv;
        private string m_operadorExo;
        private string m_numeroExo;
        private string m_FechaExo;
        #endregion
        #region Propiedades

        public String NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public Int32 IdTipoTramite
        {
            get { return m_IdTipoTramite; }
            set { m_IdTipoTramite = value; }
        }

        public String SiglaTramite
        {
            get { return m_SiglaTramite; }
            set { m_SiglaTramite = value; }
        }

        public String DescripcionTipoTramite
        {
            get { return m_DescripcionTipoTramite; }
            set { m_DescripcionTipoTramite = value; }
        }

        public String IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public String NombreDependencia
        {
            get { return m_NombreDependencia; }
            set { m_NombreDependencia = value; }
        }

        public DateTime FechaExpediente
        {
            get { return m_FechaExpediente; }
            set { m_FechaExpediente = value; }
        }

        public String FechaRegExpediente
        {
            get { return m_FechaRegExpediente; }
            set { m_FechaRegExpediente = value; }
        }

        public String FechaNac
        {
            get { return m_FechaNac; }
            set { m_FechaNac = value; }
        }

        public String Completo
        {
            get { return m_Completo; }
            set { m_Completo = value; }
        }

        public String Origen
        {
            get { return m_Origen; }
            set { m_Origen = value; }
        }

        public String Nombre
        {
            get { return m_nombre; }
            set { m_nombre = value; }
        }

        public String Paterno
        {
            get { return m_paterno; }
            set { m_paterno = value; }
        }

        public String Materno
        {
            get { return m_materno; }
            set { m_materno = value; }
        }

        public String Estado
        {
            get { return m_estado; }
            set { m_estado = value; }
        }

        public String Sexo
        {
            get { return m_sexo; }
            set { m_sexo = value; }
        }

        public string OperadorReg
        {
            get { return m_operadorReg; }
            set { m_operadorReg = value; }
        }

        public string OperadorEnv
        {
            get { return m_operadorEnv; }
            set { m_operadorEnv = value; }
        }

        /// <summary>
        /// Auto-implemented properties keep their value in a hidden field and behave the same as
        /// the explicitly backed ones above. Unset, they read as null.
        /// </summary>
        public String NombreNacionalidad { get; set; }

        public String IdDocumentoIdentidad { get; set; }


        public String NumeroDocumento { get; set; }

        public String DescripcionDocumento { get; set; }

        public String DescripcionCalidadMigratoria { get; set; }

        /// <summary>
        /// Stored apart from Nombre, Paterno and Materno. Setting one of the parts does not update
        /// this combined value, and setting this does not update the parts, so a filler that needs
        /// both must assign both.
        /// </summary>
        public string NombresCompletos { get; set; }

        /// <summary>
        /// OperadorExo, NumeroExo and FechaExo are independent strings, and nothing requires them
        /// to be set together.
        /// </summary>
        public string OperadorExo
        {
            get { return m_operadorExo; }
            set { m_operadorExo = value; }
        }

        public string NumeroExo
        {
            get { return m_numeroExo; }
            set { m_numeroExo = value; }
        }

        public string FechaExo
        {
            get { return m_FechaExo; }
            set { m_FechaExo = value; }
        }


        public string NumeroPreImpresoCE { get; set; }

        public string sCalidad { get; set; }

        public string CodCitaWeb { get; set; }

        /// <summary>
        /// These dates are strings, as FechaRegExpediente is, so ordering or comparing them as
        /// dates needs parsing by the caller.
        /// </summary>
        public string FechaTramiteRegxt { get; set; }

        public string FechaSolicitudRegxt { get; set; }

        public string DescEtapa { get; set; }

        public string TipoAlerta { get; set; }

        public string CalidadInicial { get; set; }


        #endregion
    }
}
