/*
 * Declares the P/Invoke entry points through which managed code reaches the scanner's native
 * library. They cover library setup, device listing and opening, capture, feature extraction,
 * matching, live and multi-finger capture, and format conversion. Calls that act on a device take
 * the IntPtr handle that ARAFPSCAN_OpenDevice writes back, so a successful open comes before any
 * of them. Results come back through caller-allocated byte arrays, IntPtr buffers and ref or out
 * values. Nothing here checks the int each call returns; that is left to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Entry points of the scanner's native library. Every call returns 0 on success or one of the
    /// TrustFingerErrorCode values.
    /// </summary>
    internal static class NativeMethod
    {
        /// <summary>
        /// A bare file name with no path, so the library is found through the normal DLL search
        /// when an entry point is first called. A missing library therefore shows up as
        /// DllNotFoundException at that first call, not when the class is first used.
        /// </summary>
        private const string Library = "TrustFinger.dll";

        /// <summary>
        /// None of these declarations sets CallingConvention, CharSet or SetLastError, so every
        /// entry point uses the P/Invoke defaults. Marshal.GetLastWin32Error carries no result of
        /// these calls.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_GlobalInit();
        [DllImport(Library)] internal static extern int ARAFPSCAN_GlobalFree();
        /// <summary>
        /// count is passed by ref, so the library sees the caller's starting value and whatever it
        /// writes replaces it. The index later given to GetDeviceDescription and OpenDevice is not
        /// checked against it here.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetDeviceCount(ref int count);
        /// <summary>
        /// The description is marshaled by ref, so NativeDeviceDescription must match the native
        /// structure field for field.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetDeviceDescription(int deviceIndex, ref NativeDeviceDescription description);
        /// <summary>
        /// The handle comes back through ref IntPtr and is the value every devHandle parameter
        /// below expects. CloseDevice also takes it by ref, so the library can overwrite the
        /// caller's copy.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_OpenDevice(ref IntPtr devHandle, int deviceIndex);
        [DllImport(Library)] internal static extern int ARAFPSCAN_CloseDevice(ref IntPtr devHandle);
        /// <summary>
        /// A managed bool parameter is marshaled as a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_EnableLFD(IntPtr devHandle, bool enable, int lfdLevel);
        [DllImport(Library)] internal static extern int ARAFPSCAN_CheckFingerLFD(IntPtr devHandle, byte[] imgData, int width, int height, int lfdLevel, ref float score);
        /// <summary>
        /// Byte arrays are pinned for the length of a call, so the library writes straight into
        /// them. In these two capture calls no length travels with data, so the array must already
        /// be large enough.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_CaptureRawData(IntPtr devHandle, int timeout, byte[] data);
        [DllImport(Library)] internal static extern int ARAFPSCAN_CaptureBitmapData(IntPtr devHandle, int timeout, byte[] data);
        /// <summary>
        /// Unlike raw and bitmap capture, the ISO and ANSI captures pass a ref length alongside the
        /// buffer.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_CaptureISOData(IntPtr devHandle, int timeout, int position, int compression, byte[] data, ref int dataLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_CaptureANSIData(IntPtr devHandle, int timeout, int position, int compression, byte[] data, ref int dataLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_SetISOANSICompressionFactor(IntPtr devHandle, float factor);
        /// <summary>
        /// ExtractFeature, ExtractANSIFeature and ExtractISOFeature take no length.
        /// GetANSIFeatureLength and GetISOFeatureLength are separate calls that read a length back
        /// from a feature buffer.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractFeature(IntPtr devHandle, int position, byte[] feature);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractFMCCSFeature(IntPtr devHandle, int position, byte[] feature, ref int featureLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractBioMove192Feature(IntPtr devHandle, int position, byte[] feature, ref int featureLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractANSIFeature(IntPtr devHandle, int position, byte[] feature);
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetANSIFeatureLength(byte[] feature, ref int featureLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractISOFeature(IntPtr devHandle, int position, byte[] feature);
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetISOFeatureLength(byte[] feature, ref int featureLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractISO2011Feature(IntPtr devHandle, int position, byte[] feature, ref int featureLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ExtractFeatureEx(IntPtr devHandle, int position, int featureType, byte[] feature, ref int featureLen);
        /// <summary>
        /// FIRToFeature is the only call that uses uint lengths, so neither firLen nor featureLen
        /// can be negative on the managed side.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_FIRToFeature(IntPtr devHandle, byte[] firData, uint firLen, byte[] feature, ref uint featureLen, int featureType);
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetLedStatus(IntPtr devHandle, int index, ref int status);
        [DllImport(Library)] internal static extern int ARAFPSCAN_SetLedStatus(IntPtr devHandle, int index, int status);
        [DllImport(Library)] internal static extern int ARAFPSCAN_GeneralizeTemplate(IntPtr devHandle, byte[] feature1, byte[] feature2, byte[] feature3, byte[] result);
        /// <summary>
        /// Quality and NFIQ score take no device handle and come back through out byte, so C# sees
        /// them as 0 to 255.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_ImgQuality(int width, int height, byte[] raw, out byte quality);
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetNFIQScore(int width, int height, byte[] raw, out byte score);
        /// <summary>
        /// The algorithm handle written here is the first argument Verify takes. It is separate
        /// from any device handle.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_CreateAlgorithmContext(ref IntPtr algorithmHandle);
        /// <summary>
        /// similarity and isMatched are out ints, and isMatched is not a bool, so callers compare
        /// it themselves.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_Verify(IntPtr handle, int level, byte[] source, byte[] target, out int similarity, out int isMatched);
        [DllImport(Library)] internal static extern int ARAFPSCAN_BeginLiveCapture(IntPtr devHandle);
        [DllImport(Library)] internal static extern int ARAFPSCAN_LiveCaptureRawData(IntPtr devHandle, byte[] data);
        [DllImport(Library)] internal static extern int ARAFPSCAN_LiveCaptureBitmap(IntPtr devHandle, byte[] data);
        [DllImport(Library)] internal static extern int ARAFPSCAN_EndLiveCapture(IntPtr devHandle);
        [DllImport(Library)] internal static extern int ARAFPSCAN_GetFingerPrintAlgorithmVersion(byte[] version);
        /// <summary>
        /// param is passed by value, so a copy of the struct is marshaled for this call and later
        /// managed changes to it are not seen here.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_MultiFingerStartAcquisition(IntPtr devHandle, stMultiFingerParam param, MultiFinger_NET_AcquisitionEventsManagerCallbackInterface callback);
        [DllImport(Library)] internal static extern int ARAFPSCAN_MultiFingerStopAcquisition(IntPtr devHandle);
        [DllImport(Library)] internal static extern int ARAFPSCAN_MultiFingerSetDryWetFingerLevel(IntPtr devHandle, EnDryWetFingerLevelType level);
        [DllImport(Library)] internal static extern int ARAFPSCAN_MultiFingerGetDryWetFingerLevel(IntPtr devHandle);
        /// <summary>
        /// SetMissingFingers and SetLCDImage take no device handle, unlike the other MultiFinger
        /// calls.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_MultiFingerSetMissingFingers(byte missingFingerMask);
        [DllImport(Library)] internal static extern int ARAFPSCAN_MultiFingerSetLCDImage(int opType, int result);
        [DllImport(Library)] internal static extern int ARAFPSCAN_SetFeatureType(IntPtr devHandle, int featureType);
        /// <summary>
        /// WriteUserInfo passes its length by value, while ReadUserInfo passes it by ref so the
        /// read can report a length back.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_WriteUserInfo(IntPtr devHandle, byte[] userInfo, int userInfoLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ReadUserInfo(IntPtr devHandle, byte[] userInfo, ref int userInfoLen);
        [DllImport(Library)] internal static extern int ARAFPSCAN_ImgMode(IntPtr devHandle, int imgModeType);
        /// <summary>
        /// Output goes to an IntPtr rather than a byte[], so the caller supplies unmanaged memory
        /// and copies the result out. fingerPos is a byte here but an int position in the capture
        /// calls.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_RawToISO(byte[] raw, int width, int height, byte fingerPos, int compression, IntPtr iso, ref int isoLen, ushort deviceId, float factor);
        [DllImport(Library)] internal static extern int ARAFPSCAN_RawToISO2011(byte[] raw, int width, int height, byte fingerPos, int compression, IntPtr iso, ref int isoLen, ushort deviceId, float factor);
        [DllImport(Library)] internal static extern int ARAFPSCAN_RawToANSI(byte[] raw, int width, int height, byte fingerPos, int compression, IntPtr ansi, ref int ansiLen, ushort deviceId, float factor);
        /// <summary>
        /// The WSQ conversion takes a double bitrate, while the ISO, ANSI and JPEG conversions take
        /// a float factor.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_RawToWSQ(byte[] raw, int width, int height, int dpi, double bitrate, IntPtr wsq, ref int wsqLen);
        /// <summary>
        /// RawToBitmap and BitmapToRaw put both buffers before width and height, unlike the RawTo*
        /// calls that start with raw, width and height.
        /// </summary>
        [DllImport(Library)] internal static extern int ARAFPSCAN_RawToBitmap(byte[] raw, byte[] bmp, int width, int height);
        [DllImport(Library)] internal static extern int ARAFPSCAN_BitmapToRaw(byte[] bmp, byte[] raw, int width, int height);
        [DllImport(Library)] internal static extern int ARAFPSCAN_RawToJPEGorJPEG2000(int jpegType, byte[] raw, int width, int height, float factor, IntPtr jpeg, ref int jpegLen);
    }
}
