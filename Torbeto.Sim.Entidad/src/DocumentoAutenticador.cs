/*
 * Serializable data object holding one document's number, type, id, country and expiry date; each
 * property is a plain get and set on its field.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class DocumentoAutenticador
    {
        public DocumentoAutenticador()
        {

        }

        #region Propiedades

        string m_numerodoc;
        public string numerodoc
        {
            get { return m_numerodoc; }
            set { m_numerodoc = value; }
        }

        string m_tipodoc;
        public string TipoDoc
        {
            get { return m_tipodoc; }
            set { m_tipodoc = value; }
        }

        string m_iddocumento;
        public string iddocumento
        {
            get { return m_iddocumento; }
            set { m_iddocumento = value; }
        }

        /// <summary>
        /// As a non-nullable DateTime, an unset expiry reads as DateTime.MinValue, which callers
        /// cannot tell apart from a value set to that date.
        /// </summary>
        System.DateTime m_fechacaduca;
        public System.DateTime fechacaduca
        {
            get { return m_fechacaduca; }
            set { m_fechacaduca = value; }
        }

        string m_documentopais;
        public string documentopais
        {
            get { return m_documentopais; }
            set { m_documentopais = value; }
        }

        #endregion

    }
}
