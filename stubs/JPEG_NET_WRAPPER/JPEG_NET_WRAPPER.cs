// Stand-in for the scanner maker's JPEG/JPEG 2000 compression library wrapper: only the members the
// capture part calls. No JPEG 2000 codec is to be had here, so Encoded holds the image PNG-encoded
// (lossless, readable by System.Drawing); rate and algorithm are kept but not applied.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace JPEG_NET_WRAPPER
{
    public static class NW_GBJPEG_PIXEL_DEPTH_DEFINITIONS
    {
        public const int NW_GBJPEG_8_BITS_PER_PIXEL = 8;
    }

    public static class NW_GBJPEG_ALGORITHMS_DEFINITIONS
    {
        public const int NW_GBJPEG_COMP_ALG_JPEG2000 = 2;
    }

    public class NW_GBJPEG_JPX_Encode
    {
        private readonly byte[] raw;
        private readonly int width, height;

        public int BitPerPixel { get; set; }
        public UInt16 CompressionRate { get; set; }
        public int CompressionAlgorithm { get; set; }

        public NW_GBJPEG_JPX_Encode(byte[] RawImage, uint Width, uint Height)
        {
            raw = RawImage;
            width = (int)Width;
            height = (int)Height;
        }

        public byte[] Encoded
        {
            get
            {
                using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed))
                using (MemoryStream stream = new MemoryStream())
                {
                    ColorPalette palette = bmp.Palette;
                    for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
                    bmp.Palette = palette;
                    BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                    for (int y = 0; y < height; y++) Marshal.Copy(raw, y * width, data.Scan0 + y * data.Stride, width);
                    bmp.UnlockBits(data);
                    bmp.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
