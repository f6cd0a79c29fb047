/*
 * Wraps a TrustFinger device for a single capture driven by a form. StartCapture builds
 * acquisition parameters from the finger id and starts SDK acquisition with CaptureCallback as the
 * handler. The SDK then calls CaptureCallback with preview frames and final events. Those handlers
 * copy the segmented finger data into currentCapture and forward each event to the
 * FingerprintScanEvents given to Initialize, so Initialize must run before StartCapture.
 * StoreCurrentCapture snapshots the available frames and starts a fresh result; Captures then
 * turns the first stored frame into a HuellaCapturada. The scanning flag blocks a second start
 * until a final callback event or Pause clears it.
 */
using Ixdelor.TrustFinger;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using componente_ixdelor_lib.commons;
using componente_ixdelor_lib.extensions;
using System.Runtime.InteropServices;
using captura_imagenes.provider;
using System.Timers;
using acquisition_commons;

namespace componente_ixdelor_lib
{
    public class SimpleIxdelorFingerprintDevice : SimpleFingerprintDevice
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SimpleIxdelorFingerprintDevice));

        private TrustFingerDevice trustFingerDevice = null;

        private static bool enableLfd = false;
        private static int lfdLevel = 3;
        private static EnDryWetFingerLevelType dryWetLevel = default(EnDryWetFingerLevelType);
        /// <summary>
        /// Passed to the SDK as the IQThreshold of every acquisition built by CreateStParam.
        /// </summary>
        private static int iqThreshold = 45;
        private static int contrastThreshold = 0;
        /// <summary>
        /// Copied into CaptureTimeoutSecond by the constructor; CreateStParam turns it into
        /// milliseconds, so 20 becomes 20000.
        /// </summary>
        private static int defaultCaptureTimeoutSeconds = 20;

        /// <summary>
        /// Event sink that CaptureCallback calls on the SDK's behalf; it is set by Initialize and
        /// cleared by Finish.
        /// </summary>
        private FingerprintScanEvents scanEvents;
        /// <summary>
        /// True from a successful MultiFingerStartAcquisition until a final, false-finger or abort
        /// callback, or Pause.
        /// </summary>
        private bool scanning = false;
        /// <summary>
        /// Filled in place by StoreTemporalCapture on each final event, and replaced with an empty
        /// result by StoreCurrentCapture.
        /// </summary>
        private FingerprintScanResult currentCapture = new FingerprintScanResult();
        /// <summary>
        /// Snapshot taken by StoreCurrentCapture; only its first element is read, by Captures.
        /// </summary>
        private DrawFingerFrame[] captures;

        public HashSet<int> MissingFingers;

        public int CaptureTimeoutSecond { get; internal set; }

        /// <summary>
        /// Target width for MakeHuellaCapturada; when either target dimension is zero or less, no
        /// resize is done.
        /// </summary>
        public int CaptureWidth { get; internal set; }

        public int CaptureHeight { get; internal set; }

        /// <summary>
        /// The timeout starts at the static default, and the target image size comes from the
        /// scanner configuration.
        /// </summary>
        internal SimpleIxdelorFingerprintDevice(TrustFingerDevice trustFingerDevice, MonodactilarScannerConfiguration parameters)
        {
            this.trustFingerDevice = trustFingerDevice;

            this.CaptureTimeoutSecond = defaultCaptureTimeoutSeconds;
            this.CaptureWidth = parameters.ImageSize.Width;
            this.CaptureHeight = parameters.ImageSize.Height;
        }

        /// <summary>
        /// Yields only the first stored frame, or null when nothing has been stored. The libraries
        /// are loaded first because building the result calls IxdelorWrapper.RawToWsq.
        /// </summary>
        internal HuellaCapturada Captures
        {
            get
            {
                IxdelorWrapper.LoadLibraries();

                return captures != null && captures.Length > 0 ? MakeHuellaCapturada(captures[0]) : null;
            }
        }

        /// <summary>
        /// Stores the callback sink; StartCapture depends on it because every event handled in
        /// CaptureCallback dereferences scanEvents.
        /// </summary>
        public void Initialize(FingerprintScanEvents scanEvents)
        {
            this.scanEvents = scanEvents;
            try
            {
            }
            catch (TrustFingerException e)
            {
                log.Error("Excepción de SDK en llamada a EnableLFD", e);

                throw new FingerprintException("Error de SDK inicializando parámetros para escaneo");
            }
            catch (Exception ex)
            {
                log.Error("Excepción inesperada en llamada a EnableLFD", ex);

                throw new FingerprintException("Error desconocido inicializando parámetros para escaneo");
            }
        }

        /// <summary>
        /// A call made while a capture is running only logs a warning and returns. Otherwise any
        /// start failure reaches the caller as a FingerprintException.
        /// </summary>
        public void StartCapture(int idDedo)
        {
            if (scanning)
            {
                log.Warn("Ya se está realizando una captura");

                return;
            }

            int operationType = GetDeviceOperationType(idDedo);
            stMultiFingerParam stParam = CreateStParam(operationType);

            try
            {
                int ret = trustFingerDevice.MultiFingerStartAcquisition(stParam, CaptureCallback);
                if (ret != 0)
                {
                    log.Warn("Respuesta inespedara en llamada a MultiFingerStartAcquisition. Respuesta es " + ret);

                    throw new FingerprintException("No se puede iniciar la captura");
                }

                // Set only after the SDK accepts the request, so a failed start leaves the device
                // free for another StartCapture.
                scanning = true;
            }
            catch (TrustFingerException e)
            {
                log.Error("Excepción de SDK en llamada a MultiFingerStartAcquisition", e);

                throw new FingerprintException("No se puede iniciar la captura");
            }
            catch (Exception ex)
            {
                log.Error("Excepción inesperada en llamada a MultiFingerStartAcquisition", ex);

                throw new FingerprintException("Error desconocido iniciando la captura");
            }
        }

        /// <summary>
        /// With the default timeout the duration is 20 * 1000 = 20000 ms, and features are
        /// requested in ANSI FMR format.
        /// </summary>
        private stMultiFingerParam CreateStParam(int operationType)
        {
            stMultiFingerParam stParam = new stMultiFingerParam();

            stParam.operationType = operationType;
            stParam.duration = this.CaptureTimeoutSecond * 1000;
            stParam.featureFormat = (int)EnumFeatureFormatType.ARAFP_TYPE_FMR_ANSI;
            stParam.IQThreshold = iqThreshold;

            return stParam;
        }

        /// <summary>
        /// Finger ids 1 to 10 are passed through unchanged as the SDK operation type; any other id,
        /// such as 0 or 11, selects DETECT_CONTINUOUS.
        /// </summary>
        private static int GetDeviceOperationType(int idDedo)
        {
            return idDedo < 1 || idDedo > 10
                ? (int)EnMultiFingerOperateType.DETECT_CONTINUOUS
                : idDedo;
        }

        public void Finish()
        {
            scanEvents = null;
        }

        /// <summary>
        /// Does nothing when no capture is running. The flag is cleared before the stop call, and a
        /// non-zero stop result is only logged.
        /// </summary>
        public void Pause()
        {
            if (!scanning)
            {
                return;
            }

            scanning = false;

            int ret = trustFingerDevice.MultiFingerStopAcquisition();
            if (ret != 0)
            {
                log.Warn("Respuesta inesperada en llamada a MultiFingerStopAcquisition. Respuesta es " + ret);
            }
        }

        /// <summary>
        /// ToArray copies the frame array, so replacing currentCapture on the next line does not
        /// change what Captures reads.
        /// </summary>
        public void StoreCurrentCapture(int idDedo)
        {
            DrawFingerFrame[] captures = this.currentCapture.AvailableFingerFrames;
            this.captures = captures.ToArray();
            this.currentCapture = new FingerprintScanResult();
        }

        public FingerprintScanResult GetCurrentScanResult()
        {
            return currentCapture;
        }

        /// <summary>
        /// Runs for every SDK event. The return value is 1 after a false finger or an abort and 0
        /// in every other case.
        /// </summary>
        public int CaptureCallback(int occurredEventCode, byte[] framePtr, int frameSizeX, int frameSizeY, NativeSegmentImagDesc[] segmentImageList, UInt32 segmentedNum)
        {
            int drawAbort = 0;

            switch (occurredEventCode)
            {
                case (int)EnMultiFingerEventType.TFD_EVT_FINGER_READY:
                case (int)EnMultiFingerEventType.TFD_EVT_PLATEN_READY:
                case (int)EnMultiFingerEventType.TFD_EVT_MF_MATCH_OK:
                case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_OK:
                case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_WARNING:
                case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_SIZE_WARNING:
                case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_AREA_WARNING:
                    // The frames are stored before OnShowCapture so the listener receives a filled
                    // result together with the 24bpp image.
                    StoreTemporalCapture(segmentImageList, segmentedNum, occurredEventCode);
                    Bitmap bitmap = BitmapExtensions.CopyRawImageIntoBitmap(framePtr, frameSizeX, frameSizeY);
                    Bitmap bit24Bmp = BitmapExtensions.Convert8BppTo24Bpp(bitmap);
                    this.scanEvents.OnShowCapture(this.currentCapture, bit24Bmp);
                    // Every final event ends the scan, so a later StartCapture is allowed.
                    this.scanning = false;

                    // TEMPLATE_WARNING maps to OnScanWithWarning and TEMPLATE_AREA_WARNING maps to
                    // OnFailScan; the remaining final events report success.
                    switch (occurredEventCode)
                    {
                        case (int)EnMultiFingerEventType.TFD_EVT_FINGER_READY: this.scanEvents.OnSuccessScan(); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_WARNING: this.scanEvents.OnScanWithWarning(); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_AREA_WARNING: this.scanEvents.OnFailScan("No se pudo obtener la información de la huella capturada. Por favor reintentar"); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_OK: this.scanEvents.OnSuccessScan(); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_SIZE_WARNING: this.scanEvents.OnSuccessScan(); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_MF_MATCH_OK: this.scanEvents.OnSuccessScan(); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_PLATEN_READY: this.scanEvents.OnSuccessScan(); break;
                        case (int)EnMultiFingerEventType.TFD_EVT_STATUS: 
                        default: 
                            break;
                    }
                    break;
                case (int)EnMultiFingerEventType.TFD_EVT_STATUS:
                    // Preview frames go to OnPreview as the direct raw bitmap, without the 24bpp
                    // conversion done for final frames.
                    Bitmap bmp = BitmapExtensions.CopyRawImageIntoBitmap(framePtr, frameSizeX, frameSizeY);
                    Thread.Sleep(50);
                    this.scanEvents.OnPreview(bmp);
                    drawAbort = 0;
                    break;
                // A false finger ends the scan with a failure message.
                case (int)EnMultiFingerEventType.TFD_EVT_FALSE_FINGER:
                    this.scanning = false;
                    this.scanEvents.OnFailScan("Dedo falso detectado");
                    drawAbort = 1;
                    break;

                case (int)EnMultiFingerEventType.TFD_EVT_ABORT:
                    this.scanning = false;
                    this.scanEvents.OnStop();
                    drawAbort = 1;
                    break;
                // These events are acknowledged without any action, and no warning is logged for
                // them.
                case (int)EnMultiFingerEventType.TFD_EVT_MF_FINGER_PRESENT:
                case (int)EnMultiFingerEventType.TFD_EVT_MF_FINGER_TAKEN:
                case (int)EnMultiFingerEventType.TFD_EVT_PLATEN_TOO_BIG:
                case (int)EnMultiFingerEventType.TFD_EVT_PLATEN_TOO_SMALL:
                case (int)EnMultiFingerEventType.TFD_EVT_FOREIGN_OBJECT:
                    break;

                default:
                    log.Warn("Unknown event code received : " + occurredEventCode);

                    break;
            }

            return drawAbort;
        }

        /// <summary>
        /// For each of the segmentedNum segments, fills the matching entry of
        /// currentCapture.FingerFrames. Each entry receives the raw image, its NFIQ, its geometry
        /// and quality, the WSQ data and the ANSI template. Both FingerFrames and segmentImageList
        /// must have at least segmentedNum entries.
        /// </summary>
        private void StoreTemporalCapture(NativeSegmentImagDesc[] segmentImageList, UInt32 segmentedNum, int occurredEventCode)
        {
            this.currentCapture.CapturesCount = (int)segmentedNum;
            // The warning is reset on every final event, and only TEMPLATE_WARNING sets
            // LEFT_RIGHT_HAND_CHECK_FAIL.
            this.currentCapture.FingerprintScanWarning = FingerprintScanWarning.NONE;
            if (occurredEventCode == (int)EnMultiFingerEventType.TFD_EVT_MF_TEMPLATE_WARNING)
            {
                this.currentCapture.FingerprintScanWarning = FingerprintScanWarning.LEFT_RIGHT_HAND_CHECK_FAIL;
            }
            DrawFingerFrame[] frames = this.currentCapture.FingerFrames;
            for (var i = 0; i < segmentedNum; i++)
            {
                // The raw segment is one byte per pixel, so a 400x500 segment copies 200000 bytes.
                int len = segmentImageList[i].SubFingerWidth * segmentImageList[i].SubFingerHeight;
                byte[] buffer = new byte[len];

                Marshal.Copy(segmentImageList[i].SegmentImagePtr, buffer, 0, len);

                // NFIQ is computed by the device from the managed copy of the raw segment.
                int nfiq = this.trustFingerDevice.ImageNFIQ(buffer, segmentImageList[i].SubFingerWidth, segmentImageList[i].SubFingerHeight);

                frames[i].TopLeftX = segmentImageList[i].FingerTopLeftX;
                frames[i].TopLeftY = segmentImageList[i].FingerTopLeftY;
                frames[i].ImgW = segmentImageList[i].SubFingerWidth;
                frames[i].ImgH = segmentImageList[i].SubFingerHeight;
                frames[i].ulY = segmentImageList[i].segFPinfo.ulY;
                frames[i].ulX = segmentImageList[i].segFPinfo.ulX;
                frames[i].urY = segmentImageList[i].segFPinfo.urY;
                frames[i].urX = segmentImageList[i].segFPinfo.urX;
                frames[i].llY = segmentImageList[i].segFPinfo.llY;
                frames[i].llX = segmentImageList[i].segFPinfo.llX;
                frames[i].lrY = segmentImageList[i].segFPinfo.lrY;
                frames[i].lrX = segmentImageList[i].segFPinfo.lrX;
                frames[i].centerD = segmentImageList[i].segFPinfo.centerD;
                frames[i].ARAIQ = segmentImageList[i].Quality;
                frames[i].ImgNFIQ = nfiq;
                frames[i].fingerPos = segmentImageList[i].FingerPos;
                frames[i].rawBytes = buffer;

                // The WSQ and template buffers are sized from the lengths the SDK reports,
                // FirLength and FeatureLength, and copied from their native pointers.
                byte[] wsqBuffer = new byte[segmentImageList[i].FirLength];
                Marshal.Copy(segmentImageList[i].FirData, wsqBuffer, 0, segmentImageList[i].FirLength);
                frames[i].wsqBytes = wsqBuffer;

                byte[] templateBuffer = new byte[segmentImageList[i].FeatureLength];
                Marshal.Copy(segmentImageList[i].FeatureData, templateBuffer, 0, segmentImageList[i].FeatureLength);
                frames[i].templateBytes = templateBuffer;
            }
        }

        /// <summary>
        /// Resizes only when both target dimensions are positive and at least one differs from the
        /// frame. For example, a 512x512 target with a 400x500 frame goes through ResizeToFit to
        /// 512x512, while a matching size keeps the frame bytes. The WSQ is encoded from the
        /// possibly resized raw image.
        /// </summary>
        private HuellaCapturada MakeHuellaCapturada(DrawFingerFrame capture)
        {
            var huellaCapturada = new HuellaCapturada();
            
            if (this.CaptureWidth > 0 &&
                this.CaptureHeight > 0 &&
                (this.CaptureWidth != capture.ImgW || this.CaptureHeight != capture.ImgH)
            )
            {
                huellaCapturada.imagenRaw = RawImageExtensions.ResizeToFit(capture.rawBytes, capture.ImgW, capture.ImgH, this.CaptureWidth, this.CaptureHeight);
                huellaCapturada.imagenRawSize = new Size(this.CaptureWidth, this.CaptureHeight);
            }
            else
            {
                huellaCapturada.imagenRaw = capture.rawBytes;
                huellaCapturada.imagenRawSize = new Size(capture.ImgW, capture.ImgH);
            }

            huellaCapturada.imagenWsq = IxdelorWrapper.RawToWsq(
                huellaCapturada.imagenRaw,
                huellaCapturada.imagenRawSize.Width,
                huellaCapturada.imagenRawSize.Height,
                500,
                .75f
            );

            // The ANSI template comes from the original segment and is not affected by the resize.
            huellaCapturada.ansiTemplate = capture.templateBytes;

            huellaCapturada.imagenJpg = null;
            huellaCapturada.bitmap = RawToBitmap(huellaCapturada.imagenRaw, huellaCapturada.imagenRawSize.Width, huellaCapturada.imagenRawSize.Height);
            huellaCapturada.nfiqQuality = capture.ImgNFIQ;
            huellaCapturada.bitmap = BitmapExtensions.CopyRawImageIntoBitmap(huellaCapturada.imagenRaw, huellaCapturada.imagenRawSize.Width, huellaCapturada.imagenRawSize.Height);

            return huellaCapturada;
        }

        /// <summary>
        /// Expands each 8-bit grey byte into three equal RGB bytes, then copies the pixels into a
        /// 24bpp bitmap one row at a time. The raw array must hold at least width * height bytes.
        /// </summary>
        public static Bitmap RawToBitmap(byte[] raw, int width, int height)
        {

            // 3. Create Color array representing greyscale colors for the each pixel
            Bitmap bitmap = new Bitmap(width, height);
            byte[] rgbBytes = new byte[raw.Length * 3];

            for (int i = 0; i < raw.Length; i++)
            {
                rgbBytes[(i * 3)] = raw[i];
                rgbBytes[(i * 3) + 1] = raw[i];
                rgbBytes[(i * 3) + 2] = raw[i];
            }

            // 4. Create Bitmap object using 24bppRgb PixelFormat

            Bitmap greyScalebitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // 5. Lock the bits
            System.Drawing.Imaging.BitmapData bitmapData = greyScalebitmap.LockBits(new Rectangle(0, 0, greyScalebitmap.Width, greyScalebitmap.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, greyScalebitmap.PixelFormat);

            // 6. Copy the colors to the bitmap

            for (int y = 0; y < height; y++)
            {
                // Each source row starts at y * width * 3, and each destination row starts at y *
                // Stride. Stride can exceed width * 3 because of row padding; for example, width
                // 101 gives 303 bytes of pixels and a stride of 304.
                Marshal.Copy(rgbBytes, y * width * 3, IntPtr.Add(bitmapData.Scan0, y * bitmapData.Stride), width * 3);
            }

            // 7. Unlock Bits from Bitmap object
            greyScalebitmap.UnlockBits(bitmapData);

            return greyScalebitmap;
        }
    }
}
