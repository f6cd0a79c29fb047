using System;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Carries a nonzero native return code. The message is the English text of MessageHelper for
    /// that code.
    /// </summary>
    public class TrustFingerException : Exception
    {
        public TrustFingerException(int code)
            : base(MessageHelper.FormatCode((TrustFingerErrorCode)code, 1))
        {
        }
    }
}
