/*
 * Converts fingerprint images between JPEG bytes, raw 8-bit grayscale buffers and GDI+ bitmaps.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using log4net;

namespace componente_ralsalio_wave_lib
{
    internal class ImageHelper
    {
        /// <summary>
        /// The decoded image is copied into a new Bitmap, so the result no longer depends on the
        /// stream that the using block disposes.
        /// </summary>
        internal static Bitmap BitmapFromJpg(byte[] jpgImage)
        {
            Bitmap bitmap;
            using (Stream stream = new MemoryStream(jpgImage))
            {
                System.Drawing.Image im = System.Drawing.Image.FromStream(stream);
                bitmap = new Bitmap(im);
            }
            return bitmap;
        }

        internal static byte[] BitmapToJpg(Bitmap bitmap)
        {
            // Encodes at quality 100; the JPEG codec is picked by matching the JPEG format GUID,
            // and First throws if no codec matches.
            Encoder encoder = Encoder.Quality;
            EncoderParameter encoderParameter = new EncoderParameter(encoder, 100L);
            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = encoderParameter;

            ImageCodecInfo jpgEncoder = ImageCodecInfo.GetImageDecoders().First(a => a.FormatID == ImageFormat.Jpeg.Guid);

            MemoryStream stream = new MemoryStream();
            bitmap.Save(stream, jpgEncoder, encoderParameters);
            return stream.ToArray();
        }

        internal static Bitmap BitmapFromRaw(Byte[] rawBytes, int width, int height)
        {
            // rawBytes must hold height rows of width bytes with no padding; rows are copied one
            // at a time because Stride is rounded up to a multiple of 4. For example, width 510
            // gives stride 512, so row i starts at i*510 in rawBytes but at i*512 in the bitmap.
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);

            BitmapData bmData = bitmap.LockBits(
                new Rectangle(0, 0, width, height),
                ImageLockMode.WriteOnly,
                PixelFormat.Format8bppIndexed
            );

            Int64 scan0 = bmData.Scan0.ToInt64();
            for (int i = 0; i < height; i++)
            {
                System.Runtime.InteropServices.Marshal.Copy(rawBytes, i * width, new IntPtr(scan0 + i * bmData.Stride), width);
            }
            bitmap.UnlockBits(bmData);
            // An indexed bitmap needs a gray ramp so that index i shows as gray level i; Palette
            // returns a copy, so it is filled and then assigned back.
            ColorPalette pal = bitmap.Palette;
            for (int i = 0; i < 256; i++)
                pal.Entries[i] = Color.FromArgb(i, i, i);

            bitmap.Palette = pal;
            return bitmap;
        }
    }
}
