using System;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Fingerprint raw data type: one byte per pixel, Width times Height bytes, no header.
    /// </summary>
    public class RawFingerprintImageData : IFingerprintImageData
    {
        /// <summary>
        /// Initialize an instance of RawFingerprintImageData class.
        /// </summary>
        public RawFingerprintImageData(Byte[] raw)
        {
            if (raw == null)
                throw new ArgumentNullException("raw");

            this.FingerprintImageData = raw;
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
}
