/*
 * Collects up to four finger frames from one scan, along with a count of valid entries and a
 * warning, and answers quality and count checks against an AcquisitionProfile. The quality check
 * and AvailableFingerFrames consider only the first CapturesCount frames, so slots beyond that
 * count are ignored.
 */
using System.Linq;

namespace componente_ixdelor_lib.commons
{
    public class FingerprintScanResult
    {
        /// <summary>
        /// An NFIQ score above 3 marks a frame as low quality, while a score of exactly 3 passes.
        /// </summary>
        private static int nfiqMaxLimit = 3;

        public FingerprintScanResult()
        {
            // There are four fixed slots, and a CapturesCount above 4 makes
            // HasLowQualityFingerprints index past the array.
            FingerFrames = new DrawFingerFrame[4];
        }

        internal FingerprintScanWarning FingerprintScanWarning { get; set; }

        internal int CapturesCount { get; set; }

        internal DrawFingerFrame[] FingerFrames { get; set; }

        internal DrawFingerFrame[] AvailableFingerFrames
        {
            get { return FingerFrames.Take(CapturesCount).ToArray(); }
        }

        internal bool NotMatchesExpectedScanType()
        {
            return FingerprintScanWarning == FingerprintScanWarning.LEFT_RIGHT_HAND_CHECK_FAIL;
        }

        internal bool HasLowQualityFingerprints()
        {
            for (var i = 0; i < CapturesCount; i++)
            {
                if (FingerFrames[i].ImgNFIQ > nfiqMaxLimit)
                {
                    return true;
                }
            }

            return false;
        }

        internal bool ExistPreviousScannedFingerprint()
        {
            return false;
        }

        internal bool HasExpectedFingerprintsCount(AcquisitionProfile profile)
        {
            // The three count checks compare against profile.expectedImages; for example, with 3
            // captures and 4 expected, only HasLessThanExpectedFingerprints is true.
            return CapturesCount == profile.expectedImages;
        }

        internal bool HasMoreThanExpectedFingerprints(AcquisitionProfile profile)
        {
            return CapturesCount > profile.expectedImages;
        }

        internal bool HasLessThanExpectedFingerprints(AcquisitionProfile profile)
        {
            return CapturesCount < profile.expectedImages;
        }
    }
}
