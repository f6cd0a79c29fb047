/*
 * Describes one appointment, with the beneficiary's identity and contact data, an optional
 * representative, the procedure type, the appointment time and its status flags. Every property
 * returns or stores its backing field unchanged, and nothing checks or derives one value from
 * another. The empty constructor leaves each field at its runtime default until a caller fills it.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// [Serializable] makes binary serialization store the private m_ fields by name, so renaming
    /// one changes what earlier serialized data maps to.
    /// </summary>
    [Serializable]
   public class CitasxDiaNac
    {
        /// <summary>
        /// Although the name starts with s, this holds an int, and the sIdCitasNac property exposes
        /// it as an int.
        /// </summary>
        private int m_sIdCitasNac;
        /// <summary>
        /// The beneficiary's document number and three name parts are kept as separate strings, and
        /// the class never joins them into a full name.
        /// </summary>
        private string m_sNumDocBeneficiario;
        private string m_sPaternoBeneficiario;
        private string m_sMaternoBeneficiario;
        private string m_sNombreBeneficiario;
        private string m_sSexo;
        /// <summary>
        /// This is a non-nullable DateTime, so a birth date that was never set reads as
        /// DateTime.MinValue and cannot be told apart from a real value by a null check.
        /// </summary>
        private DateTime m_dFechaNacimiento;
        private string m_sNacionalidad;
        private string m_sNumTelefono;
        private string m_sEmail;
        /// <summary>
        /// The representative has its own name and document fields, independent of the beneficiary
        /// ones, and they stay null when no representative is assigned.
        /// </summary>
        private string m_sPaternoRepresentante;
        private string m_sMaternoRepresentante;
        private string m_sNombreRepresentante;
        private string m_sNumDocRepresentante;
        private int m_nNumCita;
        private int m_nIdTipoTramite;
        private string m_sNombreCalidadM;
        /// <summary>
        /// The appointment hour is stored as text next to the full DateTime in m_dFechaHoraCita,
        /// and no code keeps the two in step, so they can disagree.
        /// </summary>
        private string m_sHoraCita;
        private DateTime m_dFechaHoraCita;
        private DateTime m_dFechaHoraAud;
        private int m_nTiempoTram;
        private int m_nIdDependencia;
        /// <summary>
        /// bActivo and bAnulado are separate flags that nothing links, so an instance can have both
        /// true or both false.
        /// </summary>
        private bool m_bActivo;
        private bool m_bAnulado;
        private string m_sTramiteNombres;
        /// <summary>
        /// m_Item is not derived from any other field, and the class never sets it, so it holds 0
        /// until a caller assigns it.
        /// </summary>
        private int m_Item;
        private int m_nConvenio;


        /// <summary>
        /// No fields are set here, so strings start as null, ints as 0, bools as false and
        /// DateTimes as DateTime.MinValue.
        /// </summary>
        public CitasxDiaNac()
        {

        }

        /// <summary>
        /// Item returns and stores m_Item exactly as given, with no range check.
        /// </summary>
        public int Item
        {
            get
            {
                return m_Item;
            }
            set
            {
                m_Item = value;
            }
        }
        public int sIdCitasNac
        {
            get
            {
                return m_sIdCitasNac;
            }
            set
            {
                m_sIdCitasNac = value;
            }
        }
        public string sNumDocBeneficiario
        {
            get
            {
                return m_sNumDocBeneficiario;
            }

            set
            {
                m_sNumDocBeneficiario = value;
            }
        }
        public string sPaternoBeneficiario
        {
            get
            {
                return m_sPaternoBeneficiario;
            }

            set
            {
                m_sPaternoBeneficiario = value;
            }
        }
        public string sMaternoBeneficiario
        {
            get
            {
                return m_sMaternoBeneficiario;
            }

            set
            {
                m_sMaternoBeneficiario = value;
            }
        }
        public string  sNombreBeneficiario
        {
            get
            {
                return m_sNombreBeneficiario;
            }

            set
            {
                m_sNombreBeneficiario = value;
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
        /// <summary>
        /// A read on an unset instance returns DateTime.MinValue, not an error.
        /// </summary>
        public DateTime dFechaNacimiento
        {
            get
            {
                return m_dFechaNacimiento;
            }

            set
            {
                m_dFechaNacimiento = value;
            }
        }
        public string sNacionalidad
        {
            get
            {
                return m_sNacionalidad;
            }

            set
            {
                m_sNacionalidad = value;
            }
        }
        public string sNumTelefono
        {
            get
            {
                return m_sNumTelefono;
            }

            set
            {
                m_sNumTelefono = value;
            }
        }
        public string sEmail
        {
            get
            {
                return m_sEmail;
            }

            set
            {
                m_sEmail = value;
            }
        }
        public string sPaternoRepresentante
        {
            get
            {
                return m_sPaternoRepresentante;
            }

            set
            {
                m_sPaternoRepresentante = value;
            }
        }
        public string sMaternoRepresentante
        {
            get
            {
                return m_sMaternoRepresentante;
            }

            set
            {
                m_sMaternoRepresentante = value;
            }
        }
        public string sNombreRepresentante
        {
            get
            {
                return m_sNombreRepresentante;
            }

            set
            {
                m_sNombreRepresentante = value;
            }
        }
        public string sNumDocRepresentante
        {
            get
            {
                return m_sNumDocRepresentante;
            }

            set
            {
                m_sNumDocRepresentante = value;
            }
        }
        public int nNumCita
        {
            get
            {
                return m_nNumCita;
            }

            set
            {
                m_nNumCita = value;
            }
        }
        public int nIdTipoTramite
        {
            get
            {
                return m_nIdTipoTramite;
            }

            set
            {
                m_nIdTipoTramite = value;
            }
        }
        public string sNombreCalidadM
        {
            get
            {
                return m_sNombreCalidadM;
            }

            set
            {
                m_sNombreCalidadM = value;
            }
        }
        /// <summary>
        /// Any string is accepted, and nothing checks its format or compares it with
        /// dFechaHoraCita.
        /// </summary>
        public string sHoraCita
        {
            get
            {
                return m_sHoraCita;
            }

            set
            {
                m_sHoraCita = value;
            }
        }
        public DateTime dFechaHoraCita
        {
            get
            {
                return m_dFechaHoraCita;
            }

            set
            {
                m_dFechaHoraCita = value;
            }
        }
        /// <summary>
        /// dFechaHoraAud is stored as given, and nothing sets it from the clock.
        /// </summary>
        public DateTime dFechaHoraAud
        {
            get
            {
                return m_dFechaHoraAud;
            }

            set
            {
                m_dFechaHoraAud = value;
            }
        }
        public int nTiempoTram
        {
            get
            {
                return m_nTiempoTram;
            }

            set
            {
                m_nTiempoTram = value;
            }
        }
        public int nIdDependencia
        {
            get
            {
                return m_nIdDependencia;
            }

            set
            {
                m_nIdDependencia = value;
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
        /// <summary>
        /// Setting bAnulado leaves bActivo unchanged, so a caller must change both when both need
        /// to change.
        /// </summary>
        public bool bAnulado
        {
            get
            {
                return m_bAnulado;
            }

            set
            {
                m_bAnulado = value;
            }
        }


        /// <summary>
        /// sTramiteNombres is free text and starts as null.
        /// </summary>
        public string sTramiteNombres
        {
            get
            {
                return m_sTramiteNombres;
            }

            set
            {
                m_sTramiteNombres = value;
            }
        }

        /// <summary>
        /// nConvenio holds an int that is 0 unless assigned.
        /// </summary>
        public int nConvenio
        {
            get
            {
                return m_nConvenio;
            }

            set
            {
                m_nConvenio = value;
            }
        }
    }
    
    
   
}
