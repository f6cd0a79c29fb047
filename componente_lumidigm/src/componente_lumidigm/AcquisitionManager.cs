/*
 * Performs a single-finger capture by showing a modal reader window and converting what it
 * returns. The constructor creates one ReaderView, and each Acquire call reconfigures that same
 * window and sets its finger label from the finger id. Acquire then blocks on ShowDialog and
 * checks IsReadOk. On success it returns the captured images, template, quality and a bitmap;
 * otherwise it returns a failure holding the window's error message. Availability checks go to the
 * same window.
 */
using System.Windows.Forms;
using log4net;
using ComponenteLumidigm.Fingerprint;
using System.Collections.Generic;
using acquisition_commons;
using captura_imagenes.provider;
using System.Drawing;

namespace componente_lumidigm
{
    public class AcquisitionManager : MonodactilarScannerManager
    {

        #region Propiedades y Atributos
        private static readonly ILog logger = LogManager.GetLogger(typeof(AcquisitionManager));

        /// <summary>
        /// Created once and reused for every capture, so properties set in one Acquire call stay in
        /// place until the next call overwrites them.
        /// </summary>
        private ReaderView readerView;
        #endregion

        // id_dedos y su correspondiente label a mostrar en la barra superior de la interfaz gráfica.
        private static Dictionary<int, string> IdDedoLabels = new Dictionary<int, string>
        {
            {1, "Pulgar Derecho"},
            {2, "Índice Derecho"},
            {3, "Medio Derecho"},
            {4, "Anular Derecho"},
            {5, "Meñique Derecho"},
            {6, "Pulgar Izquierdo"},
            {7, "Índice Izquierdo"},
            {8, "Medio Izquierdo"},
            {9, "Anular Izquierdo"},
            {10, "Meñique Izquierdo"}
        };

        public AcquisitionManager(MonodactilarScannerConfiguration configuration) : base (configuration)
        {
            readerView = new ReaderView();
        }

        public override MonodactilarResult Acquire(MonodactilarParams param)
        {
            // These options are fixed locals, so every capture turns on black inversion, presence
            // detection, latent and spoof processing, and the preview.
            bool invertIfBlack = true;
            bool presenceDetectionMode = true;
            bool procModeLatent = true;
            bool procModeSpoof = true;
            bool showPreview = true;

            // Form and image sizes are applied only when the configuration marks them valid;
            // otherwise the window keeps whatever sizes it already had.
            if (ScannerConfiguration.IsValidFormSize)
            {
                readerView.Size = ScannerConfiguration.FormSize;
            }
            if (ScannerConfiguration.IsValidImageSize)
            {
                readerView.ImageSize = ScannerConfiguration.ImageSize;
            }
            readerView.StartPosition = FormStartPosition.CenterScreen;
            readerView.TimeToClose = 2000;
            readerView.InvertIfBlack = invertIfBlack;
            readerView.PresenceDetectionMode = presenceDetectionMode;
            readerView.ProcModeLatent = procModeLatent;
            readerView.ProcModeSpoof = procModeSpoof;
            readerView.ShowPreview = showPreview;
            readerView.TopMost = true;

            // Ids outside 1–10, such as 0 or 11, get an empty label rather than throwing
            // KeyNotFoundException.
            if (IdDedoLabels.ContainsKey(param.IdDedo))
            {
                readerView.IdDedoText = IdDedoLabels[param.IdDedo];
            }
            else
            {
                readerView.IdDedoText = "";
            }
            // Blocks until the window closes; IsReadOk, Result and ErrorMessage are read only
            // after it returns.
            readerView.ShowDialog(null);

            if (readerView.IsReadOk)
            {
                CaptureResult captureResult = readerView.Result;

                // Width, height and NFIQ are cast from UInt32 to int for Size, the bitmap
                // conversion and the quality field.
                return MonodactilarResult.Success(
                    new HuellaCapturada() {
                        imagenWsq = captureResult.ImageWsq,
                        imagenRaw = captureResult.ImageRaw,
                        imagenRawSize = new Size((int)captureResult.ImageRawWidth, (int)captureResult.ImageRawHeight),
                        ansiTemplate = captureResult.Template,
                        nfiqQuality = (int)captureResult.Nfiq,
                        bitmap = AcquisitionHelpers.RawToBitmap(captureResult.ImageRaw, (int)captureResult.ImageRawWidth, (int)captureResult.ImageRawHeight),
                    });

            }
            else
            {
                // Only Detalle is filled, taken from the window's error message.
                return MonodactilarResult.Fail(
                    new MonodactilarResult.Error()
                    {
                        Detalle = readerView.ErrorMessage
                    }
                );
            }
        }

        public override bool IsAvailable()
        {
            return readerView.IsAvailable();
        }
    }
}
