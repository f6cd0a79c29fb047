/*
 * Holds one certificate-appointment record as a flat, serializable set of values. Each private
 * field sits behind a public property whose getter and setter read and write it directly, with no
 * checks or conversion. The parameterless constructor is the only logic. Through those setters it
 * gives every property a starting value: empty strings for text, zero or false for most numbers
 * and flags, null for some nullable values, and the construction-time clock for the receipt date.
 * Nothing validates input, so any value written afterwards, including a null string, is stored as
 * given.
 */
namespace Torbeto.Sim.Entidad
{
    using System;

    /// <summary>
    /// The attribute lets formatter-based serializers copy the private fields by name, so renaming,
    /// removing or retyping a field changes the serialized shape. Those serializers restore fields
    /// without running the constructor below, so its defaults do not apply to a deserialized
    /// object.
    /// </summary>
    [Serializable]
    public class CertificadoCita
    {
        /// <summary>
        /// Each field is storage for the property of the same name without the m_ prefix; the
        /// constructor and the serializer both end up writing these fields.
        /// </summary>
        private string m_sTipo;
        /// <summary>
        /// Nullable, and the constructor leaves it null, so a new object has no value here;
        /// nIdCitaVerifica on the next line is a plain int and can never be null.
        /// </summary>
        private System.Nullable<int> m_nIdCertificadoCita;
        private int m_nIdCitaVerifica;
        private System.Guid m_uIdPersona;
        private string m_sIdTipoDocumentoUsuario;
        private string m_sNumeroDocumentoUsuario;
        private string m_sSecuenciaRecibo;
        private string m_sCodigoCajaRecibo;
        /// <summary>
        /// dFechaCertificado may be null, but dFechaRecibo is a non-nullable DateTime, so it always
        /// holds some date, set by the constructor rather than left at DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> m_dFechaCertificado;
        private System.DateTime m_dFechaRecibo;
        private string m_sNombres;
        private string m_sPrimerApellido;
        private string m_sSegundoApellido;
        private string m_sSexo;
        private string m_sIdNacionalidad;
        private string m_sIdTipoDocumento;
        private string m_sNumeroDocumento;
        private string m_sCorreoElectronico;
        private System.Nullable<int> m_nIdImagen;
        private System.Nullable<bool> m_bDisponibilidad;
        private System.Nullable<int> m_nInRequisitoria;
        private System.Nullable<int> m_nInAntecedente;
        private System.Nullable<int> m_nInImpedimento;
        private string m_sCodigoMensaje;
        private string m_sDescripcionMensaje;
        private string m_sCodigoGenerado;
        private string m_sIdOrigen;
        /// <summary>
        /// These three are plain value types, so they cannot be null and start at 0, false and 0.
        /// </summary>
        private int m_nIdEstadoCertificadoCita;
        private bool m_bActivo;
        private int m_nIdSesion;
        /// <summary>
        /// The property hands out this array itself rather than a copy, so changes made through a
        /// returned array show up in this object; it starts null.
        /// </summary>
        private byte[] m_vArchivo;
        private string m_sEnviado;
        /// <summary>
        /// sHora and sFechaNacimiento are strings, not DateTime, so this class does no parsing or
        /// format check on them and keeps whatever text is set.
        /// </summary>
        private string m_sHora;
        private string m_sFechaNacimiento;
        private string m_sUbigeo;
        private string m_sDireccion;
        private string m_sNombrePadre;
        private string m_sNombreMadre;
        private string m_sTelefono;
        /// <summary>
        /// These five start null on construction, except sNumeroCertificadoInpe, which starts as an
        /// empty string like every other text field.
        /// </summary>
        private System.Nullable<int> m_nIdRespuestaInpe;
        private System.Nullable<System.DateTime> m_dFechaCertificadoInpe;
        private string m_sNumeroCertificadoInpe;
        private System.Nullable<int> m_nIndicadorAntecedenteInpe;
        private System.Nullable<bool> m_bTieneCertificadoFisicoINPE;

        /// <summary>
        /// Every property in this class is a pass-through like this one: no validation, trimming or
        /// null replacement, so a caller can put null back into a string that the constructor set
        /// to empty.
        /// </summary>
        public string sTipo
        {
            get
            {
                return m_sTipo;
            }
            set
            {
                m_sTipo = value;
            }
        }

        public System.Nullable<int> nIdCertificadoCita
        {
            get
            {
                return m_nIdCertificadoCita;
            }
            set
            {
                m_nIdCertificadoCita = value;
            }
        }

        public int nIdCitaVerifica
        {
            get
            {
                return m_nIdCitaVerifica;
            }
            set
            {
                m_nIdCitaVerifica = value;
            }
        }

