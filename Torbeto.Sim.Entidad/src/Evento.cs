/*
 * Serializable record holding an integer id, a description and two flags, Recurso and Activo,
 * exposed through plain get/set properties with no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Evento
    {
        private int m_IdEvento;
        private string m_Descripcion;
        private bool m_Recurso;
        private bool m_Activo;

        //Constructores
        public Evento() { }

        /// <summary>
        /// IdEvento is not a parameter, so objects built here keep IdEvento at 0 until it is set
        /// through the property.
        /// </summary>
        public Evento(string m_Descripcion, bool m_Recurso, bool m_Activo)
        {
            this.m_Descripcion = m_Descripcion;
            this.m_Recurso = m_Recurso;
            this.m_Activo = m_Activo;
        }

        //Propiedades
        public int IdEvento
        {
            get { return m_IdEvento; }
            set { m_IdEvento = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public bool Recurso
        {
            get { return m_Recurso; }
            set { m_Recurso = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
