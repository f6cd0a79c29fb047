/*
 * Holds one report row as plain strings plus a byte array, exposed through read/write properties
 * with no checks or logic.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// The attribute lets runtime serialization copy every private field below, the byte array
    /// included, so any added field must itself be serializable.
    /// </summary>
    [Serializable()]
    class CedulaNotRpt
    {
        private string m_Ano;
        private string m_NumeroTramite;
        private string m_NumeroDoc;
        private string m_DescRequisito;
        private string m_DescDocumento; 
        private string m_NumeroDocumento;
        
        /// <summary>
        /// The setter keeps the caller's array reference rather than a copy, so later changes to
        /// that array show through this property.
        /// </summary>
        private byte[] m_CodigoBarra;
        public byte[] CodigoBarra
        {
            get { return m_CodigoBarra; }
            set { m_CodigoBarra = value; }
        }

        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        public string NumeroTramite
        {
            get { return m_NumeroTramite; }
            set { m_NumeroTramite = value; }
        }

        public string NumeroDoc
        {
            get { return m_NumeroDoc; }
            set { m_NumeroDoc = value; }
        }

        public string NumeroDocumento
        {
            get { return m_NumeroDocumento; }
            set { m_NumeroDocumento = value; }
        }

        public string DescRequisito
        {
            get { return m_DescRequisito; }
            set { m_DescRequisito = value; }
        }

        public string DescDocumento
        {
            get { return m_DescDocumento; }
            set { m_DescDocumento = value; }
        }





        /// <summary>
        /// Leaves every field null until callers set the properties.
        /// </summary>
        public CedulaNotRpt()
        {

        }


    }
}
