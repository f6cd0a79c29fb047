// Stand-in for the scanner's own capture program (ralsalio-wave-scanner): called with
// "outfile=NAME operation=enrolamiento|verificacion hand=derecha|izquierda", it writes to NAME, in its
// working directory, the JSON scan result the capture component reads. It acts as one connected scanner
// whose capture is the image named by the environment variable SIM_SCANNER_IMAGE; the image is cut into
// four vertical strips, one finger each (left hand: little to index, ids 10..7; right hand: index to
// little, ids 2..5), each as 8-bit grey raw pixels with an 8x8 grey digest standing in for the template.
// With no image (unset, empty or missing file) no scanner is connected: it writes nothing and exits 2.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace ralsalio_wave_scanner
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Dictionary<string, string> options = args.Select(a => a.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
            string outFile;
            if (!options.TryGetValue("outfile", out outFile))
            {
                Console.Error.WriteLine("Falta el parámetro outfile");
                return 1;
            }
            string imagePath = Environment.GetEnvironmentVariable("SIM_SCANNER_IMAGE");
            if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
            {
                Console.Error.WriteLine("Escáner no conectado");
                return 2;
            }

            bool left = options.ContainsKey("hand") && options["hand"] == "izquierda";
            var biometryDataList = new List<object>();
            using (Bitmap image = new Bitmap(imagePath))
            {
                int stripWidth = image.Width / 4;
                for (int strip = 0; strip < 4; strip++)
                {
                    byte[] raw = new byte[stripWidth * image.Height];
                    for (int y = 0; y < image.Height; y++)
                        for (int x = 0; x < stripWidth; x++)
                        {
                            Color c = image.GetPixel(strip * stripWidth + x, y);
                            raw[y * stripWidth + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                        }
                    byte[] digest = new byte[64];
                    for (int i = 0; i < 64; i++)
                        digest[i] = raw[(i / 8) * image.Height / 8 * stripWidth + (i % 8) * stripWidth / 8];
                    biometryDataList.Add(new
                    {
                        biometryId = left ? 10 - strip : 2 + strip,
                        rawImage = raw,
                        width = stripWidth,
                        height = image.Height,
                        bitDepth = 8,
                        template = digest
                    });
                }
            }
            File.WriteAllText(outFile, JsonConvert.SerializeObject(new { success = true, message = "OK", biometryDataList }));
            return 0;
        }
    }
}
