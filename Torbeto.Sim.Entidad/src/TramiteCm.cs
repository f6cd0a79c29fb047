/*
 * Extends Tramite with a single Autorizado string, which is stored and returned as given and stays
 * null until set.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    [Serializable]
    public class TramiteCm : Tramite
    {
        public TramiteCm()
        { }

        private string m_Autorizado;
        public string Autorizado
        {
            get
            {
                return m_Autorizado;
            }
            set
            {
                m_Autorizado = value;
            }
        }
    }
}
