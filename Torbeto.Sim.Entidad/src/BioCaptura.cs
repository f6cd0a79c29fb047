/*
 * Carries one biometric capture tied to a travel document: document data, capture type, exception
 * codes and notes, plus the captured images and enrolled fingers as lists. It also holds a second,
 * separate set of person and document fields and an image byte array. Three constructors fill
 * different subsets of fields. Every constructor sets sOrigenCaptura to "", and none of them
 * creates the lists. BioVerificacion builds on the eleven-argument constructor. DescripcionTipo is
 * the only computed member; it turns the one-letter capture type into a label on each read.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Runtime serialization includes both lists and the image bytes. It succeeds only if
    /// BioImagenCapturada and BioEnrolamiento are serializable as well.
    /// </summary>
    [Serializable]
    public class BioCaptura
    {
        #region Atributos
        private int m_CodigoCaptura;
        private int m_CodigoDocumento;
        private String m_PaisDocumento;
        private String m_TipoDocumento;
        private String m_NumeroDocumento;
        /// <summary>
        /// Nullable, so a capture can record a document with no expiry date rather than a
        /// placeholder date.
        /// </summary>
        private DateTime? m_FechaExpiracion;
        private String m_MovimientoMigratorio;
        private String m_TipoCaptura;
        /// <summary>
        /// Nullable ints here and in m_ExcepcionFoto let "no value" be told apart from a stored 0.
        /// </summary>
        private int? m_ExcepcionCapturaTotal;
        private String m_NombreExcepcionTotal;
        private String m_DetalleExcepcionTotal;
        private String m_ObservacionesCaptura;
        private Boolean m_EliminadoLogico;
        private int? m_ExcepcionFoto;
        /// <summary>
        /// No constructor creates this list or m_DedosEnrolados. Both stay null until a caller
        /// assigns a list, so iterating them on a fresh instance throws.
        /// </summary>
        private List<BioImagenCapturada> m_ImagenesCapturadas;
        private List<BioEnrolamiento> m_DedosEnrolados;
        private Boolean m_VerificaOblevan;
        /// <summary>
        /// BioVerificacion declares its own field and property with this same name. The two values
        /// are stored separately.
        /// </summary>
        private int? m_nId_InadE_ImpedS;
        private Guid m_uIdPersona;
        /// <summary>
        /// These three fields are stored apart from PaisDocumento, TipoDocumento and
        /// NumeroDocumento. Setting one set never changes the other.
        /// </summary>
        private String m_sIdNacionalidad;
        private String m_sIdDocumento;
        private String m_sNumeroDocumento;
        private String m_sNombre;
        private byte[] m_xImagen;
        private String m_sOrigenCaptura;
        #endregion

        #region Constructores
        /// <summary>
        /// Sets fifteen of the fields from its arguments and sets sOrigenCaptura to "". The lists,
        /// the person fields, xImagen and nId_InadE_ImpedS keep their defaults.
        /// </summary>
        public BioCaptura(int m_CodigoCaptura, int m_CodigoDocumento, String m_PaisDocumento, String m_TipoDocumento, String m_NumeroDocumento, DateTime? m_FechaExpiracion, String m_MovimientoMigratorio, String m_TipoCaptura, int? m_ExcepcionCapturaTotal, String m_NombreExcepcionTotal, String m_DetalleExcepcionTotal, String m_ObservacionesCaptura, Boolean m_EliminadoLogico, int? m_ExcepcionFoto,Boolean m_VerificaOblevan)
        {
            this.m_CodigoCaptura = m_CodigoCaptura;
            this.m_CodigoDocumento = m_CodigoDocumento;
            this.m_PaisDocumento = m_PaisDocumento;
            this.m_TipoDocumento = m_TipoDocumento;
            this.m_NumeroDocumento = m_NumeroDocumento;
            this.m_FechaExpiracion = m_FechaExpiracion;
            this.m_MovimientoMigratorio = m_MovimientoMigratorio;
            this.m_TipoCaptura = m_TipoCaptura;
            this.m_ExcepcionCapturaTotal = m_ExcepcionCapturaTotal;
            this.m_NombreExcepcionTotal = m_NombreExcepcionTotal;
            this.m_DetalleExcepcionTotal = m_DetalleExcepcionTotal;
            this.m_ObservacionesCaptura = m_ObservacionesCaptura;
            this.m_EliminadoLogico = m_EliminadoLogico;
            this.m_ExcepcionFoto = m_ExcepcionFoto;
            this.m_VerificaOblevan = m_VerificaOblevan;
            this.sOrigenCaptura = "";
        }

        /// <summary>
        /// The public parameterless constructor is what XmlSerializer needs to create instances.
        /// Only sOrigenCaptura gets a value here; the other strings stay null.
        /// </summary>
        public BioCaptura()
        {
            this.sOrigenCaptura = "";
        }
        
        /// <summary>
        /// Unlike the full constructor, this one takes no capture code, movement or exception name.
        /// CodigoCaptura therefore stays 0, MovimientoMigratorio and NombreExcepcionTotal stay
        /// null, and EliminadoLogico stays false. BioVerificacion relies on this overload.
        /// </summary>
        public BioCaptura(int m_CodigoDocumento, String m_PaisDocumento, String m_TipoDocumento, String m_NumeroDocumento, DateTime? m_FechaExpiracion, String m_TipoCaptura, int? m_ExcepcionCapturaTotal, String m_DetalleExcepcionTotal, String m_ObservacionesCaptura, int? m_ExcepcionFoto, Boolean m_VerificaOblevan)
        {
            this.m_CodigoDocumento = m_CodigoDocumento;
            this.m_PaisDocumento = m_PaisDocumento;
            this.m_TipoDocumento = m_TipoDocumento;
            this.m_NumeroDocumento = m_NumeroDocumento;
            this.m_FechaExpiracion = m_FechaExpiracion;
            this.m_TipoCaptura = m_TipoCaptura;
            this.m_ExcepcionCapturaTotal = m_ExcepcionCapturaTotal;
            this.m_DetalleExcepcionTotal = m_DetalleExcepcionTotal;
            this.m_ObservacionesCaptura = m_ObservacionesCaptura;
            this.m_ExcepcionFoto = m_ExcepcionFoto;
            this.m_VerificaOblevan = m_VerificaOblevan;
            this.sOrigenCaptura = "";
        }
        #endregion

        #region Propiedades
        public int CodigoCaptura
        {
            set { m_CodigoCaptura = value; }
            get { return m_CodigoCaptura; }
        }

        public int CodigoDocumento
        {
            set { m_CodigoDocumento = value; }
            get { return m_CodigoDocumento; }
        }

        public String PaisDocumento
        {
            set { m_PaisDocumento = value; }
            get { return m_PaisDocumento; }
        }
        public String TipoDocumento
        {
            set { m_TipoDocumento = value; }
            get { return m_TipoDocumento; }
        }
        public String NumeroDocumento
        {
            set { m_NumeroDocumento = value; }
            get { return m_NumeroDocumento; }
        }
        public DateTime? FechaExpiracion
        {
            set { m_FechaExpiracion = value; }
            get { return m_FechaExpiracion; }
        }
        public String MovimientoMigratorio
        {
            set { m_MovimientoMigratorio = value; }
            get { return m_MovimientoMigratorio; }
        }
        public String TipoCaptura
        {
            set { m_TipoCaptura = value; }
            get { return m_TipoCaptura; }
        }
        /// <summary>
        /// Has no setter or backing field, so it is recomputed on every read and field-based
        /// serialization does not store it.
        /// </summary>
        public String DescripcionTipo
        {
            get
            {
                String descripcion = "";
                // The match is exact and case-sensitive. "P" gives "Parcial", while "p", null or
                // any other code falls through to "".
                switch (m_TipoCaptura)
                {
                    case "E":
                        descripcion = "Total";
                        break;
                    case "P":
                        descripcion = "Parcial";
                        break;
                    case "V":
                        descripcion = "Verificación";
                        break;
                }
                return descripcion;
            }
        }

        public int? ExcepcionCapturaTotal
        {
            set { m_ExcepcionCapturaTotal = value; }
            get { return m_ExcepcionCapturaTotal; }
        }

        public String NombreExcepcionTotal
        {
            set { m_NombreExcepcionTotal = value; }
            get { return m_NombreExcepcionTotal; }
        }

        public String DetalleExcepcionTotal
        {
            set { m_DetalleExcepcionTotal = value; }
            get { return m_DetalleExcepcionTotal; }
        }

        public String ObservacionesCaptura
        {
            set { m_ObservacionesCaptura = value; }
            get { return m_ObservacionesCaptura; }
        }
        public int? ExcepcionFoto
        {
            set { m_ExcepcionFoto = value; }
            get { return m_ExcepcionFoto; }
        }

        public Boolean EliminadoLogico
        {
            set { m_EliminadoLogico = value; }
            get { return m_EliminadoLogico; }
        }
        /// <summary>
        /// Returns the stored list itself, so items a caller adds or removes change this capture
        /// directly.
        /// </summary>
        public List<BioImagenCapturada> ImagenesCapturadas
        {
            set { m_ImagenesCapturadas = value; }
            get { return m_ImagenesCapturadas; }
        }

        public List<BioEnrolamiento> DedosEnrolados
        {
            set { m_DedosEnrolados = value; }
            get { return m_DedosEnrolados; }
        }

        public Boolean VerificaOblevan
        {
            set { m_VerificaOblevan = value; }
            get { return m_VerificaOblevan; }
        }

        public Guid uIdPersona
        {
            get { return m_uIdPersona; }
            set { m_uIdPersona = value; }
        }
        public string sIdNacionalidad
        {
            get { return m_sIdNacionalidad; }
            set { m_sIdNacionalidad = value; }
        }
        public string sIdDocumento
        {
            get { return m_sIdDocumento; }
            set { m_sIdDocumento = value; }
        }
        public string sNumeroDocumento
        {
            get { return m_sNumeroDocumento; }
            set { m_sNumeroDocumento = value; }
        }
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }
        public byte[] xImagen
        {
            get { return m_xImagen; }
            set { m_xImagen = value; }
        }
        public string sOrigenCaptura
        {
            get { return m_sOrigenCaptura; }
            set { m_sOrigenCaptura = value; }
        }
        /// <summary>
        /// Has no constructor parameter, so it stays null unless a caller sets it.
        /// </summary>
        public int? nId_InadE_ImpedS
        {
            get { return m_nId_InadE_ImpedS; }
            set { m_nId_InadE_ImpedS = value; }
        }
        #endregion
    }
}
