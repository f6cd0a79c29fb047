using ComponenteLumidigm.Fingerprint;

namespace Bio.Core.Api.Biometric
{
    /// <summary>
    /// Receives what ReaderManager reports during a capture: preview frames, the result or the failure,
    /// and the end of the capture.
    /// </summary>
    public interface ReaderEvent
    {
        void Success(CaptureResult result);

        void Failed(string message, int statusCode);

        void SetImage(ref byte[] image, uint width, uint height, int pdStatus, bool isBlack);

        void Finish(bool isCancelled);
    }
}
