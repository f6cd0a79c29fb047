/*
 * Captures one finger through SimpleAcquisitionManager, with the scanner image taken from
 * SIM_SCANNER_IMAGE. A file path there gives an available scanner that returns that image. An
 * empty value gives an unavailable scanner whose capture fails with a message. Capture sets the
 * variable before constructing the manager, then asks for availability and acquires the finger
 * requested.
 */
using System;
using System.Drawing;
using System.IO;
using acquisition_commons;
using componente_futronic.simple;
using Xunit;

namespace componente_futronic.Tests
{
    public class SimpleAcquisitionManagerTests
    {
        private static MonodactilarResult Capture(string scannerImage, int idDedo, out bool available)
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", scannerImage);
            var manager = new SimpleAcquisitionManager(new MonodactilarScannerConfiguration());
            available = manager.IsAvailable();
            return manager.Acquire(new MonodactilarParams { IdDedo = idDedo });
        }

        [Fact]
        public void Acquire_OnTheConnectedScanner_ReturnsItsImageAndFingerCode()
        {
            // A fresh GUID in the name keeps parallel or repeated runs from sharing the file.
            string path = Path.Combine(Path.GetTempPath(), "fs6_" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(40, 30))
            {
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                        bmp.SetPixel(x, y, x == 5 && y == 7 ? Color.Black : Color.White);
                bmp.Save(path);
            }
            try
            {
                MonodactilarResult result = Capture(path, CodigoDedo.INDICE_IZQUIERDO, out bool available);

                Assert.True(available);
                Assert.True(result.Ok);
                Assert.Equal(new Size(40, 30), result.Captura.imagenRawSize);
                Assert.Equal(0, result.Captura.imagenRaw[7 * 40 + 5]);
                Assert.Equal(255, result.Captura.imagenRaw[0]);
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), result.Captura.bitmap.GetPixel(5, 7).ToArgb());
                Assert.NotEmpty(result.Captura.imagenWsq);
                // The template is built for the finger asked for.
                Assert.Equal(CodigoDedo.INDICE_IZQUIERDO, result.Captura.ansiTemplate[1]);
            }
            finally
            {
                // The finally block deletes the image even when an assertion fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void WithNoScanner_ReportsUnavailableAndCaptureFails()
        {
            MonodactilarResult result = Capture("", CodigoDedo.INDICE_IZQUIERDO, out bool available);

            Assert.False(available);
            Assert.False(result.Ok);
            Assert.StartsWith("Captura de biométrias no se puede realizar. Dispositivo no iniciado.", result.CapturaError.Detalle);
        }
    }
}
