/*
 * Serializable record whose constructor sets both ids to 0 and both strings to empty, so no
 * property starts null.
 */
using System;

namespace Torbeto.Sim.Entidad
{
	/// <summary>
	/// Descripción breve de TipoZonaVia.
	/// </summary>
    [Serializable]
    public class TipoZonaVia
    {
        public int nIdTipoVia { get; set; }
        public int nIdTipoZona { get; set; }
        public string sDescripcion { get; set; }
        public string sTipo { get; set; }

        public TipoZonaVia()
        {
            sTipo = "";
            nIdTipoVia = 0;
            nIdTipoZona = 0;
            sDescripcion = "";
        }
    }
}
