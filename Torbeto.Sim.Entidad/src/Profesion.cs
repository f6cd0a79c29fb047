/*
 * Serializable holder for three strings and an active flag, with a parameterless constructor and
 * one that fills the three strings.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class Profesion
    {
        public Profesion()
        {
        }

        /// <summary>
        /// The parameters share the field names, so this. is needed to assign the fields rather
        /// than the parameters. Activo is not set here and stays false.
        /// </summary>
        public Profesion(string m_IdProfesion, string m_Descripcion, string m_Abreviatura)
        {
            this.m_IdProfesion = m_IdProfesion;
            this.m_Descripcion = m_Descripcion;
            this.m_Abreviatura = m_Abreviatura;
        }

        // Private
        private string m_IdProfesion;
        private string m_Descripcion;
        private string m_Abreviatura;
        private bool m_Activo;

        #region "Public Properties"

        // Public

        public string IdProfesion
        {
            get { return m_IdProfesion; }
            set { m_IdProfesion = value; }
        }

        public string Descripcion
        {
            get { return m_Descripcion; }
            set { m_Descripcion = value; }
        }

        public string Abreviatura
        {
            get { return m_Abreviatura; }
            set { m_Abreviatura = value; }
        }

        public bool Activo
        {
            get { return m_Activo; }
            set { m_Activo = value; }
        }

        #endregion
    }
}
