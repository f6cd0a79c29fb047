/*
 * Holds an Ano, a Tipo, an IdDependencia and an sCodigoArea together with an int UltimoNumero. The
 * class only stores these values and never changes UltimoNumero by itself.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    #region "NumeroUnica"
    [Serializable()]
    public class NumeroUnica
    {
        /// <summary>
        /// Ano is stored as a string rather than an int, so any comparison on it is textual.
        /// </summary>
        private string m_Ano;
        private string m_Tipo;
        private int m_UltimoNumero;
        private string m_IdDependencia;
        private string m_sCodigoArea;

        public NumeroUnica()
        { }

        /// <summary>
        /// Takes the four string values but not UltimoNumero, which stays 0 until set.
        /// </summary>
        public NumeroUnica(string m_Ano, string m_Tipo, string m_IdDependencia, string m_sCodigoArea)
        {
            this.m_Ano = m_Ano;
            this.m_Tipo = m_Tipo;
            this.m_IdDependencia = m_IdDependencia;
            this.m_sCodigoArea = m_sCodigoArea;
        }

        public string Ano
        {
            get { return m_Ano; }
            set { m_Ano = value; }
        }

        public string Tipo
        {
            get { return m_Tipo; }
            set { m_Tipo = value; }
        }

        public int UltimoNumero
        {
            get { return m_UltimoNumero; }
            set { m_UltimoNumero = value; }
        }

        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        public string sCodigoArea
        {
            get { return m_sCodigoArea; }
            set { m_sCodigoArea = value; }
        }
    }
    #endregion
}
