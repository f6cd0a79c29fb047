using System.Drawing;
using log4net;
using System.Windows.Forms;

namespace componente_futronic
{
    /// <summary>
    /// One captured finger image, with its pixel bytes, dimensions, quality score and position
    /// points.
    /// </summary>
    public class AcquiredImage
    {
        public int FingerId = 0;
        /// <summary>
        /// Pixeles en formato de bytes.
        /// </summary>
        public byte[] Raw;
        /// <summary>
        /// Width and Height give the pixel dimensions of the image held in Raw.
        /// </summary>
        public int Width;
        public int Height;
        /// <summary>
        /// Algoritmo NIST de calidad de imagenes.
        /// </summary>
        public int NistQuality = 0;
        /// <summary>
        /// Los 4 puntos que representan la posiciòn central del dedo.
        /// </summary>
        public Point[] PosPoints;
    }
}
