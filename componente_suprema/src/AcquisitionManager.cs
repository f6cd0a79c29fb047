using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RealScan;
using System.Runtime.InteropServices;
using custom_winform_controls;
using System.Threading;
using log4net;

namespace componente_suprema
{
    /// <summary>
    /// Drives one RealScan device through a list of capture modes and keeps the confirmed finger
    /// images keyed by IdDedo until they are exported.
    /// </summary>
    public class AcquisitionManager : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));

        /// <summary>
        /// Device index passed to InitDevice. Any other connected scanners are ignored.
        /// </summary>
        private static int FIRST_DEVICE = 0;

        private FingerprintSelectionForm selectionForm = new FingerprintSelectionForm();


        // Indica si la captura del SDK es automatica
        private bool autoCapture = true;

        // Color con el que se dibuja el slap
        private UInt64 SlapRectColor = 0x0ffdabb;

        // Conjunto de dedos marcados como ausentes. 
        private HashSet<int> _missingFingers = new HashSet<int>();

    #region Delegados, Eventos y Formulario de Captura

        public event SuccessCaptureDelegate successCapture;

        public event FailCaptureDelegate failCapture;

        public delegate void FailCaptureDelegate(string result);

        public delegate void SuccessCaptureDelegate(Object result);

        // Formulario Windows en el cual se muestran botones de Iniciar Captura, 
        // Capturar, Recapturar 
        private AcquisitionForm acquisitionForm;

        // La ventana que contiene el preview mientras se captura
        private PictureBox previewView;

        // Obtiene directamente el handle de la PictureBox. 
        private IntPtr previewViewHandle;

        // El callback que recibe la imagen
        private RealScan.CaptureDataCallback captureCallback;

