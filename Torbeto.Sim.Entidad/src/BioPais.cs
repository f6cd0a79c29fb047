/*
 * Carries a country's numeric code, letter code, Sim code, name and notes as one serializable
 * object. Its only constructor takes all five values, so an instance cannot be created without
 * passing them, though each property can replace its value afterwards.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class BioPais
    {

        private int m_CodigoPaisNumero;
        private string m_CodigoPaisLetra;
        private string m_CodigoSim;
        private string m_NombrePais;
        private string m_NotasPais;

        /// <summary>
        /// The parameters share the field names, so the this. prefix is what routes each value into
        /// a field; without it each parameter would be assigned to itself and the fields would keep
        /// their defaults.
        /// </summary>
        public BioPais(int m_CodigoPaisNumero, string m_CodigoPaisLetra, string m_CodigoSim, string m_NombrePais, string m_NotasPais)
        {
            this.m_CodigoPaisNumero = m_CodigoPaisNumero;
            this.m_CodigoPaisLetra = m_CodigoPaisLetra;
            this.m_CodigoSim = m_CodigoSim;
            this.m_NombrePais = m_NombrePais;
            this.m_NotasPais = m_NotasPais;
        }

        public int CodigoPaisNumero
        {
            get { return m_CodigoPaisNumero; }
            set { m_CodigoPaisNumero = value; }
        }
        public string CodigoPaisLetra
        {
            get { return m_CodigoPaisLetra; }
            set { m_CodigoPaisLetra = value; }
        }
        public string CodigoSim
        {
            get { return m_CodigoSim; }
            set { m_CodigoSim = value; }
        }
        public string NombrePais
        {
            get { return m_NombrePais; }
            set { m_NombrePais = value; }
        }
        public string NotasPais
        {
            get { return m_NotasPais; }
            set { m_NotasPais = value; }
        }
    }
}
