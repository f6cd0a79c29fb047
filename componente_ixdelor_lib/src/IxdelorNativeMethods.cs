/*
 * Declares the Windows LoadLibrary call that loads the SDK from a chosen path and the SDK function
 * that encodes raw grayscale images as WSQ.
 */
using System;
using System.Runtime.InteropServices;

namespace componente_ixdelor_lib {
    public class IxdelorNativeMethods {

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// RawToWsq passes a buffer it allocates in pWsqData and its size in length, then reads the
        /// encoded byte count back from length.
        /// </summary>
        [DllImport("TrustFinger.dll")]
        internal static extern int ARAFPSCAN_RawToWSQ(byte[] pRawData, int pnWidth, int pnHeight, int dpi, double bitrate, IntPtr pWsqData, ref int length);
    }
}
