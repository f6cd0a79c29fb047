/*
 * Declares a scanner contract driven by an AcquisitionProfile. Initialize takes the event sink,
 * and the other members start, store, pause and finish captures.
 */
using componente_ixdelor_lib.commons;

namespace componente_ixdelor_lib
{
    public interface FingerprintDevice
    {
        void Initialize(FingerprintScanEvents events);
        void StartCapture(AcquisitionProfile acquisitionProfile);
        void Finish();
        void Pause();
        void StoreCurrentCapture(AcquisitionProfile profile);
        FingerprintScanResult GetCurrentScanResult();
    }
}
