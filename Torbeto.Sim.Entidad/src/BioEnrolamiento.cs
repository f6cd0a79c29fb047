/*
 * Holds one enrollment entry: a finger number and name, an optional exception code with its name
 * and detail, and up to three byte arrays (minutiae, image, WSQ). Five constructors take different
 * amounts of input. Values a constructor doesn't take keep their defaults: 0 for ints, and null
 * for strings, int? and arrays. Any value can be changed later through its property. No
 * parameterless constructor is declared, so code creating an instance must use one of the five.
 * Byte arrays are stored and returned by reference, never copied.
 */
using System;

namespace Torbeto.Sim.Entidad
{

    /// <summary>
    /// Clase que identifica el enrolamiento biométrico de Migraciones
    /// </summary>
    [Serializable()]
    public class BioEnrolamiento
    {
        #region "declaracion de variables globales"
        /// <summary>
        /// Only the eight- and nine-argument constructors set this field, together with
        /// CodigoCaptura, NombreDedo and NombreExcepcion. The shorter constructors leave those four
        /// at 0 or null.
        /// </summary>
        private int m_CodigoDetalleEnrolamiento;
        private int m_CodigoCaptura;
        private int m_DedoEnrolamiento;
        private string m_NombreDedo;
        /// <summary>
        /// Nullable, so an entry may have no exception value at all. Every constructor takes it as
        /// int? and stores it exactly as given.
        /// </summary>
        private int? m_ExcepcionEnrolamiento;
        private string m_NombreExcepcion;
        private string m_DetalleExcepcion;
        /// <summary>
        /// Holds only the array reference. If a caller changes its array after passing it in, the
        /// change shows through MinuciaEnrolamiento.
        /// </summary>
        private byte[] m_MinuciaEnrolamiento;
        private byte[] m_ImagenEnrolamiento;
        /// <summary>
        /// Only the six-argument constructor sets this. Instances built any other way hold null
        /// here until the property is assigned.
        /// </summary>
        private byte[] m_WsqEnrolamiento;
        #endregion

        #region "Implementación de Metodos"
        //Constructores
        public BioEnrolamiento(int m_CodigoDetalleEnrolamiento,
                               int m_CodigoCaptura,
                               int m_DedoEnrolamiento,
                               string m_NombreDedo,
                               int? m_ExcepcionEnrolamiento,
                               string m_NombreExcepcion,
                               string m_DetalleExcepcion,
                               byte[] m_MinuciaEnrolamiento)
        {
            // The parameters share the field names, so the this. prefix is what selects the field.
            // Without it, each parameter would be assigned to itself and the fields would keep
            // their defaults.
            this.m_CodigoDetalleEnrolamiento = m_CodigoDetalleEnrolamiento;
            this.m_CodigoCaptura = m_CodigoCaptura;
            this.m_DedoEnrolamiento = m_DedoEnrolamiento;
            this.m_NombreDedo = m_NombreDedo;
            this.m_ExcepcionEnrolamiento = m_ExcepcionEnrolamiento;
            this.m_NombreExcepcion = m_NombreExcepcion;
            this.m_DetalleExcepcion = m_DetalleExcepcion;
            this.m_MinuciaEnrolamiento = m_MinuciaEnrolamiento;
        }

        /// <summary>
        /// Same as the first constructor plus the image array; WsqEnrolamiento stays null.
        /// </summary>
        public BioEnrolamiento(int m_CodigoDetalleEnrolamiento,
                               int m_CodigoCaptura,
                               int m_DedoEnrolamiento,
                               string m_NombreDedo,
                               int? m_ExcepcionEnrolamiento,
                               string m_NombreExcepcion,
                               string m_DetalleExcepcion,
                               byte[] m_MinuciaEnrolamiento,
                               byte[] m_ImagenEnrolamiento)
        {
            this.m_CodigoDetalleEnrolamiento = m_CodigoDetalleEnrolamiento;
            this.m_CodigoCaptura = m_CodigoCaptura;
            this.m_DedoEnrolamiento = m_DedoEnrolamiento;
            this.m_NombreDedo = m_NombreDedo;
            this.m_ExcepcionEnrolamiento = m_ExcepcionEnrolamiento;
            this.m_NombreExcepcion = m_NombreExcepcion;
            this.m_DetalleExcepcion = m_DetalleExcepcion;
            this.m_MinuciaEnrolamiento = m_MinuciaEnrolamiento;
            this.m_ImagenEnrolamiento = m_ImagenEnrolamiento;
        }

        /// <summary>
        /// Sets only finger, exception, detail and minutiae. For example, new BioEnrolamiento(3,
        /// null, "", m) leaves CodigoDetalleEnrolamiento and CodigoCaptura at 0, leaves NombreDedo
        /// and NombreExcepcion null, and leaves the image and WSQ arrays null.
        /// </summary>
        public BioEnrolamiento(int m_DedoEnrolamiento,
                               int? m_ExcepcionEnrolamiento,
                               string m_DetalleExcepcion,
                               byte[] m_MinuciaEnrolamiento)
        {
            this.m_DedoEnrolamiento = m_DedoEnrolamiento;
            this.m_ExcepcionEnrolamiento = m_ExcepcionEnrolamiento;
            this.m_DetalleExcepcion = m_DetalleExcepcion;
            this.m_MinuciaEnrolamiento = m_MinuciaEnrolamiento;
        }

