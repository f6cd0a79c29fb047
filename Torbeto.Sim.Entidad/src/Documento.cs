using System;

namespace Torbeto.Sim.Entidad
{
    ///<summary>
    ///Permite registrar los tipos de documentos a utilizar para el registro del pas
    ///Ventana: Maestro de Documentos
    ///</summary>
    [System.Serializable]
    public class Documento
    {
        private string m_IdDocumento;
        private string m_Descripcion;
        /// <summary>
        /// Identidad and Viaje are independent flags, so a type may count as an identity document,
        /// a travel document, both or neither.
        /// </summary>
        private bool m_Identidad;
        private bool m_Viaje;
        private bool m_Activo;
        private int m_IdTipoDocumento;
        /// <summary>
        /// Nullable so null means no fixed number length, as opposed to a length of 0.
        /// </summary>
        private Nullable<int> m_Longitud;
        private bool m_UsoPasaporte;
        private bool m_UsoControlMov;
        private bool m_UsoRegistro;
        private bool m_UsoBusqueda;
        private string m_CodControlRq;
        private string m_IdDocumentoOcr;
        private bool m_UsoViajeCmp;
        private bool m_UsoMpa;
        private bool m_UsoDocOficial;
        /// <summary>
        /// The s prefix breaks from the m_ naming of the other fields; the property sTabAnterior
        /// keeps it too.
        /// </summary>
        private string m_sTabAnterior;

        public Documento() { }

        /// <summary>
        /// The two-argument constructor sets only id and description; every flag is false, Longitud
        /// is null and IdTipoDocumento is 0.
        /// </summary>
        public Documento(string m_IdDocumento, string m_Descripcion)
        {
            // Parameters shadow the fields, so this. is needed to write to the fields.
            this.m_IdDocumento = m_IdDocumento;
            this.m_Descripcion = m_Descripcion;
        }

        public string sTabAnterior
        {
            get
            {
                return this.m_sTabAnterior;
            }
            set
            {
                this.m_sTabAnterior = value;
            }
        }

        public string IdDocumento
        {
            get
            {
                return this.m_IdDocumento;
            }
            set
            {
                this.m_IdDocumento = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return this.m_Descripcion;
            }
            set
            {
                this.m_Descripcion = value;
            }
        }

        public bool Identidad
        {
            get
            {
                return this.m_Identidad;
            }
            set
            {
                this.m_Identidad = value;
            }
        }

        public bool Viaje
        {
            get
            {
                return this.m_Viaje;
            }
            set
            {
                this.m_Viaje = value;
            }
        }

        /// <summary>
        /// Plain bool, unlike the nullable Activo in Alojamiento and TipoCorreccion, so a type here
        /// is always active or inactive, never unknown.
        /// </summary>
        public bool Activo
        {
            get
            {
                return this.m_Activo;
            }
            set
            {
                this.m_Activo = value;
            }
        }

        public int IdTipoDocumento
        {
            get
            {
                return this.m_IdTipoDocumento;
            }
            set
            {
                this.m_IdTipoDocumento = value;
            }
        }
        
        public Nullable<int> Longitud
        {
            get
            {
                return this.m_Longitud;
            }
            set
            {
                this.m_Longitud = value;
            }
        }

        /// <summary>
        /// Indica si es que el documento es usado para pasaporte flash
        /// </summary>
        public bool UsoPasaporte
        {
            get
            {
                return this.m_UsoPasaporte;
            }
            set
            {
                this.m_UsoPasaporte = value;
            }
        }

        /// <summary>
        /// Indica si es que el documento que es usado en la pagina del pas uso prohibido
        /// </summary>
        public bool UsoControlMov
        {
            get
            {
                return this.m_UsoControlMov;
            }
            set
            {
                this.m_UsoControlMov = value;
            }
        }

        /// <summary>
        /// Indica si es que el documento que es usado para registrar un movimiento migratorio sin boleto
        /// </summary>
        public bool UsoRegistro
        {
            get { return this.m_UsoRegistro;}
            set { this.m_UsoRegistro = value;}
        }
        public string CodControlRq
        {
            get { return this.m_CodControlRq; }
            set { this.m_CodControlRq = value; }
        }

        /// <summary>
        /// Código que identifica el tipo de documento para el OCR 
        /// </summary>
        public string IdDocumentoOcr
        {
            // A code separate from IdDocumento; the two need not be equal.
            get { return this.m_IdDocumentoOcr; }
            set { this.m_IdDocumentoOcr = value; }
        }

        /// <summary>
        /// Propiedad para crear un sistema de búsqueda de personas
        /// </summary>
        public bool UsoBusqueda
        {
            get { return this.m_UsoBusqueda; }
            set { this.m_UsoBusqueda = value; }
        }

        /// <summary>
        /// Propiedad que indica si el viaje cumplido a usar el boleto emitido
        /// </summary>
        public bool UsoViajeCmp
        {
            get { return this.m_UsoViajeCmp; }
            set { this.m_UsoViajeCmp = value; }
        }

        /// <summary>
        /// UsoMpa
        /// </summary>
        public bool UsoMpa
        {
            get { return this.m_UsoMpa; }
            set { this.m_UsoMpa = value;}
        }

        /// <summary>
        /// UsoDocOficial
        /// </summary>
        public bool UsoDocOficial
        {
            get { return this.m_UsoDocOficial; }
            set { this.m_UsoDocOficial = value;}
        }
    }
}
