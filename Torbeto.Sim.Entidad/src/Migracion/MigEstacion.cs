using System;

namespace Torbeto.Sim.Entidad.Migracion
{
    /// <summary>
    /// Estacion de del sistema de migracion
    /// </summary>
    [System.Serializable]
    public class MigEstacion:Estacion
    {
        /// <summary>
        /// Numero de transmision que se hara con el pasado
        /// </summary>
        public string NumeroTransmision { get; set; }
        /// <summary>
        /// Id que identifica en el alcance de las migraciones a la estacion
        /// </summary>
        public int IdEstacionAnterior { get; set; }
    }
}
