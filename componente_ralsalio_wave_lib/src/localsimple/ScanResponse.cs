/*
 * Plain data for a scan result: a success flag, a message and per-finger entries, each with raw
 * pixels, dimensions, bit depth and a template.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace componente_ralsalio_wave_lib.localsimple
{
    /// <summary>
    /// Respuesta del escaneo
    /// </summary>
    public class ScanResponse
    {
        public bool success;
        public string message;
        /// <summary>
        /// Starts empty, so entries can be added without a null check.
        /// </summary>
        public List<BiometryData> biometryDataList = new List<BiometryData>();
    }

    /// <summary>
    /// Datos de huella identificada.
    /// </summary>
    public class BiometryData
    {
        public int biometryId;
        public byte[] rawImage;
        public int width;
        public int height;
        public int bitDepth;
        public byte[] template;
    }
}
