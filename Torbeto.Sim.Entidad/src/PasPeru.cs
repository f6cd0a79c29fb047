/*
 * Serializable data holder that pairs a person's Guid with a PasNumero string and a DataRowState
 * flag, all exposed through plain read/write properties.
 */
using System;
using System.Data;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class PasPeru
    {
    #region "Variable Locales"
        private Guid m_IdPersona=Guid.Empty;
        private string m_PasNumero;
        private DataRowState m_Estado;
    #endregion

    #region "Constructores"
        public PasPeru()
        {

        }

        public PasPeru(Guid m_IdPersona, string m_PasNumero)
        {
            // The this. prefix is required because the parameters share the fields' names; without
            // it, each parameter would be assigned to itself and the fields would keep their
            // defaults.
            this.m_IdPersona = m_IdPersona;
            this.m_PasNumero = m_PasNumero;
        }

    #endregion

    #region "Propiedades"
        public Guid IdPersona
        {
            get { return m_IdPersona; }
            set { m_IdPersona = value; }
        }

        public string PasNumero
        {
            get { return m_PasNumero; }
            set { m_PasNumero = value; }
        }
        /// <summary>
        /// Neither constructor sets this value, and the setters of the other properties leave it
        /// unchanged, so callers must assign it themselves.
        /// </summary>
        public DataRowState Estado
        {
            get { return m_Estado; }
            set { m_Estado = value; }
        }
    #endregion

    }
}
