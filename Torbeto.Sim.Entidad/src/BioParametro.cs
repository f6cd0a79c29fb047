/*
 * Serializable name/value pair with an optional numeric code and description, where each property
 * is a plain read-write wrapper over its private field. The class declares only the two
 * constructors below and no parameterless one.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class BioParametro
    {
        private int m_CodigoParametro;
        private string m_NombreParametro;
        private string m_DescripcionParametro;
        private string m_ValorParametro;

        /// <summary>
        /// Full form: copies all four arguments into the fields unchanged, with no null or range
        /// checks.
        /// </summary>
        public BioParametro(int m_CodigoParametro, string m_NombreParametro,
            string m_DescripcionParametro, string m_ValorParametro)
        {
            this.m_CodigoParametro = m_CodigoParametro;
            this.m_NombreParametro = m_NombreParametro;
            this.m_DescripcionParametro = m_DescripcionParametro;
            this.m_ValorParametro = m_ValorParametro;
        }
        /// <summary>
        /// Short form: CodigoParametro stays 0 and DescripcionParametro stays null until they are
        /// set through their properties.
        /// </summary>
        public BioParametro(string m_NombreParametro, string m_ValorParametro)
        {
            this.m_NombreParametro = m_NombreParametro;
            this.m_ValorParametro = m_ValorParametro;
        }

        public int CodigoParametro
        {
            get { return m_CodigoParametro; }
            set { m_CodigoParametro = value; }
        }

        public string NombreParametro
        {
            get { return m_NombreParametro; }
            set { m_NombreParametro = value; }
        }

        public string DescripcionParametro
        {
            get { return m_DescripcionParametro; }
            set { m_DescripcionParametro = value; }
        }

        public string ValorParametro
        {
            get { return m_ValorParametro; }
            set { m_ValorParametro = value; }
        }
    }
}
