using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    /// <summary>
    /// State of a SINE notification (Notificacion.idEstadoNotificacion). The screens that set it
    /// by number write 1 for a notification just created.
    /// </summary>
    [Serializable()]
    public enum EstadoNotificacion
    {
        CREADO = 1
    }
}
