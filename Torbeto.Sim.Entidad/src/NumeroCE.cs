/*
 * Pairs an NroCE string with a Uso string as a serializable holder. The two-argument constructor
 * sets both; the empty one leaves both null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class NumeroCE
    {
        private string m_NroCE;
        private string m_Uso;

        public NumeroCE()
        {
        }

        public NumeroCE(string m_NroCE, string m_Uso)
        {
            this.m_NroCE = m_NroCE;
            this.m_Uso = m_Uso;
        }

        public string NroCE
        {
            get { return m_NroCE; }
            set { m_NroCE = value; }
        }

        public string Uso
        {
            get { return m_Uso; }
            set { m_Uso = value; }
        }
    }
}