        public System.Guid uIdPersona
        {
            get
            {
                return m_uIdPersona;
            }
            set
            {
                m_uIdPersona = value;
            }
        }

        public string sIdTipoDocumentoUsuario
        {
            get
            {
                return m_sIdTipoDocumentoUsuario;
            }
            set
            {
                m_sIdTipoDocumentoUsuario = value;
            }
        }

        public string sNumeroDocumentoUsuario
        {
            get
            {
                return m_sNumeroDocumentoUsuario;
            }
            set
            {
                m_sNumeroDocumentoUsuario = value;
            }
        }

        public string sSecuenciaRecibo
        {
            get
            {
                return m_sSecuenciaRecibo;
            }
            set
            {
                m_sSecuenciaRecibo = value;
            }
        }

        public string sCodigoCajaRecibo
        {
            get
            {
                return m_sCodigoCajaRecibo;
            }
            set
            {
                m_sCodigoCajaRecibo = value;
            }
        }

        public System.Nullable<System.DateTime> dFechaCertificado
        {
            get
            {
                return m_dFechaCertificado;
            }
            set
            {
                m_dFechaCertificado = value;
            }
        }

        public System.DateTime dFechaRecibo
        {
            get
            {
                return m_dFechaRecibo;
            }
            set
            {
                m_dFechaRecibo = value;
            }
        }

        public string sNombres
        {
            get
            {
                return m_sNombres;
            }
            set
            {
                m_sNombres = value;
            }
        }

        public string sPrimerApellido
        {
            get
            {
                return m_sPrimerApellido;
            }
            set
            {
                m_sPrimerApellido = value;
            }
        }

        public string sSegundoApellido
        {
            get
            {
                return m_sSegundoApellido;
            }
            set
            {
                m_sSegundoApellido = value;
            }
        }

        public string sSexo
        {
            get
            {
                return m_sSexo;
            }
            set
            {
                m_sSexo = value;
            }
        }

        public string sIdNacionalidad
        {
            get
            {
                return m_sIdNacionalidad;
            }
            set
            {
                m_sIdNacionalidad = value;
            }
        }

        public string sIdTipoDocumento
        {
            get
            {
                return m_sIdTipoDocumento;
            }
            set
            {
                m_sIdTipoDocumento = value;
            }
        }

        public string sNumeroDocumento
        {
            get
            {
                return m_sNumeroDocumento;
            }
            set
            {
                m_sNumeroDocumento = value;
            }
        }

        public string sCorreoElectronico
        {
            get
            {
                return m_sCorreoElectronico;
            }
            set
            {
                m_sCorreoElectronico = value;
            }
        }

        public System.Nullable<int> nIdImagen
        {
            get
            {
                return m_nIdImagen;
            }
            set
            {
                m_nIdImagen = value;
            }
        }

        public System.Nullable<bool> bDisponibilidad
        {
            get
            {
                return m_bDisponibilidad;
            }
            set
            {
                m_bDisponibilidad = value;
            }
        }

        public System.Nullable<int> nInRequisitoria
        {
            get
            {
                return m_nInRequisitoria;
            }
            set
            {
                m_nInRequisitoria = value;
            }
        }

        public System.Nullable<int> nInAntecedente
        {
            get
            {
                return m_nInAntecedente;
            }
            set
            {
                m_nInAntecedente = value;
            }
        }

        public System.Nullable<int> nInImpedimento
        {
            get
            {
                return m_nInImpedimento;
            }
            set
            {
                m_nInImpedimento = value;
            }
        }

        public string sCodigoMensaje
        {
            get
            {
                return m_sCodigoMensaje;
            }
            set
            {
                m_sCodigoMensaje = value;
            }
        }

        public string sDescripcionMensaje
        {
            get
            {
                return m_sDescripcionMensaje;
            }
            set
            {
                m_sDescripcionMensaje = value;
            }
        }

        public string sCodigoGenerado
        {
            get
            {
                return m_sCodigoGenerado;
            }
            set
            {
                m_sCodigoGenerado = value;
            }
        }

        public string sIdOrigen
        {
            get
            {
                return m_sIdOrigen;
            }
            set
            {
                m_sIdOrigen = value;
            }
        }

        public int nIdEstadoCertificadoCita
        {
            get
            {
                return m_nIdEstadoCertificadoCita;
            }
            set
            {
                m_nIdEstadoCertificadoCita = value;
            }
        }

        public bool bActivo
        {
            get
            {
                return m_bActivo;
            }
            set
            {
                m_bActivo = value;
            }
        }

        public int nIdSesion
        {
            get
            {
                return m_nIdSesion;
            }
            set
            {
                m_nIdSesion = value;
            }
        }

        public byte[] vArchivo
        {
            get
            {
                return m_vArchivo;
            }
            set
            {
                m_vArchivo = value;
            }
        }

