/*
 * Extends Tramite with two extra get/set values: a NumeroTransmision string, which defaults to
 * null, and a Migrado flag, which defaults to false.
 */
using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad.Migracion
{
    [Serializable]
    public class MigTramite : Tramite
    {
        private string m_numeroTransmision;
        public string NumeroTransmision
        {
            get { return m_numeroTransmision; }
            set { m_numeroTransmision = value; }
        }

        /// <summary>
        /// Set only through the Migrado property; it starts false on every new instance.
        /// </summary>
        private bool m_migrado;

        public bool Migrado
        {
            get { return m_migrado; }
            set { m_migrado = value; }
        }

    }
}
