/*
 * Wraps the LumiSDKWrapper calls for one scanner: Init opens the first device found and applies
 * the three processing options, and StartCapture runs LumiCaptureEx on a background thread.
 * Results, failures and preview frames go to the ReaderEvent. Any SDK status other than
 * LUMI_STATUS_OK becomes a ReaderException through Check. CancelCapture and the worker share the
 * volatile cancelled flag, which decides whether a finished capture is still reported. Match
 * reuses the open handle, so Init must have succeeded before StartCapture or Match.
 */
using System;
using System.Drawing;
using System.Threading;
using ComponenteLumidigm.Fingerprint;
using ComponenteLumidigm.sdk;
using log4net;

namespace Bio.Core.Api.Biometric
{
    /// <summary>
    /// Drives the first connected scanner through LumiSDKWrapper. Init opens it (again on every call),
    /// StartCapture captures on a worker thread and reports through the ReaderEvent.
    /// </summary>
    public class ReaderManager
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ReaderManager));

        private readonly ReaderEvent readerEvent;
        /// <summary>
        /// Replaced on each Init; a running capture keeps the instance it started with.
        /// </summary>
        private Device device;
        /// <summary>
        /// Written by StartCapture and CancelCapture on the caller's thread and read by the worker,
        /// hence volatile.
        /// </summary>
        private volatile bool cancelled;

        public bool PresenceDetectionMode { get; set; }
        public bool ProcModeLatent { get; set; }
        public bool ProcModeSpoof { get; set; }
        public bool ShowPreview { get; set; }
        /// <summary>
        /// Size of the returned image; 0x0 keeps the scanner's own size.
        /// </summary>
        public Size ImageSize { get; set; }

        public ReaderManager(ReaderEvent readerEvent)
        {
            this.readerEvent = readerEvent;
        }

        public void Init()
        {
            try
            {
                // Closing the previous handle first lets Init be called again to reopen the
                // scanner.
                if (device != null)
                {
                    LumiSDKWrapper.LumiClose(device.Handle);
                    device = null;
                }
                uint count = 0;
                Check(LumiSDKWrapper.LumiQueryNumberDevices(ref count), ReaderException.Code.ERROR_LUMI_QUERY_NUMBER_DEVICES);
                if (count == 0)
                {
                    throw new ReaderException("No se encontró ningún lector biométrico conectado", "LumiQueryNumberDevices: 0", ReaderException.Code.NO_DEVICES_FOUND);
                }
                LumiSDKWrapper.LUMI_DEVICE lumiDevice = new LumiSDKWrapper.LUMI_DEVICE();
                // Only device index 0 is opened, even when several are connected.
                Check(LumiSDKWrapper.LumiQueryDevice(0, ref lumiDevice), ReaderException.Code.ERROR_LUMI_QUERY_DEVICE);
                uint handle = 0;
                Check(LumiSDKWrapper.LumiInit(lumiDevice.hDevHandle, ref handle), ReaderException.Code.ERROR_LUMI_INIT);
                // device is set before the options are applied, so a failing option still leaves
                // the new handle in the field.
                device = new Device(handle, lumiDevice);
                Check(LumiSDKWrapper.LumiSetOption(handle, LumiSDKWrapper.LUMI_OPTION_PRESENCE_DETECTION, PresenceDetectionMode ? 1 : 0), ReaderException.Code.ERROR_SET_PRESENCE_DETECTION_MODE);
                Check(LumiSDKWrapper.LumiSetOption(handle, LumiSDKWrapper.LUMI_OPTION_PROC_LATENT, ProcModeLatent ? 1 : 0), ReaderException.Code.ERROR_SET_PROCESSING_MODE);
                Check(LumiSDKWrapper.LumiSetOption(handle, LumiSDKWrapper.LUMI_OPTION_PROC_SPOOF, ProcModeSpoof ? 1 : 0), ReaderException.Code.ERROR_SET_PROCESSING_MODE);
                logger.Info("Lector biométrico inicializado");
            }
            catch (DllNotFoundException e)
            {
                throw new ReaderException("No se encontró la librería del lector biométrico", e.Message, ReaderException.Code.DLL_NOT_FOUND, e);
            }
        }

        public void StartCapture()
        {
            cancelled = false;
            // Copying the field lets the worker keep its handle even if Init replaces device while
            // it runs.
            Device current = device;
            new Thread(() => Capture(current)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Reports the cancel at once; a capture still running is dropped when it returns.
        /// </summary>
        public void CancelCapture()
        {
            // The flag is set before LumiCancel, so when LumiCaptureEx returns on the worker, the
            // worker already sees the cancel and reports nothing more.
            cancelled = true;
            if (device != null)
            {
                LumiSDKWrapper.LumiCancel(device.Handle);
            }
            Report(new ReaderException("Captura cancelada por usuario", "LumiCancel", ReaderException.Code.LUMI_STATUS_CANCELLED_BY_USER));
        }

        public bool Match(byte[] applicantTemplate, byte[] referenceTemplate)
        {
            bool matched = false;
            Check(LumiSDKWrapper.LumiMatch(device.Handle, applicantTemplate, referenceTemplate, ref matched), ReaderException.Code.ERROR_LUMI_MATCH);
            return matched;
        }

        private void Capture(Device current)
        {
            try
            {
                byte[] raw, wsq, template;
                uint width, height, nfiq;
                int status = LumiSDKWrapper.LumiCaptureEx(current.Handle, (uint)ImageSize.Width, (uint)ImageSize.Height,
                    ShowPreview ? Preview : (LumiSDKWrapper.LumiPreviewCallback)null,
                    out raw, out width, out height, out wsq, out template, out nfiq);
                // A cancelled capture returns here before Finish, so its only report is the one
                // CancelCapture made.
                if (cancelled)
                {
                    return;
                }
                if (status == LumiSDKWrapper.LUMI_STATUS_OK)
                {
                    readerEvent.Success(new CaptureResult(raw, width, height, wsq, template, nfiq));
                }
                else if (status == LumiSDKWrapper.LUMI_STATUS_TIMEOUT)
                {
                    Report(new ReaderException("Tiempo de espera agotado", "LumiCaptureEx: timeout", ReaderException.Code.LUMI_STATUS_ERROR_TIMEOUT));
                }
                else
                {
                    Report(new ReaderException("Captura no realizada", "LumiCaptureEx: estado " + status, ReaderException.Code.ERROR_LUMI_CAPTURE_EX));
                }
            }
            catch (Exception e)
            {
                // Any exception from the SDK call or from the readerEvent callbacks is logged and
                // reported as a capture failure.
                logger.Error("Error en la captura", e);
                Report(new ReaderException("Captura no realizada", e.Message, ReaderException.Code.ERROR_LUMI_CAPTURE_EX, e));
            }
            // Reached after success and after every reported failure.
            readerEvent.Finish(false);
        }

        /// <summary>
        /// The view draws 24-bit rows padded to 4 bytes, so each gray pixel becomes three equal bytes.
        /// </summary>
        private void Preview(byte[] image, uint width, uint height, int status)
        {
            // Rows are rounded up to a multiple of 4 bytes: width 5 gives 15 bytes, and (15 + 3) &
            // ~3 = 16, one byte of padding.
            int stride = ((int)width * 3 + 3) & ~3;
            byte[] rgb = new byte[stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The source has one byte per pixel with no row padding, hence y * width + x.
                    byte v = image[y * width + x];
                    int i = y * stride + x * 3;
                    rgb[i] = rgb[i + 1] = rgb[i + 2] = v;
                }
            }
            readerEvent.SetImage(ref rgb, width, height, status, false);
        }

        private void Report(ReaderException e)
        {
            // The log keeps the internal detail, while the event gets only the user message and
            // the status code.
            logger.Error(e.Message + " " + e.InternalMessage);
            readerEvent.Failed(e.Message, e.StatusCode);
        }

        private static void Check(int status, ReaderException.Code code)
        {
            if (status != LumiSDKWrapper.LUMI_STATUS_OK)
            {
                // The internal message names the code and status; for example ERROR_LUMI_INIT with
                // status -1 gives "ERROR_LUMI_INIT: estado -1".
                throw new ReaderException("Error del lector biométrico", code + ": estado " + status, code);
            }
        }
    }
}
