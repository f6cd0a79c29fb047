/*
 * Numbers the fingers 1 to 5 for the right hand, from thumb to little finger, and 6 to 10 for the
 * left hand, with 0 meaning unknown. It also maps each number to a Spanish display name.
 */
using System.Collections.Generic;

namespace acquisition_commons
{
    public class CodigoDedo
    {
        public static int PULGAR_DERECHO = 1;
        public static int INDICE_DERECHO = 2;
        public static int MEDIO_DERECHO = 3;
        public static int ANULAR_DERECHO = 4;
        public static int MENIQUE_DERECHO = 5;
        public static int PULGAR_IZQUIERDO = 6;
        public static int INDICE_IZQUIERDO = 7;
        public static int MEDIO_IZQUIERDO = 8;
        public static int ANULAR_IZQUIERDO = 9;
        public static int MENIQUE_IZQUIERDO = 10;
        public static int DESCONOCIDO = 0;


        /// <summary>
        /// The keys are copied from the fields above when the class initializes, so this table only
        /// covers the values those fields held at that moment.
        /// </summary>
        private static Dictionary<int, string> nombres = new Dictionary<int, string>()
           {
                { PULGAR_DERECHO, "Pulgar Derecho" },
                { INDICE_DERECHO, "Índice Derecho" },
                { MEDIO_DERECHO, "Medio Derecho" },
                { ANULAR_DERECHO, "Anular Derecho" },
                { MENIQUE_DERECHO, "Meñique Derecho" },
                { PULGAR_IZQUIERDO, "Pulgar Izquierdo" },
                { INDICE_IZQUIERDO, "Índice Izquierdo" },
                { MEDIO_IZQUIERDO, "Medio Izquierdo" },
                { ANULAR_IZQUIERDO, "Anular Izquierdo" },
                { MENIQUE_IZQUIERDO, "Meñique Izquierdo" }
        };

        /// <summary>
        /// Returns the name for 1 through 10 and an empty string for any other value, including
        /// DESCONOCIDO. Out-of-range input therefore never reaches the dictionary lookup and cannot
        /// throw KeyNotFoundException.
        /// </summary>
        public static string Nombre(int dedo)
        {
            if (dedo >= PULGAR_DERECHO && dedo <= MENIQUE_IZQUIERDO)
            {
                return nombres[dedo];
            }
            return "";
        }
    }
}
