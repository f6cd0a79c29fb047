/*
 * Pairs an ExpedienteT01 with a Resultado in one serializable object; both stay null until
 * assigned.
 */
using System;
using Torbeto.Sim.Entidad.Sine.Entity;

namespace Torbeto.Sim.Entidad.Sine.Service
{
    [Serializable]
    public class ExpedienteT01Out
    {
        ExpedienteT01 _expedienteT01;
        Resultado _resultado;
        public ExpedienteT01 expedienteT01 { get => _expedienteT01; set => _expedienteT01 = value; }
        public Resultado resultado { get => _resultado; set => _resultado = value; }
    }
}
