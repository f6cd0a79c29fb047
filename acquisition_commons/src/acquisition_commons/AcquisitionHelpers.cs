/*
 * Turns an 8-bit grayscale byte buffer into a 24-bit RGB Bitmap. Each byte is repeated into the
 * three colour channels, and the expanded buffer is copied into the locked bitmap memory one row
 * at a time.
 */
using System;
using System.Drawing;

namespace acquisition_commons
{
    public class AcquisitionHelpers
    {
        public static Bitmap RawToBitmap(byte[] raw, int width, int height)
        {
            byte[] imgArray = new byte[raw.Length * 3];

            for(int i = 0; i < raw.Length; i++)
            {
                imgArray[i * 3] = raw[i];
                imgArray[i * 3 + 1] = raw[i];
                imgArray[i * 3 + 2] = raw[i];
            }

            System.Drawing.Bitmap result = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData bmpData = result.LockBits(
                                new System.Drawing.Rectangle(0, 0, result.Width, result.Height),
                                System.Drawing.Imaging.ImageLockMode.WriteOnly, result.PixelFormat);
            int rowBytes = width * 3;
            // Rows are copied one by one because Stride may be padded past width*3. When raw holds
            // fewer than width*height bytes, the loop stops early and the last copy is cut short:
            // width 4, height 3 and 10 bytes give 30 bytes copied as 12, 12, then 6.
            for (int y = 0; y < height && y * rowBytes < imgArray.Length; y++)
            {
                System.Runtime.InteropServices.Marshal.Copy(imgArray, y * rowBytes, IntPtr.Add(bmpData.Scan0, y * bmpData.Stride), Math.Min(rowBytes, imgArray.Length - y * rowBytes));
            }
            result.UnlockBits(bmpData);

            return result;

        }
    }
}
