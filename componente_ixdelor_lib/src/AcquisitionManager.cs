/*
 * Runs a whole fingerprint acquisition session behind one Acquire call. Acquire gets the shared
 * scanner from IxdelorFingerprintDeviceManager and turns the caller's missing-finger set into up
 * to three capture profiles: left four, right four and thumbs. It then sets the timeout, target
 * segment size and missing fingers on an IxdelorFingerprintDevice and shows a modal
 * AcquisitionForm that works with that device. The outcome is left in FailResult as a user message
 * or in SuccessResult as images keyed by finger position, and callers read whichever matches the
 * returned AcquisitionResult. Dispose releases the scanner that every instance shares.
 */
using acquisition_commons;
using captura_imagenes;
using captura_imagenes.provider;
using componente_ixdelor_lib.commons;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net.Appender;

namespace componente_ixdelor_lib {
    public class AcquisitionManager: IDisposable {
        private const int IXDELOR_A900_ID = 900;
        private static readonly ILog log = LogManager.GetLogger(typeof(AcquisitionManager));

        /// <summary>
        /// Set by Initialize to the process-wide device cached in IxdelorFingerprintDeviceManager,
        /// and null until the first successful call.
        /// </summary>
        private Ixdelor.TrustFinger.TrustFingerDevice trustFingerDevice = null;
        private string failResult;
        /// <summary>
        /// Assigned only when the form closes with OK, so a later failed Acquire leaves the
        /// previous value in place.
        /// </summary>
        private Dictionary<int, ImagenCapturada> successResult;

        // configuration parameters [BEGIN]
        private bool rotateSegment = true;
        private bool sound = true;
        private bool autocapture = true;
        private bool segmentation = true;
        private Size _acquisitionFormSize = Screen.PrimaryScreen.WorkingArea.Size;
        /// <summary>
        /// Passed to every ParametersHelper.GetValue call in Acquire together with the key being
        /// read.
        /// </summary>
        private List<string> acquisitionParameters = new List<string>() {
                "MissingFingers",
                "Timeout",
                "SegmentationWidth",
                "SegmentationHeight"
        };
        public Size AcquisitionFormSize {
            get { return _acquisitionFormSize; }
            set { _acquisitionFormSize = value; }
        }
        // configuration parameters [END]

        public string FailResult { get { return failResult; } }
        public Dictionary<int, ImagenCapturada> SuccessResult { get { return successResult; } }

        /// <summary>
        /// True once Initialize has cached a device reference.
        /// </summary>
        private bool IsInitialized() {
            return this.trustFingerDevice != null;
        }
        /// <summary>
        /// Returns the device cached by IxdelorFingerprintDeviceManager and opens it on first use.
        /// Throws FingerprintException when no supported scanner can be opened.
        /// </summary>
        private void Initialize() {
            trustFingerDevice = IxdelorFingerprintDeviceManager.GetInstance();
        }

        /// <summary>
        /// Probes the scanner by running Initialize. On success the device stays open and cached
        /// for later Acquire calls; any exception, FingerprintException included, is logged and
        /// reported as false.
        /// </summary>
        public bool IsAvailable() {
            try {
                Initialize();
                return true;
            } catch (Exception e) {
                log.Error("Excepción desconocida inicializando escaner dactilar", e);
                return false;
            }
        }

