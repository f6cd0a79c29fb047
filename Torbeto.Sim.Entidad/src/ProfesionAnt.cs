/*
 * Serializable holder of three strings and a nullable flag, with only a parameterless constructor
 * and no validation.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ProfesionAnt
    {
        public ProfesionAnt()
        {
        }

        // Private
        private string m_sIdProfesion;
        private string m_sProfSigla;
        private string m_sDescripcion;
        /// <summary>
        /// bool? gives three states: null until assigned, then true or false, so code reading
        /// bMigrado must handle the unset case.
        /// </summary>
        private bool? m_bMigrado;

        #region "Public Properties"
        // Public
        public string sIdProfesion
        {
            get { return m_sIdProfesion; }
            set { m_sIdProfesion = value; }
        }

        public string sProfSigla
        {
            get { return m_sProfSigla; }
            set { m_sProfSigla = value; }
        }

        public string sDescripcion
        {
            get { return m_sDescripcion; }
            set { m_sDescripcion = value; }
        }

        public bool? bMigrado
        {
            get { return m_bMigrado; }
            set { m_bMigrado = value; }
        }
        #endregion
    }
}
