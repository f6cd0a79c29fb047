using System;
using System.Runtime.InteropServices;

namespace Ixdelor.TrustFinger
{
    /// <summary>
    /// Bridges the native multi-finger callback to the caller's MultiFingerAcquisitionEventsManagerCallback:
    /// the frame is copied into a byte array and the segments are handed on as an array of
    /// segmentedNum entries (four when the number is larger).
    /// </summary>
    internal static class MultiFinger_AcquisitionCallbackInterface
    {
        /// <summary>
        /// Set by TrustFingerDevice.MultiFingerStartAcquisition; one capture runs at a time.
        /// </summary>
        internal static MultiFingerAcquisitionEventsManagerCallback FunctionToBeCalled;

        internal static int LibAcquisitionEventsManagerCallbackInterface(
            int OccurredEventCode,
            IntPtr FramePtr,
            int FrameSizeX,
            int FrameSizeY,
            NativeSegmentImagDesc_FOUR segmentImageList,
            uint segmentedNum)
        {
            var callback = FunctionToBeCalled;
            if (callback == null)
            {
                return 0;
            }

            byte[] frame = null;
            if (FramePtr != IntPtr.Zero && FrameSizeX > 0 && FrameSizeY > 0)
            {
                frame = new byte[FrameSizeX * FrameSizeY];
                Marshal.Copy(FramePtr, frame, 0, frame.Length);
            }

            var all = segmentImageList.nativeSegmentImagDescs ?? new NativeSegmentImagDesc[4];
            var segments = new NativeSegmentImagDesc[Math.Min(segmentedNum, (uint)all.Length)];
            Array.Copy(all, segments, segments.Length);

            return callback(OccurredEventCode, frame, FrameSizeX, FrameSizeY, segments, segmentedNum);
        }
    }
}
