// Stand-in for the Lumidigm scanner SDK (LumiSDKWrapper, the managed face of the vendor's native library).
// It acts as ONE connected scanner whose captures return the image of the file named by the environment
// variable SIM_SCANNER_IMAGE; with that variable unset/empty or the file missing, no scanner is connected.
// Templates and "WSQ" are plain bytes, not the vendor's formats.
using System;
using System.Drawing;
using System.IO;
using System.Threading;

namespace ComponenteLumidigm.sdk
{
    public class LumiSDKWrapper
    {
        public const int LUMI_STATUS_OK = 0;
        public const int LUMI_STATUS_ERROR = 1;
        public const int LUMI_STATUS_TIMEOUT = 2;
        public const int LUMI_STATUS_CANCELLED = 3;

        public const int LUMI_OPTION_PRESENCE_DETECTION = 1;
        public const int LUMI_OPTION_PROC_LATENT = 2;
        public const int LUMI_OPTION_PROC_SPOOF = 3;

        // Preview status values: 2 capturing, 0 capture done.
        public const int LUMI_PREVIEW_CAPTURING = 2;
        public const int LUMI_PREVIEW_DONE = 0;

        public struct LUMI_DEVICE
        {
            public uint hDevHandle;
            public string strIdentifier;
        }

        public delegate void LumiPreviewCallback(byte[] image, uint width, uint height, int status);

        private static volatile bool cancelRequested;

        private static string ImagePath()
        {
            string path = Environment.GetEnvironmentVariable("SIM_SCANNER_IMAGE");
            return !string.IsNullOrEmpty(path) && File.Exists(path) ? path : null;
        }

        public static int LumiQueryNumberDevices(ref uint count)
        {
            count = ImagePath() == null ? 0u : 1u;
            return LUMI_STATUS_OK;
        }

        public static int LumiQueryDevice(uint index, ref LUMI_DEVICE device)
        {
            if (index != 0 || ImagePath() == null) return LUMI_STATUS_ERROR;
            device.hDevHandle = 1;
            device.strIdentifier = "SIM-LUMI-0";
            return LUMI_STATUS_OK;
        }

        public static int LumiInit(uint devHandle, ref uint handle)
        {
            if (devHandle != 1 || ImagePath() == null) return LUMI_STATUS_ERROR;
            handle = 1;
            return LUMI_STATUS_OK;
        }

        /// <summary>
        /// Releases nothing in this stub and returns OK for any handle, where the vendor library
        /// closes the session that LumiInit opened.
        /// </summary>
        public static int LumiClose(uint handle)
        {
            return LUMI_STATUS_OK;
        }

        public static int LumiSetOption(uint handle, int option, int value)
        {
            // Only the handle is checked here and the option and value are dropped, whereas the
            // vendor library applies the setting, such as presence detection or spoof processing,
            // to the device.
            return handle == 1 ? LUMI_STATUS_OK : LUMI_STATUS_ERROR;
        }

        public static int LumiCancel(uint handle)
        {
            cancelRequested = true;
            return LUMI_STATUS_OK;
        }

        /// <summary>
        /// Captures one finger: the file's image as 8-bit gray, centre-cropped or padded with white to
        /// expectedWidth x expectedHeight when both are above 0. The preview gets the frame while capturing
        /// and when done.
        /// </summary>
        public static int LumiCaptureEx(uint handle, uint expectedWidth, uint expectedHeight, LumiPreviewCallback preview,
            out byte[] raw, out uint width, out uint height, out byte[] wsq, out byte[] template, out uint nfiq)
        {
            raw = wsq = template = null;
            width = height = nfiq = 0;
            cancelRequested = false;
            string path = ImagePath();
            if (handle != 1 || path == null) return LUMI_STATUS_ERROR;

            int w, h;
            byte[] gray;
            using (Bitmap bmp = new Bitmap(path))
            {
                w = bmp.Width; h = bmp.Height;
                gray = new byte[w * h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        gray[y * w + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    }
            }
            if (expectedWidth > 0 && expectedHeight > 0)
            {
                byte[] fit = new byte[expectedWidth * expectedHeight];
                for (int i = 0; i < fit.Length; i++) fit[i] = 255;
                int dx = ((int)expectedWidth - w) / 2, dy = ((int)expectedHeight - h) / 2;
                for (int y = 0; y < expectedHeight; y++)
                    for (int x = 0; x < expectedWidth; x++)
                    {
                        int sx = x - dx, sy = y - dy;
                        if (sx >= 0 && sx < w && sy >= 0 && sy < h) fit[y * expectedWidth + x] = gray[sy * w + sx];
                    }
                gray = fit; w = (int)expectedWidth; h = (int)expectedHeight;
            }

            if (preview != null) preview(gray, (uint)w, (uint)h, LUMI_PREVIEW_CAPTURING);
            Thread.Sleep(100);
            if (cancelRequested) return LUMI_STATUS_CANCELLED;
            if (preview != null) preview(gray, (uint)w, (uint)h, LUMI_PREVIEW_DONE);

            raw = gray;
            width = (uint)w;
            height = (uint)h;
            wsq = (byte[])gray.Clone();
            template = new byte[] { (byte)'T', (byte)'P', (byte)(w & 0xFF), (byte)(w >> 8), (byte)(h & 0xFF), (byte)(h >> 8) };
            // NFIQ is fixed at 1 here whatever the image, where the vendor library rates the
            // quality of the captured print.
            nfiq = 1;
            return LUMI_STATUS_OK;
        }

        public static int LumiMatch(uint handle, byte[] probe, byte[] reference, ref bool matched)
        {
            if (handle != 1 || probe == null || reference == null) return LUMI_STATUS_ERROR;
            // Only byte-identical templates match here, unlike the vendor matcher, which compares
            // fingerprint features, so two separate captures of one finger can match.
            matched = probe.Length == reference.Length && Convert.ToBase64String(probe) == Convert.ToBase64String(reference);
            return LUMI_STATUS_OK;
        }
    }
}
