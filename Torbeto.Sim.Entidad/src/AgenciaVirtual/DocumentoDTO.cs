/*
 * Serializable pair of document identifier and description strings, filled by the constructor and
 * exposed through read-write properties.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class DocumentoDTO
    {
        private string idDocumento;
        private string descripcion;

        public string sIdDocumento
        {
            get { return this.idDocumento; }
            set { this.idDocumento = value; }
        }

        public string sDescripcion
        {
            get { return this.descripcion; }
            set { this.descripcion = value; }
        }

        /// <summary>
        /// Values pass through the setters unchanged, so null or empty arguments are stored as
        /// given.
        /// </summary>
        public DocumentoDTO(string idDocumento, string descripcion)
        {
            this.sIdDocumento = idDocumento;
            this.sDescripcion = descripcion;
        }
    }
}
