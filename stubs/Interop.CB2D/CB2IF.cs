// Stand-in for the CB2D COM component (interop assembly Interop.CB2D, namespace CB2D), which builds the
// passport's two-dimensional barcode. EVALUA_XN fits a value to its fixed field width (padded with spaces
// or cut). GeneraCB2D reads the text file's lines and draws them as a 2D code (a QR code, made by the QRCoder
// package) over the existing image file, which it rewrites as JPEG; it returns 1, or 0 with the reason in
// message. Written from the callers.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace CB2D
{
    public interface CB2IF
    {
        int GeneraCB2D(string sourceFileName, string destinationFileName, ref string message);
        string EVALUA_XN(string xDato, short longitud);
    }

    public class CB2IFClass : CB2IF
    {
        public string EVALUA_XN(string xDato, short longitud)
        {
            string value = xDato ?? "";
            return value.Length >= longitud ? value.Substring(0, longitud) : value.PadRight(longitud);
        }

        public int GeneraCB2D(string sourceFileName, string destinationFileName, ref string message)
        {
            if (!File.Exists(sourceFileName)) { message = "No existe el archivo de datos " + sourceFileName; return 0; }
            if (!File.Exists(destinationFileName)) { message = "No existe la imagen " + destinationFileName; return 0; }
            try
            {
                string text = string.Join("\r\n", File.ReadAllLines(sourceFileName));
                Bitmap image;
                using (var stream = new MemoryStream(File.ReadAllBytes(destinationFileName)))
                using (Image template = Image.FromStream(stream))
                    image = new Bitmap(template);
                using (image)
                {
                    using (var generator = new QRCodeGenerator())
                    using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        int count = data.ModuleMatrix.Count;
                        int module = Math.Max(1, Math.Min(image.Width, image.Height) / count);
                        g.Clear(Color.White);
                        for (int y = 0; y < count; y++)
                            for (int x = 0; x < count; x++)
                                if (data.ModuleMatrix[y][x])
                                    g.FillRectangle(Brushes.Black, x * module, y * module, module, module);
                    }
                    image.Save(destinationFileName, ImageFormat.Jpeg);
                }
                message = "";
                return 1;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return 0;
            }
        }
    }
}
