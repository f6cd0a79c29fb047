/*
 * Holds a passport's data together with its holder's personal data. This covers the dependency,
 * person Guid, number, issue, revalidation, expiry and cancellation dates, and the expired,
 * collective and consular flags. It also covers names, birth place and date, sex, and an identity
 * document. Every property returns or stores its field unchanged, and the constructor sets
 * nothing. FechaEmision and FechaExpiracion are non-nullable while the other three dates are
 * nullable, so a missing revalidation, cancellation or birth date reads as null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class PasaporteManual
    {
        private string m_IdDependencia;

        /// <summary>
        /// IdPersona is a Guid struct, so it always holds some value and can never be null.
        /// </summary>
        private Guid m_IdPersona;

        private string m_Observaciones;

        private string m_PasNumero;

        /// <summary>
        /// FechaEmision and FechaExpiracion read DateTime.MinValue until assigned, so a new object
        /// reports that date rather than null for both.
        /// </summary>
        private DateTime m_FechaEmision;

        private DateTime? m_FechaRevalidacion;

        private DateTime m_FechaExpiracion;

        private DateTime? m_FechaAnulacion;

        /// <summary>
        /// Vencido is a stored flag. Nothing here compares FechaExpiracion with the current date,
        /// so the flag and the dates can disagree unless callers set both.
        /// </summary>
        private bool m_Vencido;

        /// <summary>
        /// Colectivo and Consular are independent booleans that both start false. Nothing here
        /// stops both being true.
        /// </summary>
        private bool m_Colectivo;

        private bool m_Consular;

        private string m_Paterno;

        private string m_Materno;

        private string m_Nombre;

        private string m_IdPaisNacimiento;

        private string m_IdUbigeoNacimiento;

        /// <summary>
        /// Sexo, IdPaisNacimiento and IdUbigeoNacimiento are free strings whose codes are not
        /// checked here.
        /// </summary>
        private string m_Sexo;

        private DateTime? m_FechaNacimiento;

        /// <summary>
        /// m_IdDocumento and m_NumeroDocumento describe a second document beside the passport
        /// number, and both start null.
        /// </summary>
        private string m_IdDocumento;

        private string m_NumeroDocumento;

        /// <summary>
        /// The constructor assigns nothing, so strings are null, flags false and nullable dates
        /// null until set.
        /// </summary>
        public PasaporteManual()
        {
        }

        public string IdDependencia
        {
            get
            {
                return m_IdDependencia;
            }
            set
            {
                m_IdDependencia = value;
            }
        }

        public Guid IdPersona
        {
            get
            {
                return m_IdPersona;
            }
            set
            {
                m_IdPersona = value;
            }
        }

        public string Observaciones
        {
            get
            {
                return m_Observaciones;
            }
            set
            {
                m_Observaciones = value;
            }
        }

        /// <summary>
        /// PasNumero is a string, so leading zeros or letters in the number are kept exactly as
        /// given.
        /// </summary>
        public string PasNumero
        {
            get
            {
                return m_PasNumero;
            }
            set
            {
                m_PasNumero = value;
            }
        }

        public DateTime FechaEmision
        {
            get
            {
                return m_FechaEmision;
            }
            set
            {
                m_FechaEmision = value;
            }
        }

        public DateTime? FechaRevalidacion
        {
            get
            {
                return m_FechaRevalidacion;
            }
            set
            {
                m_FechaRevalidacion = value;
            }
        }

        public DateTime FechaExpiracion
        {
            get
            {
                return m_FechaExpiracion;
            }
            set
            {
                m_FechaExpiracion = value;
            }
        }

        public DateTime? FechaAnulacion
        {
            get
            {
                return m_FechaAnulacion;
            }
            set
            {
                m_FechaAnulacion = value;
            }
        }

        public bool Vencido
        {
            get
            {
                return m_Vencido;
            }
            set
            {
                m_Vencido = value;
            }
        }

        public bool Colectivo
        {
            get
            {
                return m_Colectivo;
            }
            set
            {
                m_Colectivo = value;
            }
        }

        public bool Consular
        {
            get
            {
                return m_Consular;
            }
            set
            {
                m_Consular = value;
            }
        }

        public string NumeroDocumento
        {
            get
            {
                return m_NumeroDocumento;
            }
            set
            {
                m_NumeroDocumento = value;
            }
        }

        public string IdDocumento
        {
            get
            {
                return m_IdDocumento;
            }
            set
            {
                m_IdDocumento = value;
            }
        }

        public DateTime? FechaNacimiento
        {
            get
            {
                return m_FechaNacimiento;
            }
            set
            {
                m_FechaNacimiento = value;
            }
        }

        public string Sexo
        {
            get
            {
                return m_Sexo;
            }
            set
            {
                m_Sexo = value;
            }
        }

        public string IdUbigeoNacimiento
        {
            get
            {
                return m_IdUbigeoNacimiento;
            }
            set
            {
                m_IdUbigeoNacimiento = value;
            }
        }

        public string IdPaisNacimiento
        {
            get
            {
                return m_IdPaisNacimiento;
            }
            set
            {
                m_IdPaisNacimiento = value;
            }
        }

        public string Nombre
        {
            get
            {
                return m_Nombre;
            }
            set
            {
                m_Nombre = value;
            }
        }

        public string Materno
        {
            get
            {
                return m_Materno;
            }
            set
            {
                m_Materno = value;
            }
        }

        public string Paterno
        {
            get
            {
                return m_Paterno;
            }
            set
            {
                m_Paterno = value;
            }
        }
    }
}
