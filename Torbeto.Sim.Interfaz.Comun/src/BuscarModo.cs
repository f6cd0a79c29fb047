using System;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Which name fields a quick search matches: names, surnames, or both.
    /// </summary>
    [Flags]
    public enum BuscarModo
    {
        Nombre = 1,
        Apellido = 2,
        Todo = Nombre | Apellido
    }
}
