/*
 * Runs a single-finger capture on the contactless scanner inside a modal AcquisitionForm. The
 * constructor wires the form's events once, so each dialog showing and each Recapturar starts a
 * scan. The scanner's SuccessScan and FailScan handlers then update the form and the shared
 * acquiredImage. Acquire must run first, because it sets idDedo and consolidatedMode, which the
 * later scan and callbacks read. It returns a success result only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using acquisition_commons;
using captura_imagenes.provider;
using contactless_client;
using custom_winform_controls;
using log4net;

namespace componente_ralsalio_wave_lib.simple
{
    /// <summary>
    /// Gestor de captura monodactilar con el escáner contactless: escanea la mano del dedo indicado y
    /// conserva ese dedo. Los parámetros de conexión llegan en SpecificParams bajo el nombre de esta clase.
    /// </summary>
    public class SimpleAcquisitionManager : MonodactilarScannerManager, IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SimpleAcquisitionManager));

        private int _customSegWidth = 0;
        private int _customSegHeight = 0;

        public int SegmentationWidth
        {
            get { return _customSegWidth; }
            // Zero or negative input is stored as 0, so the value is never negative.
            set { _customSegWidth = value > 0 ? value : 0; }
        }

        public int SegmentationHeight
        {
            get { return _customSegHeight; }
            set { _customSegHeight = value > 0 ? value : 0; }
        }

        private AcquisitionForm acquisitionForm;
        private ContactlessScanner contactlessScanner;
        /// <summary>
        /// Set by Acquire and read later by StartAcquisition and SuccessAcquisition, so it always
        /// refers to the finger of the dialog being shown.
        /// </summary>
        private int idDedo;
        private bool consolidatedMode;
        /// <summary>
        /// Filled only by a successful scan of the requested finger; stays null after a failed
        /// scan.
        /// </summary>
        private AcquiredImage acquiredImage;

        public SimpleAcquisitionManager(MonodactilarScannerConfiguration config) : base(config)
        {
            acquisitionForm = new AcquisitionForm();
            acquisitionForm.ShownAcquisitionView += StartAcquisition;
            acquisitionForm.RepeatAcquisition += StartAcquisition;
            acquisitionForm.AcceptedAcquisition += acquisitionForm.AcquisitionComplete;
            acquisitionForm.PauseAcquisition += acquisitionForm.SetPauseStatus;
            // The lambda reads the field when it runs, so it stops whichever scanner Initialize
            // last stored.
            acquisitionForm.FinishAcquisition += () => contactlessScanner.Stop();
        }

        /// <summary>
        /// A null map or a missing entry gives an empty dictionary, so callers can use TryGetValue
        /// without null checks.
        /// </summary>
        private Dictionary<string, object> OwnParams(Dictionary<string, Dictionary<string, object>> specificParams)
        {
            Dictionary<string, object> own = null;
            if (specificParams != null) specificParams.TryGetValue(typeof(SimpleAcquisitionManager).FullName, out own);
            return own ?? new Dictionary<string, object>();
        }

        /// <summary>
        /// The scanner is kept only after its Initialize returns true, so a failed attempt is
        /// retried on the next call. A missing connection key makes the dictionary indexer throw
        /// KeyNotFoundException, which IsAvailable and Acquire catch like any other error.
        /// </summary>
        private void Initialize()
        {
            if (contactlessScanner != null) return;

            Dictionary<string, object> setup = OwnParams(ScannerConfiguration.SpecificParams);
            ContactlessScanner scanner = new ContactlessScanner(setup[AcquisitionParams.ConnectionStringKey] as string,
                setup[AcquisitionParams.ClientIdKey] as string, setup[AcquisitionParams.ScannerIpKey] as string);
            // The handlers are attached before connecting, so a scanner that succeeds is ready to
            // report results.
            scanner.SuccessScan += SuccessAcquisition;
            scanner.FailScan += FailedAcquisition;
            if (!scanner.Initialize())
                throw new FingerprintException("Servidor de escaneo de huellas no accesible"
                    , "No se ha podido realizar la conexión con el servidor de escaneo de huellas");
            contactlessScanner = scanner;
        }

        public override bool IsAvailable()
        {
            try
            {
                Initialize();
                return true;
            }
            catch (Exception e)
            {
                log.Error("Dispositivo no inicializado", e);
                return false;
            }
        }

        /// <summary>
        /// Setup errors become a Fail result instead of an exception.
        /// </summary>
        public override MonodactilarResult Acquire(MonodactilarParams parameters)
        {
            try
            {
                Initialize();
            }
            catch (Exception ex)
            {
                return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de biométrias no se puede realizar. " + ex.Message));
            }

            idDedo = parameters.IdDedo;
            object mode;
            // Only a real bool overrides the setting. For example, the string "true" is not a
            // bool, so ConsolidatedScanForVerification is used.
            consolidatedMode = OwnParams(parameters.SpecificParams).TryGetValue("ConsolidatedMode", out mode) && mode is bool
                ? (bool)mode : Properties.Settings.Default.ConsolidatedScanForVerification;
            if (ScannerConfiguration.IsValidFormSize) acquisitionForm.Size = ScannerConfiguration.FormSize;
            acquisitionForm.Text = CodigoDedo.Nombre(idDedo);
            // Cleared so an image from a previous call is never returned.
            acquiredImage = null;

            // ShowDialog blocks until the form closes, and the scan callbacks run while it is
            // open.
            if (acquisitionForm.ShowDialog() == DialogResult.OK)
                return MonodactilarResult.Success((HuellaCapturada)AcquisitionHelper.GetAsImagenCapturada(acquiredImage));
            return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de huellas cancelada"));
        }

        private void StartAcquisition()
        {
            acquisitionForm.ShowMessage("Colocar la biometría indicada", ControlStyle.Normal);
            acquisitionForm.SetAcquiringStatus();
            // The left hand holds fingers 6 to 10; any other id, DESCONOCIDO included, scans the right hand.
            ContactlessScanner.Hand hand = idDedo >= CodigoDedo.PULGAR_IZQUIERDO ? ContactlessScanner.Hand.LEFT : ContactlessScanner.Hand.RIGHT;
            // Consolidated mode scans as ENROLLMENT, otherwise as IDENTIFY. The finger list passed
            // is empty.
            contactlessScanner.StartScan(ScannerConfiguration.Timeout,
                consolidatedMode ? ContactlessScanner.ScanType.ENROLLMENT : ContactlessScanner.ScanType.IDENTIFY, hand, new List<int>());
        }

        private void SuccessAcquisition(ScanResponse response)
        {
            // An unsuccessful response takes the same path as a FailScan event.
            if (!response.success)
            {
                FailedAcquisition(response.message);
                return;
            }
            // DESCONOCIDO keeps the first finger scanned.
            Fingerprint fingerprint = response.fingerprintList.FirstOrDefault(f => idDedo == CodigoDedo.DESCONOCIDO || f.id == idDedo);
            // A response without the requested finger counts as a failure, for example a
            // right-hand scan that lacks finger 3.
            if (fingerprint == null)
            {
                FailedAcquisition("No se ha capturado el dedo " + CodigoDedo.Nombre(idDedo));
                return;
            }
            acquiredImage = new AcquiredImage
            {
                FingerId = fingerprint.id,
                Wsq = Convert.FromBase64String(fingerprint.wsq),
                Jpg = Convert.FromBase64String(fingerprint.jpg),
                AnsiTemplate = Convert.FromBase64String(fingerprint.ansiTemplate),
                Raw = Convert.FromBase64String(fingerprint.raw),
                Size = new Size(fingerprint.width, fingerprint.height),
                Nfiq = fingerprint.nfiq
            };
            acquisitionForm.ShowMessage("Biometría capturada correctamente", ControlStyle.Info);
            acquisitionForm.SetAcquisitionDoneStatus();
        }

        private void FailedAcquisition(string errorMessage)
        {
            log.Debug("Captura de huella no realizada. Mensaje " + errorMessage);
            acquisitionForm.ShowMessage("Captura de biométrias no realizada. " + errorMessage, ControlStyle.Warning);
            // Pausing leaves the operator free to repeat the scan or cancel.
            acquisitionForm.SetPauseStatus();
        }

        /// <summary>
        /// Stops a running scan if the scanner was ever initialized, then frees the window.
        /// </summary>
        public void Dispose()
        {
            if (contactlessScanner != null) contactlessScanner.Stop();
            acquisitionForm.Dispose();
        }
    }
}