#endregion

        /// <summary>
        /// Constructor by default
        /// </summary>
        public AcquisitionManager()
        {
            // Inicializando forma 
            acquisitionForm = new AcquisitionForm();
            acquisitionForm.ShownAcquisitionView += OnAcquisitionFormShow;
            acquisitionForm.AcceptedAcquisition += OnAcquisitionAccepted;
            acquisitionForm.PauseAcquisition += OnPauseAcquisition;
            acquisitionForm.RepeatAcquisition += OnReacquire;
            acquisitionForm.FinishAcquisition += OnAcquisitionFinish;
            // Obteniendo PictureBox, y su handle. 
            previewView = acquisitionForm.GetPreviewView();
            // Reading Handle forces the PictureBox window to be created, so the preview has a
            // native window before the SDK draws into it.
            previewViewHandle = previewView.Handle;

            // Inicializando callback
            captureCallback = new RealScan.CaptureDataCallback(InternalCaptureDataCallback);

        }

        private bool IsInitialized()
        {
            // A device handle of zero means not initialized. RSInstance is shared, so every
            // manager sees the same device state.
            return (RSInstance.devHandle != 0);
        }

        private void Initialize()
        {
            if (IsInitialized())
            {
                return;
            }

            int devs = RSHelper.InitSdk();
            if (devs < 1)
                throw new FingerprintException("No hay dispositivos conectados", "Devs equal 0");

            // Only the first device is opened, even when several are connected.
            RSHelper.InitDevice(FIRST_DEVICE, ref RSInstance.devHandle);
        }

        /// <summary>
        /// Says if this component is available, to be able to capturing fingers
        /// </summary>
        /// <returns></returns>
        public bool IsAvailable()
        {
            try
            {
                // Initialization is cached, so once a device is open this only checks the handle.
                Initialize();
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Dispositivo no inicializado", ex);
                return false;
            }
        }

        /// <summary>
        /// Muestra la ventana de captura
        /// </summary>
        public void Acquire()
        {
            try
            {
                Initialize();
                // The callback is registered before the dialog opens, so the first capture can
                // already reach InternalCaptureDataCallback.
                InitCallbacks();
            }
            catch (FingerprintException ex)
            {
                ShowMessage("Captura de biométrias no se puede realizar. " + ex.Message, ControlStyle.Error);
                acquisitionForm.SetPauseStatus();
                // Se levanta evento de "Captura fallida"
                failCapture("Captura de biométrias no se puede realizar. " + ex.Message);
                return;
            }

            acquisitionForm.Owner = WindowOwner;
            // Blocks until the form closes. successCapture only receives images when the form
            // returns OK.
            DialogResult result = acquisitionForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                successCapture(acquiredImages);
            }
            else
            {
                // Cancela captura
                failCapture("Captura de huellas cancelada");
            }
        }

        private int currentMode;
        private List<CaptureMode> captureModeList;
        private Dictionary<IdDedo, AcquiredImage> acquiredImages;
        private RSRect clientRect;

        /// <summary>
        /// Se ejecuta cuando la ventana principal es mostrada por completo
        /// </summary>
        public void OnAcquisitionFormShow()
        {
            InitializeAcquisition();
            StartAcquisition();
        }

        /// <summary>
        /// Se ejecuta cuando el usuario acepta las imágenes capturadas (confirmando
        /// el cuadro de diálogo). 
        /// </summary>
        public void OnAcquisitionAccepted()
        {
            // The current mode only advances after confirmation. Returning false keeps
            // currentMode, so Recapturar repeats the same slap.
            if (!ConfirmAcquiredImages(currentAcquiredImages, captureModeList[currentMode]))
            {
                // El usuario quiere recapturar
                return;
            }

            // Siguiente captura
            currentMode++;

            if (currentMode < captureModeList.Count)
            {
                // Se hace otra captura
                StartAcquisition();
            }
            else
            {
                // No hay mas capturas pendientes
                acquisitionForm.AcquisitionComplete();
            }
        }

        /// <summary>
        /// Confirms the partial acquired images
        ///
        /// If all needed images are acquired, returns without doing nothing.
        ///
        /// If no images was acquired, shows the confirmation form, and wait the
        /// user select the location of acquired images
        /// 
        /// Returns true if all is ok, or false if the user wants to recapture
        /// </summary>
        /// <param name="partialAcquiredImages"></param>
        /// <param name="captureMode"></param>
        private bool ConfirmAcquiredImages(List<AcquiredImage> partialAcquiredImages, CaptureMode captureMode)
        {
            // The selection dialog only appears when fewer fingers than expected were segmented.
            // An exact count skips it, and extra fingers reject the attempt.
            if (partialAcquiredImages.Count < captureMode.expected)
            {
                selectionForm.StartPosition = FormStartPosition.CenterParent;

                selectionForm.CaptureMode = captureMode;
                selectionForm.AcquiredImages = partialAcquiredImages.Count;

                DialogResult dialogResult = selectionForm.ShowDialog();
                if (dialogResult != DialogResult.OK)
                {
                    // El usuario quiere recapturar
                    return false;
                }

                // El usuario confirmó el dialogo con selección de dedos
                List<int> indexList = selectionForm.SelectedFingers;
                if (captureMode.slapType == RSHelper.LEFT_SLAP)
                {
                    // Si la captura es Slap izquierdo, los dedos seleccionados se
                    // asocian a las imagenes capturadas en orden inverso
                    int i = indexList.Count - 1;
                    foreach (AcquiredImage img in partialAcquiredImages)
                    {
                        img.FingerId = selectionForm.SelectedFingers[i--];
                    }
                }
                else if (captureMode.slapType == RSHelper.RIGHT_SLAP)
                {
                    // Si la captura es Slap derecho, los dedos seleccionados se
                    // asocian a las imagenes capturadas en el mismo orden
                    int i = 0;
                    foreach (AcquiredImage img in partialAcquiredImages)
                    {
                        img.FingerId = selectionForm.SelectedFingers[i++];
                    }
                }
                else if (captureMode.slapType == RSHelper.TWO_LOOSE_FINGERS)
                {
                    // Loose fingers are assigned in the order the operator selected them.
                    int i = 0;
                    foreach (AcquiredImage img in partialAcquiredImages)
                    {
                        img.FingerId = selectionForm.SelectedFingers[i++];
                    }
                }
            }
            else if (partialAcquiredImages.Count > captureMode.expected)
            {
                // Error, mas dedos de los que pueden estar capturados tal slap
                return false;
            }

            ShowMessage("Biometrías capturadas correctamente", ControlStyle.Success);

            // A finger captured again in a later mode replaces the earlier image for the same
            // IdDedo.
            foreach (AcquiredImage img in partialAcquiredImages)
            {
                IdDedo dedo = (IdDedo)img.FingerId;
                if (acquiredImages.ContainsKey(dedo))
                {
                    acquiredImages[dedo] = img;
                }
                else
                {
                    acquiredImages.Add(dedo, img);
                }
            }

            return true;
        }

        /// <summary>
        /// Se ejecuta cuando el usuario apreta Pausar
        /// </summary>
        public void OnPauseAcquisition()
        {
            PauseAcquisition();
        }

        /// <summary>
        /// Se ejecuta cuando el usuario apreta el botón "Recapturar"
        /// </summary>
        public void OnReacquire()
        {
            StartAcquisition();
        }


        /// <summary>
        /// Se invoca cuando termina la adquisición
        /// </summary>
        public void OnAcquisitionFinish()
        {
            AcquisitionFinished();
        }


        private void InitializeAcquisition()
        {
            InitializeFingersToAcquire();
            // The results are reset every time the form is shown, so a new session starts from the
            // first mode with no images.
            acquiredImages = new Dictionary<IdDedo, AcquiredImage>();
            currentMode = 0;
        }

        /// <summary>
        /// Inicia la captura de huellas.
        /// Se configura la imagen de preview (PictureBox) y también el Color
        /// o captura binaria
        /// </summary>
        private void StartAcquisition()
        {
            // The status is set before configuring the device, so a configuration failure can
            // switch it to paused.
            ShowMessage("Colocar las biometrías indicadas", ControlStyle.Information);
            acquisitionForm.SetAcquiringStatus();
            
            try
            {
                SetCaptureMode();

                InitPreviewWindow();
            }
            catch (FingerprintException ex)
            {
                ShowMessage("Captura de biométrias no se puede realizar", ControlStyle.Error);
                acquisitionForm.SetPauseStatus();
                return;
            }

            // The timeout comes from the Timeout property. It defaults to 10000, and any
            // non-positive value set is stored as 5000.
            int result = RealScanSDK.RS_StartCapture(RSInstance.devHandle, autoCapture, Timeout);
            if (result != RSHelper.RS_SUCCESS)
            {
                string msg = RSHelper.GetRsErrorMessage(result);
                log.Warn("RS_StartCapture error " + result + ". Message " + msg);
                ShowMessage("No se puede iniciar la captura de biométrias. " + msg + " (" + result + ")", ControlStyle.Error);
                acquisitionForm.SetPauseStatus();
            }

            // Overlays from the previous attempt are removed here. This runs even when the capture
            // failed to start.
            result = RealScanSDK.RS_RemoveAllOverlay(RSInstance.devHandle);
            if (result != RSHelper.RS_SUCCESS)
            {
                log.Warn("RS_RemoveAllOverlay error " + result + ". Message " + RSHelper.GetRsErrorMessage(result));
            }
        }

        /// <summary>
        /// Detiene la pantalla de preview y pausa la captura de biometrías
        /// </summary>
        private void PauseAcquisition()
        {
            // With no device handle there is nothing to abort, and the form status is left
            // unchanged.
            if (RSInstance.devHandle == 0)
            {
                return;
            }

            acquisitionForm.SetPauseStatus();

            int result = RealScanSDK.RS_AbortCapture(RSInstance.devHandle);

            if (result != RSHelper.RS_SUCCESS)
            {
                log.Warn("RS_AbortCapture error " + result + ". Message " + RSHelper.GetRsErrorMessage(result));
            }
        }

        /// <summary>
        /// Invoca cuando el proceso de captura de huellas ha terminado. 
        /// Apaga la iluminación del equipo y aborta la captura. 
        /// </summary>
        private void AcquisitionFinished()
        {
            // The abort result is overwritten without being checked. Only the LED call is logged
            // on failure.
            int result = RealScanSDK.RS_AbortCapture(RSInstance.devHandle);
            result = RealScanSDK.RS_SetModeLED(RSInstance.devHandle, 0, false);
            if (result != RSHelper.RS_SUCCESS)
            {
                log.Warn("RS_SetModeLED error " + result + ". Message " + RSHelper.GetRsErrorMessage(result));
            }
        }

        /// <summary>
        /// Inicializa la lista de capturas. El valor de la posición 0 
        /// será la que empieza la captura. 
        /// </summary>
        private void InitializeFingersToAcquire()
        {
            // Modes whose fingers are all marked missing are expected to be left out. An empty
            // list means there is nothing to capture.
            captureModeList = AcquisitionHelper.ItemsToAcquire(_missingFingers);

            if (captureModeList.Count == 0)
            {
                log.Error("Todos los dedos están marcados como ausentes");

                throw new FingerprintException("No hay elementos a capturar", "Todos los dedos están marcados como ausentes");
            }
        }

        /// <summary>
        /// Inicializa los callbacks que recibe el SDK de Suprema
        /// </summary>
        private void InitCallbacks()
        {
            // Inicializa el callback de recepcion de imagen
            int status = RealScan.RealScanSDK.RS_RegisterCaptureDataCallback(RSInstance.devHandle, captureCallback);
            if (status != RSHelper.RS_SUCCESS)
            {
                string message = RSHelper.GetRsErrorMessage(status);
                log.Error("RS_RegisterCaptureDataCallback error " + status + ". Message " + message);
                throw new FingerprintException("RS_RegisterCaptureDataCallback error", message);
            }
        }

        /// <summary>
        /// Coloca la configuración para la captura actual
        /// </summary>
        void SetCaptureMode()
        {
            // This guards the index before it is used by the mode list, the callback and
            // ConfirmAcquiredImages.
            if (currentMode < 0 || currentMode >= captureModeList.Count)
            {
                log.Error("currentMode no válido, valor es " + currentMode);
                throw new FingerprintException("CurrentMode validation error", "currentMode (" + currentMode + ") no válido");
            }

            CaptureMode captureMode = captureModeList[currentMode];
            int modeWidth = 0;
            int modeHeight = 0;

            // Se configura el tipo de captura según el elemento
            // a capturar del elemento actual
            int status = RealScanSDK.RS_SetCaptureModeWithDir(RSInstance.devHandle, captureMode.mode, modeWidth, modeHeight, true);
            if (status != RSHelper.RS_SUCCESS)
            {
                string message = RSHelper.GetRsErrorMessage(status);
                log.Error("RS_SetCaptureModeWithDir error " + status + ". Message " + message);
                throw new FingerprintException("RS_SetCaptureModeWithDir error", message);
            }

            acquisitionForm.ShowCaptureStatus(captureMode);

            // A minimum of one finger lets a capture finish with fewer fingers than expected.
            // Those cases go to the selection dialog.
            int minFinger = 1;

            status = RealScanSDK.RS_SetMinimumFinger(RSInstance.devHandle, minFinger);
            if (status != RSHelper.RS_SUCCESS)
            {
                log.Warn("RS_SetMinimumFinger error " + status + ". Message " + RSHelper.GetRsErrorMessage(status));
            }
        }

        /// <summary>
        /// Configura el PictureBox o área de visualización donde se muestra 
        /// previa de la huella capturada 
        /// </summary>
        private void InitPreviewWindow()
        {
            int imageWidth = 0;
            int imageHeight = 0;

            // Obtiene el tamaño del dispositivo.
            int result = RealScanSDK.RS_GetImageSize(RSInstance.devHandle, ref imageWidth, ref imageHeight);
            if (result != RSHelper.RS_SUCCESS)
            {
                string message = RSHelper.GetRsErrorMessage(result);
                log.Warn("RS_GetImageSize error " + result + ". Message " + RSHelper.GetRsErrorMessage(result));
                throw new FingerprintException("RS_GetImageSize error", message);

            }

            clientRect = new RSRect();
            bool success = RealScanSDK.GetClientRect(previewView.Handle, ref clientRect);
            if (!success)
            {
                log.Error("GetClientRect error");
                throw new FingerprintException("GetClientRect error", "GetClientRect return false");
            }

            // This fits the sensor image into the PictureBox client area for the live preview.
            RSRect zoomRect = AcquisitionHelper.ZoomRect(clientRect, imageWidth, imageHeight);

            // Escala la imagen con respecto al handle de visualizacion
            result = RealScanSDK.RS_SetViewWindow(RSInstance.devHandle, previewView.Handle, zoomRect, false);
            if (result != RSHelper.RS_SUCCESS)
            {
                string message = RSHelper.GetRsErrorMessage(result);
                log.Warn("RS_SetViewWindow error " + result + ". Message " + message);
                throw new FingerprintException("RS_SetViewWindow error", message);
            }
        }

        /// <summary>
        /// The list with the acquired images after the segmentation process has been done
        /// </summary>
        private List<AcquiredImage> currentAcquiredImages;

        /// <summary>
        /// The default callback from Suprema, invoked when a flat fingerprint is capture. This callbacks
        /// invokes the SegmentCaptureProcess in order to retrieve the fingerprint images
        /// </summary>
        /// <param name="deviceHandle"></param>
        /// <param name="errorCode"></param>
        /// <param name="imageData"></param>
        /// <param name="imageWidth"></param>
        /// <param name="imageHeight"></param>
        void InternalCaptureDataCallback(Int32 deviceHandle, Int32 errorCode, IntPtr imageData, Int32 imageWidth, Int32 imageHeight)
        {
            switch (errorCode)
            {
                case RSHelper.RS_SUCCESS:
                // Code 134 is handled exactly like success, so its image is segmented and shown.
                case 134:
                    {
                        // The slap type is read from currentMode when the image arrives, so a mode
                        // change before the callback affects the segmentation.
                        int slapType = captureModeList[currentMode].slapType;
                        List<AcquiredImage> acquiredImages;
                        try
                        {
                            acquiredImages = SegmentCaptureProcess(imageData, imageWidth, imageHeight, slapType);
                        }
                        catch (FingerprintException exception)
                        {
                            ShowMessage("Biometrías no obtenidas. " + exception.Message, ControlStyle.Error);
                            acquisitionForm.SetPauseStatus();
                            return;
                        }
                        // This replaces the images from the previous attempt. Accepting the dialog
                        // confirms this list.
                        currentAcquiredImages = acquiredImages;

                        foreach (AcquiredImage image in acquiredImages)
                        {
                            // Se muestran unos marcos alrededor de las huellas capturadas
                            if (Enum.IsDefined(typeof(IdDedo), image.FingerId))
                            {
                                DrawSlapRect(image, imageWidth, imageHeight);
                            }
                        }

                        // The count is compared with the expected number only to pick the message.
                        // Confirmation happens later, when the operator accepts.
                        if (acquiredImages.Count < captureModeList[currentMode].expected)
                        {
                            ShowMessage("Se han capturado menos huellas de las requeridas (capturadas " + acquiredImages.Count + ", requeridas " + captureModeList[currentMode].expected + "). Hacer click en Recapturar para reintentar o en Aceptar para elegir las huellas capturadas.", ControlStyle.Error);
                        }
                        else if (acquiredImages.Count > captureModeList[currentMode].expected)
                        {
                            ShowMessage("Se han capturado mas huellas de las requeridas (capturadas " + acquiredImages.Count + ", requeridas " + captureModeList[currentMode].expected + "). Hacer click en Recapturar para reintentar.", ControlStyle.Error);
                        }
                        else
                        {
                            ShowMessage("Biometrías capturadas correctamente", ControlStyle.Success);
                        }

                        acquisitionForm.SetAcquisitionDoneStatus();
                    }
                    break;

                default:
                    System.String errorDescription = RSHelper.GetRsErrorMessage(errorCode);
                    log.Error("InternalCaptureDataCallback error " + errorCode + ". Message " + errorDescription);
                    ShowMessage("Captura de biometrías no realizada. " + errorDescription, ControlStyle.Error);
                    acquisitionForm.SetPauseStatus();
                    break;
            }
        }

        /// <summary>
        /// Realiza la captura de huellas a partir de una imagen del sensor. Separa la imagen
        /// en rectángulos, donde cada rectángulo es una huella y procesa cada una de ellas.
        /// </summary>
        /// <param name="slapImageData"></param>
        /// <param name="slapImageWidth"></param>
        /// <param name="slapImageHeight"></param>
        /// <returns>
        /// La lista de imágenes de cada dedo resultado de la segmentación
        /// </returns>
        List<AcquiredImage> SegmentCaptureProcess(IntPtr slapImageData, Int32 slapImageWidth, Int32 slapImageHeight, int slapType)
        {
            // The slap info array is marshalled to unmanaged memory so the SDK can fill it. It is
            // read back with PtrToStructure after segmentation.
            RSSlapInfoArray rsSlapInfoArrary = new RSSlapInfoArray();
            int size = Marshal.SizeOf(typeof(RSSlapInfoArray));
            IntPtr rsSlapInfoArrPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(rsSlapInfoArrary, rsSlapInfoArrPtr, true);

            Int32 numOfFingers = 0;
            // There are four slots because RS_Segment4 returns up to four fingers. Each index i
            // below reads slot i.
            IntPtr[] plainRaw = new IntPtr[] { IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero };
            int[] plainRawWidth = new int[] { 0, 0, 0, 0 };
            int[] plainRawHeight = new int[] { 0, 0, 0, 0 };

            // Custom segmentation is used only when both width and height are positive. Otherwise
            // the SDK reports each finger's size.
            bool useCustomSize = _customSegWidth > 0 && _customSegHeight > 0;
            int result;

            if (useCustomSize)
            {
                result = RealScanSDK.RS_Segment4WithSize(
                    slapImageData,
                    slapImageWidth,
                    slapImageHeight,
                    slapType,
                    ref numOfFingers,
                    ref rsSlapInfoArrPtr,
                    ref plainRaw[0],
                    ref plainRaw[1],
                    ref plainRaw[2],
                    ref plainRaw[3],
                    _customSegWidth,
                    _customSegHeight);

                // With a custom size, every slot is given that size whether or not a finger filled
                // it.
                for (int k = 0; k < 4; k++)
                {
                    plainRawWidth[k] = _customSegWidth;
                    plainRawHeight[k] = _customSegHeight;
                }
            }
            else
            {
                result = RealScanSDK.RS_Segment4(
                    slapImageData,
                    slapImageWidth,
                    slapImageHeight,
                    slapType,
                    ref numOfFingers,
                    ref rsSlapInfoArrPtr,
                    ref plainRaw[0], ref plainRawWidth[0], ref plainRawHeight[0],
                    ref plainRaw[1], ref plainRawWidth[1], ref plainRawHeight[1],
                    ref plainRaw[2], ref plainRawWidth[2], ref plainRawHeight[2],
                    ref plainRaw[3], ref plainRawWidth[3], ref plainRawHeight[3]);
            }

            log.Debug("RS_Segment numOfFingers " + numOfFingers);

            // Result -217 is treated like success and its fingers are still built into images.
            // Only -218 frees the segmentation buffers before throwing.
            if (result != RSHelper.RS_SUCCESS && result != -217)
            {
                string errorDescription = RSHelper.GetRsErrorMessage(result);
                log.Warn("RS_Segment4WithSize / RS_Segment4 error " + result + ". " + errorDescription);

                if (result == -218)
                {
                    RSHelper.ReleaseSegmentationResources(rsSlapInfoArrPtr, plainRaw);
                }

                throw new FingerprintException(errorDescription + " (" + result + ")", "RS_Segment4WithSize / RS_Segment4 error " + result + ". " + errorDescription);
            }

            List<AcquiredImage> acquiredImages = new List<AcquiredImage>();
            // Contador usado para asignar los dedos no identificados.
            // Para el slap izquierdo empieza en 10 y desciende, 
            // para el slap derecho empieza en 2 y asciende
            int looseFingerNumber = 0;

            // Left slaps count down from 10 and right slaps count up from 2. Any other slap type
            // starts at 0 and uses the loose-finger rule.
            if (slapType == RSHelper.LEFT_SLAP)
            {
                looseFingerNumber = 10;
            }
            else if (slapType == RSHelper.RIGHT_SLAP)
            {
                looseFingerNumber = 2;
            }

            rsSlapInfoArrary = (RSSlapInfoArray)Marshal.PtrToStructure(rsSlapInfoArrPtr, typeof(RSSlapInfoArray));

            for (int i = 0; i < numOfFingers; i++)
            {
                if (rsSlapInfoArrary.RSSlapInfoA[i].fingerType == RSHelper.UNKNOWN_FINGER)
                {
                    // Hay capturas donde no se sabe el dedo que se ha capturado.
                    // Se asigna el siguiente dedo, saltando los marcados como ausentes
                    if (slapType == RSHelper.LEFT_SLAP)
                    {
                        while (_missingFingers.Contains(looseFingerNumber)) looseFingerNumber--;

                        rsSlapInfoArrary.RSSlapInfoA[i].fingerType = looseFingerNumber--;
                    }
                    else if (slapType == RSHelper.RIGHT_SLAP)
                    {
                        while (_missingFingers.Contains(looseFingerNumber)) looseFingerNumber++;
                        rsSlapInfoArrary.RSSlapInfoA[i].fingerType = looseFingerNumber++;
                    }
                    else if (slapType == RSHelper.TWO_LOOSE_FINGERS)
                    {
                        // An unknown loose finger gets 6, or 1 when 6 is marked missing or was
                        // already given to the other finger.
                        if (_missingFingers.Contains(6) || acquiredImages.Exists(image => image.FingerId == 6))
                        {
                            rsSlapInfoArrary.RSSlapInfoA[i].fingerType = 1;
                        }
                        else
                        {
                            rsSlapInfoArrary.RSSlapInfoA[i].fingerType = 6;
                        }
                    }
                }
                acquiredImages.Add(RSHelper.CreateAcquiredImage(plainRaw[i], plainRawWidth[i], plainRawHeight[i], rsSlapInfoArrary.RSSlapInfoA[i]));
            }

            // The native buffers are released only after every AcquiredImage has been built from
            // plainRaw.
            RSHelper.ReleaseSegmentationResources(rsSlapInfoArrPtr, plainRaw);

            return acquiredImages;
        }

        private void DrawSlapRect(AcquiredImage image, int imageWidth, int imageHeight)
        {
            int pOverlay = -1;
            RSOverlayQuadrangle overlay = new RSOverlayQuadrangle();
            overlay.pos = new RSPoint[4];
            overlay.color = SlapRectColor;
            overlay.width = 10;

            int imgWidth = 0;
            int imgHeight = 0;
            String errmsg = "";

            // En caso de capturas multiresolucion, el ancho y alto cambian.
            int result = RealScanSDK.RS_GetImageSize(RSInstance.devHandle, ref imgWidth, ref imgHeight);
            if (result != RSHelper.RS_SUCCESS)
            {
                RealScan.RealScanSDK.RS_GetErrString(result, ref errmsg);
                log.Error("Error en RS_GetErrString (" + result + "). " + errmsg);
                throw new Exception("Cannot get image size. " + errmsg);
            }

            RSRect rect = clientRect;
            
            // Quick fix for multi-resolution feature
            // GetClientRect return the client area for the associated device. 
            // However, as this feature can change image size time by time, the 
            // PictureBox does not do zoom if the rect has a bigger witdh or height 
            // than the previous one. 
            // This fix calculates the smaller factor by width and height ratio between 
            // the associated device and the current captured image, and after that, rescales 
            // the rect with this factor. 
            float factorByWidth = (float)rect.right / imgWidth;
            float factorByHeight = (float)rect.bottom / imgHeight;
            float factor = factorByWidth < factorByHeight ? factorByWidth : factorByHeight;

            int h = (int)(factor * imgWidth);
            int v = (int)(factor * imgHeight);

            // Points are scaled from the captured image size into the preview. Overlay slots 2 and
            // 3 take PosPoints 3 and 2, in that order.
            overlay.pos[0].x = image.PosPoints[0].X * h / imageWidth;
            overlay.pos[0].y = image.PosPoints[0].Y * v / imageHeight;
            overlay.pos[1].x = image.PosPoints[1].X * h / imageWidth;
            overlay.pos[1].y = image.PosPoints[1].Y * v / imageHeight;
            overlay.pos[2].x = image.PosPoints[3].X * h / imageWidth;
            overlay.pos[2].y = image.PosPoints[3].Y * v / imageHeight;
            overlay.pos[3].x = image.PosPoints[2].X * h / imageWidth;
            overlay.pos[3].y = image.PosPoints[2].Y * v / imageHeight;

            result = RealScanSDK.RS_AddOverlayQuadrangle(RSInstance.devHandle, ref overlay, ref pOverlay);
            if (result != RSHelper.RS_SUCCESS)
            {
                log.Warn("RS_AddOverlayQuadrangle error " + result + ". " + RSHelper.GetRsErrorMessage(result));
                // If the overlay is not added, pOverlay stays -1, so it must not be shown.
                return;
            }

            result = RealScanSDK.RS_ShowOverlay(pOverlay, true);
            if (result != RSHelper.RS_SUCCESS)
            {
                log.Warn("RS_ShowOverlay error " + result + ". " + RSHelper.GetRsErrorMessage(result));
            }
        }

        public void ShowMessage(System.String message, ControlStyle style)
        {
            acquisitionForm.ShowMessage(message, style);
        }

        /// <summary>
        /// Dispose what was used by the RealScan SDK
        /// </summary>
        public void Dispose()
        {
            // This releases the SDK device, whose state RSInstance shares across managers.
            RSHelper.ExitDevice();
        }

        /// <summary>
        /// Obtiene los datos de las imagenes capturadas como un diccionario de arreglo de bytes.
        /// </summary>
        /// <param name="wsqRatio">
        /// Función WSQ-related factor. Por estandar es 0,75 ahora mismo, aceptando un
        /// rango de 0,75 a 2,25
        /// </param>
        /// <returns></returns>
        public Dictionary<int, byte[]> GetAsWsq(float wsqRatio)
        {
            // Out-of-range ratios, including NaN, fall back to 0.75.
            wsqRatio = (wsqRatio >= 0.75 && wsqRatio <= 2.25) ? wsqRatio : 0.75f;
            Dictionary<int, byte[]> images = new Dictionary<int, byte[]>();
            foreach (KeyValuePair<IdDedo, AcquiredImage> entry in acquiredImages)
            {
                AcquiredImage img = entry.Value;
                byte[] wsq = ImageHelper.RawToWsq(img.Raw, img.Width, img.Height, wsqRatio);

                // The keys are IdDedo cast to int. They are unique because acquiredImages is keyed
                // by finger.
                images.Add((int)entry.Key, wsq);
            }
            return images;
        }

        /// <summary>
        /// Obtiene las imagenes capturadas en un diccionario de bitmaps
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, Bitmap> GetAsBitmap()
        {
            Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
            foreach (KeyValuePair<IdDedo, AcquiredImage> entry in acquiredImages)
            {
                AcquiredImage img = entry.Value;
                // RawToBitmap may return null, and that null is stored under the finger key.
                Bitmap bitmap = ImageHelper.RawToBitmap(img.Raw, img.Width, img.Height);

                images.Add((int)entry.Key, bitmap);
            }
            return images;
        }

        /// <summary>
        /// Gets the captured fingerprints as ANSI templates
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, byte[]> GetAsAnsiTemplate()
        {
            Dictionary<int, byte[]> images = new Dictionary<int, byte[]>();
            foreach (KeyValuePair<IdDedo, AcquiredImage> entry in acquiredImages)
            {
                AcquiredImage img = entry.Value;
                // A failed extraction stores null for that finger instead of throwing.
                byte[] template = ImageHelper.RawToAnsiTemplate(img.Raw, img.Width, img.Height);

                images.Add((int)entry.Key, template);
            }
            return images;
        }

        /// <summary>
        /// Get or set the missing fingers
        /// </summary>
        public HashSet<int> MissingFingers
        {
            get
            {
                return this._missingFingers;
            }
            set
            {
                bool isWrongValue = false;
                // The set is kept only if at least one of fingers 1 to 10 is absent from it. Null,
                // or a set holding all ten, leaves the set empty.
                if (value != null)
                {
                    for (int key = 1; key <= 10; key++)
                    {
                        if (!value.Contains(key))
                        {
                            isWrongValue = true;
                        }
                    }
                }

                if (isWrongValue)
                {
                    this._missingFingers = value;
                }
                else
                {
                    this._missingFingers = new HashSet<int>();
                }
            }
        }

        /// <summary>
        /// Get or set the timeout of capture
        /// </summary>
        public int Timeout
        {
            get
            {
                return _timeout;
            }
            set
            {
                // Non-positive values are replaced by 5000.
                this._timeout = (value > 0) ? value : 5000;
            }
        }

        /// <summary>
        /// Get or set the segmentation width
        /// </summary>
        public int SegmentationWidth
        {
            get
            {
                return _customSegWidth;
            }
            set
            {
                // Zero disables custom segmentation size in SegmentCaptureProcess.
                this._customSegWidth = (value > 0) ? value : 0;
            }
        }

        /// <summary>
        /// Get or set the segmentation height
        /// </summary>
        public int SegmentationHeight
        {
            get
            {
                return _customSegHeight;
            }
            set
            {
                this._customSegHeight = (value > 0) ? value : 0;
            }
        }

        /// <summary>
        /// The custom segmentation width
        /// </summary>
        private int _customSegWidth = 0;

        /// <summary>
        /// The custom segmentation height
        /// </summary>
        private int _customSegHeight = 0;

        /// <summary>
        /// The timeout of a capture. 
        /// </summary>
        private int _timeout = 10 * 1000;

        /// <summary>
        /// Get or set the form owner of this acquisition form
        /// </summary>
        public Form WindowOwner;


        /// <summary>
        /// Get the inner form size
        /// </summary>
        public Size AcquisitionFormSize
        {
            get
            {
                return this._acquisitionFormSize;
            }
            set
            {
                this._acquisitionFormSize = value;
                // The size is applied to the form immediately as well as stored.
                this.acquisitionForm.Size = value;
            }
        }

        /// <summary>
        /// The acquisition form size
        /// </summary>
        private Size _acquisitionFormSize = Screen.PrimaryScreen.WorkingArea.Size;
    }
}
