/*
 * Serves single-finger captures from one SecugenLib instance. IsAvailable and Acquire both call
 * Open, and Acquire first copies the configured timeout and image size into the library. A nonzero
 * status from Open or Capture becomes a logged failure that carries the code. A zero status
 * returns the raw, WSQ and ANSI data, plus a bitmap built at the raw size.
 */
using System.Drawing;
using acquisition_commons;
using captura_imagenes.provider;
using log4net;
using SecugenApi;

namespace componente_secugen
{
    /// <summary>
    /// Single-finger manager for SecuGen readers: the capture runs on the device without a window.
    /// </summary>
    public class AcquisitionManager : MonodactilarScannerManager
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));

        /// <summary>
        /// One instance per manager, so values that Acquire writes carry over into later calls.
        /// </summary>
        private SecugenLib secugen = new SecugenLib();

        public AcquisitionManager(MonodactilarScannerConfiguration configuration) : base(configuration)
        {
        }

        public override bool IsAvailable()
        {
            int status = secugen.Open();
            if (status != 0)
                log.Warn("Dispositivo Secugen no disponible (" + status + ")");
            return status == 0;
        }

        public override MonodactilarResult Acquire(MonodactilarParams param)
        {
            // Each value is overwritten only when valid; otherwise the previous value stays, which
            // starts as 5000 for the timeout and 0 by 0 for the size.
            if (ScannerConfiguration.IsValidTimeout)
                secugen.timeout = (uint)ScannerConfiguration.Timeout;
            if (ScannerConfiguration.IsValidImageSize)
            {
                secugen.expectedWidth = ScannerConfiguration.ImageSize.Width;
                secugen.expectedHeight = ScannerConfiguration.ImageSize.Height;
            }

            int status = secugen.Open();
            // A failed Open goes through AcquisitionFailed, so both kinds of failure reach the
            // same status check below.
            Acquisition acquisition = status == 0 ? secugen.Capture() : secugen.AcquisitionFailed(status);
            if (acquisition.status != 0)
            {
                log.Error("Captura Secugen fallida (" + acquisition.status + ") " + CodigoDedo.Nombre(param.IdDedo));
                return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de huella no realizada (Error " + acquisition.status + ")"));
            }

            return MonodactilarResult.Success(new HuellaCapturada()
            {
                imagenRaw = acquisition.raw,
                imagenRawSize = new Size(acquisition.rawWidth, acquisition.rawHeight),
                imagenWsq = acquisition.wsq,
                ansiTemplate = acquisition.ansi,
                bitmap = AcquisitionHelpers.RawToBitmap(acquisition.raw, acquisition.rawWidth, acquisition.rawHeight),
            });
        }
    }
}
