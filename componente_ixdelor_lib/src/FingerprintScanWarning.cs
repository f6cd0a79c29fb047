/*
 * Lists scan warnings: none, or a failed left/right hand check.
 */
namespace componente_ixdelor_lib
{
    public enum FingerprintScanWarning
    {
        NONE,
        LEFT_RIGHT_HAND_CHECK_FAIL
    }
}
