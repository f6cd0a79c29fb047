/*
 * Serializable pairing of a document id with a MotivoInv id, plus Documento and Motivo strings
 * filled separately through their setters.
 */
using System;
namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class MotivoInvDoc
    {
        private string m_IdDocumento = null;
        private string m_IdMotivoInv = null;
        /// <summary>
        /// Neither constructor sets Documento or Motivo, so both stay null until assigned.
        /// </summary>
        private string m_Documento = null;
        private string m_Motivo = null;


        public MotivoInvDoc()
        {
        }
        public MotivoInvDoc(string idDocum, string idMotivoInv)
        {
            // Goes through the property setters rather than the fields; since the setters only
            // assign, the result is the same.
            IdDocumento = idDocum;
            IdMotivoInv = idMotivoInv;
        }
        public string IdDocumento
        {
            set { m_IdDocumento = value; }
            get { return m_IdDocumento; }
        }
        public string IdMotivoInv
        {
            set { m_IdMotivoInv = value; }
            get { return m_IdMotivoInv; }
        }
        public string Documento
        {
            set { m_Documento = value; }
            get { return m_Documento; }
        }
        public string Motivo
        {
            set { m_Motivo = value; }
            get {return m_Motivo;}
        }
    }
}
