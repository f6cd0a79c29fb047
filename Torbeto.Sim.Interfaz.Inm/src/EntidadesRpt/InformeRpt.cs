/*
 * Holds one report row as a serializable set of six strings and one byte array. Each property
 * reads or writes its backing field directly, with no checks or conversion, so unset strings and
 * the array stay null until a caller assigns them.
 */
using System;
namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// [Serializable] lets runtime serialization copy the private m_ fields, so renaming or
    /// retyping any of them changes the serialized form.
    /// </summary>
    [Serializable]
    class InformeRpt
    {
        private string m_Ano;
        private string m_NumeroTramite;
        private string m_NumeroDoc;
        private string m_DescRequisito;
        private string m_DescDocumento;
        private string m_NumeroDocumento;
        private byte[] m_CodigoBarra;

        public InformeRpt()
        {
        }

        /// <summary>
        /// The getter returns the stored array reference and the setter keeps the caller's
        /// reference, so a change made through either side is seen by both.
        /// </summary>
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
    }
}
