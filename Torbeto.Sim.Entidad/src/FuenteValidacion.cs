/*
 * Serializable pair of an int id and a description; with no constructor, sDescripcion stays null
 * until set.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class FuenteValidacion
    {
        public int nIdFuente { get; set; }
        public string sDescripcion { get; set; }
    }
}
