// Stand-in for the ten-print scanner maker's capture GUI library (GBMSGUI_NET): only the members the
// capture part calls. Sessions run without a window: Acquire takes the simulated scanner's image
// (the file named by SIM_SCANNER_IMAGE, see the GBMSAPI_NET stand-in) and every segment of a slap is
// that image, except the segments the caller marked unavailable.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using GBMSAPI_NET;
using GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions;

namespace GBMSGUI_NET
{
    public delegate bool GBMSGUI_AfterStartCallback(IntPtr UserDefinedParameter);

    public class GBMSGUI
    {
        private const int Success = 0, Error = 1;

        private string errorMessage = "";
        private bool sessionOpen;
        private GBMSGUI_AfterStartCallback afterStart;
        private IntPtr afterStartParameter;
        private int wndX, wndY, wndWidth, wndHeight;
        private bool wndMaximized;
        private readonly Dictionary<uint, int> targetQuality = new Dictionary<uint, int>();
        private readonly Dictionary<long, int> segmentTargetQuality = new Dictionary<long, int>();
        private readonly Dictionary<long, int> segmentUnavailability = new Dictionary<long, int>();
        private uint lastObject;
        private byte[] lastImage;
        private int lastWidth, lastHeight;

        private static long Key(uint obj, int segment) { return ((long)obj << 8) | (uint)segment; }

        public void SetAfterStartCallback(GBMSGUI_AfterStartCallback Callback, IntPtr UserDefinedParameter)
        {
            afterStart = Callback;
            afterStartParameter = UserDefinedParameter;
        }

        public int SetQualityAlgorithm(int Algorithm) { return Success; }
        public string GetErrorMessage() { return errorMessage; }
        public string GetMSAPIErrorMessage(string FunctionName, int ErrorCode) { return FunctionName + " error " + ErrorCode; }
        public int SetArtefactsThresholds(int DryThreshold, int WetThreshold) { return Success; }
        public int SetLowerPalmCompletenessThresholds(int Completeness, int Centered) { return Success; }
        public int SetBlockAutoCaptureContrast(int Contrast) { return Success; }
        public int SetPatternValidityThreshold(int Threshold) { return Success; }
        public int SetPatternCompletenessThreshold(int Threshold) { return Success; }
        public int EnableBlockAutocaptureLedColorFeedback(int Enable) { return Success; }
        public int SelectFingerContactEvaluationMode(int Mode) { return Success; }
        public int SetAdaptiveRollDirection(int Direction) { return Success; }
        public int SetBlockAutoCaptureMask(uint Mask) { return Success; }
        public int SetIgnoreDiagnosticMask(uint Mask) { return Success; }
        public int SetRollArea(int RollArea) { return Success; }
        public int SetImageSize(uint ScanObjID, uint SizeX, uint SizeY) { return Success; }
        public int SetSegmentImageSize(uint ScanObjID, int Segment, uint SizeX, uint SizeY) { return Success; }

        public int SetWindowSizeAndPosition(int X, int Y, int Width, int Height, bool Maximized)
        {
            wndX = X; wndY = Y; wndWidth = Width; wndHeight = Height; wndMaximized = Maximized;
            return Success;
        }

        public void GetWindowSizeAndPosition(out int X, out int Y, out int Width, out int Height, out bool Maximized)
        {
            X = wndX; Y = wndY; Width = wndWidth; Height = wndHeight; Maximized = wndMaximized;
        }

        /// <summary>The scanner captures once the target quality is reached, so that is the quality reported.</summary>
        public int SetQualityThresholds(uint ScanObjID, int Threshold, int Target)
        {
            targetQuality[ScanObjID] = Target;
            return Success;
        }

        public int SetSegmentQualityThresholds(uint ScanObjID, int Segment, int Threshold, int Target)
        {
            segmentTargetQuality[Key(ScanObjID, Segment)] = Target;
            return Success;
        }

        public int SetSegmentUnavailabilityReason(uint ScanObjID, int Segment, int Reason)
        {
            segmentUnavailability[Key(ScanObjID, Segment)] = Reason;
            return Success;
        }

        public int GetUnavailabilityReason(uint ScanObjID, out int Reason)
        {
            Reason = 0;
            return Success;
        }

        public int StartSession(int StartFlags, string Title, uint SessionOptions)
        {
            if (!SimScanner.Selected || SimScanner.ImagePath == null)
            {
                errorMessage = "No scanner selected";
                return Error;
            }
            sessionOpen = true;
            segmentUnavailability.Clear();
            return Success;
        }

        public int StopSession()
        {
            sessionOpen = false;
            return Success;
        }

        public int Acquire(uint ScanObjID, uint AcquisitionOptions, byte[] ImageBuffer, out int ImageWidth, out int ImageHeight, out int ImageDpi)
        {
            ImageWidth = ImageHeight = 0;
            ImageDpi = 500;
            if (!sessionOpen)
            {
                errorMessage = "Session not started";
                return Error;
            }
            if (afterStart != null && !afterStart(afterStartParameter))
            {
                return 3;   // operation stopped
            }
            byte[] raw = SimScanner.Read(out ImageWidth, out ImageHeight);
            if (raw == null)
            {
                errorMessage = "Scanner disconnected";
                return Error;
            }
            if (ImageBuffer == null || ImageBuffer.Length < raw.Length)
            {
                errorMessage = "Image buffer too small";
                return Error;
            }
            Buffer.BlockCopy(raw, 0, ImageBuffer, 0, raw.Length);
            lastObject = ScanObjID;
            lastImage = raw;
            lastWidth = ImageWidth;
            lastHeight = ImageHeight;
            return Success;
        }