        /// <summary>
        /// Starts from four fingers per hand and two thumbs and subtracts each missing finger from
        /// its group. A profile is added only for groups with at least one finger left, in the
        /// order left hand, right hand, thumbs, and a null set gives all three full profiles.
        /// Example: with {PULGAR_DERECHO} missing, thumbs drops to 1, so the thumbs profile expects
        /// 1 image of 2 while both hands expect 4 of 4. With all ten fingers missing the list is
        /// empty.
        /// </summary>
        internal List<AcquisitionProfile> CreateAcquisitionProfile(HashSet<int> missingFingers) {
            var acquisitionProfile = new List<AcquisitionProfile>();
            int left4Fingers = 4;
            int right4Fingers = 4;
            int thumbs = 2;

            if (missingFingers != null && missingFingers.Count >= 0) {
                missingFingers.RemoveWhere(n => n < 1 && n > 10);
                foreach (var missingFinger in missingFingers) {
                    // Codes strictly between PULGAR_DERECHO and PULGAR_IZQUIERDO count against the
                    // right hand, and codes above PULGAR_IZQUIERDO up to 10 count against the left
                    // hand. Any other code changes no counter.
                    if (missingFinger == CodigoDedo.PULGAR_DERECHO || missingFinger == CodigoDedo.PULGAR_IZQUIERDO) {
                        thumbs--;
                    } else if (missingFinger > CodigoDedo.PULGAR_DERECHO && missingFinger < CodigoDedo.PULGAR_IZQUIERDO) {
                        right4Fingers--;
                    } else if (missingFinger > CodigoDedo.PULGAR_IZQUIERDO && missingFinger < 11) {
                        left4Fingers--;
                    }
                }
            }

            if (left4Fingers > 0) {
                acquisitionProfile.Add(new AcquisitionProfile(CaptureType.CAPTURE_LEFT_4_FINGERS, left4Fingers, 4));
            }
            if (right4Fingers > 0) {
                acquisitionProfile.Add(new AcquisitionProfile(CaptureType.CAPTURE_RIGHT_4_FINGERS, right4Fingers, 4));
            }
            if (thumbs > 0) {
                acquisitionProfile.Add(new AcquisitionProfile(CaptureType.CAPTURE_2_THUMBS, thumbs, 2));
            }

            return acquisitionProfile;
        }
        /// <summary>
        /// Returns Fail with failResult set in three cases: the device cannot be initialized, no
        /// finger remains to capture, or the dialog ends with anything other than OK.
        /// </summary>
        public AcquisitionResult Acquire(Dictionary<string, object> parameters) {
            try {
                Initialize();
            } catch (FingerprintException fe) {
                // The FingerprintException message is appended to the user-facing text without
                // logging, while any other exception is logged first.
                failResult = "Captura de biométrias no se puede realizar. " + fe.Message;
                return AcquisitionResult.Fail;
            } catch (Exception e) {
                log.Error("Error no controlado al inicializar el dispositivo. Exception in Initialize()", e);
                failResult = "Error no controlado al inicializar el dispositivo. " + e.Message;
                return AcquisitionResult.Fail;
            }

            // The same set object goes to CreateAcquisitionProfile, the device and the form, so
            // all three see the same missing fingers.
            var missingFingers = ParametersHelper.GetValue<HashSet<int>>(parameters, acquisitionParameters, "MissingFingers", null);
            var acquisitionProfile = CreateAcquisitionProfile(missingFingers);
            if (acquisitionProfile == null || acquisitionProfile.Count == 0) {
                failResult = "No se realizará la captura, todos los dedos están marcados como ausentes";
                return AcquisitionResult.Fail;
            }

            var lector = new IxdelorFingerprintDevice(trustFingerDevice);
            // user configurable
            lector.CaptureTimeoutSecond = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "Timeout", 5000);
            // A width or height of 0 keeps segments at the size the device delivers, since
            // MakeHuellaCapturada resizes only when both values are positive.
            lector.CaptureWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 0);
            lector.CaptureHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 0);
            lector.MissingFingers = missingFingers;
            var acqForm = new AcquisitionForm(lector);
            acqForm.MissingFingers = missingFingers;
            acqForm.AcquisitionProfileItems = acquisitionProfile;
            // The form receives the device and the profiles, and only a DialogResult of OK counts
            // as a completed acquisition.
            var dr = acqForm.ShowDialog();
            if (dr == DialogResult.OK) {
                // Captures builds a new dictionary on every read and converts each stored frame,
                // so it is read just once here.
                successResult = lector.Captures;
                return AcquisitionResult.Ok;
            } else {
                failResult = "Captura de biometrías cancelada";
                return AcquisitionResult.Fail;
            }
        }
        /// <summary>
        /// True for finger codes from INDICE_DERECHO through MENIQUE_DERECHO inclusive.
        /// </summary>
        private bool EsPalmaDerecha(int i) {
            return i >= CodigoDedo.INDICE_DERECHO && i <= CodigoDedo.MENIQUE_DERECHO;
        }
        private bool EsPulgares(int i) {
            return i == CodigoDedo.PULGAR_DERECHO || i == CodigoDedo.PULGAR_IZQUIERDO;
        }

        // padding huella
        private static byte[] ResizeToFit(byte[] snapShot, int width, int height, int newWidth, int newHeight) {
            // Centers the snapshot in a newWidth by newHeight buffer prefilled with white (0xFF).
            // Each axis is cropped equally on both sides when the target is smaller and padded
            // equally when it is larger. Example: fitting 400x500 into 512x512 copies 500 rows of
            // 400 bytes, starting at target row 6 and column 56. snapShot must hold width*height
            // bytes.
            byte[] resized = new byte[newWidth*newHeight];
            int marginX, marginY;
            int copyStartY, copyStartX;
            int copyOffsetY, copyOffsetX;
            int copyWidth, copyHeight;
            for (int i = 0; i < resized.Length; i++) {
                resized[i] = (byte)0xFF;
            }
            marginX = (width - newWidth) / 2;
            marginY = (height - newHeight) / 2;
            copyStartY = 0;
            copyStartX = 0;
            copyOffsetY = 0;
            copyOffsetX = 0;

            copyWidth = 0;
            copyHeight = 0;
            if (newWidth < width) {
                copyStartX = (width - newWidth) / 2;
                copyOffsetX = 0;
                copyWidth = newWidth;
            } else {
                copyStartX = 0;
                copyOffsetX = (newWidth - width) / 2;
                copyWidth = width;
            }
            if (newHeight < height) {
                copyStartY = (height - newHeight) / 2;
                copyOffsetY = 0;
                copyHeight = newHeight;
            } else {
                copyStartY = 0;
                copyOffsetY = (newHeight - height) / 2;
                copyHeight = height;
            }
            for (int i = 0; i < copyHeight; i++) {
                // Source row i+copyStartY, starting at column copyStartX, lands at target row
                // i+copyOffsetY, column copyOffsetX.
                Array.Copy(snapShot, (i + copyStartY) * width + copyStartX, resized, (i + copyOffsetY) * newWidth + copyOffsetX, copyWidth);
            }

            return resized;
        }
        /// <summary>
        /// Builds a 24bpp bitmap by repeating each gray byte in all three channels, so n raw bytes
        /// become 3n bytes copied from Scan0 in one block.
        /// </summary>
        public static Bitmap RawToBitmap(byte[] raw, int width, int height) {
            Bitmap framebuffer = new Bitmap(width, height);
            byte[] framebufferRaw = new byte[raw.Length*3];
            for (int i = 0; i < raw.Length; i++) {
                framebufferRaw[i * 3] = raw[i];
                framebufferRaw[i * 3 + 1] = raw[i];
                framebufferRaw[i * 3 + 2] = raw[i];
            }

            Bitmap b = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            var bmd = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, b.PixelFormat);
            System.Runtime.InteropServices.Marshal.Copy(framebufferRaw, 0, bmd.Scan0, framebufferRaw.Length);
            b.UnlockBits(bmd);
            
            return b;
        }

        /// <summary>
        /// Releases the static device in IxdelorFingerprintDeviceManager, which every
        /// AcquisitionManager shares, so the next Initialize anywhere opens the hardware again.
        /// </summary>
        public void Dispose() {
            // SDK: Call TrustFingerManager.GlobalFree() function to free TrustFinger resources
            IxdelorFingerprintDeviceManager.Dispose();
        }

    }
}
