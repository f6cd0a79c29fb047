// Stand-in for the Futronic FS6 scanner SDK (FPDevice, the managed face of the vendor's native library, with
// the image slots and callback codes it hands out). It acts as ONE connected scanner: every scan returns the image
// of the file named by the environment variable SIM_SCANNER_IMAGE, as 8-bit gray; with that variable unset/empty
// or the file missing, no scanner is connected (Open and Scan fail). WSQ and templates are plain bytes, not the
// vendor's formats. Finger types and image formats arrive as the caller's enums (declared in the caller's
// fs6/GlobalTypes.cs), so they are taken here as Enum and read by value.
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace componente_futronic.fs6
{
    public struct AcceptedImage
    {
        public byte[] pAcceptedImage;
        public int nImageWidth;
        public int nImageHeight;
        public int nNFIQ;
    }

    /// <summary>Values OnAction reports.</summary>
    public static class ActionCode
    {
        public const int ACQUISITION_DONE = 1;
        public const int TIMEOUT = 2;
    }

    /// <summary>Values GetDiagnostic gives.</summary>
    public static class DiagnostingCodes
    {
        public const int OK = 0;
        public const int MISSING_FINGER = 1;
        public const int WRONG_HAND = 2;
    }

    public class FPDevice
    {
        public delegate void OnActiveHandler(int nAction);

        public event OnActiveHandler OnAction;

        // AiImage has one slot per finger type value (0..24). The slap and thumb types (0 left four, 1 thumbs,
        // 2 right four) save their fingers into the single-finger slots 3..6, 7..8 and 9..12.
        private const int SLOTS = 25;
        private const int LEFT_4_FINGERS = 0, TWO_THUMBS = 1, RIGHT_4_FINGERS = 2;

        private AcceptedImage[] aiImage = new AcceptedImage[SLOTS];
        private AcceptedImage captured;
        private volatile bool scanning;
        private bool hasCaptured;
        private string errorMessage = "";
        private int expectedWidth, expectedHeight;
        private PictureBox preview;

        public int AcquisitionTimeout { get; set; }

        public AcceptedImage[] AiImage
        {
            get { return aiImage; }
        }

        private string ImagePath()
        {
            string path = Environment.GetEnvironmentVariable("SIM_SCANNER_IMAGE");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                errorMessage = "Escáner no conectado.";
                return null;
            }
            return path;
        }

        public bool Open() { return ImagePath() != null; }
        public void Close() { }
        public bool CanSlaps() { return true; }
        public bool CanSegmentation() { return true; }
        public string GetErrorMessage() { return errorMessage; }

        public void SetAngle(bool value) { }
        public void SetSound(bool value) { }
        public void SetAutoCapture(bool value) { }
        public void SetSegmentation(bool value) { }
        public void SetDrawSegments(bool value) { }
        public void SetImageFormat(Enum imageFormat) { }
        public void SetCurrentFinger(Enum fingerType) { }
        public void TurnOffLed() { }

        /// <summary>0 keeps the scanner's own size; above 0 the image is centre-cropped or padded with white.</summary>
        public void SetExpectedWidth(int width) { expectedWidth = width; }
        public void SetExpectedHeight(int height) { expectedHeight = height; }

        public void SetShowImageHandler(PictureBox pictureBox) { preview = pictureBox; }

        public void FreeBuffer()
        {
            aiImage = new AcceptedImage[SLOTS];
            hasCaptured = false;
        }

        public bool IsScanning() { return scanning; }

        public void Stop() { scanning = false; }

        /// <summary>Starts a scan; the result is announced through OnAction from another thread.</summary>
        public bool Scan()
        {
            string path = ImagePath();
            if (path == null)
            {
                return false;
            }
            hasCaptured = false;
            scanning = true;
            new Thread(() => RunScan(path)) { IsBackground = true }.Start();
            return true;
        }

        private void RunScan(string path)
        {
            AcceptedImage image;
            Bitmap shown;
            using (Bitmap source = new Bitmap(path))
            {
                image = ToGray(source, expectedWidth, expectedHeight);
                shown = new Bitmap(source);
            }
            if (!scanning)
            {
                return;
            }
            captured = image;
            hasCaptured = true;
            scanning = false;
            PictureBox target = preview;
            if (target != null && target.IsHandleCreated)
            {
                target.BeginInvoke(new Action(() => target.Image = shown));
            }
            OnActiveHandler handler = OnAction;
            if (handler != null)
            {
                handler(ActionCode.ACQUISITION_DONE);
            }
        }

        private static AcceptedImage ToGray(Bitmap source, int width, int height)
        {
            int w = source.Width, h = source.Height;
            if (width <= 0 || height <= 0)
            {
                width = w;
                height = h;
            }
            byte[] gray = new byte[width * height];
            int dx = (width - w) / 2, dy = (height - h) / 2;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int sx = x - dx, sy = y - dy;
                    if (sx < 0 || sx >= w || sy < 0 || sy >= h)
                    {
                        gray[y * width + x] = 255;
                        continue;
                    }
                    Color c = source.GetPixel(sx, sy);
                    gray[y * width + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                }
            }
            return new AcceptedImage { pAcceptedImage = gray, nImageWidth = width, nImageHeight = height, nNFIQ = 1 };
        }

        public bool VerifyImage(Enum fingerType) { return hasCaptured; }

        public void GetDiagnostic(ref int diagnostic) { diagnostic = DiagnostingCodes.OK; }

        public void IsUnavailable(ref int unavailable) { unavailable = 0; }

        public bool HasLowQualityFingers(ref int count)
        {
            count = 0;
            return false;
        }

        public bool SaveAcceptedImage(Enum fingerType)
        {
            if (!hasCaptured)
            {
                errorMessage = "Ninguna imagen capturada.";
                return false;
            }
            int type = Convert.ToInt32(fingerType);
            int first = type, last = type;
            if (type == LEFT_4_FINGERS) { first = 3; last = 6; }
            else if (type == TWO_THUMBS) { first = 7; last = 8; }
            else if (type == RIGHT_4_FINGERS) { first = 9; last = 12; }
            for (int slot = first; slot <= last; slot++)
            {
                AcceptedImage copy = captured;
                copy.pAcceptedImage = (byte[])captured.pAcceptedImage.Clone();
                aiImage[slot] = copy;
            }
            return true;
        }

        public bool ConvertRAWToWSQ(byte[] raw, int width, int height, byte[] wsq, ref int size)
        {
            if (raw == null || wsq == null || wsq.Length < raw.Length)
            {
                return false;
            }
            Array.Copy(raw, wsq, raw.Length);
            size = raw.Length;
            return true;
        }

        public int AnsiSdkGetMaxTemplateSize() { return 16; }

        public bool AnsiTemplateFromRAWImage(byte[] raw, int width, int height, sbyte fingerPos, byte[] template, ref int size)
        {
            if (raw == null || template == null || template.Length < 6)
            {
                return false;
            }
            byte[] record = { (byte)'T', (byte)fingerPos, (byte)(width & 0xFF), (byte)(width >> 8), (byte)(height & 0xFF), (byte)(height >> 8) };
            Array.Copy(record, template, record.Length);
            size = record.Length;
            return true;
        }
    }
}
