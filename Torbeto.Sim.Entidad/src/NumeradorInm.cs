/*
 * Holds a counter keyed by three strings (IdDependencia, Ano, Tipo) together with an integer
 * UltimoNumero, as a serializable object with no logic of its own; nothing here increments the
 * number.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class NumeradorInm
    {
        #region Atributos
        private string m_IdDependencia;
        private string m_Ano;
        private string m_Tipo;
        private int m_UltimoNumero;
        #endregion Atributos

        #region Constructores
        public NumeradorInm()
        {
        }

        /// <summary>
        /// Sets the three key strings only; UltimoNumero stays 0 until assigned.
        /// </summary>
        public NumeradorInm(string m_IdDependencia, string m_Ano, string m_Tipo)
        {
            this.m_IdDependencia = m_IdDependencia;
            this.m_Ano = m_Ano;
            this.m_Tipo = m_Tipo;
        }
        #endregion Constructores

        #region Propiedades
        public string IdDependencia
        {
            get { return m_IdDependencia; }
            set { m_IdDependencia = value; }
        }

        /// <summary>
        /// Ano is kept as a string, so it is stored and compared as text, not as a number.
        /// </summary>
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
        #endregion Propiedades
    }
}
