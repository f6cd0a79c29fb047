/*
 * Serializable container for a document's bytes and two signature byte arrays, plus text fields
 * for the number, date and send permission, each exposed through a plain get/set pair.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class DocumentoBandeja
    {
        private byte[] x_Documento = null;
        private string m_NumeroDocumento;
        private byte[] x_FirmaGerencia = null;
        private byte[] x_FirmaSubGerencia = null;
        private string m_fechaDocumento;
        private string m_permiteEnvio;
        public string PermiteEnvio
        {
            get { return m_permiteEnvio; }
            set { m_permiteEnvio = value; }
        }
        public string FechaDocumento
        {
            get { return m_fechaDocumento; }
            set { m_fechaDocumento = value; }
        }
        public string NumeroDocumento
        {
            get { return m_NumeroDocumento; }
            set { m_NumeroDocumento = value; }
        }
        /// <summary>
        /// The getter hands out the stored array itself and the setter keeps the caller's array, so
        /// every holder of a reference sees changes to its bytes. The same goes for both signature
        /// properties.
        /// </summary>
        public byte[] X_Documento
        {
            get { return x_Documento; }
            set { x_Documento = value; }
        }
        public byte[] X_FirmaGerencia
        {
            get { return x_FirmaGerencia; }
            set { x_FirmaGerencia = value; }
        }
        public byte[] X_FirmaSubGerencia
        {
            get { return x_FirmaSubGerencia; }
            set { x_FirmaSubGerencia = value; }
        }
    }
}
