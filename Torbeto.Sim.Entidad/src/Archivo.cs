using System;

namespace Torbeto.Sim.Entidad
{

    /// <summary>
    /// Plain holder of file details with no constructor logic. Strings start null, Bytes starts at
    /// 0, and the three dates start at DateTime.MinValue, so an unset date cannot be told from a
    /// real one without a check.
    /// </summary>
    [Serializable()]
    public class Archivo
    {
        private string m_Nombre;
        private string m_Extension;
        private DateTime m_FechaCreacion;
        private DateTime m_FechaUltimaEscritura;
        private DateTime m_FechaUltimoAcceso;
        private long m_Bytes;
        private string m_NombreDirectorio;
        /// <summary>
        /// Not derived from NombreDirectorio, Nombre and Extension. Each one is set on its own, and
        /// they can disagree.
        /// </summary>
        private string m_FullName;

        /// <summary>
        /// Kept for serializers and derived classes that need a parameterless constructor.
        /// </summary>
        public Archivo()
        {
        }

        /// <summary>Obtiene o establece el campo Nombre de la Clase Archivo.</summary>
        public string Nombre
        {
            get
            {
                return this.m_Nombre;
            }
            set
            {
                this.m_Nombre = value;
            }
        }

        /// <summary>Obtiene o establece el campo Extension de la Clase Archivo.</summary>
        public string Extension
        {
            get
            {
                return this.m_Extension;
            }
            set
            {
                this.m_Extension = value;
            }
        }

        /// <summary>Obtiene o establece el campo FechaCreacion de la Clase Archivo.</summary>
        public DateTime FechaCreacion
        {
            get
            {
                return this.m_FechaCreacion;
            }
            set
            {
                this.m_FechaCreacion = value;
            }
        }

        /// <summary>Obtiene o establece el campo FechaUltimaEscritura de la Clase Archivo.</summary>
        public DateTime FechaUltimaEscritura
        {
            get
            {
                return this.m_FechaUltimaEscritura;
            }
            set
            {
                this.m_FechaUltimaEscritura = value;
            }
        }

        /// <summary>Obtiene o establece el campo FechaUltimoAcceso de la Clase Archivo.</summary>
        public DateTime FechaUltimoAcceso
        {
            get
            {
                return this.m_FechaUltimoAcceso;
            }
            set
            {
                this.m_FechaUltimoAcceso = value;
            }
        }

        /// <summary>Obtiene o establece el campo Bytes de la Clase Archivo.</summary>
        public long Bytes
        {
            get
            {
                return this.m_Bytes;
            }
            set
            {
                this.m_Bytes = value;
            }
        }

        /// <summary>Obtiene o establece el campo NombreDirectorio de la Clase Archivo.</summary>
        public string NombreDirectorio
        {
            get
            {
                return this.m_NombreDirectorio;
            }
            set
            {
                this.m_NombreDirectorio = value;
            }
        }

        /// <summary>Obtiene o establece el campo FullName de la Clase Archivo.</summary>
        public string FullName
        {
            get
            {
                return this.m_FullName;
            }
            set
            {
                this.m_FullName = value;
            }
        }
    }
}
