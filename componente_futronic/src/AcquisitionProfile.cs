using System.Collections.Generic;
using componente_futronic.fs6;

namespace componente_futronic
{
    /// <summary>
    /// One scan step of the decadactilar capture: the slap or the thumbs to scan, how many fingers are
    /// expected in it and how many the scan covers. fixedFingerIds holds the fingers the operator chose.
    /// </summary>
    public class AcquisitionProfile
    {
        internal FingerType fingerType;
        internal int expectedImages;
        internal int totalImages;
        internal List<int> fixedFingerIds;

        internal AcquisitionProfile(FingerType fingerType, int expectedImages, int totalImages)
        {
            this.fingerType = fingerType;
            this.expectedImages = expectedImages;
            this.totalImages = totalImages;
        }
    }
}
