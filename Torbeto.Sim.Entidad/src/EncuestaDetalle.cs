/*
 * Serializable data holder whose constructor gives every member a defined value. Strings start
 * empty rather than null, ints start at 0 and both bools start false. As a result a freshly built
 * instance can be read or bound without null checks, and nIdEncuestaDetalle being 0 is what a new,
 * unsaved row looks like.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class EncuestaDetalle
    {
        public string sTipo { get; set; }
        public int nIdEncuestaDetalle { get; set; }
        public int nIdEncuesta { get; set; }
        public string sNombre { get; set; }
        public string sApellido { get; set; }
        public string sIdPaisNacionalidad { get; set; }
        public int nIdEdad { get; set; }
        public bool bRecibeTratamiento { get; set; }
        public string sLugarTratamiento { get; set; }
        public bool bActivo { get; set; }
        public int nIdSesion { get; set; }



        /// <summary>
        /// Sets all eleven properties, including the values the types would default to anyway, so
        /// every member has an explicit starting value here.
        /// </summary>
        public EncuestaDetalle()
        {
            sTipo = "";
            nIdEncuestaDetalle = 0;
            nIdEncuesta = 0;
            sNombre= "";
            sApellido = "";
            sIdPaisNacionalidad = "";
            nIdEdad = 0;
            bRecibeTratamiento = false;
            sLugarTratamiento = "";
            bActivo = false;
            nIdSesion = 0;

        }
    }
}
