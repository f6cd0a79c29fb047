/*
 * Drives one fingerprint device through the native SDK and a WSQ encoder, keeping its handle and
 * sensor size in fields shared across the partial class. Open creates and initialises the SDK
 * handle, opens device 0 and records the image size. Capture needs a successful Open and reads
 * that size. Capture grabs one image into a pinned buffer, resizes it to the configured output
 * size and encodes it to WSQ. It returns both images in an Acquisition, or an AcquisitionFailed
 * result with the error code.
 */
using System;
using System.Runtime.InteropServices;

namespace SecugenApi
{
    /// <summary>
    /// Opening the first SecuGen device and capturing one finger: the raw image, fitted to
    /// expectedWidth x expectedHeight when those are set, and its WSQ.
    /// </summary>
    public partial class SecugenLib
    {
        /// <summary>
        /// DEV_AUTO is handed to SGFPM_Init, and FIRST_DEVICE, 0, to SGFPM_OpenDevice.
        /// </summary>
        private const uint DEV_AUTO = 0xFF;
        private const uint FIRST_DEVICE = 0;

        [DllImport("sgfplib.dll")] private static extern int SGFPM_Create(out IntPtr hFpm);
        [DllImport("sgfplib.dll")] private static extern int SGFPM_Init(IntPtr hFpm, uint devName);
        [DllImport("sgfplib.dll")] private static extern int SGFPM_OpenDevice(IntPtr hFpm, uint devId);
        [DllImport("sgfplib.dll")] private static extern int SGFPM_GetImageSize(IntPtr hFpm, out uint width, out uint height);
        [DllImport("sgfplib.dll")] private static extern unsafe int SGFPM_GetImageEx(IntPtr hFpm, byte* buffer, uint timeout, IntPtr dispWnd, uint quality);
        [DllImport("sgfplib.dll")] private static extern int SGFPM_CloseDevice(IntPtr hFpm);
        [DllImport("sgfplib.dll")] private static extern int SGFPM_Terminate(IntPtr hFpm);
        [DllImport("wsq.dll")] private static extern unsafe int wsq_encode_mem(out IntPtr odata, out int olen, float bitrate, byte* idata, int w, int h, int d, int ppi, string comment);
        [DllImport("msvcrt.dll")] private static extern unsafe void memset(byte* dest, byte value, uint count);
        [DllImport("msvcrt.dll")] private static extern unsafe void memcpy(byte* dest, byte* src, uint count);
        [DllImport("msvcrt.dll")] private static extern void free(IntPtr ptr);

        /// <summary>
        /// Opens the first device once; returns 0 or the SDK error, leaving nothing open on error.
        /// </summary>
        public int Open()
        {
            // A repeat Open after success returns 0 without calling the SDK, so the handle and
            // image size from the first call are kept.
            if (IsInitialized())
                return 0;

            IntPtr hFpm;
            int err = SGFPM_Create(out hFpm);
            if (err != 0)
                return err;
            err = SGFPM_Init(hFpm, DEV_AUTO);
            if (err == 0)
                err = SGFPM_OpenDevice(hFpm, FIRST_DEVICE);
            if (err == 0)
                err = SGFPM_GetImageSize(hFpm, out m_ImgWidth, out m_ImgHeight);
            // A failure in Init, OpenDevice or GetImageSize releases the handle with
            // SGFPM_Terminate before returning, so m_hFPM and m_bInitialized keep their earlier
            // values.
            if (err != 0)
            {
                SGFPM_Terminate(hFpm);
                return err;
            }
            // The fields are written only after every step has succeeded.
            m_hFPM = hFpm;
            m_bInitialized = true;
            return 0;
        }

        public unsafe Acquisition Capture()
        {
            if (!IsInitialized())
                return AcquisitionFailed(NOT_INITIALIZED);

            int width = (int)m_ImgWidth;
            int height = (int)m_ImgHeight;
            // A zero or negative expected size keeps the sensor's own dimension. For example, if
            // the device reports 260 x 300 and expectedWidth is 0 with expectedHeight 400, the
            // output is 260 x 400 and raw gets 104000 bytes.
            int outWidth = expectedWidth > 0 ? expectedWidth : width;
            int outHeight = expectedHeight > 0 ? expectedHeight : height;
            byte[] image = new byte[width * height];
            byte[] raw = new byte[outWidth * outHeight];

            // fixed pins both arrays, so the native calls and resizeImg can write through the
            // pointers without the collector moving them. The pins end when the block exits,
            // including on the early returns.
            fixed (byte* img = image, outImg = raw)
            {
                // IntPtr.Zero passes no display window.
                int err = SGFPM_GetImageEx(m_hFPM, img, timeout, IntPtr.Zero, quality);
                if (err != 0)
                    return AcquisitionFailed(err);
                resizeImg(img, width, height, outImg, outWidth, outHeight);

                IntPtr wsq;
                int wsqSize;
                // The encoder reads the resized image at the output size, not the sensor size, and
                // gets a null comment.
                err = wsq_encode_mem(out wsq, out wsqSize, wsqBitRate, outImg, outWidth, outHeight, pixelDepth, ppi, null);
                if (err != 0)
                    return AcquisitionFailed(err);

                Acquisition result = new Acquisition();
                result.status = 0;
                result.raw = raw;
                result.rawWidth = outWidth;
                result.rawHeight = outHeight;
                // The WSQ bytes are copied into a managed array before free releases the encoder's
                // buffer, so these two lines must stay in this order.
                result.wsq = toByteArray((byte*)wsq, wsqSize);
                free(wsq);
                return result;
            }
        }
    }

    /// <summary>
    /// Capture sets status to 0 on success and never fills ansi.
    /// </summary>
    public class Acquisition
    {
        public int status;
        public byte[] raw;
        public byte[] wsq;
        public byte[] ansi;
        public int rawWidth;
        public int rawHeight;
    }
}
