/*
 * Declares the P/Invoke signatures for the RealScan scanner library and the enum values passed to
 * it. RS_InitSDK reports how many devices exist. RS_InitDevice turns an index below that count
 * into the handle the device calls take, and RS_ExitDevice releases it. Captured images travel as
 * native IntPtr buffers between the capture, segmentation, bitmap and WSQ calls.
 */
using System;
using System.Runtime.InteropServices;

namespace RealScan
{
    // Values handed to RS_SetCaptureBeep.
    public enum CAPTURE_BEEP_SPEAKER
    {
        BEEP_SPEAKER_ALL = 0
    }

    public enum CAPTURE_BEEP_MODE
    {
        capture_beep_white_pixel_finger_placed = 0
    }

    // Capture mode and LED values handed to RS_SetCaptureMode and RS_SetModeLED.
    public enum CaptureMode
    {
        LED_OFF = 0,
        WSQ_FINGERPRINT = 1,
        LED_BLUE = 2
    }

    // Entry points of the RealScan device library called by componente_suprema. Every RS_ call
    // returns 0 on success or a negative error code.
    public static class RealScanSDK
    {
        /// <summary>
        /// Every import resolves this one library name, so the DLL must be on the process's native
        /// search path by the first call.
        /// </summary>
        private const string Lib = "RealScan.dll";

        [DllImport(Lib)] public static extern int RS_InitSDK(string configFile, int option, ref int numOfDevice);
        [DllImport(Lib)] public static extern int RS_InitDevice(int deviceIndex, ref int deviceHandle);
        [DllImport(Lib)] public static extern int RS_ExitDevice(int deviceHandle);
        [DllImport(Lib)] public static extern int RS_GetDeviceInfo(int deviceHandle, ref RSDeviceInfo deviceInfo);
        [DllImport(Lib)] public static extern int RS_GetErrString(int errorCode, ref string errorMessage);
        [DllImport(Lib)] public static extern int RS_SetCaptureBeep(int deviceHandle, int speaker, int volume, int beepMode);
        [DllImport(Lib)] public static extern int RS_SetCaptureMode(int deviceHandle, int captureMode, int captureOption, bool withPreview);
        [DllImport(Lib)] public static extern int RS_SetCaptureModeWithDir(int deviceHandle, int captureMode, int width, int height, bool withPreview);
        [DllImport(Lib)] public static extern int RS_SetMinimumFinger(int deviceHandle, int minimumFinger);
        [DllImport(Lib)] public static extern int RS_SetModeLED(int deviceHandle, int ledMode, bool blink);
        [DllImport(Lib)] public static extern int RS_GetImageSize(int deviceHandle, ref int width, ref int height);
        [DllImport(Lib)] public static extern int RS_SetViewWindow(int deviceHandle, IntPtr windowHandle, RSRect rect, bool autoContrast);
        /// <summary>
        /// The marshaler builds a native thunk for the delegate but does not keep the delegate
        /// alive. The caller must hold a reference for as long as the device may call back, or the
        /// garbage collector may collect it.
        /// </summary>
        [DllImport(Lib)] public static extern int RS_RegisterCaptureDataCallback(int deviceHandle, CaptureDataCallback callback);
        [DllImport(Lib)] public static extern int RS_StartCapture(int deviceHandle, bool autoCapture, int timeout);
        [DllImport(Lib)] public static extern int RS_AbortCapture(int deviceHandle);
        /// <summary>
        /// The overlay handle comes back through the ref parameter and is what RS_ShowOverlay
        /// takes. RS_RemoveAllOverlay clears overlays by device handle instead.
        /// </summary>
        [DllImport(Lib)] public static extern int RS_AddOverlayQuadrangle(int deviceHandle, ref RSOverlayQuadrangle overlay, ref int overlayHandle);
        [DllImport(Lib)] public static extern int RS_ShowOverlay(int overlayHandle, bool show);
        [DllImport(Lib)] public static extern int RS_RemoveAllOverlay(int deviceHandle);
        [DllImport(Lib)] public static extern int RS_FreeImageData(IntPtr imageData);
        /// <summary>
        /// The caller allocates the byte array. Being blittable, it is pinned for the call, so the
        /// library writes the bitmap straight into it.
        /// </summary>
        [DllImport(Lib)] public static extern int RS_SaveBitmapMem(IntPtr imageData, int width, int height, byte[] bitmapBuffer);
        /// <summary>
        /// The WSQ output goes to a caller-supplied native buffer. wsqLength is passed by ref, so
        /// the library can report the encoded size through it.
        /// </summary>
        [DllImport(Lib)] public static extern int RS_EncodeWSQ(IntPtr imageData, int width, int height, float ratio, IntPtr wsqBuffer, ref int wsqLength);

        /// <summary>
        /// Each of the four finger images comes back with its own width and height, and
        /// numOfFingers tells how many slots hold data.
        /// </summary>
        [DllImport(Lib)]
        public static extern int RS_Segment4(IntPtr imageData, int width, int height, int slapType, ref int numOfFingers, ref IntPtr slapInfo,
            ref IntPtr image1, ref int width1, ref int height1, ref IntPtr image2, ref int width2, ref int height2,
            ref IntPtr image3, ref int width3, ref int height3, ref IntPtr image4, ref int width4, ref int height4);

        /// <summary>
        /// Same split, but every segment has the fixed segmentWidth by segmentHeight the caller
        /// gives.
        /// </summary>
        [DllImport(Lib)]
        public static extern int RS_Segment4WithSize(IntPtr imageData, int width, int height, int slapType, ref int numOfFingers, ref IntPtr slapInfo,
            ref IntPtr image1, ref IntPtr image2, ref IntPtr image3, ref IntPtr image4, int segmentWidth, int segmentHeight);

        // Client area of a window; only right and bottom are read.
        [DllImport("user32.dll")] public static extern bool GetClientRect(IntPtr windowHandle, ref RSRect rect);
    }
}
