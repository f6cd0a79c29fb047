/*
 * Turns one captured fingerprint into an AcquiredImage. The raw pixels are encoded to JPEG
 * locally, the JPEG is sent to the biometric web service to get WSQ, and the raw pixels are sent
 * again to get an NFIQ score. Every service call goes through one static client that is shared by
 * all callers.
 */
using System;
using System.Drawing;
using componente_ralsalio_wave_lib.localsimple;
using componente_ralsalio_wave_lib.wsbiometria;

namespace componente_ralsalio_wave_lib.localscanner
{
    class Helpers
    {
        private static validacionbiometricaSoapClient client = new validacionbiometricaSoapClient();
        /// <summary>
        /// Sends the JPEG as Base64 and decodes the Base64 xImage field of the reply. Any failure,
        /// including a reply string that is not valid Base64, becomes a FingerprintException that
        /// wraps the cause.
        /// </summary>
        internal static byte[] GetWsq(byte[] jpg)
        {
            try
            {
                ConvertImgResponse result = client.getWsqFromJpg(Convert.ToBase64String(jpg));
                return Convert.FromBase64String(result.xImage);
            }
            catch (Exception ex)
            {
                throw new FingerprintException("Conversión a WSQ no realizada", ex);
            }
        }

        internal static byte[] GetJpg(BiometryData biometryData)
        {
            Bitmap bitmap = ImageHelper.BitmapFromRaw(biometryData.rawImage, biometryData.width, biometryData.height);
            return ImageHelper.BitmapToJpg(bitmap);
        }

        internal static int GetNfiq(BiometryData biometryData)
        {
            NfiqRequestRaw requestRaw = new NfiqRequestRaw();
            requestRaw.ImagenFid = new ImagenRaw[1];
            requestRaw.ImagenFid[0] = new ImagenRaw();
            requestRaw.ImagenFid[0].PImage = biometryData.rawImage;
            requestRaw.ImagenFid[0].NW = biometryData.width;
            requestRaw.ImagenFid[0].NH = biometryData.height;
            // This fixed resolution is sent with every request, whatever the scanner reported.
            requestRaw.ImagenFid[0].NDPI = 512;
            requestRaw.ImagenFid[0].NBPP = biometryData.bitDepth;

            // There is no try block here, so a service error reaches the caller as it is and is
            // not wrapped like the errors in GetWsq.
            NfiqResponse response = client.getNfiqValuesRaw(requestRaw);
            return response.Result;
        }

        internal static AcquiredImage CreateAcquiredImage(BiometryData fingerprint)
        {
            // The JPEG is built first because WSQ is made from it. NFIQ is requested last, from
            // the raw pixels.
            byte[] jpg = GetJpg(fingerprint);
            byte[] wsq = GetWsq(jpg);
            return new AcquiredImage
            {
                FingerId = fingerprint.biometryId,
                Wsq = wsq,
                Jpg = jpg,
                AnsiTemplate = fingerprint.template,
                Raw = fingerprint.rawImage,
                Size = new Size(fingerprint.width, fingerprint.height),
                Nfiq = GetNfiq(fingerprint)
            };
        }
    }
}
