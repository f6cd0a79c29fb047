/*
 * Holds twenty values: strings, three dates, a Guid and three ints. Each private field sits behind
 * a property whose setter stores the value unchanged and whose getter returns it. Nothing is
 * derived, checked or cross-linked between properties. The empty constructor leaves every field at
 * its type default.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Serialization through this attribute copies the private fields by name, so renaming any m_
    /// field changes the serialized shape.
    /// </summary>
    [Serializable()]
    public class ExtranjeroNoTramites
    {
        private int m_nIdCodigo;
        /// <summary>
        /// Reads Guid.Empty until assigned; no constructor supplies a value.
        /// </summary>
        private Guid m_uIdPersona;
        private string m_sPaterno;
        private string m_sMaterno;
        private string m_sNombre;
        /// <summary>
        /// This date, dFechaHoraAud and dFechaDoc are non-nullable DateTime. An unknown date cannot
        /// be stored as null and reads DateTime.MinValue unless set.
        /// </summary>
        private DateTime m_dFechaNacimiento;
        /// <summary>
        /// A free string with no allowed set of values, so any text, including null or empty, is
        /// kept exactly as given.
        /// </summary>
        private string m_sSexo;
        private string m_sIdPaisNacionalidad;
        private string m_sIdPaisNacimiento;
        private DateTime m_dFechaHoraAud;
        private int m_nIdSesion;
        private int m_nIdUsuario;
        /// <summary>
        /// This field and the next four are declared string rather than bool, so they hold whatever
        /// text is assigned. An unset one reads null, not false, and tests against them must be
        /// string comparisons.
        /// </summary>
        private string m_bTipoRegistro;
        private string m_bEstado;
        private string m_bModificado;
        private string m_bMotivosRestriccion;
        private string m_bMotivosAnulacion;
        /// <summary>
        /// sIdDocumento and sNroDocumento are separate strings; nothing ties a number to a document
        /// type or checks that both are present.
        /// </summary>
        private string m_sIdDocumento;
        private string m_sNroDocumento;
        private DateTime m_dFechaDoc;

        /// <summary>
        /// Initializes nothing: strings are null, ints are 0, the Guid is Guid.Empty and dates are
        /// DateTime.MinValue.
        /// </summary>
        public ExtranjeroNoTramites()
        {
        }
        public int nIdCodigo
        {
            set
            {
                m_nIdCodigo = value;
            }
            get
            {
                return m_nIdCodigo;
            }
        }
        public Guid uIdPersona
        {
            set
            {
                m_uIdPersona = value;
            }
            get
            {
                return m_uIdPersona;
            }
        }
        public string sPaterno
        {
            set
            {
                m_sPaterno = value;
            }
            get
            {
                return m_sPaterno;
            }
        }
        public string sMaterno
        {
            set
            {
                m_sMaterno = value;
            }
            get
            {
                return m_sMaterno;
            }
        }
        public string sNombre
        {
            set
            {
                m_sNombre = value;
            }
            get
            {
                return m_sNombre;
            }
        }
        public DateTime dFechaNacimiento
        {
            set
            {
                m_dFechaNacimiento = value;
            }
            get
            {
                return m_dFechaNacimiento;
            }
        }
        public string sSexo
        {
            set
            {
                m_sSexo = value;
            }
            get
            {
                return m_sSexo;
            }
        }
        public string sIdPaisNacionalidad
        {
            set
            {
                m_sIdPaisNacionalidad = value;
            }
            get
            {
                return m_sIdPaisNacionalidad;
            }
        }
        public string sIdPaisNacimiento
        {
            set
            {
                m_sIdPaisNacimiento = value;
            }
            get
            {
                return m_sIdPaisNacimiento;
            }
        }
        public DateTime dFechaHoraAud
        {
            set
            {
                m_dFechaHoraAud = value;
            }
            get
            {
                return m_dFechaHoraAud;
            }
        }
        public int nIdSesion
        {
            set
            {
                m_nIdSesion = value;
            }
            get
            {
                return m_nIdSesion;
            }
        }
        public int nIdUsuario
        {
            set
            {
                m_nIdUsuario = value;
            }
            get
            {
                return m_nIdUsuario;
            }
        }
        public string bTipoRegistro
        {
            set
            {
                m_bTipoRegistro = value;
            }
            get
            {
                return m_bTipoRegistro;
            }
        }
        public string bEstado
        {
            set
            {
                m_bEstado = value;
            }
            get
            {
                return m_bEstado;
            }
        }
        public string bModificado
        {
            set
            {
                m_bModificado = value;
            }
            get
            {
                return m_bModificado;
            }
        }
        public string bMotivosRestriccion
        {
            set
            {
                m_bMotivosRestriccion = value;
            }
            get
            {
                return m_bMotivosRestriccion;
            }
        }
        public string bMotivosAnulacion
        {
            set
            {
                m_bMotivosAnulacion = value;
            }
            get
            {
                return m_bMotivosAnulacion;
            }
        }
        public string sIdDocumento
        {
            set
            {
                m_sIdDocumento = value;
            }
            get
            {
                return m_sIdDocumento;
            }
        }
        public string sNroDocumento
        {
            set
            {
                m_sNroDocumento = value;
            }
            get
            {
                return m_sNroDocumento;
            }
        }
        public DateTime dFechaDoc
        {
            set
            {
                m_dFechaDoc = value;
            }
            get
            {
                return m_dFechaDoc;
            }
        }
    }
}
