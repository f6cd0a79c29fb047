/*
 * Turns raw 8-bit grayscale scanner buffers into bitmaps, either as an indexed image with a gray
 * palette or as a 24bpp copy drawn from such an image.
 */
using componente_ixdelor_lib.commons;
using log4net;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using captura_imagenes.provider;

namespace componente_ixdelor_lib {
    static class BitmapExtensions {
        private static readonly ILog log = LogManager.GetLogger(typeof(BitmapExtensions));

        /// <summary>
        /// Returns null instead of throwing on any failure, so callers get null for a bad buffer or
        /// size.
        /// </summary>
        internal static Bitmap CopyRawImageIntoBitmap(byte[] rawImage, int width, int height) {
            try {
                Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);

                Rectangle BoundsRect = new Rectangle(0, 0, width, height);
                BitmapData bitmapData = bitmap.LockBits(BoundsRect, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

                // GDI+ pads each row to a multiple of 4 bytes, so when the width is not such a
                // multiple the stride is larger and rows must be copied one at a time. For width
                // 301 the stride is 304 and nVal is 3.
                int absStride = bitmapData.Stride;
                int nVal = absStride - bitmap.Width;
                if (nVal == 0) {
                    System.Runtime.InteropServices.Marshal.Copy(rawImage, 0, bitmapData.Scan0, bitmap.Width * bitmap.Height);

                } else {
                    int Xpos = 0;
                    for (long yaxis = (long)bitmapData.Scan0, yaxis_image = 0; yaxis_image < bitmap.Height; ++yaxis_image, yaxis += bitmapData.Stride, Xpos += bitmap.Width) {
                        System.Runtime.InteropServices.Marshal.Copy(rawImage, Xpos, (IntPtr)yaxis, bitmap.Width);
                    }
                }
                bitmap.UnlockBits(bitmapData);
                // Entry i is set to gray level i so each raw byte value shows as that shade rather
                // than through the bitmap's default palette.
                System.Drawing.Imaging.ColorPalette cp = bitmap.Palette;
                for (int i = 0; i < cp.Entries.Length; ++i) {
                    cp.Entries[i] = Color.FromArgb(255, i, i, i);
                }
                bitmap.Palette = cp;
                return bitmap;
            } catch (Exception ex) {
                log.Error("Excepción no controlada copiando raw buffer a bitmap", ex);
                return null;
            }
        }

       

        /// <summary>
        /// Graphics.FromImage cannot target an indexed pixel format, so the indexed source is drawn
        /// onto a new 24bpp bitmap, which resolves the palette into RGB.
        /// </summary>
        internal static Bitmap Convert8BppTo24Bpp(Bitmap src8bpp) {

            Bitmap dst24bpp = new Bitmap(src8bpp.Width, src8bpp.Height, PixelFormat.Format24bppRgb);
            using (var gr = Graphics.FromImage(dst24bpp)) {
                gr.DrawImageUnscaled(src8bpp, 0, 0);
            }
            return dst24bpp;
        }


    }
}
