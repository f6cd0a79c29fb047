using System;
using System.Text;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// ANSI fingerprint feature.
    /// </summary>
    public class ANSIFingerprintFeature : IFingerprintFeature
    {
        /// <summary>
        /// The array and length are stored as given, with no null check and no check that len
        /// matches the array length.
        /// </summary>
        public ANSIFingerprintFeature(Byte[] fearture, Int32 len)
        {
            this.FeatureData = fearture;
            this.Length = len;
        }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Get the feature raw data.
        /// </summary>
        public Byte[] FeatureData { get; private set; }

        /// <summary>
        /// Get the feature length.
        /// </summary>
        public Int32 Length { get; private set; }
    }

    /// <summary>
    /// Abstraction fingerprint image class.
    /// </summary>
    public class ANSIFingerprintImage : IFingerprintImageData
    {
        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public ANSIFingerprintImage(Byte[] fmd)
        {
            // Null is rejected here, so FingerprintImageData is never null for this type.
            if (fmd == null)
                throw new ArgumentNullException("fmd");

            this.FingerprintImageData = fmd;
        }

        /// <summary>
        /// Get image width.
        /// </summary>
        public Int32 Width { get; internal set; }

        /// <summary>
        /// Get image height.
        /// </summary>
        public Int32 Height { get; internal set; }

        /// <summary>
        /// Get image raw data.
        /// </summary>
        public Byte[] FingerprintImageData { get; private set; }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Fake finger indicator.
        /// </summary>
        public IsFakeFinger FakeFingerStatus { get; set; } = IsFakeFinger.FALSE;

        /// <summary>
        /// Get ISO IMG Image Compression Algorithm.
        /// </summary>
        public ISOImageCompressionAlgorithm CompressionAlgorithm { get; set; }

        /// <summary>
        /// Save the current image with the given file name.
        /// </summary>
        public void Save(String fileName)
        {
            // Writes the stored bytes unchanged, overwriting any existing file with that name.
            System.IO.File.WriteAllBytes(fileName, this.FingerprintImageData);
        }
    }

    /// <summary>
    /// BioMove-192 algorithm fingerprint feature.
    /// </summary>
    public class BioMove192FingerprintFeature : IFingerprintFeature
    {
        /// <summary>
        /// Stored without checks; Length is taken from the caller and may differ from the array
        /// length.
        /// </summary>
        public BioMove192FingerprintFeature(Byte[] fearture, Int32 length)
        {
            this.FeatureData = fearture;
            this.Length = length;
        }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Get the feature raw data.
        /// </summary>
        public Byte[] FeatureData { get; private set; }

        /// <summary>
        /// Get the feature length.
        /// </summary>
        public Int32 Length { get; private set; }
    }

    /// <summary>
    /// BMP fingerprint image data.
    /// </summary>
    public class BmpFingerprintImageData : IFingerprintImageData
    {

        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public BmpFingerprintImageData(Byte[] fmd)
        {
            // Null is rejected, so FingerprintImageData is never null after construction.
            if (fmd == null)
                throw new ArgumentNullException("fmd");

            this.FingerprintImageData = fmd;
        }

        /// <summary>
        /// Get image raw data.
        /// </summary>
        public Byte[] FingerprintImageData { get; private set; }

        /// <summary>
        /// Get image width.
        /// </summary>
        public Int32 Width { get; internal set; }

        /// <summary>
        /// Get image height.
        /// </summary>
        public Int32 Height { get; internal set; }

        /// <summary>
        /// Fake finger indicator.
        /// </summary>
        public IsFakeFinger FakeFingerStatus { get; set; } = IsFakeFinger.FALSE;

        /// <summary>
        /// Save the current image with the given file name.
        /// </summary>
        public void Save(String fileName)
        {
            System.IO.File.WriteAllBytes(fileName, this.FingerprintImageData);
        }
    }

    /// <summary>
    /// Fingerprint feature EX type, acquired by <see cref="TrustFingerManager.TemplateExtractEx(Byte[], Int32, Int32)"/>.
    /// </summary>
    /// <remarks>
    /// Maximum feature data size: 512KB.
    /// </remarks>
    public class FingerprintFeatureEx : IFingerprintFeature
    {
        /// <summary>
        /// Stored without checks; Length is the caller's value, not derived from the array.
        /// </summary>
        public FingerprintFeatureEx(Byte[] fearture, Int32 length)
        {
            this.FeatureData = fearture;
            this.Length = length;
        }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Get the feature raw data.
        /// </summary>
        public Byte[] FeatureData { get; private set; }

        /// <summary>
        /// Get the feature length.
        /// </summary>
        public Int32 Length { get; private set; }
    }

    /// <summary>
    /// Finger fingerprint feature.
    /// </summary>
    public class FMCCSFingerprintFeature : IFingerprintFeature
    {

        /// <summary>
        /// Stored without checks; Length is taken from the caller.
        /// </summary>
        public FMCCSFingerprintFeature(Byte[] fearture, Int32 length)
        {
            this.FeatureData = fearture;
            this.Length = length;
        }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Get the feature raw data.
        /// </summary>
        public Byte[] FeatureData { get; private set; }

        /// <summary>
        /// Get the feature length.
        /// </summary>
        public Int32 Length { get; private set; }
    }

    /// <summary>
    /// The exception thrown by <see cref="TrustFingerDevice.CaptureSingleRawFingerprint(TrustFingerErrorCode)"/> or 
    /// <see cref="TrustFingerDevice.CaptureSingleFingerprint(TrustFingerEncodeType)"/>.
    /// </summary>
    public class CaptureException : Exception
    {
        /// <summary>
        /// Initializes an instance of CaptureException class.
        /// </summary>
        /// <param name="message">The error message.</param>
        public CaptureException(String message) :
            base(message)
        {
        }
    }

    /// <summary>
    /// The device description.
    /// </summary>
    /// <remarks>Call <see cref="TrustFingerDevice.GetDeviceDescription"/> to get a timely instance.</remarks>
    public class DeviceDescription
    {
        /// <summary>
        /// The device serial number.
        /// </summary>
        public String SerialNumber { get; set; }

        /// <summary>
        /// The device manufacturer.
        /// </summary>
        public String Manufacturer { get; set; }

        /// <summary>
        /// The device product name.
        /// </summary>
        public String ProductName { get; set; }

        /// <summary>
        /// The device product model.
        /// </summary>
        public String ProductModel { get; set; }

        /// <summary>
        /// The device firmware version.
        /// </summary>
        public String FirmwareVersion { get; set; }

        /// <summary>
        /// The device hardware version.
        /// </summary>
        public String HardwareVersion { get; set; }

        /// <summary>
        /// The device image pixel width.
        /// </summary>
        public Int32 ImagePixelWidth { get; set; }

        /// <summary>
        /// The device image pixel height.
        /// </summary>
        public Int32 ImagePixelHeight { get; set; }

        /// <summary>
        /// The device image resoluation.
        /// </summary>
        public Int32 Resolution { get; set; }

        /// <summary>
        /// The device ID.
        /// </summary>
        public UInt16 DeviceId { get; set; }

        /// <summary>
        /// The USB whether is supported.
        /// </summary>
        public Boolean IsUSBSupported { get; set; }

        /// <summary>
        /// The UART whether is supported.
        /// </summary>
        public Boolean IsUARTSupported { get; set; }

        /// <summary>
        /// The SPI whether is supported.
        /// </summary>
        public Boolean IsSPISupported { get; set; }

        /// <summary>
        /// The LED state .
        /// </summary>
        public Boolean IsLedSupported { get; internal set; }

        /// <summary>
        /// The TRUSTME algorithm  whether is supported.
        /// </summary>
        public Boolean IsTrustMeSupported { get; internal set; }

        /// <summary>
        /// The BIO_MINI whether is supported.
        /// </summary>
        public Boolean IsTrustAFISSupported { get; internal set; }

        /// <summary>
        /// The TRUST_ME_CSD whether is supported.
        /// </summary>
        public Boolean IsTrustLinkSupported { get; internal set; } = false;

        /// <summary>
        /// Reverved bit.
        /// </summary>
        public Boolean Reserved0 { get; internal set; }

        /// <summary>
        /// Reverved bit.
        /// </summary>
        public Boolean Reserved1 { get; internal set; }

        /// <summary>
        /// Reverved bit.
        /// </summary>
        public Boolean Reserved2 { get; internal set; }

        /// <summary>
        /// Copies every field of the native description into this object, including the
        /// internal-set capability flags that callers cannot set themselves.
        /// </summary>
        internal void Clone(NativeDeviceDescription nativeDevice)
        {
            this.SerialNumber = nativeDevice.SerialNumber;
            this.ProductName = nativeDevice.ProductName;
            this.ProductModel = nativeDevice.ProductModel;
            this.Manufacturer = nativeDevice.Manufacturer;
            this.FirmwareVersion = nativeDevice.FirmwareVersion;
            this.HardwareVersion = nativeDevice.HardwareVersion;
            this.ImagePixelWidth = nativeDevice.ImagePixelWidth;
            this.ImagePixelHeight = nativeDevice.ImagePixelHeight;
            this.Resolution = nativeDevice.Resolution;
            this.DeviceId = nativeDevice.DeviceId;
            this.IsUSBSupported = nativeDevice.IsUSBSupported;
            this.IsUARTSupported = nativeDevice.IsUARTSupported;
            this.IsSPISupported = nativeDevice.IsSPISupported;
            this.IsLedSupported = nativeDevice.IsLedSupported;
            this.IsTrustMeSupported = nativeDevice.IsTrustMeSupported;
            this.IsTrustAFISSupported = nativeDevice.IsTrustAFISSupported;
            this.IsTrustLinkSupported = nativeDevice.IsTrustLinkSupported;
            this.Reserved0 = nativeDevice.Reserved0;
            this.Reserved1 = nativeDevice.Reserved1;
            this.Reserved2 = nativeDevice.Reserved2;
        }
    }

    /// <summary>
    /// Fingerprint feature acquired by <see cref="TrustFingerManager.TemplateExtractEx(Byte[], Int32, Int32)"/>.
    /// </summary>
    /// <remarks>
    /// Maximum feature data size: 4KB.
    /// </remarks>
    public class FingerprintFeature : IFingerprintFeature
    {

        /// <summary>
        /// Stored without checks; Length is taken from the caller.
        /// </summary>
        public FingerprintFeature(Byte[] fearture, Int32 length)
        {
            this.FeatureData = fearture;
            this.Length = length;
        }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Get the feature raw data.
        /// </summary>
        public Byte[] FeatureData { get; private set; }

        /// <summary>
        /// Get the feature length.
        /// </summary>
        public Int32 Length { get; private set; }
    }

    /// <summary>
    /// The fingerprint image operation helper.
    /// </summary>
    public class FingerprintImageHelper
    {
        /// <summary>
        /// Convert raw data to ISO template.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <remarks>Note, must not use raw data acquired by live capture.</remarks>
        /// <param name="width">The covert image width.</param>
        /// <param name="height">The covert image Height.</param>
        /// <param name="fingerPos">The finger position.</param>
        /// <param name="deviceid">The device ID.</param>
        /// <param name="Imgcompressalg">The image compression type.</param>
        /// <returns>The ISO template data.</returns>
        public static Byte[] RawToISO(Byte[] rawData, int width, int height, FingerPosition fingerPos, int Imgcompressalg, UInt16 deviceid)
        {
            // The native call writes the template into this unmanaged block, sized width * height
            // + height bytes; for a 256 x 360 image that is 92,520 bytes. The call reports the
            // bytes it wrote in iLEN, which must not exceed this size.
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(width * height + height);
            Int32 iLEN = 0;
            // The trailing 15.0f is passed on every conversion in this helper, and the finger
            // position is narrowed to a single byte for the native signature.
            Int32 ret = NativeMethod.ARAFPSCAN_RawToISO(rawData, width, height, (Byte)fingerPos, Imgcompressalg, p, ref iLEN, deviceid, 15.0f);
            // The result is sized from iLEN as returned, so a call that fails before writing
            // leaves iLEN at 0 and yields an empty array before the exception below is thrown.
            byte[] bytes = new byte[iLEN];
            System.Runtime.InteropServices.Marshal.Copy(p, bytes, 0, iLEN);
            // The unmanaged block is freed before the return code is checked, so it is released on
            // both paths; an exception thrown by the copy above would skip this line.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
            // The error is raised only after the copy and free, so a nonzero return never hands
            // back partial data but still consumes the allocation step.
            if (ret != 0)
                throw new TrustFingerException(ret);

            return bytes;
        }

        /// <summary>
        /// Convert raw data to ISO 2011 template.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <remarks>Note, must not use raw data acquired by live capture.</remarks>
        /// <param name="width">The covert image width.</param>
        /// <param name="height">The covert image Height.</param>
        /// <param name="fingerPos">The finger position.</param>
        /// <returns>The ISO template data.</returns>
        public static Byte[] RawToISO2011(Byte[] rawData, int width, int height, FingerPosition fingerPos, int Imgcompressalg, UInt16 deviceid)
        {
            // Same sizing rule as RawToISO: width * height + height bytes of unmanaged output
            // space.
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(width * height + height);
            Int32 iLEN = 0;
            // Uses the 2011 native conversion with the same fixed 15.0f argument and byte-sized
            // finger position as RawToISO.
            Int32 ret = NativeMethod.ARAFPSCAN_RawToISO2011(rawData, width, height, (Byte)fingerPos, Imgcompressalg, p, ref iLEN, deviceid, 15.0f);
            byte[] bytes = new byte[iLEN];
            System.Runtime.InteropServices.Marshal.Copy(p, bytes, 0, iLEN);
            // Freed before checking ret so the block is released whether or not the native call
            // succeeded.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
            if (ret != 0)
                throw new TrustFingerException(ret);

            return bytes;
        }

        /// <summary>
        /// Convert raw data to ANSI template.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <remarks>Note, must not use raw data acquired by live capture.</remarks>
        /// <param name="width">The covert image width.</param>
        /// <param name="height">The covert image Height.</param>
        /// <param name="fingerPos">The finger position.</param>
        /// <param name="Imgcompressalg">Image Compression Type.</param>
        /// <param name="deviceid">The device ID.</param>
        /// <returns>The ANSI template data.</returns>
        public static Byte[] RawToANSI(Byte[] rawData, int width, int height, FingerPosition fingerPos, int Imgcompressalg, UInt16 deviceid)
        {
            // Same sizing rule as the ISO conversions: width * height + height bytes for the ANSI
            // output.
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(width * height + height);
            Int32 iLEN = 0;
            // The ANSI conversion takes the same argument layout as the ISO ones, including the
            // fixed 15.0f value.
            Int32 ret = NativeMethod.ARAFPSCAN_RawToANSI(rawData, width, height, (Byte)fingerPos, Imgcompressalg, p, ref iLEN, deviceid, 15.0f);
            byte[] bytes = new byte[iLEN];
            System.Runtime.InteropServices.Marshal.Copy(p, bytes, 0, iLEN);
            // Released before the error check so a failing return code does not leave the block
            // allocated.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
            if (ret != 0)
                throw new TrustFingerException(ret);

            return bytes;
        }

        /// <summary>
        /// Convert raw data to WSQ.
        /// </summary>
        /// <param name="raw">The raw data to convert.</param>
        /// <param name="bitrate">The bit rate.</param>
        /// <param name="width">The covert image width.</param>
        /// <param name="height">The covert image Height.</param>
        /// <param name="dpi">The image DPI.</param>
        /// <returns>The WSQ data.</returns>
        public static Byte[] RawToWSQ(Byte[] raw, Double bitrate, Int32 width, Int32 height, Int32 dpi)
        {

            // A null input is reported as TrustFingerException with code 10 rather than
            // ArgumentNullException, unlike the image data constructors in this file.
            if (raw == null)
                throw new TrustFingerException(10);

            Int32 rawLength = raw.Length;

            // The WSQ output buffer is width * height bytes, without the extra height bytes the
            // template conversions reserve; a 256 x 360 image gets 92,160 bytes.
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(width * height);
            Int32 iSize = 0;

            // iSize comes back as the number of WSQ bytes written and drives both the managed
            // array size and the copy length.
            Int32 ret = NativeMethod.ARAFPSCAN_RawToWSQ(raw, width, height, dpi, bitrate, p, ref iSize);
            byte[] bytes = new byte[iSize];
            System.Runtime.InteropServices.Marshal.Copy(p, bytes, 0, iSize);
            // Freed before the return code is inspected, so the unmanaged block never outlives
            // this call on the normal path.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p);

            if (ret != 0)
                throw new TrustFingerException(ret);

            return bytes;
        }

        /// <summary>
        /// Convert raw data to bitmap.
        /// </summary>
        /// <param name="rawData">The raw data to convert.</param>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        /// <returns>The bitamp data byte array.</returns>
        public static Byte[] RawToBitmap(Byte[] rawData, Int32 width, Int32 height)
        {
            // Null input maps to TrustFingerException code 10, matching RawToWSQ.
            if (rawData == null)
                throw new TrustFingerException(10);

            // The bitmap is the raw pixels plus 1078 header bytes: a 54-byte file and info header
            // and a 1024-byte, 256-entry palette for 8-bit greyscale. A 256 x 360 raw image of
            // 92,160 bytes gives a 93,238-byte bitmap. The native call fills this managed array
            // directly, so no unmanaged buffer is needed.
            Byte[] bmp = new Byte[rawData.Length + 1078];
            int ret = NativeMethod.ARAFPSCAN_RawToBitmap(rawData, bmp, width, height);

            if (ret != 0)
                throw new TrustFingerException(ret);

            return bmp;
        }

        /// <summary>
        /// Convert bitamp data to raw data.
        /// </summary>
        /// <param name="bmpData">The bitmap data.</param>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        /// <returns>The raw data byte array.</returns>
        public static Byte[] BitmapToRaw(Byte[] bmpData, Int32 width, Int32 height)
        {
            // Null input maps to TrustFingerException code 10.
            if (bmpData == null)
                throw new TrustFingerException(10);

            // The raw size is taken as the bitmap length minus the same 1078 header bytes
            // RawToBitmap adds, so a bitmap shorter than 1078 bytes gives a negative size and the
            // array allocation throws before the native call.
            Byte[] raw = new Byte[bmpData.Length - 1078];
            int ret = NativeMethod.ARAFPSCAN_BitmapToRaw(bmpData, raw, width, height);

            if (ret != 0)
                throw new TrustFingerException(ret);

            return raw;
        }

        /// <summary>
        /// Convert raw data raw jpeg data.
        /// </summary>
        /// <param name="jpegType">The jpeg type.</param>
        /// <param name="rawData">The raw data to convert.</param>
        /// <param name="width">The image width.</param>
        /// <param name="height">The image height.</param>
        /// <param name="jpegLen">The jpeg length.</param>
        /// <returns>The jpeg raw data.</returns>
        public static Byte[] RawToJpeg(Int32 jpegType, Byte[] rawData, Int32 width, Int32 height,ref int jpegLen)
        {
            // Sized like the template conversions, width * height + height bytes. jpegLen is both
            // an input and the length the native call reports, and that reported length sizes the
            // copy below.
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocHGlobal(width * height + height);
            // jpegType picks between JPEG and JPEG 2000 in the native call; the fixed 15.0f is
            // passed here as in the other conversions.
            Int32 ret = NativeMethod.ARAFPSCAN_RawToJPEGorJPEG2000(jpegType, rawData, width, height, 15.0f, p, ref jpegLen);
            byte[] jpeg = new byte[jpegLen];
            System.Runtime.InteropServices.Marshal.Copy(p, jpeg, 0, jpegLen);
            // Freed before ret is checked, so the buffer is released on failure too.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
            if (ret != 0)
                throw new TrustFingerException(ret);

            return jpeg;
        }
    }

    /// <summary>
    /// Represents an exception that occurs during fingerprint feature fetching.
    /// </summary>
    public class ExtractFeatureException : Exception
    {
        /// <summary>
        /// Get the error code.
        /// </summary>
        public TrustFingerErrorCode ErrorCode { get; internal set; }

        /// <summary>
        /// The message is fixed at construction from the code, so changing ErrorCode later does not
        /// change Message.
        /// </summary>
        public ExtractFeatureException(TrustFingerErrorCode code)
            : base(FormatCode(code))
        {
            this.ErrorCode = code;
        }

        /// <summary>
        /// Only the two feature-related codes get their own text; every other code falls back to
        /// the generic "Extract Feature Fail." set before the switch.
        /// </summary>
        protected static String FormatCode(TrustFingerErrorCode code)
        {
            String error_message = "Extract Feature Fail.";
            switch (code)
            {
                case TrustFingerErrorCode.GeneralizeTemplateFail:
                    error_message = "Generalize Template fail.";
                    break;
                case TrustFingerErrorCode.ExtractFeatureFail:
                    error_message = "Extract Feature Fail.";
                    break;

                default:
                    break;
            }

            return error_message;
        }
    }

    /// <summary>
    /// ISO fingerprint feature data.
    /// </summary>   
    public class ISOFingerprintFeature : IFingerprintFeature
    {
        /// <summary>
        /// Stored without checks; Length is taken from the caller.
        /// </summary>
        public ISOFingerprintFeature(Byte[] fearture, Int32 len)
        {
            this.FeatureData = fearture;
            this.Length = len;
        }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Get the feature raw data.
        /// </summary>
        public Byte[] FeatureData { get; private set; }

        /// <summary>
        /// Get the feature length.
        /// </summary>
        public Int32 Length { get; private set; }
    }

    /// <summary>
    /// Abstraction fingerprint image class.
    /// </summary>
    public class ISOFingerprintImage : IFingerprintImageData
    {
        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public ISOFingerprintImage(Byte[] fmd)
        {
            // Null is rejected, so FingerprintImageData is never null after construction.
            if (fmd == null)
                throw new ArgumentNullException("fmd");

            this.FingerprintImageData = fmd;
        }

        /// <summary>
        /// Get image width.
        /// </summary>
        public Int32 Width { get; internal set; }

        /// <summary>
        /// Get image height.
        /// </summary>
        public Int32 Height { get; internal set; }

        /// <summary>
        /// Get image raw data.
        /// </summary>
        public Byte[] FingerprintImageData { get; private set; }

        /// <summary>
        /// Get the finger position.
        /// </summary>
        public FingerPosition FingerPosition { get; set; }

        /// <summary>
        /// Fake finger indicator.
        /// </summary>
        public IsFakeFinger FakeFingerStatus { get; set; } = IsFakeFinger.FALSE;

        /// <summary>
        /// Get ISO IMG Image Compression Algorithm.
        /// </summary>
        public ISOImageCompressionAlgorithm CompressionAlgorithm { get; set; }

        /// <summary>
        /// Save the current image with the given file name.
        /// </summary>
        public void Save(String fileName)
        {
            System.IO.File.WriteAllBytes(fileName, this.FingerprintImageData);
        }
    }

    /// <summary>
    /// Fingerprint raw data type.
    /// </summary>  
    public class LiveCaptureFingerprintRawData : IFingerprintImageData
    {
        /// <summary>
        /// Live capture status.
        /// </summary>
        public LiveCaptureStatus CaptureStatus { get; set; }

        /// <summary>
        /// Get image width.
        /// </summary>
        public Int32 Width { get; internal set; }

        /// <summary>
        /// Get image height.
        /// </summary>
        public Int32 Height { get; internal set; }

        /// <summary>
        /// Get image raw data.
        /// </summary>
        public Byte[] FingerprintImageData { get; private set; }

        /// <summary>
        /// Save the current image with the given file name.
        /// </summary>
        public void Save(String fileName)
        {
            System.IO.File.WriteAllBytes(fileName, this.FingerprintImageData);
        }

        /// <summary>
        /// Fake finger indicator.
        /// </summary>
        public IsFakeFinger FakeFingerStatus { get; set; } = IsFakeFinger.FALSE;

        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public LiveCaptureFingerprintRawData()
        { }

        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public LiveCaptureFingerprintRawData(Byte[] raw)
        {
            // Null is rejected here, but the parameterless constructor leaves FingerprintImageData
            // null, so Save on such an instance passes null to WriteAllBytes.
            if (raw == null)
                throw new ArgumentNullException("raw");

            this.FingerprintImageData = raw;
        }
    }

    /// <summary>
    /// Fingerprint bitmap data type.
    /// </summary>    
    public class LiveCaptureFingerprintBitmapData : IFingerprintImageData
    {
        /// <summary>
        /// Get image width.
        /// </summary>
        public Int32 Width { get; internal set; }

        /// <summary>
        /// Get image height.
        /// </summary>
        public Int32 Height { get; internal set; }

        /// <summary>
        /// Live capture status.
        /// </summary>
        public LiveCaptureStatus CaptureStatus { get; set; }

        /// <summary>
        /// Get image raw data.
        /// </summary>
        public Byte[] FingerprintImageData { get; private set; }

        /// <summary>
        /// Save the current image with the given file name.
        /// </summary>
        public void Save(String fileName)
        {
            System.IO.File.WriteAllBytes(fileName, this.FingerprintImageData);
        }

        /// <summary>
        /// Fake finger indicator.
        /// </summary>
        public IsFakeFinger FakeFingerStatus { get; set; } = IsFakeFinger.FALSE;

        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public LiveCaptureFingerprintBitmapData()
        { }

        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public LiveCaptureFingerprintBitmapData(Byte[] raw)
        {
            // Null is rejected here, but the parameterless constructor leaves FingerprintImageData
            // null.
            if (raw == null)
                throw new ArgumentNullException("raw");

            this.FingerprintImageData = raw;
        }
    }

    /// <summary>
    /// The message helper.s
    /// </summary>
    public class MessageHelper
    {
        /// <summary>
        /// Converts a return code to its string format.
        /// </summary>
        /// <param name="code">The return code to be converted.</param>
        /// <returns>The string form of the return code.</returns>
        public static String FormatReturnCode(Int32 code)
        {
            // Only the decimal form of the code is returned; no message lookup happens here.
            return code.ToString();
        }

        /// <summary>
        /// Converts a error code to its message string format.
        /// </summary>
        /// <param name="code">The error code to be converted.</param>
        /// <param name="language">The language of the message.</param>
        /// <returns>The string form of the error code.</returns>
        public static String FormatCode(TrustFingerErrorCode code, Int32 language)
        {
            // An unrecognised language value leaves the builder empty, so the method returns an
            // empty string rather than throwing.
            StringBuilder sb = new StringBuilder();

            // Language 1 selects English messages and language 2 selects Chinese; no other value
            // is handled.
            if (language == 1)
            {
                switch (code)
                {
                    case TrustFingerErrorCode.OK:
                        sb.Append("Succeed");
                        break;
                    case TrustFingerErrorCode.ParameterIsNULL:
                        sb.Append("Parameter memory is empty.");
                        break;
                    case TrustFingerErrorCode.DeviceNotExit:
                        sb.Append("Device does not exist.");
                        break;
                    case TrustFingerErrorCode.GloalInitNotCall:
                        sb.Append("TrustFingerManager.GlobalInitialize has not been called.");
                        break;
                    case TrustFingerErrorCode.DeviceNotOpen:
                        sb.Append("The device is not opened.");
                        break;
                    case TrustFingerErrorCode.NotSupportDevice:
                        sb.Append("The device is not supported yet.");
                        break;
                    case TrustFingerErrorCode.LEDStatusFail:
                        sb.Append("Get/Set LED status failed.");
                        break;
                    case TrustFingerErrorCode.CaptureFail:
                        sb.Append("Capture image failed.");
                        break;
                    case TrustFingerErrorCode.Timeout:
                        sb.Append("Timeout.");
                        break;
                    case TrustFingerErrorCode.OccupyByOther:
                        sb.Append("Device occupy by other thread.");
                        break;
                    case TrustFingerErrorCode.SDKAlreadyInited:
                        sb.Append("TrustFingerManager.GlobalInitialize has already been called.");
                        break;
                    case TrustFingerErrorCode.DeviceOpened:
                        sb.Append("The device is opened.");
                        break;
                    case TrustFingerErrorCode.DeviceDescriptionFail:
                        sb.Append("Get device description failed.");
                        break;
                    case TrustFingerErrorCode.DeviceCommunicateFail:
                        sb.Append("Device communication failed.");
                        break;
                    case TrustFingerErrorCode.DeviceCommunicateNotSupport:
                        sb.Append("Device communication is not supported.");
                        break;
                    case TrustFingerErrorCode.DeviceInstructionError:
                        sb.Append("Instruction error.");
                        break;
                    case TrustFingerErrorCode.DeviceEncodeFail:
                        sb.Append("Encode failed.");
                        break;
                    case TrustFingerErrorCode.DeviceDecodeFail:
                        sb.Append("Decode failed.");
                        break;
                    case TrustFingerErrorCode.DeviceTooDry:
                        sb.Append("Device is too dry.");
                        break;
                    case TrustFingerErrorCode.DeviceTooWet:
                        sb.Append("Device is too wet.");
                        break;
                    case TrustFingerErrorCode.FeatureTooFew:
                        sb.Append("Too few feature.");
                        break;
                    case TrustFingerErrorCode.LiveCapturing:
                        sb.Append("TrustFingerDevice.BeginLiveCapture has already been called.");
                        break;
                    case TrustFingerErrorCode.LiveNotBegin:
                        sb.Append("TrustFingerDevice.BeginLiveCapture has not been called.");
                        break;
                    case TrustFingerErrorCode.EnableLFDFail:
                        sb.Append("Set LFD function failed.");
                        break;
                    case TrustFingerErrorCode.FakeFinger:
                        sb.Append("Fake finger.");
                        break;
                    case TrustFingerErrorCode.UnknownFinger:
                        sb.Append("Unknown finger.");
                        break;
                    case TrustFingerErrorCode.NoFinger:
                        sb.Append("No finger.");
                        break;

                    case TrustFingerErrorCode.InitAlgFail:
                        sb.Append("Init algorithm failed.");
                        break;
                    case TrustFingerErrorCode.WSQNoLib:
                        sb.Append("No WSQ library.");
                        break;
                    case TrustFingerErrorCode.RawToWSQFail:
                        sb.Append("Raw to WSQ failed.");
                        break;
                    case TrustFingerErrorCode.NFIQNoLib:
                        sb.Append("No NFIQ library.");
                        break;
                    case TrustFingerErrorCode.RawToISOFail:
                        sb.Append("Raw to ISO failed.");
                        break;
                    case TrustFingerErrorCode.RawToANSIFail:
                        sb.Append("Raw to ANSI failed.");
                        break;
                    case TrustFingerErrorCode.RawToJPGFail:
                        sb.Append("Raw to JPG failed.");
                        break;
                    case TrustFingerErrorCode.JPGNoLib:
                        sb.Append("No JPG library.");
                        break;
                    case TrustFingerErrorCode.ImgBUFNoData:
                        sb.Append("Image buffer is empty.");
                        break;
                    case TrustFingerErrorCode.ImgQualityLow:
                        sb.Append("Image quality is too low.");
                        break;
                    case TrustFingerErrorCode.InvalidBMPData:
                        sb.Append("Invalid BMP data.");
                        break;
                    case TrustFingerErrorCode.BioneAlgNotInit:
                        sb.Append("Bione algorithm is not initialized.");
                        break;
                    case TrustFingerErrorCode.ExtractFeatureFail:
                        sb.Append("Feature extraction failed.");
                        break;
                    case TrustFingerErrorCode.GeneralizeTemplateFail:
                        sb.Append("Generalize template failed.");
                        break;
                    case TrustFingerErrorCode.ParameterIsError:
                        sb.Append("Parameter is error.");
                        break;
                    case TrustFingerErrorCode.MemAllocFail:
                        sb.Append("Memory allocation failed.");
                        break;
                    case TrustFingerErrorCode.FuncNotSupported:
                        sb.Append("Function is not supported yet.");
                        break;
                    case TrustFingerErrorCode.IllegalError:
                        sb.Append("Illegal error.");
                        break;
                    case TrustFingerErrorCode.FWError:
                        sb.Append("Firmware error.");
                        break;

                    case TrustFingerErrorCode.UnKonw:
                        sb.Append("Other error.");
                        break;
                    default:
                        // Codes without a dedicated message fall back to the enum name, or to the
                        // number if the value is not a defined member.
                        sb.Append(code.ToString());
                        break;
                }
            }
            else if (language == 2)
            {
                switch (code)
                {
                    case TrustFingerErrorCode.OK:
                        sb.Append("成功");
                        break;
                    case TrustFingerErrorCode.ParameterIsNULL:
                        sb.Append("参数内存为空");
                        break;
                    case TrustFingerErrorCode.DeviceNotExit:
                        sb.Append("设备不存在");
                        break;
                    case TrustFingerErrorCode.GloalInitNotCall:
                        sb.Append("TrustFingerManager.GlobalInitialize未被调用");
                        break;
                    case TrustFingerErrorCode.DeviceNotOpen:
                        sb.Append("设备未打开");
                        break;
                    case TrustFingerErrorCode.NotSupportDevice:
                        sb.Append("当前设备还未支持");
                        break;
                    case TrustFingerErrorCode.LEDStatusFail:
                        sb.Append("获取/设置LED灯状态失败");
                        break;
                    case TrustFingerErrorCode.CaptureFail:
                        sb.Append("采图失败");
                        break;
                    case TrustFingerErrorCode.Timeout:
                        sb.Append("超时");
                        break;
                    case TrustFingerErrorCode.OccupyByOther:
                        sb.Append("设备正在被其它线程占用");
                        break;
                    case TrustFingerErrorCode.SDKAlreadyInited:
                        sb.Append("TrustFingerManager.GlobalInitialize已被调用");
                        break;
                    case TrustFingerErrorCode.DeviceOpened:
                        sb.Append("设备已打开");
                        break;
                    case TrustFingerErrorCode.DeviceDescriptionFail:
                        sb.Append("获取设备信息失败");
                        break;
                    case TrustFingerErrorCode.DeviceCommunicateFail:
                        sb.Append("设备通讯失败");
                        break;
                    case TrustFingerErrorCode.DeviceCommunicateNotSupport:
                        sb.Append("设备不支持通讯协议");
                        break;
                    case TrustFingerErrorCode.DeviceInstructionError:
                        sb.Append("指令错误");
                        break;
                    case TrustFingerErrorCode.DeviceEncodeFail:
                        sb.Append("编码错误");
                        break;
                    case TrustFingerErrorCode.DeviceDecodeFail:
                        sb.Append("解码错误");
                        break;
                    case TrustFingerErrorCode.DeviceTooDry:
                        sb.Append("设备太干");
                        break;
                    case TrustFingerErrorCode.DeviceTooWet:
                        sb.Append("设备太湿");
                        break;
                    case TrustFingerErrorCode.FeatureTooFew:
                        sb.Append("特征太少");
                        break;
                    case TrustFingerErrorCode.LiveCapturing:
                        sb.Append("TrustFingerDevice.BeginLiveCapture已被调用");
                        break;
                    case TrustFingerErrorCode.LiveNotBegin:
                        sb.Append("TrustFingerDevice.BeginLiveCapture还未被调用");
                        break;
                    case TrustFingerErrorCode.EnableLFDFail:
                        sb.Append("操作活体检测功能失败");
                        break;
                    case TrustFingerErrorCode.FakeFinger:
                        sb.Append("假手指");
                        break;
                    case TrustFingerErrorCode.UnknownFinger:
                        sb.Append("位置手指");
                        break;
                    case TrustFingerErrorCode.NoFinger:
                        sb.Append("无手指");
                        break;
                    case TrustFingerErrorCode.InitAlgFail:
                        sb.Append("初始化算法失败");
                        break;
                    case TrustFingerErrorCode.WSQNoLib:
                        sb.Append("无WSQ算法库");
                        break;
                    case TrustFingerErrorCode.RawToWSQFail:
                        sb.Append("Raw转WSQ失败");
                        break;
                    case TrustFingerErrorCode.NFIQNoLib:
                        sb.Append("无NFIQ算法库");
                        break;
                    case TrustFingerErrorCode.RawToISOFail:
                        sb.Append("Raw转ISO失败");
                        break;
                    case TrustFingerErrorCode.RawToANSIFail:
                        sb.Append("Raw转ANSI失败");
                        break;
                    case TrustFingerErrorCode.RawToJPGFail:
                        sb.Append("Raw转JPG失败");
                        break;
                    case TrustFingerErrorCode.JPGNoLib:
                        sb.Append("无JPG算法库");
                        break;
                    case TrustFingerErrorCode.ImgBUFNoData:
                        sb.Append("图像缓存区为空");
                        break;
                    case TrustFingerErrorCode.ImgQualityLow:
                        sb.Append("图像质量太低");
                        break;
                    case TrustFingerErrorCode.InvalidBMPData:
                        sb.Append("无效的BMP数据");
                        break;
                    case TrustFingerErrorCode.BioneAlgNotInit:
                        sb.Append("Bione算法未被初始化");
                        break;
                    case TrustFingerErrorCode.ExtractFeatureFail:
                        sb.Append("提取特征失败");
                        break;
                    case TrustFingerErrorCode.GeneralizeTemplateFail:
                        sb.Append("合成模板失败");
                        break;
                    case TrustFingerErrorCode.ParameterIsError:
                        sb.Append("参数错误");
                        break;
                    case TrustFingerErrorCode.MemAllocFail:
                        sb.Append("内存分配失败");
                        break;
                    case TrustFingerErrorCode.FuncNotSupported:
                        sb.Append("功能暂未支持");
                        break;
                    case TrustFingerErrorCode.IllegalError:
                        sb.Append("非法错误");
                        break;
                    case TrustFingerErrorCode.FWError:
                        sb.Append("固件错误");
                        break;
                    case TrustFingerErrorCode.UnKonw:
                        sb.Append("其他错误");
                        break;
                    default:
                        // Same fallback as the English branch: the enum name or the numeric value.
                        sb.Append(code.ToString());
                        break;
                }
            }

            return sb.ToString();
        }
    }
}
