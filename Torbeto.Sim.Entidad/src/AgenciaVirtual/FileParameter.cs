/*
 * Bundles a file's bytes with an optional name and content type as one serializable value; the
 * shorter constructors chain into the full one and pass null for whatever they leave out.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class FileParameter
    {
        private byte[] m_Archivo;
        public byte[] File
        {
            get { return m_Archivo; }
            set { m_Archivo = value; }
        }

        private string m_ArchivoNombre;
        public string FileName
        {
            get { return m_ArchivoNombre; }
            set { m_ArchivoNombre = value; }
        }

        private string m_ContenidoTipo;
        public string ContentType
        {
            get { return m_ContenidoTipo; }
            set { m_ContenidoTipo = value; }
        }

        /// <summary>
        /// With only bytes, both FileName and ContentType end up null; with bytes and a name, only
        /// ContentType is null.
        /// </summary>
        public FileParameter(byte[] file) : this(file, null) { }
        public FileParameter(byte[] file, string filename) : this(file, filename, null) { }
        public FileParameter(byte[] file, string filename, string contenttype)
        {
            this.File = file;
            this.FileName = filename;
            this.ContentType = contenttype;
        }
    }
}
