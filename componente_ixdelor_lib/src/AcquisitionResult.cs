/*
 * Declares a public pass/fail acquisition outcome and three internal capture layouts.
 */
namespace componente_ixdelor_lib
{
    public enum AcquisitionResult
    {
        Fail,
        Ok
    }

    internal enum CaptureType
    {
        CAPTURE_LEFT_4_FINGERS,
        CAPTURE_RIGHT_4_FINGERS,
        CAPTURE_2_THUMBS
    }
}
