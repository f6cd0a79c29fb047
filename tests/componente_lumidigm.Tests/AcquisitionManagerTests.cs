/*
 * Captures one finger through the Lumidigm AcquisitionManager, with the scanner image taken from
 * SIM_SCANNER_IMAGE. A file path there gives an available scanner returning that image, and an
 * empty value gives an unavailable one whose capture fails. Capture sets the variable before
 * building the manager, then asks for availability and acquires the right index finger.
 */
using System;
using System.Drawing;
using System.IO;
using acquisition_commons;
using componente_lumidigm;
using Xunit;

namespace componente_lumidigm.Tests
{
    public class AcquisitionManagerTests
    {
        private static MonodactilarResult Capture(string scannerImage, out bool available)
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", scannerImage);
            var manager = new AcquisitionManager(new MonodactilarScannerConfiguration());
            available = manager.IsAvailable();
            return manager.Acquire(new MonodactilarParams { IdDedo = CodigoDedo.INDICE_DERECHO });
        }

        [Fact]
        public void Acquire_OnTheConnectedScanner_ReturnsItsImageThroughReaderView()
        {
            // A fresh GUID in the name keeps runs from sharing the file.
            string path = Path.Combine(Path.GetTempPath(), "lumi_" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(40, 30))
            {
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                        bmp.SetPixel(x, y, x == 5 && y == 7 ? Color.Black : Color.White);
                bmp.Save(path);
            }
            try
            {
                MonodactilarResult result = Capture(path, out bool available);

                Assert.True(available);
                Assert.True(result.Ok);
                Assert.Equal(new Size(40, 30), result.Captura.imagenRawSize);
                Assert.Equal(0, result.Captura.imagenRaw[7 * 40 + 5]);
                Assert.Equal(255, result.Captura.imagenRaw[0]);
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), result.Captura.bitmap.GetPixel(5, 7).ToArgb());
                // Only the template's presence is required here, not its content.
                Assert.NotNull(result.Captura.ansiTemplate);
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
            MonodactilarResult result = Capture("", out bool available);

            Assert.False(available);
            Assert.False(result.Ok);
            // Only this fragment of the error detail is required, so the rest of the message may
            // vary.
            Assert.Contains("lector biométrico", result.CapturaError.Detalle);
        }
    }
}
