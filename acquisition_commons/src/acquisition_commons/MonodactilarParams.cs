/*
 * Per-capture settings for a single-finger scan: the finger code and optional nested
 * provider-specific parameter maps.
 */
using System.Collections.Generic;

namespace acquisition_commons
{
    public class MonodactilarParams
    {
        public int IdDedo;

        /// <summary>
        /// Sets the finger to DESCONOCIDO (0) and leaves SpecificParams null.
        /// </summary>
        public static MonodactilarParams Default()
        {
            var param = new MonodactilarParams();
            param.IdDedo = CodigoDedo.DESCONOCIDO;

            return param;
        }

        public Dictionary<string, Dictionary<string, object>> SpecificParams;

    }
}
