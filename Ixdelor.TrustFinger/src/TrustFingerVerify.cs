/*
 * Matches two fingerprint feature templates without a scanner. The constructor creates a native
 * algorithm context, and Verify runs the same match as TrustFingerDevice.Verify against that
 * context.
 */
using System;

namespace Ixdelor.TrustFinger
{
    public class TrustFingerVerify
    {
        private readonly IntPtr algorithmHandle = IntPtr.Zero;

        public TrustFingerVerify()
        {
            // Construction fails with a TrustFingerException on any nonzero status.
            var result = NativeMethod.ARAFPSCAN_CreateAlgorithmContext(ref algorithmHandle);
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
        }

        public VerifyResult Verify(int level, byte[] source, byte[] target)
        {
            if (source == null || target == null)
            {
                throw new TrustFingerException(10);
            }
            VerifyResult result = new VerifyResult();
            int similarity = 0;
            int isMatched = 0;
            var ret = NativeMethod.ARAFPSCAN_Verify(algorithmHandle, level, source, target, out similarity, out isMatched);
            if (ret == 0)
            {
                result.Similarity = similarity;
                // Only isMatched equal to 1 counts as a match.
                result.IsMatch = isMatched == 1;
                return result;
            }
            else
            {
                throw new TrustFingerException(ret);
            }
        }
    }
}
