/*
 * Describes a request state as an identifier and description with an active flag, serializable
 * through its parameterless constructor and read/write properties.
 */
using System;
using System.Xml.Serialization;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class EstadoSolicitud
    {
        private string m_IdEstadoSolicitud;
        private string m_Descripcion;
        private bool m_Activo;

        public EstadoSolicitud()
        { 
        }

        /// <summary>
        /// The parameters share the field names, so this. is needed to assign the fields. Activo
        /// stays false.
        /// </summary>
        public EstadoSolicitud(string m_IdEstadoSolicitud, string m_Descripcion)
        {
            this.m_IdEstadoSolicitud = m_IdEstadoSolicitud;
            this.m_Descripcion = m_Descripcion;
        }
        
        public string IdEstadoSolicitud
        {
            get { return m_IdEstadoSolicitud; }
            set { m_IdEstadoSolicitud = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