        public string sEnviado
        {
            get
            {
                return m_sEnviado;
            }
            set
            {
                m_sEnviado = value;
            }
        }

        public string sHora
        {
            get
            {
                return m_sHora;
            }
            set
            {
                m_sHora = value;
            }
        }

        public string sFechaNacimiento
        {
            get
            {
                return m_sFechaNacimiento;
            }
            set
            {
                m_sFechaNacimiento = value;
            }
        }

        public string sUbigeo
        {
            get
            {
                return m_sUbigeo;
            }
            set
            {
                m_sUbigeo = value;
            }
        }

        public string sDireccion
        {
            get
            {
                return m_sDireccion;
            }
            set
            {
                m_sDireccion = value;
            }
        }

        public string sNombrePadre
        {
            get
            {
                return m_sNombrePadre;
            }
            set
            {
                m_sNombrePadre = value;
            }
        }

        public string sNombreMadre
        {
            get
            {
                return m_sNombreMadre;
            }
            set
            {
                m_sNombreMadre = value;
            }
        }

        public string sTelefono
        {
            get
            {
                return m_sTelefono;
            }
            set
            {
                m_sTelefono = value;
            }
        }

        public System.Nullable<int> nIdRespuestaInpe
        {
            get
            {
                return m_nIdRespuestaInpe;
            }
            set
            {
                m_nIdRespuestaInpe = value;
            }
        }

        public System.Nullable<System.DateTime> dFechaCertificadoInpe
        {
            get
            {
                return m_dFechaCertificadoInpe;
            }
            set
            {
                m_dFechaCertificadoInpe = value;
            }
        }

        public string sNumeroCertificadoInpe
        {
            get
            {
                return m_sNumeroCertificadoInpe;
            }
            set
            {
                m_sNumeroCertificadoInpe = value;
            }
        }

        public System.Nullable<int> nIndicadorAntecedenteInpe
        {
            get
            {
                return m_nIndicadorAntecedenteInpe;
            }
            set
            {
                m_nIndicadorAntecedenteInpe = value;
            }
        }

        public System.Nullable<bool> bTieneCertificadoFisicoINPE
        {
            get
            {
                return m_bTieneCertificadoFisicoINPE;
            }
            set
            {
                m_bTieneCertificadoFisicoINPE = value;
            }
        }

        /// <summary>
        /// Sets every property through its setter, one assignment per field, so a new object gives
        /// empty strings rather than null for every text property; vArchivo is the one reference
        /// left null.
        /// </summary>
        public CertificadoCita()
        {
            sTipo = "";
            nIdCertificadoCita = null;
            nIdCitaVerifica = 0;
            uIdPersona = Guid.Empty;
            sIdTipoDocumentoUsuario = "";
            sNumeroDocumentoUsuario = "";
            sSecuenciaRecibo = "";
            sCodigoCajaRecibo = "";
            dFechaCertificado = null;
            // Stamped with the local time at the moment of construction, so two objects built at
            // different times carry different receipt dates until one is assigned.
            dFechaRecibo = DateTime.Now;
            sNombres = "";
            sPrimerApellido = "";
            sSegundoApellido = "";
            sSexo = "";
            sIdNacionalidad = "";
            sIdTipoDocumento = "";
            sNumeroDocumento = "";
            sCorreoElectronico = "";
            // Assigning 0 to a Nullable<int> stores a value. So for a new object
            // nIdImagen.HasValue is true and nIdImagen == 0 holds, while
            // nIdCertificadoCita.HasValue is false. The same applies to the three nIn values
            // below.
            nIdImagen = 0;
            // Set to false rather than null, so bDisponibilidad == false is true on a new object,
            // whereas bTieneCertificadoFisicoINPE stays null and compares equal to neither true
            // nor false.
            bDisponibilidad = false;
            nInRequisitoria = 0;
            nInAntecedente = 0;
            nInImpedimento = 0;
            sCodigoMensaje = "";
            sDescripcionMensaje = "";
            sCodigoGenerado = "";
            sIdOrigen = "";
            nIdEstadoCertificadoCita = 0;
            bActivo = false;
            nIdSesion = 0;
            // Left null, so code reading vArchivo.Length on a new object must check for null
            // first.
            vArchivo = null;
            sEnviado = "";
            sHora = "";
            sFechaNacimiento = "";
            sUbigeo = "";
            sDireccion = "";
            sNombrePadre = "";
            sNombreMadre = "";
            sTelefono = "";
            nIdRespuestaInpe = null;
            dFechaCertificadoInpe = null;
            sNumeroCertificadoInpe = "";
            nIndicadorAntecedenteInpe = null;
            bTieneCertificadoFisicoINPE = null;
        }

    }
}
