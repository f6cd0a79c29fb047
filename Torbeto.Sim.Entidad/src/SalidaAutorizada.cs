using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Tabla para registrar la autorización de salida de extranjeros
    /// Tabla padre:Movimiento
    /// </summary>
    [System.Serializable]
    public class SalidaAutorizada
    {
        private string m_IdDocumento;
        private string m_NumeroDoc;
        /// <summary>
        /// Non-nullable, so a missing issue date cannot be told apart from DateTime.MinValue.
        /// </summary>
        private DateTime m_FechaEmision;
        private string m_Observaciones;
        private string m_NombreAutoridad;
        /// <summary>
        /// Kept as a string because the movement id is alphanumeric, as the example on the property
        /// shows, not numeric.
        /// </summary>
        private string m_IdMovMigratorio;
        private string m_NombreDocumento;
        /// <summary>
        /// Kept apart from Observaciones; this one holds the notes of the migration movement, the
        /// other the notes of the authorization itself.
        /// </summary>
        private string m_ObsMotNoRegAutSalida;

        /// <summary>
        /// Contructor. 
        /// </summary>
        public SalidaAutorizada() { }


        /// <summary>
        /// Tipo de Documento de la Autorización Salida
        /// </summary>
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

        /// <summary>
        /// Numero de Documento de la Autorización de Salida
        /// </summary>
        public string NumeroDoc
        {
            get
            {
                return m_NumeroDoc;
            }
            set
            {
                m_NumeroDoc = value;
            }
        }

        /// <summary>
        /// Fecha de Emisión de la Autorización de Salida
        /// </summary>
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


        /// <summary>
        /// Observaciones de la Autorización de Salida
        /// </summary>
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
        /// Nombre de la Autoridad
        /// </summary>
        public string NombreAutoridad
        {
            get
            {
                return m_NombreAutoridad;
            }
            set
            {
                m_NombreAutoridad = value;
            }
        }

        /// <summary>
        /// ID del Movimiento Migratorio (ENTSAL2014000054)
        /// </summary>
        public string IdMovMigratorio
        {
            get
            {
                return m_IdMovMigratorio;
            }
            set
            {
                m_IdMovMigratorio = value;
            }
        }

        /// <summary>
        /// Nombre del Documento de Autorización de Salida 
        /// </summary>
        public string NombreDocumento
        {
            get
            {
                return m_NombreDocumento;
            }
            set
            {
                m_NombreDocumento = value;
            }
        }

        /// <summary>
        /// Observaciones del Movimiento Migratorios para la Salida Autorizada
        /// </summary>
        public string ObsMotNoRegAutSalida
        {
            get
            {
                return m_ObsMotNoRegAutSalida;
            }
            set
            {
                m_ObsMotNoRegAutSalida = value;
            }
        }

    }
}
