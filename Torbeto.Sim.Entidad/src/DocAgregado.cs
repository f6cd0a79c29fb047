/*
 * A serializable link between a Guid and a document, holding a document id, a document number and
 * a Principal flag. It can be built empty and filled through properties, or filled all at once
 * through the four-argument constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocAgregado
    {
        private Guid m_IdAgregado;
        public Guid IdAgregado { get { return m_IdAgregado; } set { m_IdAgregado = value; } }

        private string m_IdDocumento;
        public string IdDocumento { get { return m_IdDocumento; } set { m_IdDocumento = value; } }

        private string m_NumeroDoc;
        public string NumeroDoc { get { return m_NumeroDoc; } set { m_NumeroDoc = value; } }

        private bool m_Principal;
        public bool Principal { get { return m_Principal; } set { m_Principal = value; } }
        public DocAgregado()
        { 
        }

        /// <summary>
        /// The parameters have the same names as the fields, so each assignment needs `this.`.
        /// Without it, each line would assign a parameter to itself and the fields would keep their
        /// defaults.
        /// </summary>
        public DocAgregado(Guid m_IdAgregado, string m_IdDocumento, string m_NumeroDoc, bool m_Principal)
        {
            this.m_IdAgregado = m_IdAgregado;
            this.m_IdDocumento = m_IdDocumento;
            this.m_NumeroDoc = m_NumeroDoc;
            this.m_Principal = m_Principal;
        }

    }
}
