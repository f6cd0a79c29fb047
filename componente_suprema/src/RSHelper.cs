/*
 * Wraps the RealScan SDK calls that start the SDK and a device, turns SDK result codes into
 * readable messages, frees segmentation buffers and converts captured slap data into the capture
 * library's image types. InitSdk returns how many devices the SDK reports, and InitDevice opens
 * one of them by index. In both methods every nonzero SDK result is logged and rethrown as a
 * FingerprintException carrying the text from GetRsErrorMessage. A captured buffer goes through
 * CreateAcquiredImage into an AcquiredImage, then through GetAsImagenCapturada into a
 * HuellaCapturada. ExitDevice closes the device whose handle is kept in the static
 * RSInstance.devHandle.
 */
using log4net;
using RealScan;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace componente_suprema
{
    class RSHelper
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const int RS_SUCCESS = 0;
        public const int UNKNOWN_FINGER = 0;
        public const int LEFT_SLAP = 1;
        public const int RIGHT_SLAP = 2;
        public const int TWO_LOOSE_FINGERS = 4;

        /// <summary>
        /// Spanish texts that replace the SDK's own error strings for these result codes; any code
        /// not listed here falls back to RS_GetErrString.
        /// </summary>
        public static Dictionary<int, string> CustomMessages = new Dictionary<int, string>()
        {
            { -203,  "El proceso ha sido pausado" },
            { -202,  "No se ha detectado ninguna biometría (tiempo de espera agotado)" },
            { -218,  "La captura no corresponde a la mano requerida" },
            { 134,  "Las biometrías capturadas son de baja calidad" },
            { -215,  "Se ha detectado un número no válido de biometrías" },
            { -115, "Se ha detectado una mano o suciedad antes de comenzar la captura" },
        };

        /// <summary>
        /// The custom table is checked first, so for -202 the timeout text is returned without
        /// calling the SDK. For any other code the SDK writes its text into msg, which starts
        /// empty.
        /// </summary>
        public static String GetRsErrorMessage(int result)
        {
            if (CustomMessages.ContainsKey(result))
            {
                return CustomMessages[result];
            }

            String msg = "";
            RealScanSDK.RS_GetErrString(result, ref msg);
            return msg;
        }

        public static int InitSdk()
        {
            int count = 0;
            int quit = 0;

            try
            {
                // The device count comes back through the count reference and becomes the method's
                // return value.
                quit = RealScanSDK.RS_InitSDK(null, 0, ref count);
            }
            catch (Exception e)
            {
                // An exception thrown by the native call itself is logged and rewrapped, so
                // callers only need to handle FingerprintException.
                String message = "RS_InitSDK exception " + e.Message;
                log.Error(message);
                throw new FingerprintException("Dipositivo no inicializado (" + e.Message + ")", message);
            }

            if (quit != 0)
            {
                String errorMessage = GetRsErrorMessage(quit);
                log.Error("RS_InitSDK error " + quit + ". Message " + errorMessage);
                throw new FingerprintException("SDK de dispositivo decadactilar no inicializado (Error " + quit + ")", errorMessage);
            }

            return count;
        }

        /// <summary>
        /// Opens the device at index and writes its handle into deviceHandle, then reads its device
        /// info. A failure at either step throws FingerprintException, and when the info step fails
        /// deviceHandle has already been set by the first call.
        /// </summary>
        public static void InitDevice(int index, ref int deviceHandle)
        {
            RSDeviceInfo deviceInfo = new RSDeviceInfo();
            int quit = RealScanSDK.RS_InitDevice(index, ref deviceHandle);
            if (quit != 0)
            {
                String errorMessage = GetRsErrorMessage(quit);
                log.Error("RS_InitDevice error " + quit + ". Message " + errorMessage);
                throw new FingerprintException("Dispositivo decadactilar no inicializado (Error " + quit + ")", errorMessage);
            }

            quit = RealScanSDK.RS_GetDeviceInfo(deviceHandle, ref deviceInfo);

            if (quit != 0)
            {
                String errorMessage = GetRsErrorMessage(quit);
                log.Error("RS_GetDeviceInfo error " + quit + ". Message " + errorMessage);
                throw new FingerprintException("Información de dispositivo decadactilar no obtenida (Error " + quit + ")", errorMessage);
            }

            //1 turn off the speaker
            quit = RealScanSDK.RS_SetCaptureBeep(deviceHandle, (int)CAPTURE_BEEP_SPEAKER.BEEP_SPEAKER_ALL, 0, (int)CAPTURE_BEEP_MODE.capture_beep_white_pixel_finger_placed);
        }

        /// <summary>
        /// Frees the slap info block and the per-finger image buffers left by segmentation. Zero
        /// pointers are skipped, so partly filled results can be released. imageBuffer must hold at
        /// least four entries because the loop reads indices 0 to 3.
        /// </summary>
        public static void ReleaseSegmentationResources(IntPtr slapInfoArray, IntPtr[] imageBuffer)
        {
            if (slapInfoArray != IntPtr.Zero)
            {
                RealScanSDK.RS_FreeImageData(slapInfoArray);
            }

            for (int i = 0; i < 4; i++) //SEGMENTATION_IMAGE_NUM
            {
                if (imageBuffer[i] != IntPtr.Zero)
                {
                    RealScanSDK.RS_FreeImageData(imageBuffer[i]);
                }
            }
        }

        /// <summary>
        /// Copies width times height bytes, one byte per pixel, out of the native buffer, so a 512
        /// by 512 image gives 262144 bytes and the buffer must be at least that large. The finger
        /// id, NIST quality and finger position points are taken from slapInfo.
        /// </summary>
        public static AcquiredImage CreateAcquiredImage(IntPtr imageBuffer, int imageWidth, int imageHeight, RSSlapInfo slapInfo)
        {
            // Copy slap image to byte array.
            byte[] imageData = new byte[imageWidth * imageHeight];
            Marshal.Copy(imageBuffer, imageData, 0, imageData.Length);

            var img = new AcquiredImage();
            img.FingerId = slapInfo.fingerType;
            img.Raw = imageData;
            img.Width = imageWidth;
            img.Height = imageHeight;
            img.NistQuality = slapInfo.imageQuality;
            img.PosPoints = new Point[slapInfo.fingerPosition.Length];
            int i = 0;
            foreach(var p in slapInfo.fingerPosition)
            {
                img.PosPoints[i++] = new Point(p.x, p.y);
            }
            return img;
        }

        /// <summary>
        /// Derives the bitmap, ANSI template and WSQ image from the same raw pixels, encoding WSQ
        /// with a compression ratio of 2.25, and also keeps the raw bytes and their size.
        /// </summary>
        public static captura_imagenes.ImagenCapturada GetAsImagenCapturada(AcquiredImage image)
        {
            float compressionRatio = 2.25f;
            return new captura_imagenes.provider.HuellaCapturada
            {
                bitmap = ImageHelper.RawToBitmap(image.Raw, image.Width, image.Height),
                ansiTemplate = ImageHelper.RawToAnsiTemplate(image.Raw, image.Width, image.Height),
                imagenWsq = ImageHelper.RawToWsq(image.Raw, image.Width, image.Height, compressionRatio),
                nfiqQuality = image.NistQuality,
                imagenRaw = image.Raw,
                imagenRawSize = new Size(image.Width, image.Height),
            };
        }

        /// <summary>
        /// Acts only when the shared handle is nonzero, and resets it to zero before checking the
        /// result. A failed close is therefore only logged as a warning, and a second call does
        /// nothing.
        /// </summary>
        public static void ExitDevice()
        {
            if (RSInstance.devHandle != 0)
            {
                int quit = RealScanSDK.RS_ExitDevice(RSInstance.devHandle);
                RSInstance.devHandle = 0;
                if (quit != 0)
                {
                    log.Warn("RS_SetViewWindow error " + quit + ". Message " + RSHelper.GetRsErrorMessage(quit));
                }
            }
        }
    }
}
