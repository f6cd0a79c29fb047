using System;

namespace Torbeto.Sim.Entidad
{
    /// <summary>
    /// Clase: FichaInterpol. Interpol record of a procedure, as listed by procedure.
    /// </summary>
    [Serializable]
    public class FichaInterpol
    {
        public int EstadoDocumento { get; set; }
    }
}
