using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    /// <summary>
    /// Clase para desarrollo de crytal report
    /// </summary>
    [Serializable]
    class ListaTramiteSimple
    {
        /// <summary>
        /// Row for a printed report that lists procedures, holding their number, description and
        /// date.
        /// </summary>
        public int Nro { get; set; }
        public string sDescripcion { get; set; }
        public DateTime dFecha { get; set; }
    }
}
