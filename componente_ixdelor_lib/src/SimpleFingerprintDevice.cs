/*
 * Matches FingerprintDevice, but starting and storing a capture take an integer finger id instead
 * of an AcquisitionProfile.
 */
using componente_ixdelor_lib.commons;

namespace componente_ixdelor_lib
{
    public interface SimpleFingerprintDevice
    {
        void Initialize(FingerprintScanEvents events);
        void StartCapture(int idDedo);
        void Finish();
        void Pause();
        void StoreCurrentCapture(int idDedo);
        FingerprintScanResult GetCurrentScanResult();
    }
}
