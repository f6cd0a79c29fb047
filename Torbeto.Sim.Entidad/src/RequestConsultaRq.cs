/*
 * Bundles a person record, control data and service data into one serializable request, and each
 * property just reads or writes its own backing field.
 */
namespace Torbeto.Sim.Entidad
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class RequestConsultaRq
    {
        /// <summary>
        /// All three parts stay null until a caller assigns them.
        /// </summary>
        private opersonaRQ persona;
        private odatosControl control;
        private odatosServicio servicio;

        public opersonaRQ personaRQ
        {
            get => this.persona;
            set => this.persona = value;
        }

        public odatosControl datosControl
        {
            get => this.control;
            set => this.control = value;
        }

        public odatosServicio datosServicio
        {
            get => this.servicio;
            set => this.servicio = value;
        }

    }
}
