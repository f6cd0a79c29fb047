// iTextSharp.LGPLv2.Core's barcodes draw to a SkiaSharp bitmap where the screens expect a
// System.Drawing image (pictures, report images): this hands the bitmap over as PNG.
using System.IO;
using SkiaSharp;

namespace Torbeto.Sim.Interfaz
{
    internal static class BitmapSkia
    {
        /// <summary>The bitmap as a System.Drawing image, read back from its PNG encoding.</summary>
        internal static System.Drawing.Image ImagenDrawing(this SKBitmap bitmap)
        {
            using (SKData png = bitmap.Encode(SKEncodedImageFormat.Png, 100))
            {
                return System.Drawing.Image.FromStream(new MemoryStream(png.ToArray()));
            }
        }
    }
}
