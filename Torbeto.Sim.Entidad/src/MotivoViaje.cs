/*
 * Holds one travel-reason entry with a numeric id, a description, a short code and an active flag,
 * filled through a constructor or the properties.
 */
using System;
using System.Xml.Serialization;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MotivoViaje
    {
        private int m_IdMotivoViaje;
        private string m_Descripcion;
        private string m_Sigla;
        private bool m_Activo = false;

        /// <summary>
        /// This parameterless constructor has to stay beside the others for serializers such as
        /// XmlSerializer, which need it to create instances.
        /// </summary>
        public MotivoViaje() { }

        public MotivoViaje(int m_IdMotivoViaje, string m_Descripcion)
        {
            this.m_IdMotivoViaje = m_IdMotivoViaje;
            this.m_Descripcion = m_Descripcion;
        }

        /// <summary>
        /// Neither overloaded constructor sets Activo, so instances built with them start inactive;
        /// the two-argument form also leaves Sigla null.
        /// </summary>
        public MotivoViaje(int m_IdMotivoViaje, string m_Descripcion, string m_Sigla)
        {
            this.m_IdMotivoViaje = m_IdMotivoViaje;
            this.m_Descripcion = m_Descripcion;
            this.m_Sigla = m_Sigla;
        }

        public int IdMotivoViaje
        {
            get { return m_IdMotivoViaje; }
            set { m_IdMotivoViaje = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string Sigla
        {
            get { return m_Sigla; }
            set { m_Sigla = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
