/*
 * Plain data holder for a bitmap, WSQ bytes and an integer quality value.
 */
using System.Drawing;

namespace componente_suprema
{
    public class Huella
    {
        public Bitmap img { get; set; }

        public byte[] wsq { get; set; }

        public int quality { get; set; }
    }
}
