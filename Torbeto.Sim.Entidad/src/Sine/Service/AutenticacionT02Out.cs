/*
 * Serializable wrapper holding a single Resultado, with a numeric code and a message; null until
 * assigned.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Service
{
    [Serializable]
    public class AutenticacionT02Out
    {
        #region Declaraciones

        private Resultado m_resultado;
        #endregion

        public Resultado resultado { get => m_resultado; set => m_resultado = value; }
    }
}
