/*
 * Pairs an int with a string through two plain get/set properties. With no constructor declared, a
 * new instance holds 0 and null.
 */
namespace Torbeto.Sim.Entidad
{
    [System.Serializable()]
    public class MotivoImpedimentoAnt
    {
        private int m_nIdMotSD;
        private string m_sMotSD;
        public int nIdMotSD
        {
            set
            {
                m_nIdMotSD = value;
            }
            get
            {
                return m_nIdMotSD;
            }
        }
        public string sMotSD
        {
            set
            {
                m_sMotSD = value;
            }
            get
            {
                return m_sMotSD;
            }
        }
    }
}
