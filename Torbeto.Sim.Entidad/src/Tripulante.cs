/*
 * Holds twelve values for one record. The empty constructor sets nothing, and each property passes
 * its value straight to or from the matching private field, so the class keeps no rules about
 * content or format.
 */
namespace Torbeto.Sim.Entidad 
{
    /// <summary>
    /// No using directives appear here, so System types are written fully qualified. The attribute
    /// lets binary serialization store the private fields by name.
    /// </summary>
    [System.Serializable()]
    public class Tripulante
    {
        private System.Guid m_uIdTripulante;
        private string m_sIdDocumento;
        private string m_sNumeroDocumento;
        private string m_sNombre;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sIdPaisNacionalidad;
        private string m_sSexo;
        private System.DateTime m_dFechaNacimiento;
        private string m_sCorreo;
        private string m_sTelefono;
        private string m_sIdPaisNacimiento;

        /// <summary>
        /// Because nothing is assigned, a new instance has null in every string, the default Guid
        /// in uIdTripulante and DateTime.MinValue in dFechaNacimiento.
        /// </summary>
        public Tripulante()
        {
        }

        public System.Guid uIdTripulante
        {
            get { return this.m_uIdTripulante; }
            set { this.m_uIdTripulante = value; }
        }

        public string sIdDocumento
        {
            get { return this.m_sIdDocumento; }
            set { this.m_sIdDocumento = value; }
        }

        public string sNumeroDocumento
        {
            get { return this.m_sNumeroDocumento; }
            set { this.m_sNumeroDocumento = value; }
        }

        public string sNombre
        {
            get { return this.m_sNombre; }
            set { this.m_sNombre = value; }
        }

        public string sPaterno
        {
            get { return this.m_sPaterno; }
            set { this.m_sPaterno = value; }
        }

        public string sMaterno
        {
            get { return this.m_sMaterno; }
            set { this.m_sMaterno = value; }
        }

        public string sIdPaisNacionalidad
        {
            get { return this.m_sIdPaisNacionalidad; }
            set { this.m_sIdPaisNacionalidad = value; }
        }

        public string sSexo
        {
            get { return this.m_sSexo; }
            set { this.m_sSexo = value; }
        }

        /// <summary>
        /// This is a non-nullable DateTime, so an unset date reads as DateTime.MinValue and callers
        /// cannot tell it apart from an explicit assignment of that value.
        /// </summary>
        public System.DateTime dFechaNacimiento
        {
            get { return this.m_dFechaNacimiento; }
            set { this.m_dFechaNacimiento = value; }
        }

        public string sCorreo
        {
            get { return this.m_sCorreo; }
            set { this.m_sCorreo = value; }
        }

        public string sTelefono
        {
            get { return this.m_sTelefono; }
            set { this.m_sTelefono = value; }
        }

        public string sIdPaisNacimiento
        {
            get { return this.m_sIdPaisNacimiento; }
            set { this.m_sIdPaisNacimiento = value; }
        }
	}
}
