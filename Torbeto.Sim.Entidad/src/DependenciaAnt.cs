/*
 * Serializable data object with four string properties, an id, a name, sAbrev and sCodOperador,
 * each a plain get and set on its own field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class DependenciaAnt
    {
        public DependenciaAnt()
        {

        }

        #region Propiedades

        /// <summary>
        /// Fields without a modifier are private, and every field starts null because the
        /// constructor sets nothing.
        /// </summary>
        string m_sIdDependencia;
        public string sIdDependencia
        {
            get { return m_sIdDependencia; }
            set { m_sIdDependencia = value; }
        }

        string m_sNombre;
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        string m_sAbrev;
        public string sAbrev
        {
            get { return m_sAbrev; }
            set { m_sAbrev = value; }
        }

        string m_sCodOperador;
        public string sCodOperador
        {
            get { return m_sCodOperador; }
            set { m_sCodOperador = value; }
        }

        #endregion


    }
}
