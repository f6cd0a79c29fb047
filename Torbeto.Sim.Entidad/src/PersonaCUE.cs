/*
 * Carries one person's identity and document data tied to a request number, plus an evaluation
 * flag, a validation result and several integer identifiers. Each property passes straight to its
 * private field with no check or conversion, and there is no constructor, so unassigned members
 * hold their type defaults (0, false, null, Guid.Empty, DateTime.MinValue). Every field type is
 * serializable, which the Serializable attribute needs in order to serialize the whole object.
 */
using System;
using System.Xml.Serialization;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Administra la entidad Persona CUE.
    /// </summary>
    [Serializable()]
    public class PersonaCUE
 {

        /// <summary>
        /// These fields are read and written only through the properties below, and none has an
        /// initializer.
        /// </summary>
        private int m_nIdSolicitud;
        /// <summary>
        /// A Guid, not nullable: an unassigned person reads as Guid.Empty, so code that needs to
        /// know whether a person was set must compare against Guid.Empty.
        /// </summary>
        private Guid m_uIdPersona;
        private string m_sProcedencia;
        /// <summary>
        /// Defaults to false, so an object that was never evaluated looks the same as one evaluated
        /// with a false result.
        /// </summary>
        private bool m_bEvaluacion;
        private string m_sValidacion;
        private string m_sCUE;
        private string m_sIdDocumento;
        private string m_sNumDocumento;
        private string m_sNombre;
        private string m_sPrimerApellido;
        private string m_sSegundoApellido;
        /// <summary>
        /// A non-nullable DateTime, so an unknown birth date reads as DateTime.MinValue, and no
        /// check rejects future dates.
        /// </summary>
        private DateTime m_dFechaNacimiento;
        /// <summary>
        /// Sex and the country and nationality codes are plain strings with no format or length
        /// check, so they hold whatever the caller supplies, including null.
        /// </summary>
        private string m_sSexo;
        private string m_sIdPaisNacimiento;
        private string m_sIdNacionalidad;
        private int m_nIdCalidad;
        private int m_nIdIdentSoliCue;
        private int m_nIdRegistroEtapaF;
        private int m_nIdOperador;

        /// <summary>
        /// Numero de solicitud
        /// </summary>
        public int nIdSolicitud
        {
            get
            {
                return this.m_nIdSolicitud;
            }
            set
            {
                this.m_nIdSolicitud = value;
            }
        }
        /// <summary>
        /// Identificador de persona.
        /// </summary>
        public Guid uIdPersona
        {
            get
            {
                return this.m_uIdPersona;
            }
            set
            {
                this.m_uIdPersona = value;
            }
        }

        /// <summary>
        /// Procedencia de la persona.
        /// </summary>
        public string  sProcedencia
        {
            get
            {
                // Free text that is null until assigned; nothing limits it to a fixed list of
                // origins.
                return this.m_sProcedencia;
            }
            set
            {
                this.m_sProcedencia = value;
            }
        }

        public bool bEvaluacion
        {
            get
            {
                return this.m_bEvaluacion;
            }
            set
            {
                this.m_bEvaluacion = value;
            }
        }

        /// <summary>
        /// Resultado de la Validacion
        /// </summary>
        public string sValidacion
        {
            get
            {
                // Holds the validation result as text rather than as a bool or code, so its
                // allowed values are defined by callers.
                return this.m_sValidacion;
            }
            set
            {
                this.m_sValidacion = value;
            }
        }

        /// <summary>
        /// Codigo Unico de Extranjeria
        /// </summary>
        public string sCUE
        {
            get
            {
                // Returned exactly as stored; no trimming, case change or format check is applied
                // to the code.
                return this.m_sCUE;
            }
            set
            {
                this.m_sCUE = value;
            }
        }

        /// <summary>
        /// Id del Documento
        /// </summary>
        public string sIdDocumento
        {
            get
            {
                return this.m_sIdDocumento;
            }
            set
            {
                this.m_sIdDocumento = value;
            }
        }

        /// <summary>
        /// Numero de Documento.
        /// </summary>
        public string sNumDocumento
        {
            get
            {
                // The document number is a string, so leading zeros and letters survive, and it is
                // not checked against sIdDocumento.
                return this.m_sNumDocumento;
            }
            set
            {
                this.m_sNumDocumento = value;
            }
        }

        /// <summary>
        /// Nombres de la persona.
        /// </summary>
        public string sNombre
        {
            get
            {
                // Given names and the two surnames are stored separately and unnormalised, so
                // comparisons between records must handle case and spacing themselves.
                return this.m_sNombre;
            }
            set
            {
                this.m_sNombre = value;
            }
        }

        /// <summary>
        /// Primer Apellido de la Persona
        /// </summary>
        public string sPrimerApellido
        {
            get
            {
                return this.m_sPrimerApellido;
            }
            set
            {
                this.m_sPrimerApellido = value;
            }
        }

        /// <summary>
        /// Segundo Apellido de la Persona
        /// </summary>
        public string sSegundoApellido
        {
            get
            {
                return this.m_sSegundoApellido;
            }
            set
            {
                this.m_sSegundoApellido = value;
            }
        }

        /// <summary>
        /// Fecha de Nacimiento de la Persona
        /// </summary>
        public DateTime dFechaNacimiento
        {
            get
            {
                return this.m_dFechaNacimiento;
            }
            set
            {
                this.m_dFechaNacimiento = value;
            }
        }

        /// <summary>
        /// Sexo de la Persona
        /// </summary>
        public string sSexo
        {
            get
            {
                return this.m_sSexo;
            }
            set
            {
                this.m_sSexo = value;
            }
        }

        /// <summary>
        /// Pais de Nacimiento de la Persona
        /// </summary>
        public string sIdPaisNacimiento
        {
            get
            {
                return this.m_sIdPaisNacimiento;
            }
            set
            {
                this.m_sIdPaisNacimiento = value;
            }
        }

        /// <summary>
        /// Pais de Nacionalidad de la Persona
        /// </summary>
        public string sIdNacionalidad
        {
            get
            {
                return this.m_sIdNacionalidad;
            }
            set
            {
                this.m_sIdNacionalidad = value;
            }
        }
        /// <summary>
        /// Identificador de la calidad migratoria
        /// </summary>
        public int nIdCalidad
        {
            get
            {
                // Reads 0 when never set, and nothing here checks that the id exists.
                return this.m_nIdCalidad;
            }
            set
            {
                this.m_nIdCalidad = value;
            }
        }

        /// <summary>
        /// Like the other integer identifiers, this reads 0 until assigned and accepts any value,
        /// including negatives.
        /// </summary>
        public int nIdIdentSoliCue
        {
            get
            {
                return this.m_nIdIdentSoliCue;
            }
            set
            {
                this.m_nIdIdentSoliCue = value;
            }
        }

        public int nIdRegistroEtapaF
        {
            get
            {
                return this.m_nIdRegistroEtapaF;
            }
            set
            {
                this.m_nIdRegistroEtapaF = value;
            }
        }

        /// <summary>
        /// Identificador operador que hizo la evaluación del Documento
        /// </summary>
        public int nIdOperador
        {
            // Stored as an int with no check against any operator record; it is 0 when unassigned.
            get
            {
                return this.m_nIdOperador;
            }
            set
            {
                this.m_nIdOperador = value;
            }
        }
    }
}
