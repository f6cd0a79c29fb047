/*
 * Serializable data holder whose constructor gives every member a defined starting value, so none
 * of the strings is null on a new instance.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
    public class ComplementarioMovMigra
    {
        public string sTipo { get; set; }
        public int nIdMovMigraComplementario { get; set; }
        public string sIdMovMigratorio { get; set; }
        public string sTelefono { get; set; }
        public bool bActivo { get; set; }
        public int nIdSesion { get; set; }

        /// <summary>
        /// Strings start empty rather than null, so callers can concatenate or compare without null
        /// checks. The ints start at 0 and bActivo starts false.
        /// </summary>
        public ComplementarioMovMigra()
        {
            sTipo = "";
            nIdMovMigraComplementario = 0;
            sIdMovMigratorio = "";
            sTelefono = "";
            bActivo = false;
            nIdSesion = 0;
        }


    }
}
