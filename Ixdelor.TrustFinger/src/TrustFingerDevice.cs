/*
 * Wraps one native scanner handle. Open gets the handle and caches the device description, image
 * width, image height and resolution; most later members check IsOpen and pass devHandle to a
 * NativeMethod entry point. Capture methods size their buffers from the cached width and height.
 * Each capture turns the native status into either an image object that carries a fake-finger
 * status or a TrustFingerException, and the flag set by EnableLFD decides whether two of those
 * statuses count as results. Feature extraction, quality scoring, matching, LED control, live
 * capture and multi-finger acquisition all make one native call and then act on its status. Close
 * and Dispose end live capture and release the handle.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Fingerprint Scanner object.
    /// </summary>
    public class TrustFingerDevice : IDisposable
    {
        /// <summary>
        /// Current scanner index.
        /// </summary>
        private int deviceIndex;

        /// <summary>
        /// Index of current scanner.
        /// </summary>
        public int DeviceIndex
        {
            get
            {
                // Open writes this value even when it then throws because the object is already
                // open, so it shows the index of the last Open call, not always the index of the
                // open device.
                return deviceIndex;
            }
            private set
            {
                deviceIndex = value;
            }
        }

        /// <summary>
        /// Indicates whether this device object is opened
        /// </summary>
        private bool isOpen;

        /// <summary>
        /// Scanner's device description.
        /// </summary>
        private DeviceDescription description;

        /// <summary>
        /// Scanner's device description.
        /// </summary>
        public DeviceDescription ScannerDescription
        {
            get
            {
                // Readable only while open. Open sets this cached description, and Close leaves it
                // in the field, but it stays hidden behind the -103 exception until the next
                // successful Open.
                if (!IsOpen)
                {
                    throw new TrustFingerException(-103);
                }
                return description;
            }
            private set
            {
                description = value;
            }
        }

        /// <summary>
        /// the width of fingerprint picture.
        /// </summary> 
        private int width;

        /// <summary>
        /// The width of the fingerprint picture.
        /// </summary>
        public int ImageWidth
        {
            get
            {
                // This width comes from the description read at Open. The capture methods multiply
                // it by ImageHeight to size their pixel buffers, so it has to be read through this
                // guard, which throws -103 while closed.
                if (!IsOpen)
                {
                    throw new TrustFingerException(-103);
                }
                return width;
            }
            private set
            {
                width = value;
            }
        }

        /// <summary>
        /// The height of the fingerprint picture.
        /// </summary>
        private int height;

        /// <summary>
        /// The height of the fingerprint picture.
        /// </summary>
        public int ImageHeight
        {
            get
            {
                // Open caches the height together with the width; e.g. with a 256 x 360 scanner
                // the raw capture buffers hold 92,160 bytes.
                if (!IsOpen)
                {
                    throw new TrustFingerException(-103);
                }
                return height;
            }
            private set
            {
                height = value;
            }
        }

        /// <summary>
        /// The scanner resolution DPI.
        /// </summary>
        private int dpi;

        /// <summary>
        /// The scanner resolution DPI.
        /// </summary> 
        public int Resolution
        {
            get
            {
                // This resolution was cached from the description at Open and is not queried
                // again; while closed, the getter throws -103 like the other cached values.
                if (!IsOpen)
                {
                    throw new TrustFingerException(-103);
                }
                return dpi;
            }
            private set
            {
                dpi = value;
            }
        }

        /// <summary>
        /// Check whether this object is opened or not; True: it is opened; False: it is not opened.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                // Open sets this to true right after the native open succeeds, and Close sets it
                // back to false; many members check it first.
                return isOpen;
            }
            private set
            {
                isOpen = value;
            }
        }

        /// <summary>
        /// Indicate whether this device is in LFD mode or not ; True: it is in LFD mode; False: it is not in LFD mode.
        /// </summary>
        private bool isLFD;

        /// <summary>
        /// Holds the last LFD state the device accepted. Only EnableLFD writes it, and only after a
        /// zero status, so it keeps that value through Close and a later Open. The capture methods
        /// read it to decide whether -130 and -131 return an image or throw.
        /// </summary>
        public bool IsLFD
        {
            get
            {
                return isLFD;
            }
            private set
            {
                isLFD = value;
            }
        }

        /// <summary>
        /// Set fake finger detection;.
        /// True: Activate Live Finger Detection.
        /// False: Do not activate Live Finger Detection.
        /// </summary>
        /// <param name="pEnableLFD">Whether activate Fake Finger Detection</param>
        /// <param name="LFD_Level">The LFD level</param> 
        public void EnableLFD(bool pEnableLFD, int LFD_Level)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // On a nonzero status, IsLFD stays as it was and the method throws, so the flag only
            // ever holds a setting that the native call accepted.
            int result = NativeMethod.ARAFPSCAN_EnableLFD(devHandle, pEnableLFD, LFD_Level);
            if (result == 0)
            {
                IsLFD = pEnableLFD;
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Check if the raw data got from the scanner is a fake finger.
        /// </summary>
        /// <param name="imgdata">The raw data gotten from scanner.</param>
        /// <param name="width">The width of raw data</param>
        /// <param name="height">The height of raw data</param>
        /// <param name="LFD_Level">The LFD level</param> 
        /// <param name="fScore">The detection score</param>
        public int CheckLFD(byte[] imgdata, int width, int height, int LFD_Level, ref float fScore)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // The native status is returned as is instead of being thrown, and fScore is filled
            // through the ref. The width and height passed in are the ones used here, not the
            // cached ImageWidth and ImageHeight.
            return NativeMethod.ARAFPSCAN_CheckFingerLFD(devHandle, imgdata, width, height, LFD_Level, ref fScore);
        }

        /// <summary>
        /// Open this device.
        /// </summary>
        /// <param name="deviceIndex">device index of scanner</param>
        public void Open(int deviceIndex)
        {
            // The index is stored before the open check, so calling Open on an object that is
            // already open changes DeviceIndex and then throws -117.
            DeviceIndex = deviceIndex;
            if (!IsOpen)
            {
                // The native call fills devHandle through ref. A nonzero result throws that code
                // and leaves IsOpen false.
                int result = NativeMethod.ARAFPSCAN_OpenDevice(ref devHandle, DeviceIndex);
                if (result == 0)
                {
                    // IsOpen turns true as soon as the handle exists, before the description is
                    // read and the sizes are cached.
                    IsOpen = true;
                    var status = new NativeDeviceDescription();
                    // The description is looked up by device index, not through devHandle, and
                    // filled into the native struct through ref.
                    NativeMethod.ARAFPSCAN_GetDeviceDescription(deviceIndex, ref status);
                    var tmpDesc = new DeviceDescription();
                    // The native struct is copied into a DeviceDescription through Clone. Its
                    // pixel sizes and resolution are then cached, so the capture methods can size
                    // buffers without another native call.
                    tmpDesc.Clone(status);
                    ScannerDescription = tmpDesc;
                    ImageHeight = tmpDesc.ImagePixelHeight;
                    ImageWidth = tmpDesc.ImagePixelWidth;
                    Resolution = tmpDesc.Resolution;
                }
                else
                {
                    throw new TrustFingerException(result);
                }
            }
            else
            {
                // An already open object is neither reopened nor left alone in silence; it throws
                // -117 so the caller knows the existing handle was kept.
                throw new TrustFingerException(-117);
            }
        }

        /// <summary>
        /// Close this device.
        /// </summary>
        public void Close()
        {
            // With no handle there is nothing to release, so a second Close, or Dispose after
            // Close, returns at once.
            if (devHandle == IntPtr.Zero)
            {
                return;
            }
            if (devHandle != IntPtr.Zero)
            {
                // Live capture is ended before the device is closed, whether or not
                // BeginLiveCapture was ever called on this object.
                NativeMethod.ARAFPSCAN_EndLiveCapture(devHandle);
                NativeMethod.ARAFPSCAN_CloseDevice(ref devHandle);
                // The handle is zeroed and IsOpen cleared, so guarded members throw -103 until
                // Open runs again. The cached sizes and description stay in their fields.
                devHandle = IntPtr.Zero;
                IsOpen = false;
            }
        }

        /// <summary>
        /// Dispose only calls Close. No finalizer is declared in this class, so the native handle
        /// is released only through Close or Dispose.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }

        /// <summary>
        /// return fingerprint raw image data.
        /// </summary>
        /// <param name="nTimeout">timeout in seconds.</param>
        /// <returns>raw image data</returns>
        public RawFingerprintImageData CaptureRawData(int nTimeout = 5)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // One byte per pixel; for a 256 x 360 scanner this is 92,160 bytes.
            byte[] data = new byte[ImageHeight * ImageWidth];
            // The timeout argument is passed through to the native call.
            int result = NativeMethod.ARAFPSCAN_CaptureRawData(devHandle, nTimeout, data);
            // Status handling: 0 and -132 give FakeFingerStatus FALSE, -130 gives TRUE and -131
            // gives UNKNOWN, the last two only while IsLFD is set. Every other code, -112 and -113
            // included, throws with that code.
            if (result == 0)
            {
                return new RawFingerprintImageData(data)
                {
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else if ((result != -113)
              && (result != -112))
            {
                // With LFD off, -130 and -131 are not treated as results and fall through to the
                // throw below.
                if (result == -130 && IsLFD)
                {
                    return new RawFingerprintImageData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        FakeFingerStatus = IsFakeFinger.TRUE
                    };
                }
                else if (result == -131 && IsLFD)
                {
                    return new RawFingerprintImageData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        FakeFingerStatus = IsFakeFinger.UNKNOWN
                    };
                }
                else if (result == -132)
                {
                    // -132 returns the image whatever the LFD flag is, with FakeFingerStatus
                    // FALSE.
                    return new RawFingerprintImageData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        FakeFingerStatus = IsFakeFinger.FALSE
                    };
                }
                else
                {
                    throw new TrustFingerException(result);
                }
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// return fingerprint bitmap image data.
        /// </summary>
        /// <param name="timeout">timeout in seconds.</param>
        /// <returns>bitmap image data</returns>
        public BmpFingerprintImageData CaptureBitmapData(int timeout = 5)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }

            // Unlike CaptureRawData, this rejects a zero or negative timeout with an
            // ArgumentException before any native call.
            if (timeout <= 0)
            {
                throw new ArgumentException("timeout");
            }

            // The buffer holds the pixels plus 1,078 extra bytes; with 256 x 360 pixels that is
            // 92,160 + 1,078 = 93,238 bytes.
            byte[] data = new byte[ImageWidth * ImageHeight + 1078];

            int result = NativeMethod.ARAFPSCAN_CaptureBitmapData(devHandle, timeout, data);

            // Same mapping as CaptureRawData: 0 and -132 give FALSE, -130 and -131 give TRUE and
            // UNKNOWN only while IsLFD is set, and any other code throws.
            if (result == 0)
            {
                return new BmpFingerprintImageData(data)
                {
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else if ((result != -112)
                && (result != -113))
            {
                if (result == -130 && IsLFD)
                {
                    return new BmpFingerprintImageData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        FakeFingerStatus = IsFakeFinger.TRUE
                    };
                }
                else if (result == -131 && IsLFD)
                {
                    return new BmpFingerprintImageData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        FakeFingerStatus = IsFakeFinger.UNKNOWN
                    };
                }
                else if (result == -132)
                {
                    return new BmpFingerprintImageData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        FakeFingerStatus = IsFakeFinger.FALSE
                    };
                }
                else
                {
                    throw new TrustFingerException(result);
                }
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// return fingerprint iso image data.
        /// </summary>
        /// <param name="position">fingerprint position</param>
        /// <param name="compressionAlgorithm">compression algorithm </param>
        /// <returns>iso image data</returns>
        public ISOFingerprintImage CaptureISOImageData(FingerPosition position, ISOImageCompressionAlgorithm compressionAlgorithm)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // The buffer is the pixel count plus 50 bytes, and the whole buffer is handed to
            // ISOFingerprintImage.
            byte[] data = new byte[ImageWidth * ImageHeight + 50];
            int datalen = 0;
            // The second argument is a fixed 0 and this method takes no timeout parameter.
            // Position and compression enums are passed as their integer values.
            int result = NativeMethod.ARAFPSCAN_CaptureISOData(devHandle, 0, (int)position, (int)compressionAlgorithm, data, ref datalen);
            // There is no separate -112/-113 branch here; those codes and any other unlisted code
            // reach the final throw.
            if (result == 0)
            {
                // CompressionAlgorithm and FingerPosition are copied from the request, and Width
                // and Height from the cached scanner size, not read from the returned data.
                return new ISOFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else if (result == -130 && IsLFD)
            {
                return new ISOFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.TRUE
                };
            }
            else if (result == -131 && IsLFD)
            {
                return new ISOFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.UNKNOWN
                };
            }
            else if (result == -132)
            {
                return new ISOFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        ///  return fingerprint ANSI image data.
        /// </summary>
        /// <param name="position">fingerprint position</param>
        /// <param name="compressionAlgorithm">compression algorithm </param>
        /// <param name="timeout">timeout in second </param>
        /// <returns>ANSI image data</returns>
        public ANSIFingerprintImage CaptureANSIImageData(FingerPosition position, ISOImageCompressionAlgorithm compressionAlgorithm, int timeout = 5)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // A negative timeout throws -900 before the native call; zero is passed through
            // unchanged.
            if (timeout < 0)
            {
                throw new TrustFingerException(-900);
            }

            byte[] data = new byte[ImageWidth * ImageHeight + 50];
            int datalen = 0;
            // Result mapping matches CaptureISOImageData: 0 and -132 return FALSE, -130 and -131
            // return TRUE and UNKNOWN only while IsLFD is set, and others throw.
            int result = NativeMethod.ARAFPSCAN_CaptureANSIData(devHandle, timeout, (int)position, (int)compressionAlgorithm, data, ref datalen);
            if (result == 0)
            {
                return new ANSIFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else if (result == -130 && IsLFD)
            {
                return new ANSIFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.TRUE
                };
            }
            else if (result == -131 && IsLFD)
            {
                return new ANSIFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.UNKNOWN
                };
            }
            else if (result == -132)
            {
                return new ANSIFingerprintImage(data)
                {
                    CompressionAlgorithm = compressionAlgorithm,
                    FingerPosition = position,
                    Width = ImageWidth,
                    Height = ImageHeight,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Set factor of image compress ratio.
        /// </summary>
        /// <param name="factor">compress ratio</param>
        public void SetISOANSICompressionFactor(float factor)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }

            // The factor is forwarded as given, and any nonzero status throws that code.
            int result = NativeMethod.ARAFPSCAN_SetISOANSICompressionFactor(devHandle, factor);
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Gets fingerprint feature data.
        /// </summary>
        /// <param name="position">the fingerprint position</param>
        /// <returns>FingerprintFeature object with fingerprint feature data</returns>  
        public FingerprintFeature ExtractFeature(FingerPosition position)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }

            // The template is a fixed 512-byte buffer. No length comes back from this native call,
            // so the feature object is told all 512 bytes are used.
            byte[] feature = new byte[512];
            int result = NativeMethod.ARAFPSCAN_ExtractFeature(devHandle, (int)position, feature);
            if (result == 0)
            {
                return new FingerprintFeature(feature, 512);
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Extracts FMCCS fingerprint feature data. The feature data is stored in the feature buffer. 
        /// </summary>
        /// <param name="position">the fingerprint position</param>
        /// <returns>FingerprintFeature object with fingerprint feature data</returns>
        public FMCCSFingerprintFeature ExtractFMCCSFeature(FingerPosition position)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }

            // A 2,048-byte buffer is supplied, and the native call reports through featurelen how
            // many bytes it wrote. That length is passed to the feature object together with the
            // full buffer.
            byte[] feature = new byte[2048];
            int featurelen = 0;
            int result = NativeMethod.ARAFPSCAN_ExtractFMCCSFeature(devHandle, (int)position, feature, ref featurelen);
            if (result == 0)
            {
                return new FMCCSFingerprintFeature(feature, featurelen);
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Extracts Bio-move192 fingerprint feature data. The feature data is stored in the feature buffer. 
        /// </summary>
        /// <param name="position">the fingerprint position</param>
        /// <returns>FingerprintFeature object with fingerprint feature data</returns>
        public BioMove192FingerprintFeature ExtractBioMove192Feature(FingerPosition position)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }

            // Same pattern as the FMCCS extraction, with a 1,024-byte buffer and a length reported
            // by the native call.
            byte[] feature = new byte[1024];
            int featurelen = 0;
            int result = NativeMethod.ARAFPSCAN_ExtractBioMove192Feature(devHandle, (int)position, feature, ref featurelen);
            if (result == 0)
            {
                return new BioMove192FingerprintFeature(feature, featurelen);
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Extract ANSI feature.
        /// </summary>
        public ANSIFingerprintFeature ExtractANSIFeature(FingerPosition position)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            var featureData = new byte[2048];
            // This extraction call reports no length, so after a success a second native call
            // reads it from the template bytes in featureData.
            int result = NativeMethod.ARAFPSCAN_ExtractANSIFeature(devHandle, (int)position, featureData);
            if (result == 0)
            {
                int datalen = 0;
                NativeMethod.ARAFPSCAN_GetANSIFeatureLength(featureData, ref datalen);

                // FingerPosition is set from the argument, so the feature records which finger it
                // came from.
                return new ANSIFingerprintFeature(featureData, datalen) { FingerPosition = position };
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Gets fingerprint ISO feature data.
        /// </summary>
        /// <param name="position">the fingerprint position</param>
        /// <returns>FingerprintFeature object with fingerprint feature data</returns> 
        public ISOFingerprintFeature ExtractISOFeature(FingerPosition position)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            var featureData = new byte[2048];
            // Works like ExtractANSIFeature: extract into 2,048 bytes, then ask the ISO length
            // routine how many of them form the template.
            int result = NativeMethod.ARAFPSCAN_ExtractISOFeature(devHandle, (int)position, featureData);
            if (result == 0)
            {
                var datalen = default(int);
                NativeMethod.ARAFPSCAN_GetISOFeatureLength(featureData, ref datalen);

                return new ISOFingerprintFeature(featureData, datalen) { FingerPosition = position };
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Gets fingerprint ISO2011 feature data.
        /// </summary>
        /// <param name="position">the fingerprint position</param>
        /// <returns>FingerprintFeature object with fingerprint feature data</returns> 
        public ISOFingerprintFeature ExtractISO2011Feature(FingerPosition position)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            var datalen = default(int);
            var featureData = new byte[2048];
            // The 2011 call returns its length in the same call, so no follow-up length query is
            // needed. It produces the same ISOFingerprintFeature type as ExtractISOFeature.
            int result = NativeMethod.ARAFPSCAN_ExtractISO2011Feature(devHandle, (int)position, featureData, ref datalen);
            if (result == 0)
            {
                return new ISOFingerprintFeature(featureData, datalen) { FingerPosition = position };
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Get led status.
        /// </summary>
        /// <param name="index">Led mode index that must be START_LED or AUTO_LED.</param>
        /// <returns>Led status object.</returns>
        public LedStatus GetLedStatus(int index)
        {
            // There is no IsOpen check. Before Open or after Close, the native call gets
            // IntPtr.Zero as the handle, and a nonzero status throws.
            int status = 0;
            int result = NativeMethod.ARAFPSCAN_GetLedStatus(devHandle, index, ref status);
            if (result == 0)
            {
                // The native int is cast to LedStatus as is. A value not defined in the enum comes
                // back as an unnamed LedStatus value rather than an error.
                return (LedStatus)status;
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Set led status.
        /// </summary>
        /// <param name="index">Led mode index that must be START_LED or AUTO_LED.</param>
        /// <param name="status">Led status.</param>
        public void SetLedStatus(int index, LedStatus status)
        {
            // The enum is sent as its integer value. As in GetLedStatus, the handle is passed
            // without an open check.
            int _status = (int)status;
            int result = NativeMethod.ARAFPSCAN_SetLedStatus(devHandle, index, _status);
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Gets generic fingerprint feature data
        /// </summary>
        /// <param name="fearture1">The first feature array</param>
        /// <param name="fearture2">The second feature array</param>
        /// <param name="fearture3">The third feature array</param>
        /// <returns>The generalized template</returns>
        public byte[] GeneralizeTemplate(byte[] fearture1, byte[] fearture2, byte[] fearture3)
        {
            // Any null input throws code 10 before the native call. Array lengths are not checked
            // in this method.
            if (fearture1 == null || fearture2 == null || fearture3 == null)
            {
                throw new TrustFingerException(10);
            }
            // The merged template goes into a fixed 512-byte buffer, the same size ExtractFeature
            // produces, and the whole buffer is returned.
            byte[] resultTemplate = new byte[512];
            int result = NativeMethod.ARAFPSCAN_GeneralizeTemplate(devHandle, fearture1, fearture2, fearture3, resultTemplate);
            if (result == 0)
            {
                return resultTemplate;
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Convert Bitmap pictures to byte[] data
        /// </summary>
        /// <param name="image">Bitmap object pictures</param>
        /// <returns>image bytes array data</returns>
        public static byte[] BitmapToByteArray(Bitmap image)
        {
            // Static, so it needs no open device; ImageQuality and ImageNFIQ both use it for
            // indexed bitmaps.
            byte[] rawData = null;

            // Only 8bpp indexed bitmaps are accepted, and other formats throw a plain Exception.
            // ImageQuality and ImageNFIQ therefore send other formats to BitmapToGrayBytes
            // instead.
            if (image.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                // LockBits exposes the whole image as unmanaged memory starting at Scan0.
                // UnlockBits at the end of this branch releases the lock.
                BitmapData bitmapData =
                    image.LockBits(new Rectangle(0,
                        0, image.Width, image.Height),
                        ImageLockMode.ReadWrite, image.PixelFormat);

                // Rows are copied one at a time using the stride, so any row padding is skipped.
                int arraySize = image.Width * image.Height;
                // For 8bpp indexed, GetPixelFormatSize is 8, so channels is 1 and each output byte
                // is one palette index, not a looked-up color.
                int channels = System.Drawing.Image.GetPixelFormatSize(image.PixelFormat) / 8;

                // Stride can be larger than the width because rows are padded. A 250-pixel-wide
                // image can have a 252-byte stride, so this copy takes 252 x height bytes.
                byte[] pixels = new byte[bitmapData.Stride * image.Height];

                IntPtr ptrFirstPixel = bitmapData.Scan0;
                Marshal.Copy(ptrFirstPixel, pixels, 0, pixels.Length);
                rawData = new byte[arraySize * channels];
                for (int y = 0; y < image.Height; y++)
                {
                    // Row y starts at y*Stride in the locked copy and at y*Width*channels in the
                    // output. With width 250 and stride 252, row 1 moves from offset 252 to offset
                    // 250 and its two padding bytes are dropped.
                    Buffer.BlockCopy(pixels, y * bitmapData.Stride, rawData, y * image.Width * channels, image.Width * channels);
                }

                Marshal.Copy(pixels, 0, ptrFirstPixel, pixels.Length);

                image.UnlockBits(bitmapData);
            }
            else
            {
                throw new Exception("8bpp indexed image required");
            }

            return rawData;
        }

        /// <summary>
        /// Converts any bitmap to 8bpp grayscale pixel bytes, one byte per pixel with no header.
        /// </summary>
        private static byte[] BitmapToGrayBytes(Bitmap image)
        {
            // The output is row-major with one byte per pixel at index y*Width+x, the layout the
            // quality and NFIQ overloads take.
            byte[] gray = new byte[image.Width * image.Height];
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    Color c = image.GetPixel(x, y);
                    // The weights 299, 587 and 114 add up to 1000, so white (255,255,255) maps to
                    // 255. For example, (100,150,50) gives (29,900+88,050+5,700)/1000 = 123 after
                    // integer division; alpha is ignored.
                    gray[y * image.Width + x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                }
            }
            return gray;
        }

        /// <summary>
        /// Calculate fingerprint image quality.
        /// </summary>
        /// <param name="image">8bpp indexed Bitmap which is a fingerprint image.</param>
        /// <returns>image quality 0~255</returns>
        public int ImageQuality(Bitmap image)
        {
            // A null image throws code 10, the same code the byte-array overload uses for null
            // data.
            if (image == null)
            {
                throw new TrustFingerException(10);
            }

            // 8bpp indexed images pass their palette index bytes through BitmapToByteArray. Other
            // formats are reduced to weighted grayscale first. Both paths call the byte-array
            // overload with the bitmap's own width and height.
            if (image.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                byte[] rawData = BitmapToByteArray(image);
                return ImageQuality(rawData, image.Width, image.Height);
            }
            else
            {
                // Non-indexed images are converted to 8bpp grayscale pixels, and the quality
                // routine receives those bytes with the bitmap's dimensions.
                byte[] rawData = null;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    image.Save(ms, ImageFormat.Bmp);
                    rawData = BitmapToGrayBytes(image);
                }
                return ImageQuality(rawData, image.Width, image.Height);
            }
        }

        /// <summary>
        /// Calculate fingerprint image quality.
        /// </summary>
        /// <param name="raw">8bpp image raw data, such as data array gotten from Bitmap of 8bpp indexed.</param>
        /// <param name="width">image width.</param>
        /// <param name="height">image height.</param>
        /// <returns>image quality 0~255</returns>
        public int ImageQuality(byte[] raw, int width, int height)
        {
            if (raw == null)
            {
                throw new TrustFingerException(10);
            }

            byte quality = 0;
            // Width and height are passed as given alongside raw. The quality byte is widened to
            // int, so a successful result lies in 0 to 255.
            int ret = NativeMethod.ARAFPSCAN_ImgQuality(width, height, raw, out quality);

            // A nonzero native status throws, unlike ImageNFIQ, which returns the status.
            if (ret == 0)
            {
                return quality;
            }
            else
            {
                throw new TrustFingerException(ret);
            }
        }

        /// <summary>
        /// Converts the bitmap the same way as ImageQuality(Bitmap) and hands the bytes to the NFIQ
        /// byte-array overload, so its return value follows that overload's rules.
        /// </summary>
        public int ImageNFIQ(Bitmap image)
        {
            if (image == null)
            {
                throw new TrustFingerException(10);
            }

            if (image.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                byte[] rawData = BitmapToByteArray(image);
                return ImageNFIQ(rawData, image.Width, image.Height);
            }
            else
            {
                byte[] rawData = null;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    image.Save(ms, ImageFormat.Bmp);
                    rawData = BitmapToGrayBytes(image);
                }
                return ImageNFIQ(rawData, image.Width, image.Height);
            }
        }

        /// <summary>
        /// Calculate fingerprint image NFIQ score.
        /// </summary>
        /// <param name="raw">8bpp image raw data, such as data array gotten from Bitmap of 8bpp indexed.</param>
        /// <param name="width">image width.</param>
        /// <param name="height">image height.</param>
        /// <returns>NFIQ score, or the error code on failure.</returns>
        public int ImageNFIQ(byte[] raw, int width, int height)
        {
            if (raw == null)
            {
                throw new TrustFingerException(10);
            }

            byte score = 0;
            // The score arrives as a byte through out, so a successful call returns a value from 0
            // to 255.
            int ret = NativeMethod.ARAFPSCAN_GetNFIQScore(width, height, raw, out score);

            if (ret == 0)
            {
                return score;
            }
            else
            {
                // A nonzero native status is returned instead of thrown, so the caller gets the
                // status in place of a score.
                return ret;
            }
        }

        /// <summary>
        /// Check if the two features  is from the same finger.
        /// </summary>
        /// <param name="level">Security level.</param>
        /// <param name="source">The first feature array.</param>
        /// <param name="target">The second feature array.</param>
        /// <returns>The similarity and match result.</returns>
        public VerifyResult Verify(int level, byte[] source, byte[] target)
        {
            // Null inputs throw code 10. Feature formats and lengths are left to the native
            // matcher.
            if (source == null || target == null)
            {
                throw new TrustFingerException(10);
            }
            VerifyResult result = new VerifyResult();
            int similarity = 0;
            int isMatched = 0;
            // The device handle is passed to the matcher. TrustFingerVerify makes the same native
            // call with its own algorithm context and needs no device.
            var ret = NativeMethod.ARAFPSCAN_Verify(devHandle, level, source, target, out similarity, out isMatched);
            if (ret == 0)
            {
                result.Similarity = similarity;
                // Only an isMatched value of exactly 1 counts as a match. Similarity is copied
                // unchanged from the native call.
                result.IsMatch = isMatched == 1;
                return result;
            }
            else
            {
                throw new TrustFingerException(ret);
            }
        }

        /// <summary>
        /// Begins scanner live capture.
        /// </summary>
        public void BeginLiveCapture()
        {
            // There is no IsOpen check, and a nonzero status throws. Frames are then read with
            // LiveCaptureRawData or LiveCaptureBitmapData, and EndLiveCapture or Close stops the
            // capture.
            int result = NativeMethod.ARAFPSCAN_BeginLiveCapture(devHandle);
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Gets fingerprint raw image data in live capture mode.
        /// </summary>
        /// <returns>Raw image data.</returns>
        public LiveCaptureFingerprintRawData LiveCaptureRawData()
        {
            // When the object is closed, this returns an object with Stop status and no data
            // instead of throwing, so a polling loop sees Stop after Close.
            if (!IsOpen)
            {
                return new LiveCaptureFingerprintRawData
                {
                    CaptureStatus = LiveCaptureStatus.Stop
                };
            }

            // One byte per pixel from the cached size, the same sizing as CaptureRawData.
            byte[] data = new byte[ImageHeight * ImageWidth];
            int result = NativeMethod.ARAFPSCAN_LiveCaptureRawData(devHandle, data);

            // 0 and -132 return Capturing with FALSE. -130 and -131 return TRUE and UNKNOWN only
            // while IsLFD is set. -128 and any other code throw.
            if (result == 0)
            {
                return new LiveCaptureFingerprintRawData(data)
                {
                    Width = ImageWidth,
                    Height = ImageHeight,
                    CaptureStatus = LiveCaptureStatus.Capturing,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else if (result != -128)
            {
                if (result == -130 && IsLFD)
                {
                    return new LiveCaptureFingerprintRawData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        CaptureStatus = LiveCaptureStatus.Capturing,
                        FakeFingerStatus = IsFakeFinger.TRUE
                    };
                }
                else if (result == -131 && IsLFD)
                {
                    return new LiveCaptureFingerprintRawData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        CaptureStatus = LiveCaptureStatus.Capturing,
                        FakeFingerStatus = IsFakeFinger.UNKNOWN
                    };
                }
                else if (result == -132)
                {
                    return new LiveCaptureFingerprintRawData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        CaptureStatus = LiveCaptureStatus.Capturing,
                        FakeFingerStatus = IsFakeFinger.FALSE
                    };
                }
                else
                {
                    throw new TrustFingerException(result);
                }
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Gets fingerprint bitmap image data in live capture mode.
        /// </summary>
        /// <returns>Bitmap image data.</returns>
        public LiveCaptureFingerprintBitmapData LiveCaptureBitmapData()
        {
            // Like the raw variant, a closed object yields a Stop status object rather than an
            // exception.
            if (!IsOpen)
            {
                return new LiveCaptureFingerprintBitmapData
                {
                    CaptureStatus = LiveCaptureStatus.Stop
                };
            }

            // The same pixel count plus 1,078 bytes that CaptureBitmapData allocates for each
            // frame.
            byte[] data = new byte[ImageWidth * ImageHeight + 1078];
            int result = NativeMethod.ARAFPSCAN_LiveCaptureBitmap(devHandle, data);

            // Same status mapping as LiveCaptureRawData, with -128 sent to the final throw.
            if (result == 0)
            {
                return new LiveCaptureFingerprintBitmapData(data)
                {
                    Width = ImageWidth,
                    Height = ImageHeight,
                    CaptureStatus = LiveCaptureStatus.Capturing,
                    FakeFingerStatus = IsFakeFinger.FALSE
                };
            }
            else if (result != -128)
            {
                if (result == -130 && IsLFD)
                {
                    return new LiveCaptureFingerprintBitmapData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        CaptureStatus = LiveCaptureStatus.Capturing,
                        FakeFingerStatus = IsFakeFinger.TRUE
                    };
                }
                else if (result == -131 && IsLFD)
                {
                    return new LiveCaptureFingerprintBitmapData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        CaptureStatus = LiveCaptureStatus.Capturing,
                        FakeFingerStatus = IsFakeFinger.UNKNOWN
                    };
                }
                else if (result == -132)
                {
                    return new LiveCaptureFingerprintBitmapData(data)
                    {
                        Width = ImageWidth,
                        Height = ImageHeight,
                        CaptureStatus = LiveCaptureStatus.Capturing,
                        FakeFingerStatus = IsFakeFinger.FALSE
                    };
                }
                else
                {
                    throw new TrustFingerException(result);
                }
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Stop scanner live capture.
        /// </summary>
        public void EndLiveCapture()
        {
            // The native status is discarded. Close makes this same call before it releases the
            // handle.
            NativeMethod.ARAFPSCAN_EndLiveCapture(devHandle);
        }

        /// <summary>
        /// Get version of algorithm library
        /// </summary>
        /// <returns>version of algorithm library</returns>
        public string GetFingerPrintAlgorithmVersion()
        {
            // Needs no device handle and no open check; the native call writes into a 256-byte
            // buffer.
            byte[] data = new byte[256];
            NativeMethod.ARAFPSCAN_GetFingerPrintAlgorithmVersion(data);
            // The whole 256-byte buffer is decoded as UTF-8, and trailing NUL characters are
            // trimmed. For example, a 5-byte version string leaves 251 NULs for TrimEnd to remove.
            String version = Encoding.UTF8.GetString(data);
            return version.TrimEnd('\0');
        }

        /// <summary>
        /// Extracts FIR feature data.
        /// </summary>
        /// <param name="imgData">the fingerprint image data.</param>
        /// <param name="imgDataLength">the length of the fingerprint image data.</param>
        /// <param name="featureType">the fingerprint feature type.</param>
        /// <returns>FingerprintFeature object with fingerprint feature data</returns>
        public FingerprintFeature FIRToFeature(byte[] imgData, int imgDataLength, int featureType = 0)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // imgData is used directly, and the length the native side receives comes from
            // imgDataLength, not imgData.Length.
            var data = imgData;
            var feature = new byte[2048];
            uint featurelen = default(uint);
            // featureType defaults to 0. The uint length reported into the 2,048-byte buffer is
            // cast back to int for FingerprintFeature.
            int result = NativeMethod.ARAFPSCAN_FIRToFeature(devHandle, data, (uint)imgDataLength, feature, ref featurelen, featureType);
            if (result == 0)
            {
                return new FingerprintFeature(feature, (int)featurelen);
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Extracts a feature of the format chosen by featuretypeIndex into a 2,048-byte buffer.
        /// The length comes back from the same native call and is passed to FingerprintFeatureEx
        /// with the whole buffer.
        /// </summary>
        public FingerprintFeatureEx ExtractFeatureEx(FingerPosition position, FeatureType featuretypeIndex)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            var featureData = new byte[2048];
            var featuretypeLen = default(int);
            int result = NativeMethod.ARAFPSCAN_ExtractFeatureEx(devHandle, (int)position, (int)featuretypeIndex, featureData, ref featuretypeLen);
            if (result == 0)
            {
                return new FingerprintFeatureEx(featureData, featuretypeLen);
            }
            else
            {
                throw new TrustFingerException(result);
            }
        }

        public int MultiFingerStartAcquisition(stMultiFingerParam mfParam, MultiFingerAcquisitionEventsManagerCallback captureEventsCallbackPtr)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // Callback and FunctionToBeCalled are static, so every TrustFingerDevice shares them.
            // Starting acquisition on a second device replaces the callback used for the first.
            Int32 result = 0;
            try
            {
                // Convert the callback function object into native function object.
                Callback = new MultiFinger_NET_AcquisitionEventsManagerCallbackInterface(MultiFinger_AcquisitionCallbackInterface.LibAcquisitionEventsManagerCallbackInterface);

                // Save the callback function object in a static field so that the garbage collector does
                // not collect it and thus cause an error when we try to call it from the 
                // AcquisitionEventsManager.CallbackInterface when an event occurs.
                MultiFinger_AcquisitionCallbackInterface.FunctionToBeCalled = captureEventsCallbackPtr;

                // Call to native function 
                result = NativeMethod.ARAFPSCAN_MultiFingerStartAcquisition(devHandle, mfParam, Callback);

                // The native status is returned as is; a nonzero value does not throw.
                return result;
            }
            catch (Exception)
            {
                // The original exception is dropped, and the new one carries whatever value result
                // held when it was raised.
                throw new TrustFingerException(result);
            }
        }

        public int MultiFingerStopAcquisition()
        {

            // No IsOpen check. The status is returned unchanged, and only exceptions are
            // rewrapped, as in MultiFingerStartAcquisition.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_MultiFingerStopAcquisition(devHandle);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int MultiFingerSetDryWetFingerLevel(EnDryWetFingerLevelType enDryWetFingerLevelType)
        {

            // Sends the enum to the native side with the device handle and returns that call's
            // status.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_MultiFingerSetDryWetFingerLevel(devHandle, enDryWetFingerLevelType);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int MultiFingerGetDryWetFingerLevel()
        {

            // Returns whatever int the native call gives; no separate out parameter carries the
            // level.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_MultiFingerGetDryWetFingerLevel(devHandle);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int MultiFingerSetMissingFingers(EnMissingFingerType byMissingFingerMask)
        {
            // The mask is narrowed to a byte. Single-finger flags combine by OR; e.g.
            // MISSING_INDEX_AND_RING_FINGER 0x05 is 0x01 | 0x04. This native call takes no device
            // handle.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_MultiFingerSetMissingFingers((byte)byMissingFingerMask);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int MultiFingerSetLCDImage(int nOpType, int nResult)
        {
            // Also called without a device handle; both integers are forwarded as given.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_MultiFingerSetLCDImage(nOpType, nResult);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int SetFeatureType(int featureType)
        {
            // Requires an open device. The native status comes back as the return value, not as an
            // exception.
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_SetFeatureType(devHandle, featureType);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int WriteUserInfo(byte[] userinfoData, int userinfoLen)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // userinfoLen is sent apart from the array, so the count the native side gets comes
            // from userinfoLen, not userinfoData.Length.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_WriteUserInfo(devHandle, userinfoData, userinfoLen);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int ReadUserInfo(byte[] userinfoData, ref int userinfoLen)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // The caller supplies the buffer. userinfoLen goes in by ref and holds whatever the
            // native call left in it on return.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_ReadUserInfo(devHandle, userinfoData, ref userinfoLen);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        public int SetImgMode(int imgModeType)
        {
            if (!IsOpen)
            {
                throw new TrustFingerException(-103);
            }
            // Forwards imgModeType with the device handle and returns the native status as is.
            Int32 result = 0;
            try
            {
                // Call to native function 
                result = NativeMethod.ARAFPSCAN_ImgMode(devHandle, imgModeType);

                return result;
            }
            catch (Exception)
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Pointer to device 
        /// </summary>
        private IntPtr devHandle = IntPtr.Zero;

        /// <summary>
        /// Shared by every instance; it holds the delegate passed to
        /// ARAFPSCAN_MultiFingerStartAcquisition and is replaced on each start.
        /// </summary>
        internal static MultiFinger_NET_AcquisitionEventsManagerCallbackInterface Callback;
    }
}
