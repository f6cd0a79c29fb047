/*
 * Outcome of an acquisition with two values, where default(AcquisitionResult) is Fail because Fail
 * is 0.
 */
namespace componente_futronic
{
    public enum AcquisitionResult
    {
        Fail,
        Ok
    }
}
