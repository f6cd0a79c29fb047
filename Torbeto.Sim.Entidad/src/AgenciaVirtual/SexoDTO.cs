/*
 * Serializable pairing of an identifier with its description.
 */
using System;

namespace Torbeto.Sim.Entidad.AgenciaVirtual
{
    [Serializable]
    public class SexoDTO
    {
        public string sIdSexo { get; set; }
        public string sDescripcion { get; set; }

        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so both values must
        /// be supplied.
        /// </summary>
        public SexoDTO(string id, string descripcion)
        {
            this.sIdSexo = id;
            this.sDescripcion = descripcion;
        }
    }
}
