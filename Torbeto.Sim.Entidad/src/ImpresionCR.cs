/*
 * Serializable bag of five settings: a Documento string, a copy count, NombreImp, and
 * PagInicial/PagFinal, each set through a plain property after the parameterless constructor.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ImpresionCR
    {
        private string m_Documento;
        private int m_NumeroCopias;
        private string m_NombreImp;
        /// <summary>
        /// No rule ties PagInicial to PagFinal; both default to 0, and any order or negative value
        /// is stored as given, as is a zero NumeroCopias.
        /// </summary>
        private int m_PagInicial;
        private int m_PagFinal;

        //Constructores
        public ImpresionCR() { }
        //Propiedades
        public string Documento
        {
            get { return m_Documento; }
            set { m_Documento = value; }
        }

        public int NumeroCopias
        {
            get { return m_NumeroCopias; }
            set { m_NumeroCopias = value; }
        }

        public string NombreImp
        {
            get { return m_NombreImp; }
            set { m_NombreImp = value; }
        }

        public int PagInicial
        {
            get { return m_PagInicial; }
            set { m_PagInicial = value; }
        }

        public int PagFinal
        {
            get { return m_PagFinal; }
            set { m_PagFinal = value; }
        }
    }
}
