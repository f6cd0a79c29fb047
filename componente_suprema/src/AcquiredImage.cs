using System.Drawing;

namespace componente_suprema
{
    /// <summary>
    /// One segmented finger: 8-bit pixels, size, NIST quality and the four corners of the finger in
    /// the slap.
    /// </summary>
    public class AcquiredImage
    {
        public int FingerId;
        public byte[] Raw;
        public int Width;
        public int Height;
        public int NistQuality;
        public Point[] PosPoints;
    }
}
