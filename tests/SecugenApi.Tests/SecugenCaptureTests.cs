/*
 * Tests the SecuGen single-finger provider and AcquisitionManager against a PNG named by
 * SIM_SCANNER_IMAGE. The tests check the raw bytes, the rebuilt bitmap and the WSQ data, and that
 * a capture is fitted onto a canvas of the configured size. A final test checks that, with the
 * variable unset, the provider reports unavailable and raises its failure event. Dispose clears
 * the variable and deletes the file after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using acquisition_commons;
using captura_imagenes;
using captura_imagenes.provider;
using componente_secugen;
using componente_secugen.provider;
using Xunit;

namespace SecugenApi.Tests
{
    /// <summary>
    /// The SecuGen stand-in is connected while SIM_SCANNER_IMAGE names an image: a 40x30 picture,
    /// black on its left half and white on its right half.
    /// </summary>
    public class SecugenCaptureTests : IDisposable
    {
        private readonly string image = Path.Combine(Path.GetTempPath(), "secugen_" + Guid.NewGuid().ToString("N") + ".png");

        public SecugenCaptureTests()
        {
            using (var bmp = new Bitmap(40, 30))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // Blackens columns 0 to 19 of the 40.
                g.FillRectangle(Brushes.Black, 0, 0, 20, 30);
                bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            File.Delete(image);
        }

        [Fact]
        public void Provider_CapturesTheScannerImage()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", image);
            var provider = new SecugenSimpleHuellaProvider();
            ImagenCapturada captured = null;
            provider.SuccessEvent += c => captured = c;
            // Any failure fails the test, because the success path is expected here.
            provider.FailEvent += r => Assert.Fail(r.ToString());

            Assert.True(provider.IsAvailable());
            provider.Acquire(new Dictionary<string, object> { { "FingerToAcquire", 2 } });

            var huella = (HuellaCapturada)captured;
            Assert.Equal(new Size(40, 30), huella.imagenRawSize);
            // imagenRaw holds one byte per pixel, row by row. 5*40+10 is row 5, column 10, in the
            // black half, so it reads 0; column 30 is in the white half, so it reads 255.
            Assert.Equal(0, huella.imagenRaw[5 * 40 + 10]);
            Assert.Equal(255, huella.imagenRaw[5 * 40 + 30]);
            // GetImage rebuilds a bitmap from the capture, and it must still show black at (10,5).
            Assert.Equal(Color.Black.ToArgb(), huella.GetImage().GetPixel(10, 5).ToArgb());
            Assert.NotEmpty(huella.imagenWsq);
        }

        [Fact]
        public void ImageSize_CentresTheCaptureOnAWhiteCanvasAndCropsWhatDoesNotFit()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", image);
            // The canvas is 20 columns wider and 20 rows shorter than the 40x30 image.
            var manager = new AcquisitionManager(new MonodactilarScannerConfiguration { ImageSize = new Size(60, 10) });

            MonodactilarResult result = manager.Acquire(MonodactilarParams.Default());

            Assert.True(result.Ok);
            byte[] raw = result.Captura.imagenRaw;
            // Traced on row 0: raw[9] is the last left-margin column; raw[10] is image column 0
            // and raw[29] is image column 19, both black; raw[30] is image column 20, white;
            // raw[50] is the first right-margin column.
            Assert.Equal(new Size(60, 10), result.Captura.imagenRawSize);
            // 10 columns of margin each side; the 40 columns of the image sit between them.
            Assert.Equal(new byte[] { 255, 0, 0, 255, 255 }, new[] { raw[9], raw[10], raw[29], raw[30], raw[50] });
        }

        [Fact]
        public void WithoutScanner_ReportsUnavailableAndTheCaptureFails()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            var provider = new SecugenSimpleHuellaProvider();
            object failure = null;
            provider.FailEvent += r => failure = r;

            Assert.False(provider.IsAvailable());
            // Null parameters are accepted; the failure is reported through FailEvent, not an
            // exception.
            provider.Acquire(null);

            Assert.StartsWith("Captura de huella no realizada", (string)failure);
        }
    }
}