        /// <summary>
        /// Adds the image array to the four-argument form; the codes still stay 0 and the names
        /// null.
        /// </summary>
        public BioEnrolamiento(int m_DedoEnrolamiento,
                       int? m_ExcepcionEnrolamiento,
                       string m_DetalleExcepcion,
                       byte[] m_MinuciaEnrolamiento, byte[] m_ImagenEnrolamiento)
        {
            this.m_DedoEnrolamiento = m_DedoEnrolamiento;
            this.m_ExcepcionEnrolamiento = m_ExcepcionEnrolamiento;
            this.m_DetalleExcepcion = m_DetalleExcepcion;
            this.m_MinuciaEnrolamiento = m_MinuciaEnrolamiento;
            this.m_ImagenEnrolamiento = m_ImagenEnrolamiento;
        }

        /// <summary>
        /// The only constructor that sets WsqEnrolamiento. It still leaves
        /// CodigoDetalleEnrolamiento, CodigoCaptura, NombreDedo and NombreExcepcion unset.
        /// </summary>
        public BioEnrolamiento(int m_DedoEnrolamiento,
                       int? m_ExcepcionEnrolamiento,
                       string m_DetalleExcepcion,
                       byte[] m_MinuciaEnrolamiento, byte[] m_ImagenEnrolamiento, byte[] m_WsqEnrolamiento)
        {
            this.m_DedoEnrolamiento = m_DedoEnrolamiento;
            this.m_ExcepcionEnrolamiento = m_ExcepcionEnrolamiento;
            this.m_DetalleExcepcion = m_DetalleExcepcion;
            this.m_MinuciaEnrolamiento = m_MinuciaEnrolamiento;
            this.m_ImagenEnrolamiento = m_ImagenEnrolamiento;
            this.m_WsqEnrolamiento = m_WsqEnrolamiento;
        }
        #endregion

        #region public propertys

        /// <summary>Obtiene o establece el campo CodigoDetalleEnrolamiento de la Clase BioEnrolamiento.</summary>
        public int CodigoDetalleEnrolamiento
        {
            get
            {
                return this.m_CodigoDetalleEnrolamiento;
            }
            set
            {
                this.m_CodigoDetalleEnrolamiento = value;
            }
        }

        /// <summary>Obtiene o establece el campo CodigoCaptura de la Clase BioEnrolamiento.</summary>
        public int CodigoCaptura
        {
            get
            {
                return this.m_CodigoCaptura;
            }
            set
            {
                this.m_CodigoCaptura = value;
            }
        }

        /// <summary>Obtiene o establece el campo DedoEnrolamiento de la Clase BioEnrolamiento.</summary>
        public int DedoEnrolamiento
        {
            get
            {
                return this.m_DedoEnrolamiento;
            }
            set
            {
                this.m_DedoEnrolamiento = value;
            }
        }

        /// <summary>Obtiene o establece el campo NombreDedo de la Clase BioEnrolamiento.</summary>
        public string NombreDedo
        {
            get
            {
                return this.m_NombreDedo;
            }
            set
            {
                this.m_NombreDedo = value;
            }
        }

        /// <summary>Obtiene o establece el campo ExcepcionEnrolamiento de la Clase BioEnrolamiento.</summary>
        public int? ExcepcionEnrolamiento
        {
            get
            {
                return this.m_ExcepcionEnrolamiento;
            }
            set
            {
                this.m_ExcepcionEnrolamiento = value;
            }
        }

        /// <summary>Obtiene o establece el campo NombreExcepcion de la Clase BioEnrolamiento.</summary>
        public string NombreExcepcion
        {
            get
            {
                return this.m_NombreExcepcion;
            }
            set
            {
                this.m_NombreExcepcion = value;
            }
        }

        /// <summary>Obtiene o establece el campo DetalleExcepcion de la Clase BioEnrolamiento.</summary>
        public string DetalleExcepcion
        {
            get
            {
                return this.m_DetalleExcepcion;
            }
            set
            {
                this.m_DetalleExcepcion = value;
            }
        }

        /// <summary>Obtiene o establece el campo MinuciaEnrolamiento de la Clase BioEnrolamiento.</summary>
        public byte[] MinuciaEnrolamiento
        {
            get
            {
                // Returns the stored reference, so writing into the returned array changes this
                // object's data too.
                return this.m_MinuciaEnrolamiento;
            }
            set
            {
                this.m_MinuciaEnrolamiento = value;
            }
        }

        /// <summary>Obtiene o establece el campo ImagenEnrolamiento de la Clase BioEnrolamiento.</summary>
        public byte[] ImagenEnrolamiento
        {
            get
            {
                // Null when the instance came from the first or third constructor and the setter
                // was never called.
                return this.m_ImagenEnrolamiento;
            }
            set
            {
                this.m_ImagenEnrolamiento = value;
            }
        }

        /// <summary>Obtiene o establece el campo WsqEnrolamiento de la Clase BioEnrolamiento.</summary>
        public byte[] WsqEnrolamiento
        {
            get
            {
                // Null unless the six-argument constructor or this setter supplied a value.
                return this.m_WsqEnrolamiento;
            }
            set
            {
                this.m_WsqEnrolamiento = value;
            }
        }

        #endregion
    }
}
