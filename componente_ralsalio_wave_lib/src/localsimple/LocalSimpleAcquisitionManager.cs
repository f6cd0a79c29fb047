/*
 * Runs single-finger capture through a modal form and a local scanner program. Acquire records the
 * finger id and scan mode, clears the previous image and opens the form. The form's shown and
 * repeat events call StartAcquisition, which runs RunLocalScan on a worker thread. RunLocalScan
 * scans the hand, keeps the matching finger, builds the image through Helpers and then marks the
 * form done or paused with an error. The fields idDedo, consolidatedMode and acquiredImage are
 * written by Acquire on the caller's thread and then read or set by the worker, so Acquire must
 * set them before the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using acquisition_commons;
using captura_imagenes.provider;
using componente_ralsalio_wave_lib.localscanner;
using custom_winform_controls;
using log4net;

namespace componente_ralsalio_wave_lib.localsimple
{
    /// <summary>
    /// Gestor de captura monodactilar con el programa local del escáner: escanea la mano del dedo
    /// indicado, conserva ese dedo y obtiene su WSQ y su calidad del servicio de validación biométrica.
    /// </summary>
    public class LocalSimpleAcquisitionManager : MonodactilarScannerManager
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LocalSimpleAcquisitionManager));

        private int _customSegWidth = 0;
        private int _customSegHeight = 0;

        public int SegmentationWidth
        {
            get { return _customSegWidth; }
            // Zero and negative values are stored as 0; for example -5 becomes 0, while 300 stays
            // 300.
            set { _customSegWidth = value > 0 ? value : 0; }
        }

        public int SegmentationHeight
        {
            get { return _customSegHeight; }
            set { _customSegHeight = value > 0 ? value : 0; }
        }

        private AcquisitionForm acquisitionForm;
        private LocalScanner localScanner = new LocalScanner();
        /// <summary>
        /// Set on each Acquire call and read later by the worker thread.
        /// </summary>
        private int idDedo;
        private bool consolidatedMode;
        private AcquiredImage acquiredImage;

        public LocalSimpleAcquisitionManager(MonodactilarScannerConfiguration config) : base(config)
        {
            // One form is reused for every Acquire call, so its event handlers are attached only
            // once, here.
            acquisitionForm = new AcquisitionForm();
            acquisitionForm.ShownAcquisitionView += StartAcquisition;
            acquisitionForm.RepeatAcquisition += StartAcquisition;
            // Accepting and pausing go straight to the form's own methods, with no scan logic
            // between.
            acquisitionForm.AcceptedAcquisition += acquisitionForm.AcquisitionComplete;
            acquisitionForm.PauseAcquisition += acquisitionForm.SetPauseStatus;
        }

        public override bool IsAvailable()
        {
            return localScanner.IsValid();
        }

        public override MonodactilarResult Acquire(MonodactilarParams parameters)
        {
            idDedo = parameters.IdDedo;
            Dictionary<string, object> own = null;
            // Options for this manager sit under its full type name inside SpecificParams.
            if (parameters.SpecificParams != null)
                parameters.SpecificParams.TryGetValue(typeof(LocalSimpleAcquisitionManager).FullName, out own);
            object mode = null;
            // Only a bool value counts: a value of true gives consolidated mode, but the string
            // "true" falls back to ConsolidatedScanForVerification.
            consolidatedMode = own != null && own.TryGetValue("ConsolidatedMode", out mode) && mode is bool
                ? (bool)mode : Properties.Settings.Default.ConsolidatedScanForVerification;
            if (ScannerConfiguration.IsValidFormSize) acquisitionForm.Size = ScannerConfiguration.FormSize;
            acquisitionForm.Text = CodigoDedo.Nombre(idDedo);
            // Cleared so a dialog that ends without a new scan cannot return an image from an
            // earlier call.
            acquiredImage = null;

            // Only an OK dialog result returns the image the worker stored; any other result is
            // reported as cancelled.
            if (acquisitionForm.ShowDialog() == DialogResult.OK)
                return MonodactilarResult.Success((HuellaCapturada)AcquisitionHelper.GetAsImagenCapturada(acquiredImage));
            return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de huellas cancelada"));
        }

        private void StartAcquisition()
        {
            acquisitionForm.ShowMessage("Colocar la biometría indicada", ControlStyle.Information);
            acquisitionForm.SetAcquiringStatus();
            // The scanner program blocks until it ends, so it runs off the UI thread.
            new Thread(RunLocalScan).Start();
        }

        private void RunLocalScan()
        {
            // The left hand holds fingers 6 to 10; any other id, DESCONOCIDO included, scans the right hand.
            SlapType slapType = idDedo >= CodigoDedo.PULGAR_IZQUIERDO ? SlapType.RS_SLAP_LEFT_FOUR : SlapType.RS_SLAP_RIGHT_FOUR;
            ScanResponse response;
            try
            {
                response = localScanner.RunScanner(consolidatedMode, slapType);
            }
            catch (ScanException e)
            {
                FailedAcquisition(e.Message);
                return;
            }
            // A completed run that reports failure shows the scanner's own message.
            if (!response.success)
            {
                FailedAcquisition(response.message);
                return;
            }
            // DESCONOCIDO keeps the first finger scanned.
            BiometryData data = response.biometryDataList.FirstOrDefault(d => idDedo == CodigoDedo.DESCONOCIDO || d.biometryId == idDedo);
            // The finger asked for is not in the scanned list.
            if (data == null)
            {
                FailedAcquisition("No se ha capturado el dedo " + CodigoDedo.Nombre(idDedo));
                return;
            }
            try
            {
                // Any error while building the image is logged with its exception and shown to the
                // user.
                acquiredImage = Helpers.CreateAcquiredImage(data);
            }
            catch (Exception e)
            {
                log.Warn("Se ha producido un problema al obtener la huella", e);
                FailedAcquisition("Se ha producido un problema al obtener la huella. " + e.Message);
                return;
            }
            acquisitionForm.ShowMessage("Biometría capturada correctamente", ControlStyle.OK);
            acquisitionForm.SetAcquisitionDoneStatus();
        }

        /// <summary>
        /// Logs the reason, shows it as an error on the form and puts the form in pause status.
        /// </summary>
        private void FailedAcquisition(string errorMessage)
        {
            log.Debug("Captura de huella no realizada. Mensaje " + errorMessage);
            acquisitionForm.ShowMessage("Captura de biométrias no realizada. " + errorMessage, ControlStyle.ERROR);
            acquisitionForm.SetPauseStatus();
        }
    }
}
