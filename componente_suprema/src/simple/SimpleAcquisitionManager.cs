/*
 * Captures a single fingerprint on a RealScan reader through a modal form. Acquire first
 * initializes the SDK and the first device, unless the shared RSInstance handle is already set. It
 * then registers the capture callback, applies the configured form and segmentation sizes, and
 * blocks on ShowDialog. When the form is shown, StartAcquisition sets the capture mode, fits the
 * preview window and starts capture. The SDK then reports through InternalCaptureDataCallback,
 * which segments the image into acquiredImage and tells the form the capture is complete. When the
 * form finishes, capture is aborted and the LED turned off, and the dialog result decides whether
 * acquiredImage is converted and returned.
 */
using acquisition_commons;
using captura_imagenes.provider;
using log4net;
using RealScan;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace componente_suprema.simple
{
    /// <summary>
    /// Implementación de gestor de captura de huellas monodactilar para lectores RealScan
    /// </summary>
    public class SimpleAcquisitionManager : MonodactilarScannerManager, IDisposable
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SimpleAcquisitionManager));

        /// <summary>
        /// Custom segmentation size. While either value is 0, SegmentCaptureProcess uses the
        /// per-finger sizes reported by RS_Segment4.
        /// </summary>
        private int _customSegWidth = 0;
        private int _customSegHeight = 0;

        public int SegmentationWidth
        {
            get { return _customSegWidth; }
            // Zero or negative input is stored as 0, which switches custom sizing off.
            set { _customSegWidth = value > 0 ? value : 0; }
        }

        public int SegmentationHeight
        {
            get { return _customSegHeight; }
            set { _customSegHeight = value > 0 ? value : 0; }
        }

        public Form WindowOwner
        {
            // Write-only; forwards to the form built in the constructor, so it can be set any time
            // after construction.
            set { acquisitionForm.Owner = value; }
        }

        private readonly int FIRST_DEVICE = 0; // Selección del primer dispositivo

        private SimpleAcquisitionForm acquisitionForm; // Formulario donde se muestra la acquisición

        /// <summary>
        /// Tiempo de espera de la captura de huellas en milisegundos
        /// </summary>
        private int timeout;

        /// <summary>
        /// Captura mediante SDK automático
        /// </summary>
        private bool autoCapture = true;

        /// <summary>
        /// Kept in a field so the delegate handed to native code stays reachable for as long as the
        /// manager lives.
        /// </summary>
        private CaptureDataCallback captureCallback;

        private RSRect clientRect;
        private PictureBox previewView;
        private AcquiredImage acquiredImage;

        public SimpleAcquisitionManager(MonodactilarScannerConfiguration config) : base(config)
        {
            acquisitionForm = new SimpleAcquisitionForm();
            acquisitionForm.ShownAcquisitionView += OnAcquisitionFormShow;
            acquisitionForm.FinishAcquisition += OnAcquisitionFinish;
            // Create RealScan Capture callback
            captureCallback = new CaptureDataCallback(InternalCaptureDataCallback);
            previewView = acquisitionForm.GetPreviewView();
            // With an invalid configured timeout this stays 0 and is passed unchanged to
            // RS_StartCapture.
            if (config.IsValidTimeout) timeout = config.Timeout;
        }

        /// <returns><see cref="true"/> si la instancia del lector de huellas se inicializó correctamente</returns>
        private bool IsInitialized()
        {
            // RSInstance.devHandle is shared state filled by ref in Initialize; 0 means no device
            // has been opened yet.
            return RSInstance.devHandle != 0;
        }

        private void Initialize()
        {
            if (IsInitialized()) return;
            // Inicializar
            var r = RSHelper.InitSdk();
            // A result below 1 from InitSdk is reported as no connected devices, and the device is
            // never opened.
            if (r < 1) throw new Exception("No hay dispositivos conectados");
            // Inicializar dispositivo
            RSHelper.InitDevice(FIRST_DEVICE, ref RSInstance.devHandle);
        }

        /// <returns><see cref="true"/> si el lector de huellas se encuentra inicializado y disponible para captura</returns>
        public override bool IsAvailable()
        {
            try
            {
                // Checking availability opens the device as a side effect, so a later Acquire
                // skips initialization.
                Initialize();
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Dispositivo no inicializado", ex);

                return false;
            }
        }

        public override MonodactilarResult Acquire(MonodactilarParams parameters)
        {
            try
            {
                // Initialize must run first, because callback registration uses the device handle
                // it sets.
                Initialize();
                InitCallbacks();
            }
            catch (Exception ex)
            {
                ShowMessage("Captura de biométrias no se puede realizar. " + ex.Message);
                acquisitionForm.SetPauseStatus();
                return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de biométrias no se puede realizar. " + ex.Message));
            }

            // Configured image size overwrites any values set through SegmentationWidth and
            // SegmentationHeight, on every call.
            if (ScannerConfiguration.IsValidFormSize) acquisitionForm.Size = ScannerConfiguration.FormSize;
            if (ScannerConfiguration.IsValidImageSize)
            {
                _customSegWidth = ScannerConfiguration.ImageSize.Width;
                _customSegHeight = ScannerConfiguration.ImageSize.Height;
            }

            acquisitionForm.StartPosition = FormStartPosition.CenterScreen;
            acquisitionForm.TitleText = CodigoDedo.Nombre(parameters.IdDedo);
            // Blocks until the form closes; capture runs meanwhile through the form's shown and
            // finish events and the SDK callback.
            var r = acquisitionForm.ShowDialog();

            switch (r)
            {
                case DialogResult.OK:
                    // acquiredImage was filled by the capture callback before the form was
                    // completed.
                    return MonodactilarResult.Success((HuellaCapturada)RSHelper.GetAsImagenCapturada(acquiredImage));
                case DialogResult.Cancel:
                    return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Captura de huellas cancelada"));
            }

            // Any dialog result other than OK or Cancel ends here as a generic failure.
            return MonodactilarResult.Fail(MonodactilarResult.Error.Crear("Error en captura de huellas"));
        }

        private void SetCaptureMode()
        {
            // WSQ fingerprint mode with blue LED; any nonzero return is an SDK error code, turned
            // into a message for the log.
            int r = RealScanSDK.RS_SetCaptureMode(RSInstance.devHandle, (int)RealScan.CaptureMode.WSQ_FINGERPRINT, (int)RealScan.CaptureMode.LED_BLUE, false);
            if (r != 0)
            {
                string errMsg = RSHelper.GetRsErrorMessage(r);
                log.Error("RS_SetCaptureModeWithDir error " + r + ". Message " + errMsg);

                throw new Exception("RS_SetCaptureModeWithDir error");
            }
        }

        private void InitPreviewWindow()
        {
            int imageViewWidth = 0, imageViewHeight = 0;
            // First get image size
            int r = RealScanSDK.RS_GetImageSize(RSInstance.devHandle, ref imageViewWidth, ref imageViewHeight);
            if (r != 0)
            {
                string errMsg = RSHelper.GetRsErrorMessage(r);
                log.Warn("RS_GetImageSize error " + r + ". Message " + errMsg);

                throw new Exception("RS_GetImageSize error");
            }
            // Then get rectangle size from our view of the image.
            clientRect = new RSRect();
            // Reads the preview picture box's client area so the device image can be fitted into
            // it.
            bool bRet = RealScanSDK.GetClientRect(previewView.Handle, ref clientRect); // windows form API call to get the last known client area size
            if (!bRet)
            {
                log.Error("GetClientRect error");

                throw new Exception("GetClientRect error");
            }
            // Adjust rectangle size to maintain the aspect ratio (so the fingerprint isn't stretched)
            RSRect imageViewRect = AcquisitionHelper.ZoomRect(clientRect, imageViewWidth, imageViewHeight);
            // Now reset up Preview View to use new rectangle size
            r = RealScanSDK.RS_SetViewWindow(RSInstance.devHandle, previewView.Handle, imageViewRect, false);
            // ZoomRect has kept the image's aspect ratio; a nonzero result here means the SDK
            // rejected the view window.
            if (r != 0)
            {
                string errMsg = RSHelper.GetRsErrorMessage(r);
                log.Warn("RS_SetViewWindow error " + r + ". Message " + errMsg);

                throw new Exception("RS_SetViewWindow error");
            }
        }

        private void StartAcquisition()
        {
            // Mostrar mensaje inicial
            ShowMessage("Colocar las biometrías indicadas");
            // Configurar captura y ventana de previsualización
            try
            {
                // Capture mode and preview window must both be set before RS_StartCapture; a
                // failure in either leaves the form paused without starting.
                SetCaptureMode();
                InitPreviewWindow();
            }
            catch (Exception)
            {
                ShowMessage("Captura de biométrias no se puede realizar");
                acquisitionForm.SetPauseStatus();
                return; // salir y no continuar con captura
            }

            // Passes the autoCapture flag and the timeout in milliseconds; the result arrives
            // later through the registered callback.
            int r = RealScanSDK.RS_StartCapture(RSInstance.devHandle, autoCapture, timeout);
            if (r != 0) // Error en captura. Fijar estado en pausa.
            {
                string errMsg = RSHelper.GetRsErrorMessage(r);
                log.Warn("RS_StartCapture error " + r + ". Message " + errMsg);
                
                ShowMessage("No se puede iniciar la captura de biométrias. " + errMsg + " (" + r + ")");
                acquisitionForm.SetPauseStatus();
            }
            // Runs even when the start failed; a failure here is only logged.
            r = RealScanSDK.RS_RemoveAllOverlay(RSInstance.devHandle);
            if (r != 0)
            {
                log.Warn("RS_RemoveAllOverlay error " + r + ". Message " + RSHelper.GetRsErrorMessage(r));
            }
        }

        private void AcquisitionFinished()
        {
            int r;
            // The abort result is overwritten unchecked; only the LED call's result is inspected.
            r = RealScanSDK.RS_AbortCapture(RSInstance.devHandle);
            r = RealScanSDK.RS_SetModeLED(RSInstance.devHandle, (int)RealScan.CaptureMode.LED_OFF, false);
            if (r != 0)
            {
                log.Warn("RS_SetModeLED error " + r + ". Message " + RSHelper.GetRsErrorMessage(r));
            }
        }

        private void InternalCaptureDataCallback(int deviceHandle, int errorCode, IntPtr imageData, int imageWidth, int imageHeight)
        {
            switch (errorCode)
            {
                // Codes 0 and 134 both lead to segmentation with slap type 6.
                case 0:
                case 134:
                    // cualquiera de las dos posibilidades indica que ya ha terminado la segmentación
                    int slapType = 6;
                    try
                    {
                        acquiredImage = SegmentCaptureProcess(imageData, imageWidth, imageHeight, slapType);
                    }
                    catch (Exception e)
                    {
                        // On failure the form is paused and acquiredImage keeps whatever value it
                        // held before.
                        ShowMessage("Biometrías no obtenidas. " + e.Message);
                        acquisitionForm.SetPauseStatus();
                        break;
                    }
                    // Only after a successful segmentation is the form told to complete, which
                    // lets ShowDialog return OK.
                    ShowMessage("Biometrías capturadas correctamente");
                    // Captura realizada, finalizar.
                    acquisitionForm.AcquisitionComplete();
                    break;
                default:
                    // Any other code is logged, shown to the user with its SDK message, and pauses
                    // the form.
                    string errMsg = RSHelper.GetRsErrorMessage(errorCode);
                    log.Error("InternalCaptureDataCallback error " + errorCode + ". Message " + errMsg);
                    ShowMessage("Captura de biometrías no realizada. " + errMsg);
                    acquisitionForm.SetPauseStatus();
                    break;
            }
        }

        private void InitCallbacks()
        {
            // Binds the stored delegate to the current device handle; a nonzero result aborts
            // Acquire.
            int r = RealScanSDK.RS_RegisterCaptureDataCallback(RSInstance.devHandle, captureCallback);
            if (r != 0)
            {
                string errMsg = RSHelper.GetRsErrorMessage(r);
                log.Error("RS_RegisterCaptureDataCallback error " + r + ". Message " + errMsg);

                throw new Exception("RS_RegisterCaptureDataCallback error");
            }
        }

        public void ShowMessage(string message)
        {
            acquisitionForm.ShowMessage(message);
        }

        public void Dispose()
        {
            // Releases the device through the helper; the shared handle is not reset here.
            RSHelper.ExitDevice();
        }

        /// <summary>
        /// Splits the slap image into up to four segments but returns only the first. For example,
        /// with a custom size of 400 by 500, every slot records 400 by 500. Otherwise RS_Segment4
        /// writes each segment's own width and height.
        /// </summary>
        public AcquiredImage SegmentCaptureProcess(IntPtr slapImageData, int slapImageWidth, int slapImageHeight, int slapType)
        {
            RSSlapInfoArray slapInfo = new RSSlapInfoArray();
            int slapInfoSize = Marshal.SizeOf(typeof(RSSlapInfoArray));

            // Unmanaged buffer for the slap info, passed by ref to the SDK and released with the
            // segment pointers in ReleaseSegmentationResources.
            IntPtr slapInfoPtr = Marshal.AllocHGlobal(slapInfoSize);
            Marshal.StructureToPtr(slapInfo, slapInfoPtr, true);

            int numOfFingers = 0;

            IntPtr[] segmentedImage = new IntPtr[4];
            int[] imageWidth = new int[4];
            int[] imageHeight = new int[4];
            // Clear
            for (int i = 0; i < 4; i++)
            {
                segmentedImage[i] = IntPtr.Zero;
                imageWidth[i] = 0;
                imageHeight[i] = 0;
            }

            // Both dimensions must be positive; width 400 with height 0 falls back to RS_Segment4.
            bool useCustomSize = _customSegWidth > 0 && _customSegHeight > 0;

            int r = 0;

            if(useCustomSize)
            {
                r = RealScanSDK.RS_Segment4WithSize(slapImageData, slapImageWidth, slapImageHeight, slapType, ref numOfFingers, ref slapInfoPtr,
                                                    ref segmentedImage[0], ref segmentedImage[1], ref segmentedImage[2], ref segmentedImage[3],
                                                    _customSegWidth, _customSegHeight);

                for (int i = 0; i < 4; i++)
                {
                    imageWidth[i] = _customSegWidth;
                    imageHeight[i] = _customSegHeight;
                }
            }
            else
            {
                r = RealScanSDK.RS_Segment4(slapImageData, slapImageWidth, slapImageHeight, slapType, ref numOfFingers, ref slapInfoPtr,
                                            ref segmentedImage[0], ref imageWidth[0], ref imageHeight[0],
                                            ref segmentedImage[1], ref imageWidth[1], ref imageHeight[1],
                                            ref segmentedImage[2], ref imageWidth[2], ref imageHeight[2],
                                            ref segmentedImage[3], ref imageWidth[3], ref imageHeight[3]);
            }

            log.Debug("RS_Segment numOfFingers " + numOfFingers);

            // Besides 0, result -217 is accepted and processing continues.
            if (r != 0 && r != -217)
            {
                string errMsg = RSHelper.GetRsErrorMessage(r);
                log.Warn("RS_Segment4 error " + r + ". " + errMsg);

                // Only for -218 are the buffer and segment pointers released before the exception
                // is thrown.
                if(r == -218)
                {
                    // Solo liberar recursos reservados
                    RSHelper.ReleaseSegmentationResources(slapInfoPtr, segmentedImage);
                }
                throw new Exception(errMsg + " (" + r + ")");
            }

            // Copies the SDK-filled slap info back from the unmanaged buffer before that buffer is
            // released.
            slapInfo = (RSSlapInfoArray)Marshal.PtrToStructure(slapInfoPtr, typeof(RSSlapInfoArray));

            // Only the first segment and the first slap info entry become the result.
            AcquiredImage aqImg = RSHelper.CreateAcquiredImage(segmentedImage[0], imageWidth[0], imageHeight[0], slapInfo.RSSlapInfoA[0]);

            // Release comes after CreateAcquiredImage has read segmentedImage[0] and its sizes.
            RSHelper.ReleaseSegmentationResources(slapInfoPtr, segmentedImage);

            return aqImg;
        }

        public void OnAcquisitionFormShow()
        {
            // Raised by the form once shown, so capture starts only when the preview box exists on
            // screen.
            StartAcquisition();
        }

        public void OnAcquisitionFinish()
        {
            // Raised by the form when acquisition ends, whether completed or cancelled, to stop
            // capture and the LED.
            AcquisitionFinished();
        }
    }
}
