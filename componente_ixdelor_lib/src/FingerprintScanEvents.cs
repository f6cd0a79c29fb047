/*
 * Declares the callbacks a device raises to its caller: preview frames, timeout, success, warning,
 * the shown capture with its result, a failure message, and stop.
 */
using System.Drawing;
using componente_ixdelor_lib.commons;

namespace componente_ixdelor_lib
{
    public interface FingerprintScanEvents
    {
        void OnPreview(Bitmap bitmap);
        void OnTimeout();
        void OnSuccessScan();
        void OnScanWithWarning();
        void OnShowCapture(FingerprintScanResult fingerprintScan, Bitmap bmp);
        void OnFailScan(string message);
        void OnStop();
    }
}
