/*
 * Groups a code string, a message string, an int level and a Mensaje object as public
 * auto-properties with no logic.
 */
using Torbeto.Sim.Entidad.Sine.Entity;

namespace Torbeto.Sim.Entidad.Sine.Service
{
    [System.Serializable()]
    public class Resultado
    {
        public string codigo { get; set; }
        public string mensaje { get; set; }
        public int nivel { get; set; }
        public Mensaje mensajes { get; set; }
    }
}
