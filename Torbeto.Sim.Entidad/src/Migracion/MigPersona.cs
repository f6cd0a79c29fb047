/*
 * Extends Persona with three more values, two strings and a Guid, each a private field behind a
 * plain get/set property; [Serializable] keeps these fields in the serialized form.
 */
using System;

namespace Torbeto.Sim.Entidad.Migracion
{
    [Serializable]
    public class MigPersona : Persona
    {
        private string m_numeroTransmision;
        public string NumeroTransmision
        {
            get { return m_numeroTransmision; }
            set { m_numeroTransmision = value; }
        }

        private string m_numeroTramite;
        public string NumeroTramite
        {
            get { return m_numeroTramite; }
            set { m_numeroTramite = value; }
        }

        /// <summary>
        /// A Guid is a value type and is never null, so an unset value reads as its default.
        /// </summary>
        private Guid m_idPersonaAnterior;
        public Guid IdPersonaAnterior
        {
            get { return m_idPersonaAnterior; }
            set { m_idPersonaAnterior = value; }
        }

        public MigPersona() { }
    }
}
