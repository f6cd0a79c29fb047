/*
 * Serializable record joining an operator id and name with project, area and sub-area codes, a
 * login and an active marker. Each property stores and returns its field unchanged, with
 * IdOperador 0 and all strings null until set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class UsuarioProyecto
    {
        private int m_IdOperador;
        private string m_Nombre;
        private string m_Observacion;

        private string m_CodProyecto;
        private string m_Tipo;
        private string m_CodArea;
        private string m_CodSubArea;
        private string m_Login;
        /// <summary>
        /// A string, not a bool as in Religion.Activo, so its value is whatever text is assigned
        /// and no true/false conversion happens here.
        /// </summary>
        private string m_Activo;

        public UsuarioProyecto() 
        { }

        public int IdOperador
        {
            get { return m_IdOperador; }
            set { m_IdOperador = value; }
        }
        public string Nombre
        {
            get { return m_Nombre; }
            set { m_Nombre = value; }
        }
        public string Observacion
        {
            get { return m_Observacion; }
            set { m_Observacion = value; }
        }
        public string CodProyecto
        {
            get { return m_CodProyecto; }
            set { m_CodProyecto = value; }
        }
        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }
        public string CodArea
        {
            get { return m_CodArea; }
            set { m_CodArea = value; }
        }
        public string CodSubArea
        {
            get { return m_CodSubArea; }
            set { m_CodSubArea = value; }
        }
        public string Login
        {
            get { return m_Login; }
            set { m_Login = value; }
        }
        public string Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }
    }
}
