/*
 * Carries three name strings plus optional ids, counts and a creation date. The numeric and date
 * properties are nullable, so null marks an unknown value distinct from 0.
 */
using System;

namespace Torbeto.Sim.Entidad.Sine.Entity
{
    [Serializable]
    public class PersonaRegNot
    {
        public PersonaRegNot()
        {
        }

        public int? nIdUsuario { get; set; }
        public string paterno { get; set; }
        public string materno { get; set; }
        public string nombres { get; set; }
        public int? numEliminado { get; set; }
        public int? idDetallePersona { get; set; }
        public DateTime? datFecCreacion { get; set; }
        public int? numIdNotificacion { get; set; }
        public int? cantRespuestas { get; set; }
        public string strSistema { get; set; }
    }
}
