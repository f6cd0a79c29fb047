#pragma warning disable CS1591

#region Using Directives
using System;
using System.Runtime.InteropServices;
#endregion

namespace Ixdelor.TrustFinger
{
    #region MultiFinger Structs

    /// <summary>
    /// Pack=1 with seven ints gives a 28-byte block that the native side reads field by field, so
    /// fields must not be reordered.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Pack=1)]
    public struct stMultiFingerParam
    {
        public int operationType;
        public int featureFormat;
        public int duration;
        public int IQThreshold;
        public int ContrastThreshold;
        public int cutImgW;
        public int cutImgH;

    }

    /// <summary>
    /// Field order and fixed sizes must match the native layout; a string longer than SizeConst
    /// less one is cut to fit its terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct NativeDeviceDescription
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SerialNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Manufacturer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string ProductModel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string FirmwareVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string HardwareVersion;
        /// <summary>
        /// With default packing, padding may come before the bools after the UInt16 DeviceId.
        /// </summary>
        public Int32 ImagePixelWidth;
        public Int32 ImagePixelHeight;
        public Int32 Resolution;
        public UInt16 DeviceId;
        /// <summary>
        /// I1 marshals each flag as a single byte instead of the four-byte default for Boolean.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsUSBSupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsUARTSupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsSPISupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsLedSupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsTrustMeSupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsTrustAFISSupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean IsTrustLinkSupported;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean Reserved0;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean Reserved1;
        [MarshalAs(UnmanagedType.I1)]
        public Boolean Reserved2;
    }

    /// <summary>
    /// Pack=1 leaves no padding, so the IntPtr fields sit at offsets that depend on the process bit
    /// width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NativeSegmentImagDesc
    {
        public int SubFingerWidth;      //Single Finger image of width
        public int SubFingerHeight;     //Single fingerprint image height
        public int FingerTopLeftX;      //Fingerprint upper left corner X coordinates
        public int FingerTopLeftY;      //Fingerprint upper left corner Y coordinates
        public int RollPostionX;
        //Reserve.
        //FLAT today as the X-axis distance between each finger of the fingerprint and original Flat fingerprint (on the left negative, positive on the right).
        //ROLL today as the distance from the nail to the fingerprint 1/3 (the result of a fingerprint image width divided by 3)
        public int Quality;
        //Fingerprints matter quality ([0 ~ 100]individual fingers quality, if fingerprint image error finger, quality = -1)
        public int FingerPos;
        //left:'6','7','8','9','10',(flat:6-10,roll:16-20) right:'1','2','3','4','5'(flet:1-5,roll:11-15)
        public int Contrast;
        /// <summary>
        /// FeatureLength and FirLength give the byte counts to copy from FeatureData and FirData.
        /// </summary>
        public int FeatureLength;
        public int FirLength;
        public IntPtr SegmentImagePtr;
        //FingerPrint images
        public IntPtr FeatureData;
        //Extracted characteristics of data, according to a finger: the number < 0; distinguishing Flat and Roll set Global property.
        public IntPtr FirData;
        /// <summary>
        /// NativeFPInfo has no Pack setting of its own, but it holds only ints, so it is the same
        /// size either way.
        /// </summary>
        public NativeFPInfo segFPinfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NativeSegmentImagDesc_FOUR
    {
        /// <summary>
        /// The native side always supplies exactly four segments; segmentedNum tells how many are
        /// filled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
        public NativeSegmentImagDesc[] nativeSegmentImagDescs;
    }

    /// <summary>
    /// Coordinates are stored Y before X in each pair.
    /// </summary>
    public struct NativeFPInfo
    {
        public int centerY;
        public int centerX;
        public int centerD;
        public int quality;
        public int ulY;
        public int ulX;
        public int urY;
        public int urX;
        public int llY;
        public int llX;
        public int lrY;
        public int lrX;
    }
    #endregion
}

#pragma warning restore CS1591
