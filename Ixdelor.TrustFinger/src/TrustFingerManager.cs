namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Library-wide calls: start and release the native library, count the connected scanners and
    /// read a scanner's description by index. GlobalInitialize must run before the others.
    /// </summary>
    public static class TrustFingerManager
    {
        public static void GlobalInitialize()
        {
            int result = NativeMethod.ARAFPSCAN_GlobalInit();
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
        }

        public static void GlobalFree()
        {
            int result = NativeMethod.ARAFPSCAN_GlobalFree();
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
        }

        /// <summary>
        /// Zero when no scanner is connected; that is a count, not an error.
        /// </summary>
        public static int GetDeviceCount()
        {
            int count = 0;
            int result = NativeMethod.ARAFPSCAN_GetDeviceCount(ref count);
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
            return count;
        }

        /// <summary>
        /// Reads the description without opening the scanner.
        /// </summary>
        public static DeviceDescription GetDeviceDescription(int deviceIndex)
        {
            var status = new NativeDeviceDescription();
            int result = NativeMethod.ARAFPSCAN_GetDeviceDescription(deviceIndex, ref status);
            if (result != 0)
            {
                throw new TrustFingerException(result);
            }
            var description = new DeviceDescription();
            description.Clone(status);
            return description;
        }
    }
}
