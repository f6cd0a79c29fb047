using System;
using System.Runtime.InteropServices;

namespace RealScan
{
    // Structure for Slap image information.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RSSlapInfoArray
    {
        /// <summary>
        /// Four slap entries, which matches the four buffers freed in
        /// RSHelper.ReleaseSegmentationResources.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public RSSlapInfo[] RSSlapInfoA;
    }

    // Structure for Point.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSPoint
    {
        /// <summary>
        /// Two ints, 8 bytes. Field order and type must match the native point for every struct
        /// that embeds it.
        /// </summary>
        public int x, y;
    }

    // Structure for rectangle.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSRect
    {
        /// <summary>
        /// With sequential layout, field order defines the native layout, so reordering these
        /// fields misreads the rectangle.
        /// </summary>
        public int x, y;
        public int right, bottom;
        public int left, top;
    }

    // Structure for SDK information.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSSDKInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] product;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] version;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] buildDate;

        /// <summary>
        /// Reserved arrays pad each struct to its native size, so every SizeConst must stay exact
        /// or the later fields shift.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public int[] reserved;
    }

    // Structure for device information.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RSDeviceInfo
    {
        /// <summary>
        /// Filled through ref by RS_GetDeviceInfo. Each text field is a raw 16-byte array, not a
        /// managed string.
        /// </summary>
        public int deviceType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] productName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] deviceID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] firmwareVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] HardwareVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public int[] reserved;
    }

    // Structure for cross overlay.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSOverlayCross
    {
        public RSPoint centerPos;
        public int rangeX;
        public int rangeY;
        /// <summary>
        /// UInt64 occupies 8 bytes; narrowing it would shift width and reserved.
        /// </summary>
        public UInt64 color;
        public int width;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public int[] reserved;
    }

    // Structure for line overlay.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSOverlayLine
    {
        public RSPoint startPos;
        public RSPoint endPos;
        public UInt64 color;
        public int width;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public int[] reserved;
    }

    // Structure for qudrangle overlay.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSOverlayQuadrangle
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public RSPoint[] pos;

        public UInt64 color;
        public int width;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public int[] reserved;
    }

    // Structure for text overlay.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSOverlayText
    {
        public RSPoint pos;
        public int alignment;

        /// <summary>
        /// A fixed 128-byte buffer; fontName below is a fixed 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] text;

        public int fontSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] fontName;

        public UInt64 color;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public int[] reserved;
    }

    // Structure for a Slap image information.
    [StructLayout(LayoutKind.Sequential)]
    public struct RSSlapInfo
    {
        /// <summary>
        /// Copied into AcquiredImage.FingerId without translation.
        /// </summary>
        public int fingerType;  //RS_FINGER_ID

        /// <summary>
        /// Always four points, copied one by one into AcquiredImage.PosPoints.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public RSPoint[] fingerPosition;     // the position of the finger in input Slap image

        /// <summary>
        /// Stored as AcquiredImage.NistQuality.
        /// </summary>
        public int imageQuality;
        public int rotation;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public int[] reserved;
    }

    // Callback for capture with slap image.
    public delegate void CaptureDataCallback(int deviceHandle, int errorCode, IntPtr imageData, int imageWidth, int imageHeight);

    // Callback for preview with slap image.
    public delegate void RSPreviewDataCallback(int deviceHandle, int errorCode, IntPtr imageData, int imageWidth, int imageHeight);

    //Callback for preview with advanced quality and status.
    public delegate void RSAdvPreviewCallback(int deviceHandle, int errorCode, IntPtr imageData, int imageWidth, int imageHeight, int quality, int status);

    // Callback for keypad pressed event.
    public delegate void RSKeypadCallback(int deviceHandle, UInt32 keyCode);

    // Use with RS_SetKeyCallbackInt. Same as RSKeypadCallback with int.
    public delegate void RSKeypadCallbackInt(int deviceHandle, UInt32 keyCode);

    // Callback for capture with one finger image.
    public delegate void RSCaptureCallback(int deviceHandle, int errorCode, IntPtr imageData);

    // Callback for processing image from callback.
    public delegate void RSRawCaptureCallback(int errorCode, IntPtr imageData, int imageWidth, int imageHeight);

    // Callback for preview with byte array.
    public delegate void RSRawPreviewCallback(int errorCode, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] imageData, int imageWidth, int imageHeight);

    // Callback for preview with sdvanced quality and status.
    public delegate void RSRawAdvPreviewCallback(int errorCode, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] imageData, int imageWidth, int imageHeight, int quality, int status);
}
