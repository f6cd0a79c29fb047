// Stand-in for the ten-print scanner maker's device API (GBMSAPI_NET): only the members the capture
// part calls. It acts as ONE connected scanner whose "sensor" gives the image of the file named by the
// environment variable SIM_SCANNER_IMAGE; unset, empty or missing file = no scanner attached.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("GBMSGUI_NET")]

namespace GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines
{
    public class GBMSAPI_NET_DeviceInfoStruct
    {
        public byte DeviceID;
        public string DeviceSerialNumber;
    }
}

namespace GBMSAPI_NET
{
    /// <summary>The simulated scanner shared by the API and GUI stand-ins.</summary>
    internal static class SimScanner
    {
        internal const int NoError = 0;
        internal const int ErrorNoDevice = 13;          // any non-zero code means failure to callers
        internal const byte DeviceID = 11;              // reported as a ten-print scanner model
        internal const string SerialNumber = "SIM-0001";

        internal static bool Selected;

        internal static string ImagePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("SIM_SCANNER_IMAGE");
                return !string.IsNullOrEmpty(path) && File.Exists(path) ? path : null;
            }
        }

        /// <summary>Reads the file as 8-bit grey pixels, one byte per pixel; null when no scanner.</summary>
        internal static byte[] Read(out int width, out int height)
        {
            width = height = 0;
            string path = ImagePath;
            if (path == null) return null;
            using (Image file = Image.FromFile(path))
            using (Bitmap argb = new Bitmap(file.Width, file.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb)) g.DrawImage(file, 0, 0, file.Width, file.Height);
                width = argb.Width; height = argb.Height;
                BitmapData data = argb.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] bgra = new byte[data.Stride * height];
                Marshal.Copy(data.Scan0, bgra, 0, bgra.Length);
                argb.UnlockBits(data);
                byte[] raw = new byte[width * height];
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                    {
                        int p = y * data.Stride + x * 4;
                        raw[y * width + x] = (byte)((bgra[p] * 114 + bgra[p + 1] * 587 + bgra[p + 2] * 299) / 1000);
                    }
                return raw;
            }
        }
    }
}

namespace GBMSAPI_NET.GBMSAPI_NET_LibraryFunctions
{
    using GBMSAPI_NET.GBMSAPI_NET_Defines.GBMSAPI_NET_DeviceCharacteristicsDefines;

    public static class GBMSAPI_NET_DeviceSettingRoutines
    {
        public static int GBMSAPI_NET_GetAttachedDeviceList(GBMSAPI_NET_DeviceInfoStruct[] DeviceList, out int DeviceNumber, out uint USBErrorCode)
        {
            USBErrorCode = 0;
            DeviceNumber = 0;
            if (SimScanner.ImagePath == null) return SimScanner.NoError;   // nothing attached
            if (DeviceList[0] == null) DeviceList[0] = new GBMSAPI_NET_DeviceInfoStruct();
            DeviceList[0].DeviceID = SimScanner.DeviceID;
            DeviceList[0].DeviceSerialNumber = SimScanner.SerialNumber;
            DeviceNumber = 1;
            return SimScanner.NoError;
        }

        public static int GBMSAPI_NET_SetCurrentDevice(byte DeviceID, string DeviceSerialNumber)
        {
            SimScanner.Selected = SimScanner.ImagePath != null && DeviceID == SimScanner.DeviceID && DeviceSerialNumber == SimScanner.SerialNumber;
            return SimScanner.Selected ? SimScanner.NoError : SimScanner.ErrorNoDevice;
        }
    }

    public static class GBMSAPI_NET_DeviceCharacteristicsRoutines
    {
        /// <summary>The sensor area is the size of the scanner's image file.</summary>
        public static int GBMSAPI_NET_GetMaxImageSize(out uint MaxSizeX, out uint MaxSizeY)
        {
            MaxSizeX = MaxSizeY = 0;
            string path = SimScanner.ImagePath;
            if (!SimScanner.Selected || path == null) return SimScanner.ErrorNoDevice;
            using (Image file = Image.FromFile(path)) { MaxSizeX = (uint)file.Width; MaxSizeY = (uint)file.Height; }
            return SimScanner.NoError;
        }

