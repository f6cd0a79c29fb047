/*
 * Tests the Calvinex fingerprint provider by pointing SIM_SCANNER_IMAGE at a generated PNG.
 * Acquire shows the Form1_UserData dialog, and a WinForms timer polls until that dialog is
 * visible. The timer then drives the dialog by reflection, running its acquire and OK handlers.
 * The provider's success and failure events are caught in locals and returned. The constructor
 * writes the image and Dispose clears the variable and deletes the file, so a test has no scanner
 * unless it sets the variable itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using captura_imagenes;
using LanbeRia;
using LanbeRia.provider;
using Xunit;

namespace LanbeRia.Tests
{
    public class CalvinexHuellaProviderTests : IDisposable
    {
        /// <summary>
        /// The Guid makes the path unique, and xUnit creates a new instance for each test, so each
        /// test gets its own file.
        /// </summary>
        private readonly string imagePath = Path.Combine(Path.GetTempPath(), "lanberia-scan-" + Guid.NewGuid() + ".png");

        public CalvinexHuellaProviderTests()
        {
            // The scanner's image: left half black, right half white.
            using (Bitmap bmp = new Bitmap(120, 160))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // Blackens columns 0 to 59 of the 120, leaving the right half white.
                    g.FillRectangle(Brushes.Black, 0, 0, 60, 160);
                }
                bmp.Save(imagePath, ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            File.Delete(imagePath);
        }

        /// <summary>Runs a capture through the provider; while the dialog is up, runs the given
        /// steps on it, then its acquire and OK handlers, as an operator would click them.</summary>
        private static Dictionary<int, ImagenCapturada> Capture(CalvinexHuellaProvider provider, Action<Form1_UserData> beforeAcquire, out object failure)
        {
            Dictionary<int, ImagenCapturada> result = null;
            object failed = null;
            provider.SuccessEvent += r => result = r;
            provider.FailEvent += f => failed = f;
            // This Forms timer ticks on the UI thread, so it only fires while a message loop runs,
            // which is while Acquire's dialog is up.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form1_UserData form = Application.OpenForms.OfType<Form1_UserData>().FirstOrDefault();
                // Ticks that come before the dialog is visible just return, and the timer tries
                // again 50 ms later.
                if (form == null || !form.Visible) return;
                // Stopped before the handlers run, so they run only once even if they pump
                // messages.
                timer.Stop();
                beforeAcquire?.Invoke(form);
                Handler(form, "btnAcquire_Click");
                Handler(form, "btnOk_Click");
            };
            timer.Start();
            // Returns only after the dialog closes; the events have set result or failed by then.
            provider.Acquire(new Dictionary<string, object>());
            timer.Dispose();
            failure = failed;
            return result;
        }

        private static void Handler(Form1_UserData form, string name)
        {
            typeof(Form1_UserData).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void Capture_ReturnsTheScannerImageForAllTenFingers()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagePath);
            CalvinexHuellaProvider provider = new CalvinexHuellaProvider();
            Assert.True(provider.IsAvailable());

            Dictionary<int, ImagenCapturada> dedos = Capture(provider, null, out object failure);

            Assert.Null(failure);
            // The keys are the finger codes 1 to 10, with one entry for each finger.
            Assert.Equal(Enumerable.Range(1, 10), dedos.Keys.OrderBy(k => k));
            foreach (ImagenCapturada imagen in dedos.Values)
            {
                Bitmap bmp = imagen.GetImage();
                Assert.Equal(new Size(120, 160), bmp.Size);
                // Pixel (10,10) lies in the black half and (110,10) in the white half, so the
                // image arrives the right way round.
                Assert.True(bmp.GetPixel(10, 10).R < 50 && bmp.GetPixel(110, 10).R > 200);
                // The cast shows each image is a HuellaCapturada, and the check requires it to
                // carry WSQ data.
                Assert.NotEmpty(((captura_imagenes.provider.HuellaCapturada)imagen).imagenWsq);
            }
        }

        [Fact]
        public void Capture_LeavesOutTheFingersMarkedMissing()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", imagePath);

            // The left-hand box marks all five left fingers missing (codes 6-10).
            Dictionary<int, ImagenCapturada> dedos = Capture(new CalvinexHuellaProvider(), form =>
                ((CheckBox)typeof(Form1_UserData).GetField("chkIzquierda", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true,
                out object failure);

            // Only the right-hand codes 1 to 5 remain.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, dedos.Keys.OrderBy(k => k));
        }

        [Fact]
        public void NoScanner_ReportsNoFingerprintCaptured()
        {
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", null);
            CalvinexHuellaProvider provider = new CalvinexHuellaProvider();
            Assert.False(provider.IsAvailable());

            Dictionary<int, ImagenCapturada> dedos = Capture(provider, null, out object failure);

            // SuccessEvent never fires without a scanner, so result keeps its null.
            Assert.Null(dedos);
            Assert.Equal("No se ha capturado ninguna huella", failure);
        }
    }
}
