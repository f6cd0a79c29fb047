// Stand-in for the scanner maker's WSQ compression library wrapper: only the members the capture part
// calls. No WSQ codec is to be had here, so Encoded holds the image PNG-encoded (lossless, readable by
// System.Drawing) instead of WSQ bytes; the rate and resolution are kept but not applied.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace WSQPACK_NET_WRAPPER
{
    public static class NW_WSQPACK_PIXEL_DEPTH_DEFINITIONS
    {
        public const int NW_WSQPACK_8_BITS_PER_PIXEL = 8;
    }

    public class NW_WSQPACK_Compress
    {
        private readonly byte[] raw;
        private readonly int width, height;

        public int BitPerPixel { get; set; }
        public float CompressionRate { get; set; }
        public int ImageResolution { get; set; }

        public NW_WSQPACK_Compress(byte[] RawImage, int Width, int Height)
        {
            raw = RawImage;
            width = Width;
            height = Height;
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
                    if (ImageResolution > 0) bmp.SetResolution(ImageResolution, ImageResolution);
                    bmp.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
