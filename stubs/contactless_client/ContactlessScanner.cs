// Stand-in for the contactless scanner's client SDK (contactless_client): only the members the capture
// component calls. It acts as one connected scanner whose capture is the image named by the environment
// variable SIM_SCANNER_IMAGE; unset, empty or missing file means no scanner is connected. A four-finger
// scan cuts the image into four vertical strips, one finger each. No WSQ codec or template extractor is
// to be had here: wsq holds the finger PNG-encoded, ansiTemplate an 8x8 grey digest of it, and nfiq a
// 1 (best) to 5 (worst) grade from the image contrast. Answers come on a worker thread, as the SDK's do.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;

namespace contactless_client
{
    public class ContactlessScanner
    {
        public enum ScanType { ENROLLMENT, IDENTIFY }
        public enum Hand { LEFT, RIGHT }

        public event Action<ScanResponse> SuccessScan;
        public event Action<string> FailScan;
        public event Action<ScanAvailabilityResponse> SuccessScannerAvailability;
        public event Action<string> FailScannerAvailability;

        private readonly string scannerIp;
        private volatile bool stopped;

        public ContactlessScanner(string connectionString, string clientId, string scannerIp)
        {
            this.scannerIp = scannerIp;
        }

        private static string ImagePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SIM_SCANNER_IMAGE");
                return !string.IsNullOrEmpty(path) && File.Exists(path) ? path : null;
            }
        }

        public bool Initialize()
        {
            return ImagePath != null;
        }

        public void CheckScannerAvailability()
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                if (ImagePath != null)
                    SuccessScannerAvailability?.Invoke(new ScanAvailabilityResponse());
                else
                    FailScannerAvailability?.Invoke("Escáner " + scannerIp + " no conectado");
            });
        }

        public void StartScan(int timeout, ScanType scanType, Hand hand, List<int> missingFingers)
        {
            stopped = false;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                string path = ImagePath;
                if (path == null)
                {
                    if (!stopped) FailScan?.Invoke("Tiempo de espera agotado (" + timeout + " ms)");
                    return;
                }
                ScanResponse response = Scan(path, hand, missingFingers);
                if (!stopped) SuccessScan?.Invoke(response);
            });
        }

        public void Stop()
        {
            stopped = true;
        }

        private static ScanResponse Scan(string path, Hand hand, List<int> missingFingers)
        {
            var response = new ScanResponse { success = true, message = "OK", fingerprintList = new List<Fingerprint>() };
            using (var image = new Bitmap(path))
            {
                int stripWidth = image.Width / 4;
                for (int strip = 0; strip < 4; strip++)
                {
                    // Left hand, palm down: little to index (10..7); right hand: index to little (2..5).
                    int id = hand == Hand.LEFT ? 10 - strip : 2 + strip;
                    if (missingFingers != null && missingFingers.Contains(id)) continue;
                    using (Bitmap finger = image.Clone(new Rectangle(strip * stripWidth, 0, stripWidth, image.Height), image.PixelFormat))
                        response.fingerprintList.Add(ToFingerprint(id, finger));
                }
            }
            return response;
        }

        private static Fingerprint ToFingerprint(int id, Bitmap finger)
        {
            int w = finger.Width, h = finger.Height;
            byte[] raw = new byte[w * h];
            using (var gray = new Bitmap(w, h))
            {
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        Color c = finger.GetPixel(x, y);
                        byte v = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                        raw[y * w + x] = v;
                        gray.SetPixel(x, y, Color.FromArgb(v, v, v));
                    }
                byte[] digest = new byte[64];
                for (int i = 0; i < 64; i++)
                    digest[i] = raw[(i / 8) * h / 8 * w + (i % 8) * w / 8];
                return new Fingerprint
                {
                    id = id,
                    width = w,
                    height = h,
                    raw = Convert.ToBase64String(raw),
                    wsq = Convert.ToBase64String(Encode(gray, ImageFormat.Png)),
                    jpg = Convert.ToBase64String(Encode(gray, ImageFormat.Jpeg)),
                    ansiTemplate = Convert.ToBase64String(digest),
                    nfiq = Grade(raw)
                };
            }
        }

        private static byte[] Encode(Bitmap bitmap, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, format);
                return stream.ToArray();
            }
        }

        /// <summary>Contrast (standard deviation of the grey levels) graded 1 (best) to 5 (worst).</summary>
        private static int Grade(byte[] raw)
        {
            double mean = 0, variance = 0;
            foreach (byte b in raw) mean += b;
            mean /= raw.Length;
            foreach (byte b in raw) variance += (b - mean) * (b - mean);
            double deviation = Math.Sqrt(variance / raw.Length);
            return deviation >= 60 ? 1 : deviation >= 45 ? 2 : deviation >= 30 ? 3 : deviation >= 15 ? 4 : 5;
        }
    }

    public class ScanAvailabilityResponse
    {
    }

    public class ScanResponse
    {
        public bool success;
        public string message;
        public List<Fingerprint> fingerprintList;
    }

    public class Fingerprint
    {
        public int id;
        public string wsq;
        public string jpg;
        public string ansiTemplate;
        public string raw;
        public int width;
        public int height;
        public int nfiq;
    }
}
