/*
 * Captures through the Ixdelor component from a gray-ramp image named by SIM_SCANNER_IMAGE. xUnit
 * builds a new instance for each test, so the constructor writes a fresh image for every test and
 * Dispose deletes it. Single captures check every pixel and the configured image size. Ten-finger
 * captures run provider.Acquire while a Windows Forms timer presses the form's Aceptar button, and
 * results arrive through SuccessEvent or FailEvent. The last test empties the variable and
 * releases the device before checking that the component reports itself unavailable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using acquisition_commons;
using captura_imagenes;
using captura_imagenes.provider;
using componente_ixdelor_lib;
using componente_ixdelor_lib.provider;
using componente_ixdelor_lib.simple;
using Xunit;

namespace componente_ixdelor_lib.Tests
{
    /// <summary>
    /// Captures on the scanner stand-in (stubs/TrustFinger), which returns the image of the file
    /// named by SIM_SCANNER_IMAGE. The component holds one device for the process, so these run
    /// in one class, one after another.
    /// </summary>
    public class IxdelorCaptureTests : IDisposable
    {
        private const int Width = 40, Height = 30;
        private readonly string imagePath = Path.Combine(Path.GetTempPath(), "ixdelor_" + Guid.NewGuid().ToString("N") + ".png");

        public IxdelorCaptureTests()
        {
            // A gray ramp, so every pixel's value is known.
            using (var bmp = new Bitmap(Width, Height))
            {
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                        bmp.SetPixel(x, y, Gray(x, y));
                bmp.Save(imagePath);
            }
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagePath);
        }

        public void Dispose()
        {
            File.Delete(imagePath);
        }

        private static Color Gray(int x, int y)
        {
            // Pixel (7,3) is 7 * 5 + 3 * 2 = 41. The largest value here is 39 * 5 + 29 * 2 = 253,
            // so the modulo never wraps for a 40x30 image.
            int v = (x * 5 + y * 2) % 256;
            return Color.FromArgb(v, v, v);
        }

        [Fact]
        public void SimpleCapture_ReturnsTheScannersImage()
        {
            var manager = new SimpleAcquisitionManager(new MonodactilarScannerConfiguration());
            Assert.True(manager.IsAvailable());

            MonodactilarResult result = manager.Acquire(new MonodactilarParams { IdDedo = CodigoDedo.INDICE_DERECHO });

            Assert.True(result.Ok);
            Assert.Equal(new Size(Width, Height), result.Captura.imagenRawSize);
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                    Assert.Equal(Gray(x, y).R, result.Captura.imagenRaw[y * Width + x]);
            Assert.Equal(Gray(7, 3).ToArgb(), result.Captura.bitmap.GetPixel(7, 3).ToArgb());
            // The WSQ data must begin with the standard WSQ start-of-image marker, bytes FF A0.
            Assert.Equal(new byte[] { 0xFF, 0xA0 }, new[] { result.Captura.imagenWsq[0], result.Captura.imagenWsq[1] });
        }

        [Fact]
        public void SimpleCapture_WithAnImageSize_GivesABitmapOfThatSize()
        {
            // The source image is 40x30, so a 64x48 result shows the configured ImageSize drives
            // both the raw size and the bitmap size.
            var manager = new SimpleAcquisitionManager(new MonodactilarScannerConfiguration { ImageSize = new Size(64, 48) });

            MonodactilarResult result = manager.Acquire(new MonodactilarParams { IdDedo = CodigoDedo.INDICE_DERECHO });

            Assert.True(result.Ok);
            Assert.Equal(new Size(64, 48), result.Captura.imagenRawSize);
            Assert.Equal(new Size(64, 48), result.Captura.bitmap.Size);
        }

        [Fact]
        public void DecadactilarCapture_ReturnsEachFingerNotMarkedMissing()
        {
            var provider = new IxdelorHuellaProvider();
            Dictionary<int, ImagenCapturada> captured = null;
            object failure = null;
            provider.SuccessEvent += r => captured = r;
            provider.FailEvent += f => failure = f;

            // The operator presses Aceptar whenever the form offers it: left hand, right hand, thumbs.
            Timer clicker = PressAcceptWheneverOffered();
            provider.Acquire(new Dictionary<string, object>
            {
                { "MissingFingers", new HashSet<int> { CodigoDedo.ANULAR_IZQUIERDO } },
                { "SegmentationWidth", 0 },
                { "SegmentationHeight", 0 }
            });
            clicker.Stop();

            Assert.Null(failure);
            // Only ANULAR_IZQUIERDO was marked missing, and 9 is the one code absent from the
            // results.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 10 }, new SortedSet<int>(captured.Keys));
            var thumb = (HuellaCapturada)captured[CodigoDedo.PULGAR_IZQUIERDO];
            Assert.Equal(new Size(Width, Height), thumb.imagenRawSize);
            // Pixel (11,20) is 11 * 5 + 20 * 2 = 95, read from row 20 of a 40-byte-wide raw image.
            Assert.Equal(Gray(11, 20).R, thumb.imagenRaw[20 * Width + 11]);
        }

        [Fact]
        public void DecadactilarCapture_ByDefault_GivesBitmapsOfTheSegmentationSize()
        {
            var provider = new IxdelorHuellaProvider();
            Dictionary<int, ImagenCapturada> captured = null;
            provider.SuccessEvent += r => captured = r;

            Timer clicker = PressAcceptWheneverOffered();
            // No segmentation size given: the provider asks for 512x512.
            provider.Acquire(new Dictionary<string, object>());
            clicker.Stop();

            var thumb = (HuellaCapturada)captured[CodigoDedo.PULGAR_IZQUIERDO];
            Assert.Equal(new Size(512, 512), thumb.imagenRawSize);
            Assert.Equal(new Size(512, 512), thumb.bitmap.Size);
        }

        /// <summary>A started timer that presses the capture form's Aceptar whenever it is enabled.</summary>
        private static Timer PressAcceptWheneverOffered()
        {
            // A Windows Forms timer ticks on the message loop of the thread that started it, so
            // presses happen while Acquire's capture form is pumping messages.
            var clicker = new Timer { Interval = 100 };
            clicker.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<AcquisitionForm>().FirstOrDefault();
                // When no capture form is open, form is null and the tick does nothing.
                var accept = form?.Controls.Find("acceptAcquisitionButton", true)[0];
                if (accept != null && accept.Enabled) ((Button)accept).PerformClick();
            };
            clicker.Start();
            return clicker;
        }

        [Fact]
        public void WithNoScanner_TheComponentReportsItselfUnavailable()
        {
            // An empty value must be set before the provider and manager are built, so neither
            // sees a scanner.
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", "");
            CapturaSource<Dictionary<int, ImagenCapturada>> provider = new IxdelorHuellaProvider();
            provider.Finalize();   // releases the device an earlier capture left open
            var manager = new SimpleAcquisitionManager(new MonodactilarScannerConfiguration());

            Assert.False(provider.IsAvailable());
            Assert.False(manager.IsAvailable());
            MonodactilarResult result = manager.Acquire(MonodactilarParams.Default());
            Assert.Equal("Captura de biometrías no se puede realizar. No se ha encontrado un escaner Ixdelor conectado", result.CapturaError.Detalle);
        }
    }
}
