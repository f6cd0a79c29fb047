/*
 * Holds three values, a string, an int and a second string, through plain get/set properties with
 * no checks.
 */
namespace Torbeto.Sim.Entidad
{
    [System.Serializable()]
    public class ObsEtapaTraPas
    {
        private string m_numeroTramite;
        private int m_idEtapa;
        /// <summary>
        /// A string, unlike the int IdEtapa, so it is stored and compared as text; it is null until
        /// set.
        /// </summary>
        private string m_idObservacionPas;

        /// <summary>
        /// Both strings start null and IdEtapa starts at 0.
        /// </summary>
        public ObsEtapaTraPas()
        {
        }
        public string NumeroTramite
        {
            set
            {
                m_numeroTramite = value;
            }
            get
            {
                return m_numeroTramite;
            }
        }
        public int IdEtapa
        {
            set
            {
                m_idEtapa = value;
            }
            get
            {
                return m_idEtapa;
            }
        }
        public string IdObservacionPas
        {
            set
            {
                m_idObservacionPas = value;
            }
            get
            {
                return m_idObservacionPas;
            }
        }
    }
}