        /// <summary>500 dpi, fixed frame rate: no optional feature bits.</summary>
        public static int GBMSAPI_NET_GetDeviceFeatures(out uint DeviceFeatures)
        {
            DeviceFeatures = 0;
            return SimScanner.Selected ? SimScanner.NoError : SimScanner.ErrorNoDevice;
        }

        /// <summary>No LCD, pedal or other external equipment.</summary>
        public static int GBMSAPI_NET_GetOptionalExternalEquipment(out uint OptionalExternalEquipment)
        {
            OptionalExternalEquipment = 0;
            return SimScanner.Selected ? SimScanner.NoError : SimScanner.ErrorNoDevice;
        }

        /// <summary>A flat ten-print scanner: single flat fingers and flat slaps.</summary>
        public static int GBMSAPI_NET_GetScannableTypes(out uint ScannableTypes)
        {
            ScannableTypes = GBMSAPI_NET_ScanObjectsUtilities.FlatSingleFinger | GBMSAPI_NET_ScanObjectsUtilities.FlatSlap;
            return SimScanner.Selected ? SimScanner.NoError : SimScanner.ErrorNoDevice;
        }

        public static int GBMSAPI_NET_GetSupportedScanAreas(out uint SupportedScanAreas)
        {
            SupportedScanAreas = 1;   // full area only
            return SimScanner.NoError;
        }
    }

    public static class GBMSAPI_NET_ExternalDevicesControlRoutines
    {
        // The simulated scanner has no LCD: these answer "no device" and no button is ever pressed.
        public static int GBMSAPI_NET_VUI_LCD_EnableStartButtonOnLogoScreen() { return SimScanner.ErrorNoDevice; }

        public static int GBMSAPI_NET_VUI_LCD_SetLogoScreen() { return SimScanner.ErrorNoDevice; }

        public static int GBMSAPI_NET_VUI_LCD_GetPressedButton(out byte PressedButton)
        {
            PressedButton = 0;
            return SimScanner.ErrorNoDevice;
        }
    }

    public static class GBMSAPI_NET_ScanSettingsRoutines
    {
        public static int GBMSAPI_NET_SetFrameRate2(uint ScanArea, uint FrameRateOptions, double FrameRate) { return SimScanner.NoError; }

        public static int GBMSAPI_NET_ROLL_EnableBlockComposition(bool Enable) { return SimScanner.NoError; }
    }

    public static class GBMSAPI_NET_ScanObjectsUtilities
    {
        // Object type bits (the rolled ones are the values the callers name).
        internal const uint FlatSingleFinger = 1, FlatSlap = 4, FlatPalm = 8, FlatJoint = 16,
            RolledFingerprint = 1024, RolledThenar = 8192, RolledJointTip = 16384;

        /// <summary>Object IDs as the callers number them: 1-10 flat fingers, 11-20 rolled fingers,
        /// 21-25 and 33 slaps, 26-31 palms, 34 and 85 thenar, 35-44 and 65-105 flat joint parts and
        /// segments, 45-64 rolled joints.</summary>
        public static uint GBMSAPI_NET_GetTypeFromObject(uint ScannedObjectID)
        {
            uint id = ScannedObjectID;
            if ((id >= 1 && id <= 10) || (id >= 75 && id <= 84)) return FlatSingleFinger;
            if (id >= 11 && id <= 20) return RolledFingerprint;
            if ((id >= 21 && id <= 25) || id == 33) return FlatSlap;
            if (id >= 26 && id <= 31) return FlatPalm;
            if (id == 34 || id == 85) return RolledThenar;
            if (id >= 45 && id <= 64) return RolledJointTip;
            if ((id >= 35 && id <= 44) || (id >= 65 && id <= 74) || (id >= 86 && id <= 105)) return FlatJoint;
            return 0;
        }
    }
}
