/*
 * Drives the scanner SDK's multi-finger acquisition one capture profile at a time and assembles
 * the results. StartCapture sends the device a missing-finger mask and an operation type and
 * registers CaptureCallback, which the SDK calls for live previews and for the event that ends an
 * attempt. Ending events copy the segmented fingers into currentCapture and report through the
 * FingerprintScanEvents given to Initialize, so Initialize must run first. StoreCurrentCapture
 * files the current result under its capture type, and Captures later converts every filed finger
 * into a HuellaCapturada keyed by finger position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using log4net;
using Ixdelor.TrustFinger;
using System.Threading;
using componente_ixdelor_lib.commons;
using captura_imagenes;
using captura_imagenes.provider;
using componente_ixdelor_lib.extensions;
using acquisition_commons;

namespace componente_ixdelor_lib
{
    public class IxdelorFingerprintDevice: FingerprintDevice
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(IxdelorFingerprintDevice));

        private Ixdelor.TrustFinger.TrustFingerDevice trustFingerDevice = null;
        /// <summary>
        /// Set from the Timeout parameter by AcquisitionManager; CreateStParam does not read it.
        /// </summary>
        public int CaptureTimeoutSecond { get; internal set; }
        /// <summary>
        /// CaptureWidth and CaptureHeight set the target size of each finger image, and 0 in either
        /// keeps the size the device segmented.
        /// </summary>
        public int CaptureWidth { get; internal set; }
        public int CaptureHeight { get; internal set; }
        /// <summary>
        /// Finger codes reported as absent. Read by BuildMissingFingersCode, and may be null.
        /// </summary>
        public HashSet<int> MissingFingers;

        private static bool enableLfd = false;
        private static int lfdLevel = 3;
        private static EnDryWetFingerLevelType dryWetLevel = default(EnDryWetFingerLevelType);
        /// <summary>
        /// Image quality threshold sent to the device in every stMultiFingerParam.
        /// </summary>
        private static int iqThreshold = 45;
        private static int contrastThreshold = 0x00;
        private static int defaultCaptureTimeoutSeconds = 20;

        /// <summary>
        /// Holds the result of the attempt in progress until StoreCurrentCapture files it and
        /// replaces it with an empty one.
        /// </summary>
        private FingerprintScanResult currentCapture = new FingerprintScanResult();
        /// <summary>
        /// Holds one frame array per capture type, and because entries are added with
        /// Dictionary.Add, each type can be stored only once per device instance.
        /// </summary>
        private Dictionary<CaptureType, DrawFingerFrame[]> captures = new Dictionary<CaptureType, DrawFingerFrame[]>();

        private FingerprintScanEvents scanEvents;
        /// <summary>
        /// Set only after the SDK accepts MultiFingerStartAcquisition. Cleared by Pause and by
        /// ending, LFD-failure and stop events, and a StartCapture while it is set does nothing.
        /// </summary>
        private bool scanning = false;

        internal IxdelorFingerprintDevice(TrustFingerDevice trustFingerDevice)
        {
            this.trustFingerDevice = trustFingerDevice;
            this.CaptureTimeoutSecond = defaultCaptureTimeoutSeconds;
            this.CaptureWidth = 0;
            this.CaptureHeight = 0;
        }

        /// <summary>
        /// Rebuilt on every read by flattening the frames of all capture types into one dictionary
        /// keyed by fingerPos. Two frames with the same position make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        internal Dictionary<int, ImagenCapturada> Captures {
            get {
                // RawToWsq calls TrustFinger.dll through DllImport, so the copy built for this
                // process's architecture is loaded before any conversion.
                IxdelorWrapper.LoadLibraries();
                Dictionary<int, ImagenCapturada> result = new Dictionary<int, ImagenCapturada>();
                foreach (var captureType in captures.Keys) {
                    foreach (var finger in captures[captureType]) {
                        result.Add(finger.fingerPos, MakeHuellaCapturada(finger));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Stores the event sink that CaptureCallback reports to. It must be set before
        /// StartCapture, because every handled event except the roll events dereferences it.
        /// </summary>
        public void Initialize(FingerprintScanEvents scanEvents) {
            this.scanEvents = scanEvents;
            try {
            } catch (TrustFingerException e) {
                log.Error("Excepción de SDK en llamada a EnableLFD", e);
                throw new FingerprintException("Error de SDK inicializando parámetros para escaneo");
            } catch (Exception e) {
                log.Error("Excepción inesperada en llamada a EnableLFD", e);
                throw new FingerprintException("Error desconocido inicializando parámetros para escaneo");
            }
        }

        /// <summary>
        /// Returns without doing anything while an acquisition is running. A failure to set the
        /// missing fingers is only logged and the capture still starts. A non-zero return or any
        /// exception from MultiFingerStartAcquisition leaves scanning false and surfaces as
        /// FingerprintException.
        /// </summary>
        public void StartCapture(AcquisitionProfile acquisitionProfile) {
            if (scanning) {
                log.Warn("Ya se está realizando una captura");
                return;
            }

            var missingFingersCode = BuildMissingFingersCode(acquisitionProfile);
            try {
                trustFingerDevice.MultiFingerSetMissingFingers((EnMissingFingerType)missingFingersCode);
            } catch (TrustFingerException e) {
                log.Warn("Excepción de SDK en llamada a MultiFingerSetMissingFingers", e);
            }
            var operationType = GetDeviceOperationType(acquisitionProfile);
            var st = this.CreateStParam(operationType);
            try {
                int ret = trustFingerDevice.MultiFingerStartAcquisition(st, CaptureCallback);
                if (ret != 0) {
                    log.Warn("Respuesta inespedara en llamada a MultiFingerStartAcquisition. Respuesta es " + ret);
                    throw new FingerprintException("No se puede iniciar la captura");
                }
                scanning = true;
            } catch (TrustFingerException e) {
                log.Error("Excepción de SDK en llamada a MultiFingerStartAcquisition", e);
                throw new FingerprintException("No se puede iniciar la captura");
            } catch (Exception e) {
                log.Error("Excepción inesperada en llamada a MultiFingerStartAcquisition", e);
                throw new FingerprintException("Error desconocido iniciando la captura");
            }
        }

        /// <summary>
        /// Builds the bit mask for the profile's own group only. For a hand: index 0x01, middle
        /// 0x02, ring 0x04, little 0x08; for thumbs: left 0x10, right 0x20. Fingers of other groups
        /// are ignored. Example: a right-hand profile with MEDIO_DERECHO and MENIQUE_DERECHO
        /// missing gives 0x02 | 0x08 = 0x0A. A null or empty MissingFingers gives 0.
        /// </summary>
        private int BuildMissingFingersCode(AcquisitionProfile acquisitionProfile) {
            if (MissingFingers == null || MissingFingers.Count() == 0) return 0x00;
            int missingFingerCode = 0x00;
            if (acquisitionProfile.captureType == CaptureType.CAPTURE_LEFT_4_FINGERS) {
                if (MissingFingers.Contains(CodigoDedo.INDICE_IZQUIERDO)) {
                    missingFingerCode |= 0x01;
                }
                if (MissingFingers.Contains(CodigoDedo.MEDIO_IZQUIERDO)) {

                    missingFingerCode |= 0x02;
                }
                if (MissingFingers.Contains(CodigoDedo.ANULAR_IZQUIERDO)) {
                    missingFingerCode |= 0x04;
                }
                if (MissingFingers.Contains(CodigoDedo.MENIQUE_IZQUIERDO)) {
                    missingFingerCode |= 0x08;
                }
            } else if (acquisitionProfile.captureType == CaptureType.CAPTURE_RIGHT_4_FINGERS) {
                if (MissingFingers.Contains(CodigoDedo.INDICE_DERECHO)) {
                    missingFingerCode |= 0x01;
                }
                if (MissingFingers.Contains(CodigoDedo.MEDIO_DERECHO)) {
                    missingFingerCode |= 0x02;
                }
                if (MissingFingers.Contains(CodigoDedo.ANULAR_DERECHO)) {
                    missingFingerCode |= 0x04;
                }
                if (MissingFingers.Contains(CodigoDedo.MENIQUE_DERECHO)) {
                    missingFingerCode |= 0x08;
                }
            } else {
                // Any capture type other than the two hands is handled as thumbs.
                if (MissingFingers.Contains(CodigoDedo.PULGAR_DERECHO)) {
                    missingFingerCode |= 0x20;
                }
                if (MissingFingers.Contains(CodigoDedo.PULGAR_IZQUIERDO)) {
                    missingFingerCode |= 0x10;
                }
            }
            return missingFingerCode;
        }

        /// <summary>
        /// Duration is fixed at 20*1000 for every capture whatever CaptureTimeoutSecond holds, and
        /// IQThreshold comes from the static iqThreshold.
        /// </summary>
        private stMultiFingerParam CreateStParam(int operationType) {
            return new stMultiFingerParam() {
                operationType = operationType,
                duration = 20*1000,
                featureFormat = 0x10,
                IQThreshold = iqThreshold
            };
        }
        /// <summary>
        /// Maps the capture type to the device operation code, and any unrecognized type falls back
        /// to the left-hand code 22.
        /// </summary>
        private static int GetDeviceOperationType(AcquisitionProfile acquisitionProfile) {
            int thumbs = 21;
            int leftHand = 22;
            int rightHand = 23;

            int deviceOperationType = 0;
            switch (acquisitionProfile.captureType) {
                case CaptureType.CAPTURE_LEFT_4_FINGERS: deviceOperationType = leftHand; break;
                case CaptureType.CAPTURE_RIGHT_4_FINGERS: deviceOperationType = rightHand; break;
                case CaptureType.CAPTURE_2_THUMBS: deviceOperationType = thumbs; break;
                default:
                    deviceOperationType = leftHand;
                    break;
            }
            return deviceOperationType;
        }

        /// <summary>
        /// Detaches the event sink. A callback for a handled event that arrives afterwards would
        /// dereference null, so no acquisition may still be running when this is called.
        /// </summary>
        public void Finish() {
            this.scanEvents = null;
        }
        /// <summary>
        /// Does nothing when no acquisition is running. The flag is cleared before the stop call,
        /// and a non-zero result is only logged.
        /// </summary>
        public void Pause() {
            if (!scanning) return;
            scanning = false;
            int ret = trustFingerDevice.MultiFingerStopAcquisition();
            if (ret != 0) {
                log.Warn("Respuesta inesperada en llamada a MultiFingerStopAcquisition. Respuesta es " + ret);
            }
        }

        /// <summary>
        /// Called once per capture type after an attempt ends. Only AvailableFingerFrames are kept,
        /// copied into an array, and currentCapture is replaced so the next profile starts empty.
        /// Storing the same type twice throws.
        /// </summary>
        public void StoreCurrentCapture(AcquisitionProfile profile) {
            var availableFingers = currentCapture.AvailableFingerFrames;
            captures.Add(profile.captureType, availableFingers.ToArray());
            currentCapture = new FingerprintScanResult();
        }
        /// <summary>
        /// Returns the live result object, which StoreCurrentCapture later replaces rather than
        /// clears.
        /// </summary>
        public FingerprintScanResult GetCurrentScanResult() {
            return currentCapture;
        }

        /// <summary>
        /// Invoked by the SDK for each acquisition event. An ending event stores the segments,
        /// shows the full frame and clears scanning before reporting the outcome. Capture failure,
        /// low contrast, low quality and duration end all go through OnSuccessScan, the hand check
        /// failure through OnScanWithWarning, and only feature extraction failure through
        /// OnFailScan. The return is 1 after an LFD failure or a stop and 0 otherwise.
        /// </summary>
        public Int32 CaptureCallback(Int32 occurredEventCode,
            byte[] framePtr,
            Int32 frameSizeX,
            Int32 frameSizeY,
            NativeSegmentImagDesc[] segmentImageList,
            UInt32 segmentedNum) {

            var ret = 0;
            switch (occurredEventCode) {

                case AcquisitionEvents.SEGMENT_SUCCESS_END: /* Acquisition task done */
                case AcquisitionEvents.DURATION_END:
                case AcquisitionEvents.EXTRACT_FEATURE_FAIL:
                case AcquisitionEvents.LEFT_RIGHT_HAND_CHECK_FAIL_END:
                case AcquisitionEvents.CAPTURE_FAIL:
                case AcquisitionEvents.CONTRAST_LOW_RETRY:
                case AcquisitionEvents.IMAGE_QUALITY_LOW_RETRY:
                    // Segments are stored before the frame is shown, so OnShowCapture receives
                    // currentCapture already filled for this attempt.
                    StoreTemporalCapture(segmentImageList, segmentedNum, occurredEventCode);
                    // The full frame is converted to 8bpp and then to 24bpp for display, while
                    // live previews below stay 8bpp.
                    Bitmap temp = BitmapExtensions.CopyRawImageIntoBitmap(framePtr, frameSizeX, frameSizeY);
                    Bitmap bmp = BitmapExtensions.Convert8BppTo24Bpp(temp);
                    scanEvents.OnShowCapture(currentCapture, bmp);

                    // Cleared before the outcome handlers run, so a StartCapture made from a
                    // handler is not rejected as already running.
                    this.scanning = false;
                    switch (occurredEventCode) {
                        case AcquisitionEvents.SEGMENT_SUCCESS_END:
                            scanEvents.OnSuccessScan();
                            break;
                        case AcquisitionEvents.LEFT_RIGHT_HAND_CHECK_FAIL_END:
                            scanEvents.OnScanWithWarning();
                            break;
                        case AcquisitionEvents.EXTRACT_FEATURE_FAIL:
                            scanEvents.OnFailScan("No se pudo obtener la información de la huella capturada. Por favor reintentar");
                            break;
                        case AcquisitionEvents.CAPTURE_FAIL:
                            scanEvents.OnSuccessScan();
                            break;
                        case AcquisitionEvents.CONTRAST_LOW_RETRY:
                            scanEvents.OnSuccessScan();
                            break;
                        case AcquisitionEvents.IMAGE_QUALITY_LOW_RETRY:
                            scanEvents.OnSuccessScan();
                            break;
                        case AcquisitionEvents.DURATION_END:
                            scanEvents.OnSuccessScan();
                            break;
                    }
                    break;
                case AcquisitionEvents.ACQUISITION_LIVE_CAPTURE:
                    Bitmap preview = BitmapExtensions.CopyRawImageIntoBitmap(framePtr, frameSizeX, frameSizeY);
                    System.Threading.Thread.Sleep(50); // evitar llamadas muy frecuentes
                    scanEvents.OnPreview(preview);
                    ret = 0;
                    break;
                case AcquisitionEvents.LFDCHECK_FAIL_END:
                    scanning = false;
                    scanEvents.OnFailScan("Dedo falso detectado");
                    ret = 1;
                    break;
                case AcquisitionEvents.CAPTURE_STOP:
                    // Acquisition task stops by user 
                    scanning = false;
                    scanEvents.OnStop();
                    ret = 1;
                    break;
                // Rolled-finger events cause no action and return 0.
                case AcquisitionEvents.ROLL_SUCCESS_END:
                case AcquisitionEvents.ROLL_AREA_SMALL_END:
                case AcquisitionEvents.ROLLED_IAMGE_DISCONTINUITY:
                case AcquisitionEvents.ROLLED_IMAGE_BACK:
                case AcquisitionEvents.ROLLED_MULTI_FINGER:
                    break;
                default:
                    // Unknown codes are logged and return 0.
                    log.Warn("Unknown event code received : " + occurredEventCode);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Fills currentCapture from the SDK's segment list. For each of segmentedNum segments it
        /// copies the SubFingerWidth*SubFingerHeight sub-image at one byte per pixel, gets an NFIQ
        /// score from the device, and records position, corner points, quality and finger code.
        /// currentCapture.FingerFrames must have at least segmentedNum entries. Example: a 300x400
        /// segment copies 120000 bytes.
        /// </summary>
        private void StoreTemporalCapture(NativeSegmentImagDesc[] segmentImageList, UInt32 segmentedNum, int occurredEventCode) {
            currentCapture.CapturesCount = (int)segmentedNum;
            currentCapture.FingerprintScanWarning = FingerprintScanWarning.NONE;
            switch (occurredEventCode) {
                case AcquisitionEvents.LEFT_RIGHT_HAND_CHECK_FAIL_END:
                    currentCapture.FingerprintScanWarning = FingerprintScanWarning.LEFT_RIGHT_HAND_CHECK_FAIL;
                    break;
            }
            var frames = currentCapture.FingerFrames;
            for (int i = 0; i < segmentedNum; i++) {
                var rawBytesChunkSize = segmentImageList[i].SubFingerWidth * segmentImageList[i].SubFingerHeight;
                var rawHuellas = new byte[rawBytesChunkSize];
                Marshal.Copy(segmentImageList[i].SegmentImagePtr, rawHuellas, 0, rawBytesChunkSize);
                int iNFIQ = trustFingerDevice.ImageNFIQ(rawHuellas, segmentImageList[i].SubFingerWidth, segmentImageList[i].SubFingerHeight);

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
                frames[i].ImgNFIQ = iNFIQ;
                frames[i].fingerPos = segmentImageList[i].FingerPos;
                frames[i].rawBytes = rawHuellas;

                // FirData is kept as wsqBytes and FeatureData as templateBytes.
                // MakeHuellaCapturada later uses templateBytes but encodes its own WSQ from the
                // raw image.
                var wsqHuellas = new byte[segmentImageList[i].FirLength];
                Marshal.Copy(segmentImageList[i].FirData, wsqHuellas, 0, segmentImageList[i].FirLength);
                frames[i].wsqBytes = wsqHuellas;
                var ansiTemplatesHuellas = new byte[segmentImageList[i].FeatureLength];
                Marshal.Copy(segmentImageList[i].FeatureData, ansiTemplatesHuellas, 0, segmentImageList[i].FeatureLength);
                frames[i].templateBytes = ansiTemplatesHuellas;
            }            
        }
        /// <summary>
        /// Converts one stored frame. The raw image is resized only when both target sizes are
        /// positive and differ from the frame, and the recorded size always matches the bytes kept,
        /// because RawToWsq and the bitmap conversion read both. WSQ is encoded at 500 dpi with
        /// bitrate 0.75 and is null if the SDK conversion fails.
        /// </summary>
        private HuellaCapturada MakeHuellaCapturada(DrawFingerFrame capture) {
            HuellaCapturada capturada = new HuellaCapturada();
            if (this.CaptureWidth > 0 && this.CaptureHeight > 0 && (this.CaptureWidth != capture.ImgW || this.CaptureHeight != capture.ImgH)) {
                var resizedRaw = capture.rawBytes.ResizeToFit(capture.ImgW, capture.ImgH, this.CaptureWidth, this.CaptureHeight);
                capturada.imagenRaw = resizedRaw;
                capturada.imagenRawSize = new Size(this.CaptureWidth, this.CaptureHeight); // es importante mantener este todo consistente
            } else {
                capturada.imagenRaw = capture.rawBytes;
                capturada.imagenRawSize = new Size(capture.ImgW, capture.ImgH);
            }
            capturada.imagenWsq = IxdelorWrapper.RawToWsq(capturada.imagenRaw, capturada.imagenRawSize.Width, capturada.imagenRawSize.Height, 500, 0.75f);
            capturada.ansiTemplate = capture.templateBytes;
            capturada.imagenJpg = null;
            capturada.bitmap = RawToBitmap(capturada.imagenRaw, capturada.imagenRawSize.Width, capturada.imagenRawSize.Height);
            capturada.nfiqQuality = capture.ImgNFIQ;
            capturada.bitmap = BitmapExtensions.CopyRawImageIntoBitmap(capturada.imagenRaw, capturada.imagenRawSize.Width, capturada.imagenRawSize.Height);

            return capturada;
        }
        /// <summary>
        /// Same conversion as AcquisitionManager.RawToBitmap, but rows are copied one at a time
        /// using the stride.
        /// </summary>
        public static Bitmap RawToBitmap(byte[] raw, int width, int height) {
            Bitmap framebuffer = new Bitmap(width, height);
            // Each gray byte is repeated as the blue, green and red of one pixel.
            byte[] framebufferRaw = new byte[raw.Length * 3];
            for (int i = 0; i < raw.Length; i++) {
                framebufferRaw[i * 3] = raw[i];
                framebufferRaw[i * 3 + 1] = raw[i];
                framebufferRaw[i * 3 + 2] = raw[i];
            }

            Bitmap b = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            var bmd = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, b.PixelFormat);
            // 24bpp rows are padded to a multiple of 4 bytes, so each source row of width*3 bytes
            // goes to Scan0 plus y*Stride. For width 301 that is 903 bytes into a 904-byte stride.
            for (int y = 0; y < height; y++) {
                System.Runtime.InteropServices.Marshal.Copy(framebufferRaw, y * width * 3, IntPtr.Add(bmd.Scan0, y * bmd.Stride), width * 3);
            }
            b.UnlockBits(bmd);

            return b;
        }

    }
}
