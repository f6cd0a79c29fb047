/*
 * Carries a user name together with a password value and a salt for a user update.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region Entidad: UsuarioUpdate
    [Serializable()]
    public class UsuarioUpdate
    {
        #region Atributos
        private string m_sNombre;
        private string m_sPass;
        private string m_sSalt;
        #endregion
        #region Constructores
        public UsuarioUpdate() { }

        /// <summary>
        /// This constructor is the only way to set sPass and sSalt, because their properties have
        /// only getters; an object made with the empty constructor keeps both of them null.
        /// </summary>
        public UsuarioUpdate(string sNombre, string sPass, string sSalt)
        {
            m_sNombre = sNombre;
            m_sPass = sPass;
            m_sSalt = sSalt;
        }
        #endregion

        #region Propiedades
        public string sNombre
        {
            get { return m_sNombre; }
            set { m_sNombre = value; }
        }

        public string sPass
        {
            get { return m_sPass; }
        }

        public string sSalt
        {
            get { return m_sSalt; }
        }
        #endregion

    }
    #endregion
}
