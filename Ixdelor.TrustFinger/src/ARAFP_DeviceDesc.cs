using System.Runtime.InteropServices;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Device information struct
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct ARAFP_DeviceDesc
    {
        /// <summary>
        /// Scanner device serial number.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string serialNumber;

        /// <summary>
        /// Scanner device company name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string companyName;

        /// <summary>
        /// Scanner device name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string productName;

        /// <summary>
        /// Scanner device model.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string productModel;

        /// <summary>
        /// Copy the scanner firmware version to it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string fwVersion;

        /// <summary>
        /// Copy the hardware version to it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string hwVersion;

        /// <summary>
        /// Image width
        /// </summary>
        public int imageWidth;

        /// <summary>
        /// Image height
        /// </summary>
        public int imageHeight;

        /// <summary>
        /// Image dpi.
        /// </summary>
        public int Dpi;

        /// <summary>
        /// Check whether the device support USB
        /// </summary>
        public bool isUSBSupported;

        /// <summary>
        /// Check whether the device support UART
        /// </summary>
        public bool isUARTSupported;

        /// <summary>
        /// Check whether the device support SPI
        /// </summary>
        public bool isSPISupported;

        /// <summary>
        /// Indicates whether the handle of device is opened or not
        /// </summary>
        public bool IsHandleOpened;

    }
}
