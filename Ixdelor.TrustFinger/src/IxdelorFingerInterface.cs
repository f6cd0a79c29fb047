/*
 * Declares two read-only contracts: a fingerprint feature exposing its bytes and length, and an
 * image exposing width, height and pixel bytes, with saving to a file.
 */
#pragma warning disable CS1591


namespace Ixdelor.TrustFinger
{
    #region Interface

    public interface IFingerprintFeature
    {
        byte[] FeatureData { get; }
        int Length { get; }
    }

    interface IFingerprintImageData
    {
        int Width { get; }
        int Height { get; }
        byte[] FingerprintImageData { get; }
        void Save(string fileName);
    }

    #endregion
}

#pragma warning restore CS1591
