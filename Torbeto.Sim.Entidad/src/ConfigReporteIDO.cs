/*
 * Serializable holder of four integers: a configuration id plus the table, result-set and
 * starting-row indexes, all zero by default.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ConfigReporteIDO
    {
        public int nIdConfigReporteIDO { get; set; }
        public int nIndiceTabla { get; set; }
        public int nIndiceResultSet { get; set; }
        public int nIndiceInicioFila { get; set; }       
    }   
}
