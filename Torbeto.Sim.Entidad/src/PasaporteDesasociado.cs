/*
 * Builds a Pasaporte subtype from only a passport number, stored through the inherited PasNumero.
 */
using System;

using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad
{
    [Serializable()]
    public class PasaporteDesasociado : Pasaporte
    {
        public PasaporteDesasociado(string m_PasNumero)
        {
            PasNumero = m_PasNumero;
        }
    }
}
