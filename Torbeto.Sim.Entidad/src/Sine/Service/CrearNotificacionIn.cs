using Torbeto.Sim.Entidad.Sine.Entity;
using System;

namespace Torbeto.Sim.Entidad.Sine.Service
{
    /// <summary>
    /// Request payload. opcionGuardar should be 1, 2 or 3 as documented; nothing here rejects other
    /// values.
    /// </summary>
    [Serializable]
    public class CrearNotificacionIn
    {
        private int _opcionGuardar;
        /// <summary>
        /// Opción de guardar.
        ///         1 = Guardar - permanece en la ventana
        ///         2 = Guardar y finalizar
        ///         3 = Guardar y pasar a requerimiento
        /// </summary>
        public int opcionGuardar { get => _opcionGuardar; set => _opcionGuardar = value; }

        private Sine.Entity.Notificacion _notificacion;

        public Sine.Entity.Notificacion notificacion { get => _notificacion; set => _notificacion = value; }
    }
}
