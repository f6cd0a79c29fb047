/*
 * Holds one attachment row: two integer identifiers, type and state strings, and the document
 * image as a byte array, each behind a pass-through property with no checks. It is serializable
 * because every field type is.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class FraccionamientoDeudaAdjunto
    {
        /// <summary>
        /// Identificador de la solicitud.
        /// </summary>
        private int m_nIdSolicitud;

        /// <summary>
        /// Identificador automático de la tabla FraccionamientoDeuda_Adjunto
        /// </summary>
        private int m_nIdFraDeuAdjunto;

        /// <summary>
        /// Tipo de Documento adjuntado a la solicitud.
        /// </summary>
        private string m_sTipo;

        /// <summary>
        /// Estado del Documento.
        /// </summary>
        private string m_sEstado;

        /// <summary>
        /// Imagen del Documento.
        /// </summary>
        private byte[] m_xImagenDocumento;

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

        public int nIdFraDeuAdjunto
        {
            get
            {
                return this.m_nIdFraDeuAdjunto;
            }
            set
            {
                this.m_nIdFraDeuAdjunto = value;
            }
        }

        public string sTipo
        {
            get
            {
                return this.m_sTipo;
            }
            set
            {
                this.m_sTipo = value;
            }
        }

        /// <summary>
        /// Type and state are free strings, and nothing here restricts them to a set of values.
        /// </summary>
        public string sEstado
        {
            get
            {
                return this.m_sEstado;
            }
            set
            {
                this.m_sEstado = value;
            }
        }

        /// <summary>
        /// The property returns and stores the same array reference, so the image is shared with
        /// the caller: writing into the returned array changes this object, and null is accepted
        /// and returned as it is.
        /// </summary>
        public byte[] xImagenDocumento
        {
            get
            {
                return this.m_xImagenDocumento;
            }
            set
            {
                this.m_xImagenDocumento = value;
            }
        }
    }
}
