/*
 * Drives the fingerprint capture providers end to end against a biometric validation service
 * hosted in this process, with a WinForms timer playing the operator who clicks buttons in the
 * capture dialog. The static constructor starts the server and rewrites the settings before any
 * test runs, so every provider built later talks to that server and uses the scanner program
 * beside the test assembly. Each test writes the image the scanner returns, then calls Acquire
 * inside Operate, which blocks until the dialog closes while the timer steps run in order. Results
 * come back through SuccessEvent or FailEvent. Tests run one at a time because they share
 * settings, an environment variable and the open-form list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using acquisition_commons;
using captura_imagenes;
using captura_imagenes.provider;
using componente_ralsalio_wave_lib.Properties;
using componente_ralsalio_wave_lib.provider;
using componente_ralsalio_wave_lib.wsbiometria;
using custom_winform_controls;
using validacionbiometrica;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace componente_ralsalio_wave_lib.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// Holds the service started in the static constructor for the lifetime of the test class.
        /// </summary>
        private static readonly ValidacionBiometricaServer server;
        /// <summary>
        /// Directory of the test assembly; the scanner images and the scanner program path are both
        /// resolved against it.
        /// </summary>
        private static readonly string outputDir = Path.GetDirectoryName(typeof(CaptureTests).Assembly.Location);

        static CaptureTests()
        {
            // The service runs in-process on a free loopback port, and the settings point at it and at
            // the scanner program stand-in built beside the tests.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            // Binding to port 0 lets the operating system pick an unused port, and stopping the
            // listener frees it so the server can bind it.
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string address = "http://127.0.0.1:" + port + "/validacionbiometrica.asmx";
            server = new ValidacionBiometricaServer(address);
            // A static constructor runs before the first test instance exists, so no provider can
            // read the settings before they are rewritten.
            Settings.Default["ValidacionBiometricaAddress"] = address;
            Settings.Default["ScannerProgramPath"] = Path.Combine(outputDir, "ralsalio-wave-scanner.exe");
        }

        /// <summary>Grey level of test pattern k: 0 rings, 1 horizontal, 2 vertical, 3 diagonal stripes.</summary>
        private static byte Pattern(int k, int x, int y)
        {
            // Pattern 0 measures distance from (30,60), the centre of a 60x120 strip; patterns 1,
            // 2 and 3 use y, x and x+y.
            double t = k == 0 ? Math.Sqrt((x - 30) * (x - 30) + (y - 60) * (y - 60)) : k == 1 ? y : k == 2 ? x : x + y;
            // Sine spans -1 to 1, so values run from 1 to 255, and t=0 gives 128.
            return (byte)(128 + 127 * Math.Sin(t / 3));
        }

        /// <summary>Writes the scanner image: four 60x120 strips, one pattern each, or one flat grey.</summary>
        private static void UseScannerImage(bool blank)
        {
            string path = Path.Combine(outputDir, blank ? "blank.png" : "slap.png");
            using (var bitmap = new Bitmap(240, 120))
            {
                for (int y = 0; y < 120; y++)
                    for (int x = 0; x < 240; x++)
                    {
                        // x/60 picks the strip and x%60 the column inside it, so x=130 takes
                        // pattern 2 at column 10.
                        byte v = blank ? (byte)128 : Pattern(x / 60, x % 60, y);
                        bitmap.SetPixel(x, y, Color.FromArgb(v, v, v));
                    }
                bitmap.Save(path, ImageFormat.Png);
            }
            // Processes started after this point inherit the variable.
            Environment.SetEnvironmentVariable("SIM_SCANNER_IMAGE", path);
        }

        /// <summary>
        /// Runs the capture dialog, acting as the operator: each step runs on the UI thread's timer until
        /// it reports done, then the next one starts.
        /// </summary>
        private static void Operate(Action acquire, params Func<bool>[] steps)
        {
            // Shared with the tick handler; it advances only when the current step returns true,
            // so each step is retried every 100 ms until it succeeds.
            int step = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(60);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > deadline)
                {
                    // Out of time: the dialog is hidden, which ends it, and the step count fails the test.
                    timer.Stop();
                    Form form = CaptureForm();
                    if (form != null) form.Hide();
                    return;
                }
                // Once all steps are done, further ticks do nothing.
                if (step < steps.Length && steps[step]()) step++;
            };
            timer.Start();
            // A Forms timer ticks on the thread that created it, so the steps run through this
            // thread's message loop while acquire is blocked on the dialog.
            try { acquire(); }
            finally { timer.Dispose(); }
            // A timeout leaves step short of steps.Length, which fails here.
            Assert.Equal(steps.Length, step);
        }

        private static Form CaptureForm()
        {
            // Only a visible capture dialog counts, so a dialog that has been hidden or closed
            // yields null.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is AcquisitionForm && f.Visible);
        }

        private static Control FormControl(string name)
        {
            Form form = CaptureForm();
            // Searching with true includes nested child controls; with no dialog shown this
            // returns null.
            return form == null ? null : form.Controls.Find(name, true).FirstOrDefault();
        }

        /// <summary>Clicks Aceptar once a scan has left it enabled.</summary>
        private static bool Accept()
        {
            var button = (Button)FormControl("acquisitionDoneButton");
            // Returning false makes Operate try again on the next tick.
            if (button == null || !button.Enabled) return false;
            button.PerformClick();
            return true;
        }

        [Fact]
        public void LocalCaptureReadsBothHandsAndTakesQualityFromTheService()
        {
            UseScannerImage(false);
            var provider = new LocalRalsalioWaveHuellaProvider();
            Dictionary<int, ImagenCapturada> captured = null;
            provider.SuccessEvent += images => captured = images;
            // Any failure report fails the test at once.
            provider.FailEvent += error => Assert.True(false, (string)error);

            // One Accept per hand, left and right.
            Operate(() => provider.Acquire(null), Accept, Accept);

            // Eight fingers come back; keys 1 and 6 do not.
            Assert.Equal(new[] { 2, 3, 4, 5, 7, 8, 9, 10 }, captured.Keys.OrderBy(k => k));
            var index = (HuellaCapturada)captured[2];
            // Each finger is cut from one 60-pixel-wide strip of the 240x120 scan.
            Assert.Equal(new Size(60, 120), index.imagenRawSize);
            // Full-range stripes: the service grades them 1, and its WSQ stand-in is the image as PNG.
            Assert.All(captured.Values, i => Assert.Equal(1, ((HuellaCapturada)i).nfiqQuality));
            using (var wsq = new Bitmap(new MemoryStream(index.imagenWsq)))
                Assert.Equal(Pattern(0, 10, 20), wsq.GetPixel(10, 20).R);
        }

        [Fact]
        public void LocalSingleFingerCaptureKeepsTheFingerAsked()
        {
            UseScannerImage(false);
            var provider = new LocalRalsalioWaveSimpleHuellaProvider();
            Assert.True(provider.IsAvailable());
            ImagenCapturada captured = null;
            provider.SuccessEvent += image => captured = image;
            provider.FailEvent += error => Assert.True(false, (string)error);

            // Finger 8 is asked for, and one scan is accepted.
            Operate(() => provider.Acquire(new Dictionary<string, object> { { "FingerToAcquire", 8 } }), Accept);

            // Left middle finger: the third strip of a left-hand scan (little, ring, middle, index).
            var finger = (HuellaCapturada)captured;
            // imagenRaw is row-major with width 60, so index 20*60+10 is pixel (10,20).
            Assert.Equal(Pattern(2, 10, 20), finger.imagenRaw[20 * 60 + 10]);
            Assert.Equal(1, finger.nfiqQuality);
        }

        [Fact]
        public void RemoteCaptureThenServiceMatchesOnlyTheSameFinger()
        {
            UseScannerImage(false);
            var provider = new RalsalioWaveHuellaProvider();
            Assert.True(provider.IsAvailable());
            Dictionary<int, ImagenCapturada> captured = null;
            provider.SuccessEvent += images => captured = images;
            provider.FailEvent += error => Assert.True(false, (string)error);

            Operate(() => provider.Acquire(null), Accept, Accept);

            Assert.Equal(8, captured.Count);
            var index = (HuellaCapturada)captured[2];
            // Rebuilds strip k exactly as UseScannerImage drew it, row-major, 8 bits per pixel.
            Func<int, ImagenRaw> reference = k => new ImagenRaw
            {
                NW = 60, NH = 120, NBPP = 8, NDPI = 500,
                PImage = Enumerable.Range(0, 60 * 120).Select(i => Pattern(k, i % 60, i / 60)).ToArray()
            };
            // The query is the captured finger 2, which carries the ring pattern, so reference(0)
            // is the same finger and reference(2) a different one.
            var query = new ImagenRaw { NW = index.imagenRawSize.Width, NH = index.imagenRawSize.Height, NBPP = 8, NDPI = 500, PImage = index.imagenRaw };
            var client = new validacionbiometricaSoapClient();
            // Mono's WCF client hands its reply to the thread's synchronization context, which the dialog
            // left on this thread and which cannot run while the call blocks it.
            SynchronizationContext.SetSynchronizationContext(null);

            MatchResponse same = client.matchRaw(new MatchRequestRaw { RawQuery = query, RawReferencia = reference(0) });
            MatchResponse other = client.matchRaw(new MatchRequestRaw { RawQuery = query, RawReferencia = reference(2) });

            Assert.True(same.IsMatch);
            // An identical image scores 100.
            Assert.Equal(100, same.NScore);
            Assert.False(other.IsMatch);
        }

        [Fact]
        public void LocalCaptureOfAnImageTheServiceRefusesCannotBeAccepted()
        {
            // A flat grey scan, which the service refuses to convert.
            UseScannerImage(true);
            var provider = new LocalRalsalioWaveHuellaProvider();
            string failure = null;
            provider.SuccessEvent += images => Assert.True(false, "capture accepted");
            provider.FailEvent += error => failure = (string)error;
            string shown = null;
            bool acceptEnabled = true;

            Operate(() => provider.Acquire(null),
                () =>
                {
                    var alert = (Alert)FormControl("messageAlert");
                    // Waits until the alert shows a message containing "problema".
                    if (alert == null || !alert.AlertText.Contains("problema")) return false;
                    shown = alert.AlertText;
                    acceptEnabled = FormControl("acquisitionDoneButton").Enabled;
                    var cancel = (Button)FormControl("cancelButton");
                    // Queuing the click lets this step return true and advance before the cancel
                    // handler runs; clicking directly would run it inside this tick.
                    cancel.BeginInvoke((Action)cancel.PerformClick);
                    return true;
                },
                () =>
                {
                    // The operator confirms the cancellation the form asks for.
                    Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is AcquisitionForm) && f.Visible);
                    if (question == null) return false;
                    // Setting DialogResult on a form shown modally closes it with that result.
                    question.DialogResult = DialogResult.Yes;
                    return true;
                });

            // The alert text names the failed WSQ conversion, Accept stayed disabled, and
            // cancelling is reported through FailEvent.
            Assert.Contains("Conversión a WSQ no realizada", shown);
            Assert.False(acceptEnabled);
            Assert.Equal("Captura de huellas cancelada", failure);
        }
    }
}
