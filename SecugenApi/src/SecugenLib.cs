/*
 * Wraps a native fingerprint-device handle and provides helpers for image buffers. A nonzero
 * m_hFPM marks the device as open, and closing resets it to zero, so a second dispose or the
 * finalizer does nothing more. AcquisitionFailed builds a result that carries only a status.
 * toByteArray copies native bytes into a managed array, and resizeImg centers a one-byte-per-pixel
 * image in a canvas of another size, padding or cropping it.
 */
using System;
using System.Drawing.Imaging;

namespace SecugenApi
{
    public partial class SecugenLib : IDisposable
    {
        public static int NOT_INITIALIZED = -1;
        private bool m_bInitialized;
        /// <summary>
        /// IsInitialized checks only this handle, not m_bInitialized; zero means no open device.
        /// </summary>
        private IntPtr m_hFPM;
        private uint m_ImgWidth;
        private uint m_ImgHeight;
        private float wsqBitRate = 2.25f;
        private int pixelDepth = 8;
        private int ppi = 500;
        public uint timeout = 5000;
        public uint quality = 50;
        public int expectedWidth = 0;
        public int expectedHeight = 0;

        public SecugenLib()
        {
            m_hFPM = (IntPtr)0;
        }

        public bool IsInitialized()
        {
            bool result = m_hFPM != (IntPtr)0 ? true : false;

            return result;
        }


        /// <summary>
        /// Image buffers stay null and the raw dimensions are -1, so only status carries
        /// information.
        /// </summary>
        public Acquisition AcquisitionFailed(int status)
        {
            Acquisition result = null;
            result = new Acquisition();
            result.status = status;
            result.raw = null;
            result.wsq = null;
            result.ansi = null;
            result.rawWidth = -1;
            result.rawHeight = -1;
            return result;
        }

        /// <summary>
        /// Copies exactly size bytes, so buffer must hold at least that many.
        /// </summary>
        public unsafe byte[] toByteArray(byte* buffer, int size)
        {
            int i = 0;
            byte[] result = null;
            var bytes = new byte[size];
            for (i = 0; i < size; i++)
            {
                bytes[i] = buffer[i];
            }
            result = bytes;
            return result;
        }


        public unsafe void resizeImg(byte* buffer, int cwidth, int cheight, byte* outBuffer, int nwidth, int nheight)
        {
            int i;
            int reposXini;
            int reposXfin;
            int limXfin;
            int reposYini;
            int reposYfin;
            int limYfin;

            // A narrower source is centered: 300 into 400 gives reposXini 50 and copies all 300
            // bytes per row. A wider one is cropped from its middle: 400 into 300 skips 50 source
            // bytes and copies 300.
            if (cwidth <= nwidth) // horizontal
            {
                reposXini = (nwidth - cwidth) / 2;
                reposXfin = 0;
                limXfin = cwidth;
            }
            else // reposXini == 0
            {
                reposXini = 0;
                reposXfin = (cwidth - nwidth) / 2;
                limXfin = nwidth;
            }

            if (cheight <= nheight) // vertical
            {
                reposYini = (nheight - cheight) / 2;
                reposYfin = 0;
                limYfin = cheight;
            }
            else
            {
                reposYini = 0;
                reposYfin = (cheight - nheight) / 2;
                limYfin = nheight;
            }

            // Fills the canvas with 255 first, so any padding around a smaller source keeps that
            // value.
            memset(outBuffer, (byte)255, (uint)(nwidth * nheight));
            
            for (i = 0; i < limYfin; i++)
            {
                // Offsets the destination row by the padding and the source row by the cropped
                // margin.
                memcpy(outBuffer + ((i + reposYini) * nwidth) + reposXini, buffer + ((i + reposYfin) * cwidth) + reposXfin, (uint)limXfin);
            }
        }

        //////////////////////////////////////////// Functions Close.

        ~SecugenLib()
        {
            Dispose(false);
        }

        private void releaseDevice()
        {
            if (IsInitialized() == false)
                return;
            closeConnDevice();
            GC.SuppressFinalize(this);
        }

        private void closeConnDevice()
        {
            if (IsInitialized() == false)
                return;
            // Zeroing the handle after terminating makes later calls return at the IsInitialized
            // check.
            SGFPM_CloseDevice(m_hFPM);
            SGFPM_Terminate(m_hFPM);
            m_hFPM = (IntPtr)0;
        }

        /// <summary>
        /// Disposing goes through releaseDevice, which also suppresses finalization; the finalizer
        /// path only closes the connection.
        /// </summary>
        protected virtual void Dispose(bool fDisposing)
        {
            if (fDisposing)
            {
                releaseDevice();
            }
            else
            {
                closeConnDevice();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
