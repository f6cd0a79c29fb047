/*
 * Serializable record of one data change. NumeroTramite and IdDato identify the change, and
 * DatoAnterior and DatoNuevo hold the old and new values as strings. DescDato, NombreTabla and
 * NombreCampo add a description and the table and field names. It only carries these values and
 * applies no rule between them.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ModificacionRce
    {
        private String m_NumeroTramite = null;
        private String m_IdDato = null;
        /// <summary>
        /// Both values are plain strings and the class never compares them, so an entry whose old
        /// and new values are equal is kept as given.
        /// </summary>
        private String m_DatoAnterior = null;
        private String m_DatoNuevo = null;
        /// <summary>
        /// These three are not set by either constructor and stay null until assigned through their
        /// setters.
        /// </summary>
        private String m_DescDato = null;
        private String m_NombreTabla = null;
        private String m_NombreCampo = null;
        public ModificacionRce()
        {
        }
        /// <summary>
        /// Fills only the four identifying and value fields; a null argument is stored as null.
        /// </summary>
        public ModificacionRce(String m_NumeroTramite, String m_IdDato, String m_DatoAnterior, String m_DatoNuevo)
        {
            this.m_NumeroTramite = m_NumeroTramite;
            this.m_IdDato = m_IdDato;
            this.m_DatoAnterior = m_DatoAnterior;
            this.m_DatoNuevo = m_DatoNuevo;
        }

        public String NumeroTramite
        {
            set { m_NumeroTramite = value; }
            get { return m_NumeroTramite; }
        }
        public String IdDato
        {
            set { m_IdDato = value; }
            get { return m_IdDato; }
        }
        public String DatoAnterior
        {
            set { m_DatoAnterior = value; }
            get { return m_DatoAnterior; }
        }
        public String DatoNuevo
        {
            set { m_DatoNuevo = value; }
            get { return m_DatoNuevo; }
        }
        public String DescDato
        {
            set { m_DescDato = value; }
            get { return m_DescDato; }
        }
        public String NombreTabla
        {
            set { m_NombreTabla = value; }
            get { return m_NombreTabla; }
        }
        public String NombreCampo
        {
            set { m_NombreCampo = value; }
            get { return m_NombreCampo; }
        }
    }
}
