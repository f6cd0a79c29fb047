using System.Collections.Generic;
using RealScan;


namespace componente_suprema
{
    /// <summary>
    /// Static helpers that plan fingerprint captures and prepare preview geometry for the RealScan
    /// scanner.
    /// </summary>
    class AcquisitionHelper
    {

        /// <summary>
        /// Calcula la lista de items a capturar según la cantidad de dedos faltantes
        /// </summary>
        /// <param name="missingFingers">Conjunto de dedos faltantes</param>
        /// <returns>Lista de items, cada uno contiene el modo de captura, tipo de slap, cantidad de dedos</returns>
        internal static List<CaptureMode> ItemsToAcquire(HashSet<int> missingFingers)
        {
            var items = new List<CaptureMode>();

            int leftCount = 4, rightCount = 4, thumbCount = 2;
            // Finger 1 and 6 are thumbs, 2-5 count against the right hand and 7-10 against the
            // left; any other value is ignored. A duplicate cannot lower a count twice because the
            // input is a set.
            foreach (int finger in missingFingers)
            {
                if (finger == 1 || finger == 6)
                    thumbCount--;
                else if (finger > 1 && finger < 6)
                    rightCount--;
                else if (finger > 6 && finger < 11)
                    leftCount--;
            }

            // Siempre se empieza por los dedos de la izquierda
            if (leftCount > 0)
                items.Add(new CaptureMode(4, 1, leftCount, "Dedos mano izquierda"));

            // A hand with every finger missing gets no item, so an empty list means nothing is
            // left to capture.
            if (rightCount > 0)
                items.Add(new CaptureMode(5, 2, rightCount, "Dedos mano derecha"));

            if (thumbCount > 0)
                items.Add(new CaptureMode(19, 4, thumbCount, "Dedos pulgares"));

            return items;
        }

        /// <summary>
        /// Parametro de segmentacion según el modo de captura
        /// </summary>
        /// <param name="captureMode">Modo de captura</param>
        /// <returns>Retorna: 1 - Indice; 2 - Medio; 3 - Pulgar; 4 - Ambos Pulgares; 5 - Cuatro dedos; 6 - Indefinido</returns>
        internal static int GetSegmentationParams(int captureMode)
        {
            int ret = 6;
            switch (captureMode)
            {
                // Modes 3 and 19 share value 4, and 2 and 18 share 6; any unlisted mode also
                // returns 6.
                case 3:
                case 19:
                    ret = 4;
                    break;
                case 2:
                case 18:
                    ret = 6;
                    break;
                case 4:
                    ret = 1;
                    break;
                case 5:
                    ret = 2;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Función para obtener el rectángulo normalizado para mostrar la zona de interés en los bordes de la imagen
        /// </summary>
        /// <param name="rect">Rectángulo de la zona de interés</param>
        /// <param name="width">Ancho del preview</param>
        /// <param name="height">Alto del preview</param>
        /// <returns>Rectángulo normalizado para dibujar en la imagen</returns>
        internal static RSRect ZoomRect(RSRect rect, int width, int height)
        {
            // Calcula la mayor escala de reducción
            float scaleWidth = (1f * rect.right)/width;
            float scaleHeight = (1f * rect.bottom)/height;

            // The smaller ratio is kept, so the box fits inside the region on both axes. Example:
            // right 800, bottom 750 on a 400x300 preview gives 2.0 and 2.5, so scale 2.0 and a box
            // of 800x600.
            float scale = scaleWidth < scaleHeight ? scaleWidth : scaleHeight;

            // Calcula el nuevo tamaño del rectángulo dada la escala
            var scaledWidth = (int)(scale * width);
            var scaledHeight = (int)(scale * height);

            // Nuevo rectangulo centrado
            var newRect = new RSRect();
            // Top and left are copied unchanged from the input; only x, y, right and bottom are
            // recomputed.
            newRect.top = rect.top;
            newRect.left = rect.left;
            // The leftover space is split evenly, so with the numbers above x is 0 and y is 75.
            newRect.x = (rect.right - scaledWidth) / 2;
            newRect.y = (rect.bottom - scaledHeight) / 2;
            newRect.right = newRect.x + scaledWidth;
            newRect.bottom = newRect.y + scaledHeight;

            return newRect;
        }
    }

    public class CaptureMode
    {
        public int mode;
        public int slapType;
        public int expected;
        public string label;

        public CaptureMode(int mode, int slapType, int expected, string label)
        {
            this.mode = mode;
            this.slapType = slapType;
            this.expected = expected;
            this.label = label;
        }
    }
}
