/*
 * Describes a capture device by one of four DeviceType kinds, a device name, and a free-form map
 * of string extras.
 */
using System;
using System.Collections.Generic;

namespace acquisition_commons
{
    public class SourceInfo
    {
        public enum DeviceType
        {
            DECADACTILAR,
            MONODACTILAR,
            FIRMA,
            FOTO
        }
        public DeviceType Type;
        public string DeviceName;
        public Dictionary<String, String> Extra;
    }
}
