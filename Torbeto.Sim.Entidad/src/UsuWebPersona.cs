/*
 * A serializable link between an integer user id, a person Guid and a number string.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class UsuWebPersona
    {
        #region Propiedades

        private int m_nIdUsuario;
        public int nIdUsuario { get { return m_nIdUsuario; } set { m_nIdUsuario = value; } }

        private Guid m_uidPersona;
        public Guid uidPersona { get { return m_uidPersona; } set { m_uidPersona = value; } }

        /// <summary>
        /// The property is named SNumTramite with a capital S, while its field uses a lowercase s,
        /// so bindings must use the capitalised name.
        /// </summary>
        private string m_sNumTramite;
        public string SNumTramite { get { return m_sNumTramite; } set { m_sNumTramite = value; } }

        #endregion Propiedades
    }
}
