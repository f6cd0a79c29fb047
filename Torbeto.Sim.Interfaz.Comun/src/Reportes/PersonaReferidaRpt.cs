#region Directivas de Referencias
#endregion
namespace Torbeto.Sim.Interfaz.Comun.Reportes
{
    /// <summary>
    /// Proovedor de informacion de personas referidas
    /// </summary>
    public class PersonaReferidaRpt
    {
        #region Atributos
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_Tipo;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_ApePat;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_ApeMat;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_Nombre;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_Nacionalidad;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_Residencia;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_Estado;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private string m_pasaporte;
        /// <summary>
        /// variable intermedia para las propiedades principales
        /// </summary>
        private byte[] m_Foto;
        #endregion
        #region Constructores
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public PersonaReferidaRpt()
        { }
        #endregion
        #region Propiedades
        /// <summary>
        /// Tipo de Persona Referida
        /// </summary>
        public string Tipo
        {
            get { return this.m_Tipo; }
            // No setter in this class validates: null, empty or untrimmed text is stored as
            // passed, and every field stays null after the default constructor until its setter
            // runs.
            set { m_Tipo = value; }
        }
        /// <summary>
        /// Apellido Paterno de Persona Referida
        /// </summary>
        public string ApePat
        {
            get { return this.m_ApePat; }
            // The surnames are stored separately, and nothing in this class joins them with
            // Nombre.
            set { m_ApePat = value; }
        }
        /// <summary>
        /// Apellido Materno de Persona Referida
        /// </summary>
        public string ApeMat
        {
            get { return this.m_ApeMat; }
            set { this.m_ApeMat = value; }
        }
        /// <summary>
        /// Nombre de Persona Referida
        /// </summary>
        public string Nombre
        {
            get { return this.m_Nombre; }
            set { this.m_Nombre = value; }
        }
        /// <summary>
        /// Nacionalidad de Persona Referida
        /// </summary>
        public string Nacionalidad
        {
            get { return this.m_Nacionalidad; }
            set { this.m_Nacionalidad = value; }
        }
        /// <summary>
        /// Residencia de Persona Referida
        /// </summary>
        public string Residencia
        {
            get { return this.m_Residencia; }
            set { this.m_Residencia = value; }
        }
        /// <summary>
        /// Estado de Persona Referida
        /// </summary>
        public string Estado
        {
            get { return this.m_Estado; }
            set { this.m_Estado = value; }
        }
        /// <summary>
        /// Pasaporte de Persona Referida
        /// </summary>
        public string Pasaporte
        {
            // The passport number is held as text, so leading zeros and letters are kept exactly
            // as set.
            get { return this.m_pasaporte; }
            set { this.m_pasaporte = value; }
        }
        /// <summary>
        /// Foto de Persona referida
        /// </summary>
        public byte[] Foto
        {
            // Returns the stored array itself, not a copy, so changing its bytes changes the photo
            // held here. It stays null until the setter runs.
            get { return this.m_Foto; }
            // Keeps the caller's array reference as given. Null or an empty array is accepted
            // without any check.
            set { this.m_Foto = value; }
        }
        #endregion
        
    }
}
