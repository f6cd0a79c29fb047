/*
 * Runs a multi-step fingerprint capture session around a modal AcquisitionForm and a LocalScanner.
 * Acquire shows the form, and the form's events drive the session: showing it builds the list of
 * capture modes from the missing-finger set and starts mode 0. Each scan runs on a worker thread
 * and has its image count checked against the mode's expected value. Accepting a scan merges its
 * images into a dictionary keyed by finger id and moves to the next mode. When the dialog closes,
 * successCapture receives that dictionary on OK, and failCapture receives a message otherwise. The
 * shared state is currentMode, captureModeList, currentAcquiredImages and acquiredImages.
 */
using componente_ralsalio_wave_lib.Properties;
using componente_ralsalio_wave_lib.localscanner;
using componente_ralsalio_wave_lib.localsimple;
using custom_winform_controls;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace componente_ralsalio_wave_lib.local
{
    public class LocalAcquisitionManager
    {
        #region Constants and Fields

        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));
        /// <summary>
        /// One selection dialog is reused for every under-count confirmation, so its CaptureMode
        /// and AcquiredImages are reassigned before each ShowDialog.
        /// </summary>
        private FingerprintSelectionForm selectionForm = new FingerprintSelectionForm();

        /// <summary>
        /// Finger ids marked as absent. InitializeFingersToAcquire hands them to
        /// AcquisitionHelper.ItemsToAcquire each time a session starts.
        /// </summary>
        private HashSet<int> _missingFingers = new HashSet<int>();

        private int _timeout = 10000;
        private int _customSegWidth;
        private int _customSegHeight;
        /// <summary>
        /// Starts as the primary screen's working area, but only the AcquisitionFormSize setter
        /// pushes a size onto the form.
        /// </summary>
        private Size _acquisitionFormSize = Screen.PrimaryScreen.WorkingArea.Size;

        #endregion Constants and Fields

        #region Constructor
        /// <summary>
        /// Wires every form event to its handler before anything can show the form. It throws if
        /// the scanner fails IsValid, so no manager exists without a scanner that validated.
        /// </summary>
        public LocalAcquisitionManager()
        {
            acquisitionForm = new AcquisitionForm();
            acquisitionForm.ShownAcquisitionView += OnAcquisitionFormShow;
            acquisitionForm.AcceptedAcquisition += OnAcquisitionAccepted;
            acquisitionForm.PauseAcquisition += OnPauseAcquisition;
            acquisitionForm.RepeatAcquisition += OnReacquire;
            acquisitionForm.FinishAcquisition += OnAcquisitionFinish;
            isAvailable = false;
            localScanner = new LocalScanner();
            if(!localScanner.IsValid())
            {
                throw new Exception("No se pudo validar el escaner local");
            }            
        }
        #endregion Constructor

        #region Public Properties

        public HashSet<int> MissingFingers
        {
            get
            {
                return _missingFingers;
            }
            set
            {
                bool ok = false;
                if (value != null)
                {
                    // ok becomes true if any id from PULGAR_DERECHO to MENIQUE_IZQUIERDO is
                    // missing from the value, meaning at least one finger is still left to
                    // capture. If the set names every finger, or the value is null, it is replaced
                    // by an empty set.
                    for (int i = (int)IdDedo.PULGAR_DERECHO; i <= (int)IdDedo.MENIQUE_IZQUIERDO; ++i)
                    {
                        if (!value.Contains(i))
                        {
                            // HashSet es correcto
                            ok = true;
                        }
                    }
                }

                if (ok)
                {
                    _missingFingers = value;
                }
                else
                {
                    _missingFingers = new HashSet<int>();
                }
            }
        }

        public int Timeout
        {
            get { return _timeout; }
            set
            {
                // A non-positive value falls back to 5000, not to the initial 10000. For example,
                // setting 0 or -3 stores 5000.
                _timeout = (value > 0) ? value : 5000;
            }
        }

        public int SegmentationWidth
        {
            get { return _customSegWidth; }
            set
            {
                // Zero and negative values collapse to 0: -20 stores 0, while 300 stores 300.
                _customSegWidth = (value > 0) ? value : 0;
            }
        }

        public int SegmentationHeight
        {
            get { return _customSegHeight; }
            set
            {
                _customSegHeight = (value > 0) ? value : 0;
            }
        }

        /// <summary>
        /// Assigned as the form's Owner in Acquire, just before ShowDialog.
        /// </summary>
        public Form WindowOwner;

        public Size AcquisitionFormSize
        {
            get { return _acquisitionFormSize; }
            set
            {
                _acquisitionFormSize = value;
                // Resizes the existing form at once, as well as storing the value.
                acquisitionForm.Size = value;
            }
        }

        #endregion // Public Properties

        #region Public Events

        public delegate void SuccessCaptureDelegate(Dictionary<IdDedo, AcquiredImage> result);

        public delegate void FailCaptureDelegate(string result);

        /// <summary>
        /// Raised by Acquire with the merged finger-to-image dictionary after the dialog closes
        /// with OK.
        /// </summary>
        public event SuccessCaptureDelegate successCapture;

        /// <summary>
        /// Raised with a message when initialization throws a FingerprintException or the dialog
        /// closes with any result other than OK.
        /// </summary>
        public event FailCaptureDelegate failCapture;

        #endregion

        #region Public Methods
        /// <summary>
        /// InitializeAcquisition must run first, because StartAcquisition indexes
        /// captureModeList[currentMode] and needs the list built and currentMode reset to 0.
        /// </summary>
        public void OnAcquisitionFormShow()
        {
            InitializeAcquisition();
            StartAcquisition();
        }

        public void OnAcquisitionAccepted()
        {
            // Confirms the images from the last scan against the mode being captured. If they are
            // rejected, currentMode stays put, so the same mode can be repeated.
            var accepted = ConfirmAcquiredImages(currentAcquiredImages, captureModeList[currentMode]);
            if (!accepted)
            {
                return;
            }

            // Allow multiple scanning in a row (many slaps)
            currentMode++;
            // Once currentMode passes the last mode, nothing more is scanned and the form is told
            // the session is complete.
            if (currentMode < captureModeList.Count)
            {
                StartAcquisition();
            }
            else
            {
                acquisitionForm.AcquisitionComplete();
            }
        }

        /// <summary>
        /// Handles three cases by count. With fewer images than expected, the user picks which
        /// fingers they are and the ids are reassigned. With more, it returns false and merges
        /// nothing. With an exact count, the images keep their own ids. Accepted images are then
        /// merged into acquiredImages.
        /// </summary>
        private bool ConfirmAcquiredImages(List<AcquiredImage> partialAcquiredImages, CaptureMode captureMode)
        {
            if(partialAcquiredImages.Count < captureMode.expected)
            {
                log.Debug("Número de huellas capturadas es menor a las esperadas");

                selectionForm.StartPosition = FormStartPosition.CenterParent;
                selectionForm.CaptureMode = captureMode;
                selectionForm.AcquiredImages = partialAcquiredImages.Count;
                // Any dialog result other than OK rejects the scan without touching
                // acquiredImages.
                DialogResult dlgResult = selectionForm.ShowDialog();
                if(dlgResult != DialogResult.OK)
                {
                    return false;
                }

                var selectedFingers = selectionForm.SelectedFingers;

                // For any slap type other than these three, the images keep the ids they arrived
                // with.
                if (captureMode.slapType == SlapType.RS_SLAP_LEFT_FOUR)
                {
                    // Walks the selections backwards. With three images and selections [a, b, c],
                    // the first image gets c, the second b and the third a. This expects at least
                    // one selection per image.
                    int selectionIndex = selectedFingers.Count - 1;
                    foreach(var item in partialAcquiredImages)
                    {
                        item.FingerId = selectionForm.SelectedFingers[selectionIndex--];
                    }
                }
                else if(captureMode.slapType == SlapType.RS_SLAP_RIGHT_FOUR)
                {
                    // Right-hand and two-thumb slaps map in order: the first image gets the first
                    // selection.
                    int selectionIndex = 0;
                    foreach (var item in partialAcquiredImages)
                    {
                        item.FingerId = selectionForm.SelectedFingers[selectionIndex++];
                    }
                }
                else if(captureMode.slapType == SlapType.RS_SLAP_TWO_THUMB)
                {
                    int selectionIndex = 0;
                    foreach (var item in partialAcquiredImages)
                    {
                        item.FingerId = selectionForm.SelectedFingers[selectionIndex++];
                    }
                }
            }
            else if(partialAcquiredImages.Count > captureMode.expected)
            {
                log.Debug("Número de huellas capturadas es mayor a las esperadas");
                return false;
            }          

            ShowMessage("Biometrías capturadas correctamente", ControlStyle.OK);
            foreach(var item in partialAcquiredImages)
            {
                IdDedo idDedo = (IdDedo)item.FingerId;
                // Re-accepting a finger already present replaces its earlier image, so each finger
                // id holds at most one image.
                if (acquiredImages.ContainsKey(idDedo))
                {
                    acquiredImages[idDedo] = item;
                }
                else
                {
                    acquiredImages.Add(idDedo, item);
                }
            }

            return true;
        }

        public void OnPauseAcquisition()
        {
            PauseAcquisition();
        }

        public void OnReacquire()
        {
            StartAcquisition();
        }

        public void OnAcquisitionFinish()
        {
            AcquisitionFinished();
        }
        #endregion Public Methods

        #region Private Methods
        #region Enroll Methods
        private void InitializeFingersToAcquire()
        {
            // The helper turns the missing-finger set into an ordered list of scans, each with a
            // slap type and an expected image count.
            captureModeList = AcquisitionHelper.ItemsToAcquire(_missingFingers);
            if (captureModeList.Count == 0)
            {
                log.Error("Todos los dedos están marcados como ausentes");
                // Throwing here stops StartAcquisition from indexing an empty list.
                throw new FingerprintException("No hay elementos a capturar", "Todos los dedos están marcados como ausentes");
            }
        }

        private void SetCaptureMode()
        {
            // Guards the list lookup, because currentMode is moved by the accept handler and reset
            // only by InitializeAcquisition.
            if (currentMode < 0 || currentMode >= captureModeList.Count)
            {
                log.Error("currentMode no válido, valor es " + currentMode);
                throw new FingerprintException("CurrentMode validation error", "currentMode (" + currentMode + ") no válido");
            }

            CaptureMode captureMode = captureModeList[currentMode];
            acquisitionForm.ShowCaptureStatus(captureMode);
        }

        /// <summary>
        /// Called from the scan thread when the scanner throws. Pausing the form lets the user
        /// choose to repeat the scan.
        /// </summary>
        private void FailedAcquisition(string errorMessage)
        {
            log.Debug("Captura de huellas no realizada. Mensaje " + errorMessage);
            ShowMessage("Captura de biométrias no realizada. " + errorMessage, ControlStyle.ERROR);
            acquisitionForm.SetPauseStatus();
        }

        private Image[] CreateImagesForShow(List<AcquiredImage> adquiredImages)
        {
            // Four slots, one per finger of a four-finger slap. Other slap types, such as two
            // thumbs, return all four slots null.
            Image[] images = new Image[4];
            if (captureModeList[currentMode].slapType == SlapType.RS_SLAP_LEFT_FOUR)
            {
                foreach (AcquiredImage acquiredImage in adquiredImages)
                {
                    if (acquiredImage.FingerId >= (int)IdDedo.INDICE_IZQUIERDO && acquiredImage.FingerId <= (int)IdDedo.MENIQUE_IZQUIERDO)
                    {
                        // Left-hand images are placed from little finger down to index:
                        // MENIQUE_IZQUIERDO goes to slot 0, and each step below it moves one slot
                        // to the right. Ids outside the range are left out, so slots with nothing
                        // assigned stay null.
                        images[(int)IdDedo.MENIQUE_IZQUIERDO - acquiredImage.FingerId] =
                            ImageHelper.BitmapFromRaw(acquiredImage.Raw, acquiredImage.Size.Width, acquiredImage.Size.Height);
                    }
                }
            }
            else if (captureModeList[currentMode].slapType == SlapType.RS_SLAP_RIGHT_FOUR)
            {
                foreach (AcquiredImage acquiredImage in adquiredImages)
                {
                    if (acquiredImage.FingerId >= (int)IdDedo.INDICE_DERECHO && acquiredImage.FingerId <= (int)IdDedo.MENIQUE_DERECHO)
                    {
                        // Right-hand images are placed from index up to little finger:
                        // INDICE_DERECHO goes to slot 0. With four consecutive ids this fills
                        // slots 0 to 3.
                        images[acquiredImage.FingerId - (int)IdDedo.INDICE_DERECHO] =
                            ImageHelper.BitmapFromRaw(acquiredImage.Raw, acquiredImage.Size.Width, acquiredImage.Size.Height);
                    }
                }
            }
            return images;
        }


        /// <summary>
        /// Runs on the scan thread. A conversion error from any BiometryData shows an error and
        /// returns without changing the form's status. Otherwise the response is classified: a
        /// failed response pauses, a wrong count pauses, and only an exact count stores the images.
        /// </summary>
        private void SuccessPartialAcquisition(ScanResponse response)
        {            
            List<AcquiredImage> images = new List<AcquiredImage>();
            if (response != null && response.biometryDataList != null && response.success)
            {
                try
                {
                    foreach (BiometryData data in response.biometryDataList)
                    {
                        images.Add(Helpers.CreateAcquiredImage(data));
                    }
                }
                catch (Exception e)
                {
                    log.Warn("Se ha producido un problema al obtener las huellas", e);
                    ShowMessage("Se ha producido un problema al obtener las huellas. "+e.Message, ControlStyle.ERROR);                    
                    return;
                }
            }

            // A null response skips both conversion and this branch, so the image count stays 0.
            // With an expected count of 4 it lands in the under-count branch below and reports 0
            // captured, 4 required.
            if (response != null && !response.success)
            {
                log.Warn("No se ha realizado la captura de las huellas. La respuesta es vacía. " + response.message);
                ShowMessage("No se ha realizado la captura de las huellas. "+response.message, ControlStyle.ERROR);
                acquisitionForm.SetPauseStatus();
            }
            else if (images.Count < captureModeList[currentMode].expected)
            {
                log.Warn("Se han capturado menos huellas de las requeridas (capturadas " 
                    + images.Count + ", requeridas " + captureModeList[currentMode].expected +")");
                ShowMessage("Se han capturado menos huellas de las requeridas (capturadas "
                    + images.Count + ", requeridas " + captureModeList[currentMode].expected +"). "
                    + "Hacer click en Recapturar para reintentar o en Aceptar para elegir las huellas capturadas.", ControlStyle.ERROR);
                // The under-count path leaves currentAcquiredImages as it was.
                acquisitionForm.SetPauseStatus();
            }
            else if (images.Count > captureModeList[currentMode].expected)
            {
                log.Warn("Se han capturado mas huellas de las requeridas (capturadas " 
                    + images.Count + ", requeridas " + captureModeList[currentMode].expected +").");
                ShowMessage("Se han capturado mas huellas de las requeridas (capturadas " +
                    images.Count+", requeridas "+ captureModeList[currentMode].expected + "). " +
                    "Hacer click en Recapturar para reintentar.", ControlStyle.ERROR);
                acquisitionForm.SetPauseStatus();
            }
            else
            {
                log.Debug("Biometrías capturadas correctamente");
                ShowMessage("Biometrías capturadas correctamente", ControlStyle.OK);
                // Kept for OnAcquisitionAccepted, which passes this list to ConfirmAcquiredImages.
                currentAcquiredImages = images;
                acquisitionForm.SetAcquisitionDoneStatus();
            }
        }

        public void ShowMessage(string message, ControlStyle style)
        {
            acquisitionForm.ShowMessage(message, style);
        }

        #endregion // Enroll Method

        #region Init Public Methods

        /// <summary>
        /// Caches only a true result. A false result, or an exception that is logged and reported
        /// as false, is retried on the next call.
        /// </summary>
        public bool IsAvailable()
        {
            if (isAvailable)
            {
                return isAvailable;
            }
            try
            {
                isAvailable = CheckAvailability();
                return isAvailable;
            }
            catch (Exception e)
            {
                log.Error("Dispositivo no disponible", e);
                return false;
            }
        }

        private bool CheckAvailability()
        {
            // Always reports the device as available, so the first IsAvailable call sets the
            // cached flag.
            return true;
        }

        private void Initialize()
        {
            // The availability result is discarded here.
            IsAvailable();
        }

        #endregion

        #region Public Methods        

        /// <summary>
        /// Blocks in ShowDialog until the form closes. The whole capture loop runs through the
        /// form's events while the dialog is open.
        /// </summary>
        public void Acquire()
        {
            try
            {
                // Only a FingerprintException from initialization is caught. It shows the error,
                // pauses the form and reports failure without ever showing the dialog.
                Initialize();
            }
            catch (FingerprintException e)
            {
                ShowMessage("Captura de biométrias no se puede realizar. " + e.Message, ControlStyle.ERROR);
                acquisitionForm.SetPauseStatus();
                failCapture("Captura de biométrias no se puede realizar. " + e.Message);
                return;
            }

            acquisitionForm.Owner = WindowOwner;
            DialogResult result = acquisitionForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                successCapture(acquiredImages);
            }
            else
            {
                failCapture("Captura de huellas cancelada");
            }
        }

        #endregion // Public Methods
        
        #region AcquisitionForm Callback Methods
        /// <summary>
        /// The capture modes are built before the dictionary and index are reset. If none exist,
        /// the exception leaves the previous session's results untouched.
        /// </summary>
        private void InitializeAcquisition()
        {            
            this.InitializeFingersToAcquire();            
            // Each session starts with a new result dictionary, so results from an earlier Acquire
            // call are not carried over.
            acquiredImages = new Dictionary<IdDedo, AcquiredImage>();
            currentMode = 0;
        }

        private void StartAcquisition()
        {
            //start the enrolling thread
            ShowMessage("Colocar las biometrías indicadas", ControlStyle.Information);
            acquisitionForm.SetAcquiringStatus();
            SlapType slapType = captureModeList[currentMode].slapType;
            // The scan runs on its own thread so the form stays responsive. SetCaptureMode then
            // updates the status display while the scan is already running.
            Thread t = new Thread(new ThreadStart(this.RunLocalScan));
            t.Start();
            SetCaptureMode();
        }

        private void PauseAcquisition()
        {           
            acquisitionForm.SetPauseStatus();
        }

        /// <summary>
        /// The body is empty, so the FinishAcquisition event has no effect here.
        /// </summary>
        private void AcquisitionFinished()
        {
        }     

        /// <summary>
        /// Index into captureModeList for the scan in progress. It is set to 0 per session and
        /// advanced by each accepted scan.
        /// </summary>
        private int currentMode;
        private List<CaptureMode> captureModeList;
        /// <summary>
        /// The merged result for the whole session, keyed by finger.
        /// </summary>
        private Dictionary<IdDedo, AcquiredImage> acquiredImages;
        /// <summary>
        /// Images from the last scan whose count matched the mode exactly.
        /// </summary>
        private List<AcquiredImage> currentAcquiredImages;
        private AcquisitionForm acquisitionForm;
        /// <summary>
        /// Set only by IsAvailable, once a check succeeds.
        /// </summary>
        private bool isAvailable;
        private LocalScanner localScanner;
        #endregion // Callback Methods

        #region Local scan
        /// <summary>
        /// Worker-thread body for one scan of the current mode. ScanException and
        /// TimeoutScanException both end in the same paused failure message. Any other exception is
        /// not caught here.
        /// </summary>
        private void RunLocalScan()
        {
            try
            {
                // Read from application settings on every scan and passed to the scanner together
                // with the slap type of the current mode.
                var validationMode = Settings.Default.ConsolidatedScanForEnrollment;
                log.Debug("Consolidated scan for enrollment is " + validationMode);

                SuccessPartialAcquisition(localScanner.RunScanner(validationMode, captureModeList[currentMode].slapType));
            }
            catch (ScanException scanEx)
            {
                FailedAcquisition("Captura no realizada");
            }catch(TimeoutScanException timeEx)
            {
                FailedAcquisition("Captura no realizada");
            }            
        }
        #endregion
    }

        #endregion
}
