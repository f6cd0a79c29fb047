/*
 * Output holder that pairs a Resultado with a Sine.Entity.Notificacion. Both references are null
 * until set, so callers should check them before use. The accessors only read and write the
 * backing fields.
 */
using System;
using Torbeto.Sim.Entidad.Sine.Entity;

namespace Torbeto.Sim.Entidad.Sine.Service {
    /// <remarks/>
    [System.SerializableAttribute()]
    public class CrearNotificacionOut {
        /// <remarks/>
        private Resultado resultadoField;

        /// <remarks/>
        private Sine.Entity.Notificacion notificacionField;

        /// <remarks/>
        public Resultado resultado {
            get {
                return this.resultadoField;
            }
            set {
                this.resultadoField=value;
            }
        }

        /// <remarks/>
        public Sine.Entity.Notificacion notificacion {
            get {
                return this.notificacionField;
            }
            set {
                this.notificacionField=value;
            }
        }
    }
}
