#pragma warning disable CS1591

namespace Ixdelor.TrustFinger
{
    using System;

    #region MultiFinger_NET_AcquisitionEventsManagerCallbackInterface

    // signature of the callback method the user needs to implement in order to handle form the SDK the captured finger
    internal delegate int MultiFinger_NET_AcquisitionEventsManagerCallbackInterface(
        int OccurredEventCode,
        IntPtr FramePtr,
        int FrameSizeX,
        int FrameSizeY,
        NativeSegmentImagDesc_FOUR segmentImageList,
        uint segmentedNum);

    #endregion

    #region MultiFinger_NET_AcquisitionEventsManagerCallback

    /// <summary>
    /// The public form of the native callback, with the frame copied into a byte array and the four
    /// segments given as an array of length segmentedNum or four.
    /// </summary>
    public delegate int MultiFingerAcquisitionEventsManagerCallback(
        int OccurredEventCode,
        byte[] FramePtr,
        int FrameSizeX,
        int FrameSizeY,
        NativeSegmentImagDesc[] segmentImageList,
        uint segmentedNum);

    #endregion
}

#pragma warning restore CS1591