        public int GetIAFISQuality(uint ScanObjID, int Algorithm, out int Quality)
        {
            targetQuality.TryGetValue(ScanObjID, out Quality);
            return Success;
        }

        /// <summary>Segment Index of the last acquired object: the whole image, unless marked unavailable.
        /// A null buffer asks only for the box and availability.</summary>
        public int GetSegmentationResult(int Index, int QualityAlgorithm, out bool Available,
            out int X1, out int Y1, out int X2, out int Y2, out int UnavailabilityReason, out int Quality,
            byte[] ImageBuffer, out int ImageWidth, out int ImageHeight, out int ImageDpi)
        {
            X1 = Y1 = X2 = Y2 = Quality = UnavailabilityReason = ImageWidth = ImageHeight = 0;
            ImageDpi = 500;
            Available = false;
            if (lastImage == null)
            {
                errorMessage = "No image acquired";
                return Error;
            }
            if (segmentUnavailability.TryGetValue(Key(lastObject, Index), out UnavailabilityReason))
            {
                return Success;
            }
            Available = true;
            X2 = lastWidth; Y2 = lastHeight;
            ImageWidth = lastWidth; ImageHeight = lastHeight;
            segmentTargetQuality.TryGetValue(Key(lastObject, Index), out Quality);
            if (ImageBuffer != null)
            {
                Buffer.BlockCopy(lastImage, 0, ImageBuffer, 0, Math.Min(lastImage.Length, ImageBuffer.Length));
            }
            return Success;
        }

        public static bool CheckMask(uint Value, uint Mask)
        {
            return (Value & Mask) != 0;
        }

        // Object classes, by the object IDs the callers use (see GBMSAPI_NET_GetTypeFromObject).
        private static uint TypeOf(uint id) { return GBMSAPI_NET_ScanObjectsUtilities.GBMSAPI_NET_GetTypeFromObject(id); }
        public static bool IsSlap(uint ScanObjID) { return TypeOf(ScanObjID) == 4; }
        public static bool IsUpperPalm(uint ScanObjID) { return ScanObjID == 26 || ScanObjID == 27; }
        public static bool IsLowerPalm(uint ScanObjID) { return ScanObjID == 28 || ScanObjID == 29; }
        public static bool IsWritersPalm(uint ScanObjID) { return ScanObjID == 30 || ScanObjID == 31; }
        public static bool IsPalm(uint ScanObjID) { return TypeOf(ScanObjID) == 8; }
        public static bool IsRolled(uint ScanObjID) { return TypeOf(ScanObjID) >= 1024; }
        public static bool IsRolledThenar(uint ScanObjID) { return TypeOf(ScanObjID) == 8192; }
        public static bool IsRolledHypothenar(uint ScanObjID) { return TypeOf(ScanObjID) == 4096; }
        public static bool IsRolledJoint(uint ScanObjID) { return ScanObjID >= 55 && ScanObjID <= 64; }
        public static bool IsRolledTip(uint ScanObjID) { return ScanObjID >= 45 && ScanObjID <= 54; }
        public static bool IsJoint(uint ScanObjID) { return ScanObjID >= 35 && ScanObjID <= 74; }
        public static bool IsFlatJoint(uint ScanObjID) { return (ScanObjID >= 35 && ScanObjID <= 44) || (ScanObjID >= 86 && ScanObjID <= 95); }
        public static bool IsThumbJoint(uint ScanObjID) { return IsJoint(ScanObjID) && (ScanObjID - 35) % 5 == 0; }
        public static bool IsFlatSingleFinger(uint ScanObjID) { return TypeOf(ScanObjID) == 1; }
        public static bool IsSingleFinger(uint ScanObjID)
        {
            return (ScanObjID >= 1 && ScanObjID <= 20) || (ScanObjID >= 35 && ScanObjID <= 84) || (ScanObjID >= 86 && ScanObjID <= 105);
        }

        /// <summary>8-bit grey raw pixels (one byte each, row by row) to an 8bpp grey bitmap.</summary>
        public static Bitmap RawImageToBitmap(byte[] RawImage, int Width, int Height)
        {
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format8bppIndexed);
            ColorPalette palette = bmp.Palette;
            for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
            bmp.Palette = palette;
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            for (int y = 0; y < Height; y++)
            {
                Marshal.Copy(RawImage, y * Width, data.Scan0 + y * data.Stride, Width);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        /// <summary>Any bitmap to 8-bit grey raw pixels, written into RawImage.</summary>
        public static void BitmapToRawImage(Bitmap Image, byte[] RawImage)
        {
            int width = Image.Width, height = Image.Height;
            using (Bitmap argb = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb)) g.DrawImage(Image, 0, 0, width, height);
                BitmapData data = argb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] bgra = new byte[data.Stride * height];
                Marshal.Copy(data.Scan0, bgra, 0, bgra.Length);
                argb.UnlockBits(data);
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        int p = y * data.Stride + x * 4;
                        RawImage[y * width + x] = (byte)((bgra[p] * 114 + bgra[p + 1] * 587 + bgra[p + 2] * 299) / 1000);
                    }
            }
        }

        public static void CopyRawImageRegionIntoRawImage(byte[] Source, int SourceWidth, int SourceHeight,
            int RegionX, int RegionY, int RegionWidth, int RegionHeight,
            ref byte[] Destination, int DestinationWidth, int DestinationHeight, int DestinationX, int DestinationY)
        {
            for (int y = 0; y < RegionHeight && DestinationY + y < DestinationHeight; y++)
            {
                int count = Math.Min(RegionWidth, DestinationWidth - DestinationX);
                if (count <= 0) return;
                Buffer.BlockCopy(Source, (RegionY + y) * SourceWidth + RegionX, Destination, (DestinationY + y) * DestinationWidth + DestinationX, count);
            }
        }
    }
}
