/*
 * Holds three string auto-properties, codigo, descripcion and data, all null until set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class WsResponseAntecedentesPenalesToken
    {
        public string codigo { get; set; }

        public string descripcion { get; set; }

        public string data { get; set; }
    }
}
