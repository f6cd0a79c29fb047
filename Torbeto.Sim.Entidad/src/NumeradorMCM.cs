/*
 * Holds five plain values (nAnio, sIdDependencia, nNumerador, sTipo and nLongitud) behind
 * pass-through properties. Nothing here increments nNumerador or applies nLongitud to anything.
 */
namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Unlike the other classes here it has no Serializable attribute, so BinaryFormatter throws
    /// SerializationException for it.
    /// </summary>
    public class NumeradorMCM
    {
        private int m_nAnio;
        private string m_sIdDependencia;
        private int m_nNumerador;
        private string m_sTipo;
        private int m_nLongitud;

        public int nAnio
        {
            get { return this.m_nAnio; }
            set { this.m_nAnio = value; }
        }
        public string sIdDependencia
        {
            get { return this.m_sIdDependencia; }
            set { this.m_sIdDependencia = value; }
        }
        public int nNumerador
        {
            get { return this.m_nNumerador; }
            set { this.m_nNumerador = value; }
        }
        public string sTipo
        {
            get { return this.m_sTipo; }
            set { this.m_sTipo = value; }
        }
        public int nLongitud
        {
            get { return this.m_nLongitud; }
            set { this.m_nLongitud = value; }
        }
    }
}
