/*
 * Declares the shared value types for the fs6 code: byte-backed enums for image format, finger
 * type and device compatibility codes, and a mutable struct that holds a segment's edges and two
 * byte fields.
 */
using System;


namespace componente_futronic.fs6
{
    /// <summary>
    /// Each value fits in one byte and casts directly to and from it, with FORMAT_UNKNOWN as the
    /// highest value, 2.
    /// </summary>
    public enum ImageFormat : byte
    {
        FORMAT_1600_1500 = 0,
        FORMAT_800_750 = 1,
        FORMAT_UNKNOWN = 2
    }

    /// <summary>
    /// Values run from 0 to 24 with no gaps, the FT_ROLLED_ members take 13 through 22, and the two
    /// FT_PLAIN_ thumbs come last.
    /// </summary>
    public enum FingerType : byte
    {
        FT_LEFT_4_FINGERS = 0,
        FT_2_THUMBS = 1,
        FT_RIGHT_4_FINGERS = 2,
        FT_LEFT_LITTLE = 3,
        FT_LEFT_RING = 4,
        FT_LEFT_MIDDLE = 5,
        FT_LEFT_INDEX = 6,
        FT_LEFT_THUMB = 7,
        FT_RIGHT_THUMB = 8,
        FT_RIGHT_INDEX = 9,
        FT_RIGHT_MIDDLE = 10,
        FT_RIGHT_RING = 11,
        FT_RIGHT_LITTLE = 12,
        FT_ROLLED_LEFT_LITTLE = 13,
        FT_ROLLED_LEFT_RING = 14,
        FT_ROLLED_LEFT_MIDDLE = 15,
        FT_ROLLED_LEFT_INDEX = 16,
        FT_ROLLED_LEFT_THUMB = 17,
        FT_ROLLED_RIGHT_THUMB = 18,
        FT_ROLLED_RIGHT_INDEX = 19,
        FT_ROLLED_RIGHT_MIDDLE = 20,
        FT_ROLLED_RIGHT_RING = 21,
        FT_ROLLED_RIGHT_LITTLE = 22,
        FT_PLAIN_LEFT_THUMB = 23,
        FT_PLAIN_RIGHT_THUMB = 24
    }

    /// <summary>
    /// Assigning this struct copies all six public fields, and each edge is an Int16, so it holds
    /// values from -32768 to 32767.
    /// </summary>
    public struct FINGER_SEGMENT
    {
        public Int16 Left;
        public Int16 Right;
        public Int16 Top;
        public Int16 Bottom;
        public byte FingerId;
        public byte NFIQ;
    }

    /// <summary>
    /// The values are set explicitly and skip 2, 3, 6 and 12, so a byte between 0 and 15 may not
    /// match any member.
    /// </summary>
    public enum DeviceCompatibility : byte
    {
        FTR_DEVICE_UNKNOWN_TYPE = 0,
        FTR_DEVICE_USB_2_0_TYPE_1 = 1,
        FTR_DEVICE_USB_2_0_TYPE_2 = 4,
        FTR_DEVICE_USB_2_0_TYPE_3 = 5,
        FTR_DEVICE_USB_2_0_TYPE_50 = 7,
        FTR_DEVICE_USB_2_0_TYPE_60 = 8,
        FTR_DEVICE_USB_2_0_TYPE_25 = 9,
        FTR_DEVICE_USB_2_0_TYPE_10 = 10,
        FTR_DEVICE_USB_2_0_TYPE_80W = 11,
        FTR_DEVICE_USB_2_0_TYPE_80H = 13,
        FTR_DEVICE_USB_2_0_TYPE_88H = 14,
        FTR_DEVICE_USB_2_0_TYPE_64 = 15
    }
}
