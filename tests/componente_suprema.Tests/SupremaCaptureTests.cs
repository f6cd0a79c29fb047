/*
 * Tests the Suprema simple and ten-print providers against a simulated scanner that is present
 * only while SIM_SCANNER_IMAGE names an image file. xUnit builds a new instance for each test, so
 * the constructor draws a fresh half-black, half-white picture under a unique temporary name, and
 * Dispose clears the variable and deletes the file. Each test sets the variable before IsAvailable
 * and Acquire and calls Finalize in a finally block. The ten-print test uses a WinForms timer to
 * click acceptButton while the capture dialog blocks Acquire.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using captura_imagenes;
using captura_imagenes.provider;
using componente_suprema;
using componente_suprema.provider;
using Xunit;

namespace componente_suprema.Tests
{
    /// <summary>
    /// The RealScan stand-in is connected while SIM_SCANNER_IMAGE names an image: a 400x300 picture,
    /// black on its left half and white on its right half. It segments a slap into equal vertical
    /// strips, one per finger.
    /// </summary>
    public class SupremaCaptureTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so parallel or repeated runs never
        /// share a file.
        /// </summary>
        private readonly string image = Path.Combine(Path.GetTempPath(), "suprema_" + Guid.NewGuid().ToString("N") + ".png");

        public SupremaCaptureTests()
        {
            using (var bmp = new Bitmap(400, 300))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // Columns 0 to 199 are black, 200 to 399 white.
                g.FillRectangle(Brushes.Black, 0, 0, 200, 300);
                bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            // Cleared so that a later test sees no scanner unless it sets the variable itself.
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            File.Delete(image);
        }

        [Fact]
        public void SimpleProvider_CapturesTheScannerImageFittedToTheSegmentationSize()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", image);
            var provider = new SupremaSimpleHuellaProvider();
            ImagenCapturada captured = null;
            provider.SuccessEvent += c => captured = c;
            provider.FailEvent += r => Assert.Fail(r.ToString());
            try
            {
                Assert.True(provider.IsAvailable());
                // The requested 500x200 size is wider than the 400-column image, so the image is
                // placed with padding.
                provider.Acquire(new Dictionary<string, object> { { "FingerToAcquire", 2 }, { "SegmentationWidth", 500 }, { "SegmentationHeight", 200 } });
            }
            finally
            {
                // Runs even when Acquire or an assertion throws.
                provider.Finalize();
            }

            var huella = (HuellaCapturada)captured;
            Assert.Equal(new Size(500, 200), huella.imagenRawSize);
            // 50 white columns each side of the 400 columns of the image.
            Assert.Equal(new byte[] { 255, 0, 0, 255, 255 }, new[] { 49, 50, 249, 250, 450 }.Select(x => huella.imagenRaw[100 * 500 + x]).ToArray());
            // Column 60 falls in the black half and column 300 in the white half.
            Assert.Equal(Color.Black.ToArgb(), huella.GetImage().GetPixel(60, 100).ToArgb());
            Assert.Equal(Color.White.ToArgb(), huella.GetImage().GetPixel(300, 100).ToArgb());
            Assert.NotEmpty(huella.imagenWsq);
            Assert.NotEmpty(huella.ansiTemplate);
        }

        [Fact]
        public void TenPrintProvider_AcceptingEachSlapGivesTheTenFingers()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", image);
            var provider = new SupremaHuellaProvider();
            Dictionary<int, ImagenCapturada> captured = null;
            provider.SuccessEvent += c => captured = c;
            provider.FailEvent += r => Assert.Fail(r.ToString());
            // The operator accepts each slap once the capture is shown as done.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<AcquisitionForm>().FirstOrDefault();
                var accept = form?.Controls.Find("acceptButton", true).FirstOrDefault();
                // Every enabled Accept is clicked, so all slaps, thumbs included, are accepted in
                // turn.
                if (accept != null && accept.Enabled) ((Button)accept).PerformClick();
            };
            timer.Start();
            try
            {
                Assert.True(provider.IsAvailable());
                // With a 100-pixel width, offset 150*100+50 below is the centre pixel (50,150) of
                // each finger strip.
                provider.Acquire(new Dictionary<string, object> { { "SegmentationWidth", 100 }, { "SegmentationHeight", 300 } });
            }
            finally
            {
                timer.Dispose();
                provider.Finalize();
            }

            Assert.Equal(Enumerable.Range(1, 10), captured.Keys.OrderBy(k => k));
            // The left slap's strips are fingers 10 to 7 from the left; the right slap's 2 to 5.
            Func<int, byte> pixel = finger => ((HuellaCapturada)captured[finger]).imagenRaw[150 * 100 + 50];
            // The 400-column slap splits into four 100-column strips: the first two black, the
            // last two white.
            Assert.Equal(new byte[] { 0, 0, 255, 255 }, new[] { 10, 9, 8, 7 }.Select(pixel).ToArray());
            Assert.Equal(new byte[] { 0, 0, 255, 255 }, new[] { 2, 3, 4, 5 }.Select(pixel).ToArray());
            // Thumbs: left thumb on the left half.
            Assert.Equal(new byte[] { 0, 255 }, new[] { 6, 1 }.Select(pixel).ToArray());
        }

        [Fact]
        public void WithoutScanner_BothProvidersReportUnavailable_AndTheTenPrintCaptureFails()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            var provider = new SupremaHuellaProvider();
            object failure = null;
            provider.FailEvent += r => failure = r;

            Assert.False(new SupremaSimpleHuellaProvider().IsAvailable());
            Assert.False(provider.IsAvailable());
            // failure is read right after Acquire returns, so FailEvent must fire before it
            // returns.
            provider.Acquire(null);

            Assert.Equal("Captura de biométrias no se puede realizar. No hay dispositivos conectados", failure);
        }
    }
}
