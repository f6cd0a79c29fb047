/*
 * Describes one capture step: which finger group to scan, how many images are expected after
 * missing fingers are removed, and how many fingers the group has in total.
 */
using componente_ixdelor_lib.commons;
using System.Collections.Generic;
using acquisition_commons;
using captura_imagenes;

namespace componente_ixdelor_lib {
    public class AcquisitionProfile {
        internal CaptureType captureType;
        internal int totalCaptureImages;
        internal int expectedImages;
        internal List<int> fixedFingerIds;

        internal AcquisitionProfile(CaptureType captureType, int expectedImages, int totalCaptureImages) {
            this.captureType = captureType;
            this.expectedImages = expectedImages;
            this.totalCaptureImages = totalCaptureImages;
        }
        
    }
}
