/*
 * Abstract base for ten-finger scanners: subclasses implement availability and acquisition, using
 * the public timeout and size settings.
 */
using System.Drawing;

namespace acquisition_commons
{
    public abstract class DecadactilarScannerManager
    {
        public int Timeout;

        public Size ImageSize;

        public Size FormSize;

        public abstract DecadactilarParams Acquire(DecadactilarParams param);

        public abstract bool IsAvailable();
    }
}
