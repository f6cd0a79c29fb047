/*
 * Groups five text values into one serializable object that is built empty and filled through
 * plain properties. Each property just stores or returns its field, so nothing here checks formats
 * such as the destination address, and unset values stay null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DatosCorreoAlerta
    {
        private string m_NombreRemite;
        private string m_CorreoDestino;
        private string m_Asunto;
        private string m_CabeceraCorreo;
        private string m_Descripcion;


        public DatosCorreoAlerta()
        { }

        public string NombreRemite
        {
            get { return m_NombreRemite; }
            set { m_NombreRemite = value; }
        }
        public string CorreoDestino
        {
            get { return m_CorreoDestino; }
            set { m_CorreoDestino = value; }
        }
        public string Asunto
        {
            get { return m_Asunto; }
            set { m_Asunto = value; }
        }
        public string CabeceraCorreo
        {
            get { return m_CabeceraCorreo; }
            set { m_CabeceraCorreo = value; }
        }
        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }
    }
}
