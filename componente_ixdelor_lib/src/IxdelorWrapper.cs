/*
 * Loads the TrustFinger library built for the process's bitness and wraps the SDK's raw-to-WSQ
 * encoder, trimming the output so it starts at the WSQ start-of-image marker.
 */
using captura_imagenes;
using componente_ixdelor_lib.extensions;
using log4net;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace componente_ixdelor_lib {
    public class IxdelorWrapper {
        private static readonly ILog log = LogManager.GetLogger(typeof(IxdelorWrapper));
        /// <summary>
        /// A 4-byte pointer means a 32-bit process, which needs the x86 build of the library.
        /// </summary>
        private static bool IsX86Platform = IntPtr.Size == 4;
        private static IntPtr sdkHandle = IntPtr.Zero;

        /// <summary>
        /// Looks in the x86 or x64 subfolder beside this assembly and throws DllNotFoundException
        /// when the file is missing.
        /// </summary>
        internal static void LoadLibraries() {

            var assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


            if (IsX86Platform) {
                var dllPath = Path.Combine(assemblyFolder, @"x86\TrustFinger.dll");
                if (!File.Exists(dllPath)) throw new DllNotFoundException(dllPath + " not found");
                sdkHandle = IxdelorNativeMethods.LoadLibrary(dllPath);
            } else {
                var dllPath = Path.Combine(assemblyFolder, @"x64\TrustFinger.dll");
                if (!File.Exists(dllPath)) throw new DllNotFoundException(dllPath + " not found");
                sdkHandle = IxdelorNativeMethods.LoadLibrary(dllPath);
            }
        }

        /// <summary>
        /// Encodes into an unmanaged buffer of width*height bytes that is freed on every path, and
        /// returns null on a non-zero SDK code or any exception. Example: a 400x500 image gets a
        /// 200000-byte buffer.
        /// </summary>
        internal static byte[] RawToWsq(byte[] rawBytes, int width, int height, int dpi, float bitrate) {
            int bufferSize = width * height;
            var imagePtr = Marshal.AllocHGlobal(bufferSize);
            var imagebufferLength = bufferSize;
            try {
                var retCode = IxdelorNativeMethods.ARAFPSCAN_RawToWSQ(rawBytes, width, height, dpi, bitrate, imagePtr, ref imagebufferLength);
                if (retCode != 0) {
                    log.Warn("ARAFPSCAN_RawToWSQ failed with code " + retCode);
                    return null;
                }
                var wsqBytes = new byte[imagebufferLength];
                Marshal.Copy(imagePtr, wsqBytes, 0, imagebufferLength);
                int index = 0;
                // Bytes before the first 0xFF 0xA0 pair, the WSQ start-of-image marker, are
                // dropped, so a marker at index 4 of 1000 bytes leaves 996. Without a marker the
                // scan stops at length-2 and only the last two bytes remain.
                while (index < imagebufferLength - 2 && !(wsqBytes[index] == 0xFF && wsqBytes[index + 1] == 0xA0)) {
                    ++index;
                }
                byte[] fixedWsqBytes = new byte[imagebufferLength - index];
                Array.Copy(wsqBytes, index, fixedWsqBytes, 0, fixedWsqBytes.Length);
                return fixedWsqBytes;
            } catch (Exception ex) {
                log.Warn("Exception in RawToWsq: " + ex.Message);
                return null;
            } finally {
                Marshal.FreeHGlobal(imagePtr);
            }
        }
    }
}
