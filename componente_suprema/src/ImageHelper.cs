using RealScan;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using log4net;
using Suprema;

namespace componente_suprema
{
    /// <summary>
    /// Converts raw 8-bit finger images into ANSI templates, BMP bitmaps and WSQ data.
    /// </summary>
    internal class ImageHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));

        /// <summary>
        /// A single extractor is created on first use and reused for every later call.
        /// </summary>
        private static UFExtractor extractorInstance = null;

        /// <summary>
        /// Maximum size of an extracted template
        /// </summary>
        private const int MAX_TEMPLATE_SIZE = 384;

        /// <summary>
        /// Get a template of raw data. This method need the NSSP Fingerprint Extractor, sent by Suprema. 
        /// </summary>
        /// <param name="raw"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        internal static Byte[] RawToAnsiTemplate(Byte[] raw, int width, int height)
        {
            UFExtractor extractor = GetExtactorInstance();
            
            // The template buffer is sized for the largest template. It is trimmed to the real
            // size after extraction.
            byte[] template = new byte[MAX_TEMPLATE_SIZE];
            int score;
            int nTemplateSize;

            // The resolution is the constant 500 declared below. The score is not used.
            UFE_STATUS status = extractor.Extract(raw, width, height, resolution, template, out nTemplateSize, out score);
            if (status != UFE_STATUS.OK)
            {
                log.Error("extractor.Extract status error " + status);
                return null;
            }

            byte[] result = new byte[nTemplateSize];
            Array.Copy(template, result, result.Length);
            return result;
        }

        /// <summary>
        /// Represents the resolution of the captured finger print
        /// </summary>
        private const int resolution = 500;

        /// <summary>
        /// Gets an instance for the Fingerprint Extractor api. 
        /// This method returns the same instance during als time
        /// </summary>
        /// <returns></returns>
        private static UFExtractor GetExtactorInstance()
        {
            if (extractorInstance == null)
            {
                extractorInstance = new UFExtractor();               
                extractorInstance.DetectCore = false;
                extractorInstance.TemplateSize = MAX_TEMPLATE_SIZE;
                extractorInstance.UseSIF = false;
                // Template type and mode are fixed for every extraction made through this
                // instance.
                extractorInstance.nTemplateType = 2003;
                extractorInstance.Mode = UFE_MODE.SFR410;
            }

            return extractorInstance;
        }

        /// <summary>
        /// Transformar una imagen en bruto a imagen Bitmap
        /// </summary>
        /// <param name="raw"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns>
        /// Devuelve null si ocurre alguna excepción, o se obtiene una imagen Bitmap completamente configurado, 
        /// incluido en la propiedad de DPI en los metadatos de Bitmap.
        /// </returns>
        public static Bitmap RawToBitmap(Byte[] raw, int width, int height)
        {
            GCHandle rawHandle = GCHandle.Alloc(raw, GCHandleType.Pinned);
            IntPtr unmanagedPointer = rawHandle.AddrOfPinnedObject();
            // Double the pixel count leaves room for the BMP header and palette that come before
            // the pixels.
            byte[] bitmapBuffer = new byte[width * height * 2];

            int status;
            try
            {
                status = RealScan.RealScanSDK.RS_SaveBitmapMem(unmanagedPointer, width, height, bitmapBuffer);
            }
            finally
            {
                rawHandle.Free();
            }
            if (status != RSHelper.RS_SUCCESS)
            {
                log.Error("RS_SaveBitmapMem error " + status + ". " + RSHelper.GetRsErrorMessage(status));
                return null;
            }

            // Bytes 2 to 5 of a BMP header hold the file size in little-endian order. For example,
            // 00 10 01 00 gives 69632.
            int totalSize = bitmapBuffer[2] |
                bitmapBuffer[3] << 8 |
                bitmapBuffer[4] << 16 |
                bitmapBuffer[5] << 24;
            byte[] bitmapArray = new byte[totalSize];

            // Only the bytes that make up the real BMP are copied, so the stream holds a
            // well-formed file.
            Array.Copy(bitmapBuffer, bitmapArray, bitmapArray.Length);
            MemoryStream ms = new MemoryStream();

            Bitmap bitmap = null;
            try
            {

                ms.Write(bitmapArray, 0, bitmapArray.Length);
                ms.Seek(0, SeekOrigin.Begin);
                bitmap = new Bitmap(ms);
            }
            finally
            {
                if (ms != null && bitmap == null)
                {
                    ms.Dispose();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Transformar una imagen en bruto a imagen en formato WSQ
        /// </summary>
        /// <param name="raw"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="ratio"></param>
        /// <returns>La imagen en formato WSQ, o null si falla</returns>
        internal static byte[] RawToWsq(byte[] raw, int width, int height, float ratio)
        {
            GCHandle rawHandle = GCHandle.Alloc(raw, GCHandleType.Pinned);
            IntPtr unmanagedPointer = rawHandle.AddrOfPinnedObject();
            // The output buffer holds one byte per pixel. The SDK updates out_wsq_buf_len to the
            // encoded length.
            byte[] out_wsq_buf = new byte[width * height];
            GCHandle outHandle = GCHandle.Alloc(out_wsq_buf, GCHandleType.Pinned);
            IntPtr out_wsq_buf_ptr = outHandle.AddrOfPinnedObject();
            int out_wsq_buf_len = out_wsq_buf.Length;
            int status;
            try
            {
                status = RealScanSDK.RS_EncodeWSQ(unmanagedPointer, width, height, ratio, out_wsq_buf_ptr, ref out_wsq_buf_len);
            }
            finally
            {
                outHandle.Free();
                rawHandle.Free();
            }
            if (status != RSHelper.RS_SUCCESS)
            {
                log.Error("RS_EncodeWSQ error " + status + ". " + RSHelper.GetRsErrorMessage(status));
                return null;
            }

            // The encoded data is trimmed to the length the encoder reported.
            byte[] result = new byte[out_wsq_buf_len];
            Array.Copy(out_wsq_buf, result, out_wsq_buf_len);

            return result;
        }
    }
}
