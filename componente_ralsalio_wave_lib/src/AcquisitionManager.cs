/*
 * Runs a guided, multi-step fingerprint capture against a contactless scanning server and reports
 * the merged result through the successCapture or failCapture events. Acquire connects the scanner
 * once, then opens AcquisitionForm modally; the form's events drive the loop from here on. Showing
 * the form resets state and starts a scan for the first capture mode. Each scan response is
 * checked against that mode's expected count, and accepting a scan merges its images into a
 * per-finger dictionary before the next mode starts. The form closing with OK hands the whole
 * dictionary to the success handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using log4net;
using acquisition_commons;
using custom_winform_controls;
using contactless_client;

namespace componente_ralsalio_wave_lib
{
    public class AcquisitionManager
    {

        public delegate void FailCaptureDelegate(String result);
        /// <summary>
        /// Receives every accepted image keyed by finger, merged over all capture modes of one
        /// Acquire call.
        /// </summary>
        public delegate void SuccessCaptureDelegate(Dictionary<IdDedo, AcquiredImage> result);

        /// <summary>
        /// Finger IDs 1 to 10 to leave out; AcquisitionHelper.ItemsToAcquire turns this set into
        /// the list of capture modes.
        /// </summary>
        HashSet<int> _missingFingers = new HashSet<int>();
        /// <summary>
        /// Passed to ContactlessScanner.StartScan for each scan; the Timeout setter keeps it
        /// positive.
        /// </summary>
        int _timeout = 10000;
        private int _customSegWidth = 0;
        private int _customSegHeight = 0;
        /// <summary>
        /// Read from the primary screen's working area when the manager is built.
        /// </summary>
        private Size _acquisitionFormSize = Screen.PrimaryScreen.WorkingArea.Size;

        private SuccessCaptureDelegate successCaptureHandlers;
        private FailCaptureDelegate failCaptureHandlers;

        public event SuccessCaptureDelegate successCapture
        {
            // Synchronized on an instance accessor locks this object, so concurrent subscribe and
            // unsubscribe calls do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                successCaptureHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                successCaptureHandlers -= value;
            }
        }

        public event FailCaptureDelegate failCapture
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                failCaptureHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                failCaptureHandlers -= value;
            }
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));
        /// <summary>
        /// One selection dialog is reused for every time a scan returns fewer fingers than
        /// expected.
        /// </summary>
        private FingerprintSelectionForm selectionForm = new FingerprintSelectionForm();

        /// <summary>
        /// Set as the owner of the acquisition dialog just before Acquire shows it.
        /// </summary>
        public Form WindowOwner;

        AcquisitionForm acquisitionForm;
        /// <summary>
        /// Index into captureModeList for the step in progress; reset to 0 when the form is shown
        /// and advanced only by OnAcquisitionAccepted.
        /// </summary>
        int currentMode;
        List<CaptureMode> captureModeList;
        /// <summary>
        /// Accumulates accepted images across all modes; a later capture of the same finger
        /// replaces the earlier one.
        /// </summary>
        Dictionary<IdDedo, AcquiredImage> acquiredImages;
        /// <summary>
        /// Images from the last scan whose count matched the current mode; ConfirmAcquiredImages
        /// merges them on Accept.
        /// </summary>
        List<AcquiredImage> currentAcquiredImages;

        /// <summary>
        /// Conjunto de IDs de dedos que no se van a capturar
        /// </summary>
        public HashSet<int> MissingFingers
        {
            get
            {
                return _missingFingers;
            }
            set
            {
                // The set is kept only if at least one of fingers 1 to 10 is missing from it.
                // Null, or a set holding all ten such as {1,...,10}, is replaced with an empty
                // set.
                bool isValid = false;
                // Verificado dedo no nulo si uno de ellos no esta se sale del bucle y se pone
                // la variable pivote en true indicando que se permite la asignacion
                if (value != null)
                {
                    for (int i = 1; i <= 10; i++)
                    {
                        if (!value.Contains(i))
                        {
                            isValid = true;
                            break;
                        }
                    }
                }
                if (isValid)
                    _missingFingers = value;
                else
                    _missingFingers = new HashSet<int>();
            }
        }

        /// <summary>
        /// Tiempo de espera de la captura
        /// </summary>
        public int Timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                // Zero or negative values fall back to 5000 instead of the 10000 default.
                _timeout = (value > 0) ? value : 5000;
            }
        }

        /// <summary>
        /// Ancho de segmentacion configurado
        /// </summary>
        public int SegmentationWidth
        {
            get
            {
                return _customSegWidth;
            }
            set
            {
                // Negative input is stored as 0, the same as the default.
                _customSegWidth = (value > 0) ? value : 0;
            }
        }

        /// <summary>
        /// Altura de segmentacion configurada
        /// </summary>
        public int SegmentationHeight
        {
            get
            {
                return _customSegHeight;
            }
            set
            {
                _customSegHeight = (value > 0) ? value : 0;
            }
        }

        public Size AcquisitionFormSize
        {
            get
            {
                return _acquisitionFormSize;
            }
            set
            {
                _acquisitionFormSize = value;
                // Also resizes the live form, which the constructor creates, so this applies on
                // the next show.
                acquisitionForm.Size = value;
            }
        }

        public AcquisitionManager()
        {
            // The form's events are this class's controller entry points: being shown starts the
            // first scan, and Accept, Pause, Repeat and Finish map to the matching handlers below.
            acquisitionForm = new AcquisitionForm();
            acquisitionForm.ShownAcquisitionView += OnAcquisitionFormShow;
            acquisitionForm.AcceptedAcquisition += OnAcquisitionAccepted;
            acquisitionForm.PauseAcquisition += OnPauseAcquisition;
            acquisitionForm.RepeatAcquisition += OnReacquire;
            acquisitionForm.FinishAcquisition += OnAcquisitionFinish;

            // Both flags start false; Initialize sets isConnected and IsAvailable sets
            // isAvailable.
            isConnected = false;
            isAvailable = false;
        }

        private void InitializeFingersToAcquire()
        {
            // Throws FingerprintException when the missing-finger set leaves nothing to scan,
            // which stops InitializeAcquisition before any state is reset.
            captureModeList = AcquisitionHelper.ItemsToAcquire(_missingFingers);
            if (captureModeList.Count == 0)
            {
                log.Error("Todos los dedos están marcados como ausentes");
                throw new FingerprintException("No hay elementos a capturar", "Todos los dedos están marcados como ausentes");
            }
        }

        private void SetCaptureMode()
        {
            if (currentMode < 0 && currentMode >= captureModeList.Count)
            {
                log.Error("currentMode no válido, valor es " + currentMode);
                throw new FingerprintException("CurrentMode validation error", "currentMode (" + currentMode + ") no válido");
            }
            CaptureMode captureMode = captureModeList[currentMode];
            // Updates the form to show which slap or fingers the current mode asks for.
            acquisitionForm.ShowCaptureStatus(captureMode);
        }

        /// <summary>
        /// Metodo creado para mapear el fingerprintList del response que enviara el servidor de escaneo a la clase de imagenes AcquiredImages
        /// </summary>
        /// <param name="response"></param>
        private void SuccessPartialAcquisition(ScanResponse response)
        {
            List<AcquiredImage> acquiredImages = new List<AcquiredImage>();
            // Each base64 field is decoded to bytes. Convert.FromBase64String throws on null or
            // malformed input, which would end this handler partway. A null response, a null list
            // or a failed scan leaves the list empty.
            if (response != null && response.fingerprintList != null && response.success == true)
            {
                foreach (contactless_client.Fingerprint fingerprint in response.fingerprintList)
                {
                    acquiredImages.Add(new AcquiredImage
                    {
                        FingerId = fingerprint.id,
                        Wsq = Convert.FromBase64String(fingerprint.wsq), //convert from string base64
                        Jpg = Convert.FromBase64String(fingerprint.jpg),
                        AnsiTemplate = Convert.FromBase64String(fingerprint.ansiTemplate),
                        Raw = Convert.FromBase64String(fingerprint.raw),
                        Size = new Size(fingerprint.width, fingerprint.height),
                        Nfiq = fingerprint.nfiq
                    });
                }
            }

            // A failed scan only pauses the form, and currentAcquiredImages keeps its previous
            // value.
            if (response != null && response.success == false)
            {
                log.Warn("No se ha realizado la captura de las huellas. La respuesta es vacía. " + response.message);
                ShowMessage("No se ha realizado la captura de las huellas. " 
                    + response.message, ControlStyle.Warning);
                acquisitionForm.SetPauseStatus();
                return;
            }

            // Counts are checked against the mode's expected number. For a mode expecting 4, a
            // scan returning 3 goes here, 5 goes to the next branch, and only exactly 4 reaches
            // the success path.
            if (acquiredImages.Count < captureModeList[currentMode].expected)
            {
                log.Warn("Se han capturado menos huellas de las requeridas (capturadas " + acquiredImages.Count
                    + ", requeridas " + captureModeList[currentMode].expected + ")");
                ShowMessage("Se han capturado menos huellas de las requeridas (capturadas " + acquiredImages.Count
                    + ", requeridas " + captureModeList[currentMode].expected + "). Hacer click en Recapturar para reintentar o en Aceptar para elegir las huellas capturadas.", ControlStyle.Warning);
                acquisitionForm.SetPauseStatus();
                return;                

            }

            if (acquiredImages.Count > captureModeList[currentMode].expected)
            {
                log.Warn("Se han capturado mas huellas de las requeridas (capturadas " + acquiredImages.Count
                    + ", requeridas " + captureModeList[currentMode].expected + ").");
                ShowMessage("Se han capturado mas huellas de las requeridas (capturadas " + acquiredImages.Count
                    + ", requeridas " + captureModeList[currentMode].expected + "). Hacer click en Recapturar para reintentar.", ControlStyle.Warning);
                acquisitionForm.SetPauseStatus();
                return;
            }

            log.Debug("Biometrías capturadas correctamente");
            ShowMessage("Biometrías capturadas correctamente", ControlStyle.Info);
            // Only an exact match is stored for Accept to confirm.
            currentAcquiredImages = acquiredImages;
            acquisitionForm.SetAcquisitionDoneStatus();
        }

        /// <summary>
        /// Metodo que se encagar de armar las 4 imagenes de los dedos que el escaner no puede
        /// armar en automatico, la funcion va tomar por separado cada una
        /// </summary>
        /// <param name="adquiredImages"></param>
        /// <returns></returns>
        private Image[] CreateImagesForShow(List<AcquiredImage> adquiredImages)
        {
            // Four display slots, one per finger of a four-finger slap; slots with no matching
            // finger stay null.
            Image[] images = new Image[] { null, null, null, null };
            if (captureModeList[currentMode].slapType == SlapType.RS_SLAP_LEFT_FOUR)
            {
                foreach (AcquiredImage acquiring in adquiredImages)
                {
                    // Left hand maps finger 10 to slot 0 down to finger 7 to slot 3 (slot = 10 -
                    // id). Images for other finger IDs are ignored.
                    if (acquiring.FingerId >= 7 && acquiring.FingerId <= 10)
                        images[10 - acquiring.FingerId] = ImageHelper.BitmapFromRaw(acquiring.Raw, acquiring.Size.Width, acquiring.Size.Height);
                }
            }
            else if (captureModeList[currentMode].slapType == SlapType.RS_SLAP_RIGHT_FOUR)
            {
                foreach (AcquiredImage acquiring in adquiredImages)
                {
                    // Right hand maps finger 2 to slot 0 up to finger 5 to slot 3 (slot = id - 2).
                    if (acquiring.FingerId >= 2 && acquiring.FingerId <= 5)
                        images[acquiring.FingerId - 2] = ImageHelper.BitmapFromRaw(acquiring.Raw, acquiring.Size.Width, acquiring.Size.Height);
                }
            }
            return images;
        }

        public void ShowMessage(String message, ControlStyle style)
        {
            acquisitionForm.ShowMessage(message, style);
        }
        #region Controller para eventos del formulario

        public void OnAcquisitionFormShow()
        {
            InitializeAcquisition();
            StartAcquisition();
        }

        public void OnAcquisitionAccepted()
        {
            // If confirmation is declined, the mode does not advance and the form stays on the
            // current step.
            if (!ConfirmAcquiredImages(currentAcquiredImages, captureModeList[currentMode]))
                return;

            // Moves to the next mode, or completes the form once past the last one. With 3 modes,
            // accepting mode 2 makes currentMode 3, which equals Count and so completes the form.
            currentMode++;
            if (currentMode < captureModeList.Count)
            {
                StartAcquisition();
            }
            else
            {
                acquisitionForm.AcquisitionComplete();
            }
        }

        private bool ConfirmAcquiredImages(List<AcquiredImage> partialAcquiredImages, CaptureMode captureMode)
        {
            // Fewer fingers than expected means the user picks which fingers the images belong to.
            // Cancelling the dialog returns false so nothing is merged.
            if (partialAcquiredImages.Count < captureMode.expected)
            {
                log.Debug("Número de huellas capturadas es menor a las esperadas");
                selectionForm.StartPosition = FormStartPosition.CenterParent;
                selectionForm.CaptureMode = captureMode;
                selectionForm.AcquiredImages = partialAcquiredImages.Count;
                DialogResult result = selectionForm.ShowDialog();
                if (result != DialogResult.OK)
                    return false;

                List<int> selectedFingers = selectionForm.SelectedFingers;
                if(captureMode.slapType == SlapType.RS_SLAP_LEFT_FOUR)
                {
                    // For the left slap, selected fingers are assigned in reverse order.
                    // Selections [7, 8, 9] give the three images IDs 9, 8 and 7 in list order.
                    int j = selectedFingers.Count - 1;
                    foreach (AcquiredImage acquired in partialAcquiredImages)
                    {
                        acquired.FingerId = selectionForm.SelectedFingers[j--];
                    }
                } else if(captureMode.slapType == SlapType.RS_SLAP_RIGHT_FOUR)
                {
                    // For the right slap and two thumbs, selections are assigned in the same order
                    // as the images.
                    int j = 0;
                    foreach (AcquiredImage acquired in partialAcquiredImages)
                    {
                        acquired.FingerId = selectionForm.SelectedFingers[j++];
                    }
                } else if(captureMode.slapType == SlapType.RS_SLAP_TWO_THUMB)
                {
                    int j = 0;
                    foreach (AcquiredImage acquired in partialAcquiredImages)
                    {
                        acquired.FingerId = selectionForm.SelectedFingers[j++];
                    }
                }
            }
            else if (partialAcquiredImages.Count > captureMode.expected)
            {
                log.Debug("Número de huellas capturadas es mayor a las esperadas");
                return false;
            }

            ShowMessage("Biometrías capturadas correctamente", ControlStyle.Info);

            // The int FingerId is cast to IdDedo and used as the key. An exact-count scan keeps
            // the IDs sent by the server.
            foreach (AcquiredImage acquired in partialAcquiredImages)
            {
                IdDedo dedo = (IdDedo)acquired.FingerId;
                if (acquiredImages.ContainsKey(dedo))
                {
                    // si ya existe, se reemplaza con la nueva captura
                    acquiredImages[dedo] = acquired;
                }
                else
                {
                    acquiredImages.Add(dedo, acquired);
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

        #endregion

        #region Parametros de configuracion del dispositivo contactless

        /// <summary>
        /// Setea la configuracion de los parametros necesarios para el 
        /// uso del dispositivo
        /// </summary>
        /// <param name="providerParams">Parametros de configuracion.
        /// Ver <see cref="AcquisitionParams"/> para ser usados con el configurador.
        /// </param>
        public void SetupParams(Dictionary<String, Object> providerParams)
        {
            // Checks the dictionary against the required setup keys before reading. The `as
            // String` casts turn a value of another type into null.
            ParametersHelper.CheckParams(providerParams, AcquisitionParams.setupParameters);
            connectionString = providerParams[AcquisitionParams.ConnectionStringKey] as String;
            clientId = providerParams[AcquisitionParams.ClientIdKey] as String;
            scannerIp = providerParams[AcquisitionParams.ScannerIpKey] as String;
        }

        #endregion


        ContactlessScanner contactlessScanner;
        private String connectionString;
        private String clientId;
        private String scannerIp;
        private bool isConnected;
        private bool isAvailable;

        /// <summary>
        /// Verifica si el dispositivo ha sido inicializado
        /// </summary>
        /// <returns>true si el dispositivo ha sido inicializado</returns>
        private bool IsInitialized()
        {
            return isConnected;
        }

        /// <summary>
        /// Inicializa el dispositivo
        /// </summary>
        private void Initialize()
        {
            // Connection is made once per manager. A failed connection leaves isConnected false,
            // so the next call builds a new scanner and attaches fresh handlers.
            if (isConnected)
                return;

            connectionString = Properties.Settings.Default.ScanServerConnectionString;
            // The client ID is fixed here instead of coming from settings.
            clientId = "CLIENT-0001";
            scannerIp = Properties.Settings.Default.ScannerIp;
            // Throws a plain Exception, not FingerprintException, for a null or empty value.
            // Acquire's catch does not handle it, but IsAvailable's catch does.
            ValidateConnectionParams(connectionString, clientId, scannerIp);
            contactlessScanner = new ContactlessScanner(connectionString, clientId, scannerIp);

            // Both scan callbacks feed the capture flow: success goes through count validation,
            // and failure pauses the form.
            contactlessScanner.SuccessScan += delegate (ScanResponse response)
            {
                log.Debug("Captura de huellas exitosa");
                SuccessPartialAcquisition(response);
            };

            contactlessScanner.FailScan += delegate (String errorMessage)
            {
                log.Debug("Captura de huellas no realizada. Mensaje " + errorMessage);
                // The user sees a timeout message whatever errorMessage says; the actual text is
                // only logged.
                ShowMessage("Captura de biométrias no realizada. Tiempo de espera de biometrías agotado", ControlStyle.Warning);
                acquisitionForm.SetPauseStatus();
            };

            // The scanner's own Initialize reports connection success as a bool, and false becomes
            // a FingerprintException.
            if (contactlessScanner.Initialize())
                isConnected = true;
            else
                throw new FingerprintException("Servidor de escaneo de huellas no accesible"
                    , "No se ha podido realizar la conexión con el servidor de escaneo de huellas");
        }

        /// <summary>
        /// Verifica que los parametros de conexion no sean null o vacios.
        /// En caso de no cumplirse la condiciones se lanza una excepcion.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="clientId"></param>
        /// <param name="scannerIp"></param>
        private void ValidateConnectionParams(String connectionString, String clientId, String scannerIp)
        {
            if(connectionString == null || connectionString.Length == 0)
            {
                throw new Exception("La cadena de conexión es requerida");
            }
            if (clientId == null || clientId.Length == 0)
            {
                throw new Exception("El identificador del cliente es requerido");
            }
            if (scannerIp == null || scannerIp.Length == 0)
            {
                throw new Exception("La IP del escaner a utilizar es requerida");
            }
        }
        #region Acquire fingerprints

        /// <summary>
        /// Verifica si el dispositivo esta disponible
        /// </summary>
        /// <returns>true si el dispositivo esta disponible, false en caso contrario</returns>
        public bool IsAvailable()
        {
            // Once the scanner has been both connected and reported available, the result is
            // cached. A false result is queried again on every call.
            if (isConnected && isAvailable)
                return isAvailable;
            try
            {
                Initialize();
                isAvailable = WaitAvailabilityResponse();
                return isAvailable;
            }
            catch (Exception e)
            {
                // Any exception from connecting or querying is logged and reported as unavailable.
                log.Error("Dispositivo no inicializado", e);
                return false;
            }
        }

        /// <summary>
        /// Se queda esperando a la respuesta sobre la disponibilidad del escaner
        /// </summary>
        /// <returns>
        /// true si el escaner esta disponible, false en caso contrario
        /// </returns>
        public bool WaitAvailabilityResponse()
        {
            bool waiting = true;
            // This local hides the field of the same name; IsAvailable stores the returned value
            // into the field.
            bool isAvailable = false;
            Action<ScanAvailabilityResponse> SuccessDelegate = delegate (ScanAvailabilityResponse response)
            {
                waiting = false;
                isAvailable = true;
                log.Debug("Escaner está disponible");
            };
            Action<String> FailDelegate = delegate (String response)
            {
                waiting = false;
                isAvailable = false;
                log.Debug("Escaner no está disponible. Mensaje " + response);
            };
            // Subscribes the temporary callbacks before sending the query, so a quick reply is not
            // missed. They are removed after the wait so later calls do not stack handlers.
            contactlessScanner.SuccessScannerAvailability += SuccessDelegate;
            contactlessScanner.FailScannerAvailability += FailDelegate;
            contactlessScanner.CheckScannerAvailability();
            // Polls once a second until either callback clears waiting. The calling thread is
            // blocked for the whole wait.
            while (waiting)
            {
                Thread.Sleep(1000);
            }
            contactlessScanner.SuccessScannerAvailability -= SuccessDelegate;
            contactlessScanner.FailScannerAvailability -= FailDelegate;
            return isAvailable;
        }

        public void Acquire()
        {
            try
            {
                Initialize();
            }
            catch (FingerprintException ex)
            {
                // A connection failure is shown on the form and reported through failCapture
                // without opening the dialog.
                ShowMessage("Captura de biométrias no se puede realizar. " + ex.Message, ControlStyle.Warning);
                acquisitionForm.SetPauseStatus();
                failCaptureHandlers("Captura de biométrias no se puede realizar. " + ex.Message);
                return;
            }

            acquisitionForm.Owner = WindowOwner;
            // Modal: returns only after the form closes. All scanning happens through form events
            // while it is open.
            DialogResult result = acquisitionForm.ShowDialog();
            if (result == DialogResult.OK)
                successCaptureHandlers(acquiredImages);
            else
                failCaptureHandlers("Captura de huellas cancelada");
        }
        #endregion

        private void InitializeAcquisition()
        {
            InitializeFingersToAcquire();
            // A new dictionary each time the form is shown, so repeated Acquire calls do not carry
            // over earlier fingers.
            acquiredImages = new Dictionary<IdDedo, AcquiredImage>();
            currentMode = 0;
            
        }

        private void StartAcquisition()
        {
            ShowMessage("Colocar las biometrías indicadas", ControlStyle.Normal);
            // The ConsolidatedScanForEnrollment setting picks ENROLLMENT when true and IDENTIFY
            // otherwise.
            ContactlessScanner.ScanType consolidatedScan = Properties.Settings.Default.ConsolidatedScanForEnrollment ? ContactlessScanner.ScanType.ENROLLMENT : ContactlessScanner.ScanType.IDENTIFY;
            log.Debug("Consolidated scan for enrollment is " +  consolidatedScan);
            acquisitionForm.SetAcquiringStatus();
            // Only the left four-finger slap scans the LEFT hand; every other mode, thumbs
            // included, uses RIGHT.
            ContactlessScanner.Hand scanHand = captureModeList[currentMode].slapType == SlapType.RS_SLAP_LEFT_FOUR ? ContactlessScanner.Hand.LEFT : ContactlessScanner.Hand.RIGHT;
            // The result arrives later through the SuccessScan or FailScan handlers attached in
            // Initialize.
            contactlessScanner.StartScan(Timeout, consolidatedScan, scanHand, new List<int>());
            SetCaptureMode();
        }

        private void PauseAcquisition()
        {
            acquisitionForm.SetPauseStatus();
        }

        private void AcquisitionFinished()
        {
            // Stops the scanner but leaves isConnected true, so a later Acquire reuses this
            // scanner without reconnecting.
            contactlessScanner.Stop();
        }
    }
}
