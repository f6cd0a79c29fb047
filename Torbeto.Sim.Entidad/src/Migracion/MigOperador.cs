using System;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Entidad.Migracion
{
    /// <summary>
    /// Extends Operador with transmission data; inherits the permission and group lists, which
    /// start null.
    /// </summary>
    [Serializable()]
    public class MigOperador : Operador
    {   
        private string m_numeroTransmision;
        /// <summary>
        /// Defaults to 0 when no previous operator has been set.
        /// </summary>
        private int m_idOperadorAnterior;

        /// <summary>
        /// Propiedad usada por la entidad  que representa a NumeroTransmision.
        /// </summary>
        public string NumeroTransmision
        {
            get { return m_numeroTransmision; }
            set { m_numeroTransmision = value; }
        }

        /// <summary>
        /// Propiedad usada por la entidad  que representa a IdOperadorAnterior.
        /// </summary>
        public int IdOperadorAnterior
        {
            get { return m_idOperadorAnterior; }
            set { m_idOperadorAnterior = value; }
        }

        public MigOperador() { }                

        
    }
}
