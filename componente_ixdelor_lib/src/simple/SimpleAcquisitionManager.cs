/*
 * Manages single-finger captures on a TrustFinger device obtained from
 * IxdelorFingerprintDeviceManager.GetInstance. IsAvailable reports whether obtaining the device
 * succeeds. Acquire creates a SimpleIxdelorFingerprintDevice for the device and current
 * configuration, and shows it in a modal SimpleAcquisitionForm titled with the finger's name. The
 * dialog's outcome and the stored capture are then turned into a MonodactilarResult, which is a
 * failure on cancellation, on a missing capture or on a FingerprintException.
 */
using acquisition_commons;
using log4net;
using System;
using System.Windows.Forms;
using captura_imagenes.provider;
using System.Drawing;
using Ixdelor.TrustFinger;

namespace componente_ixdelor_lib.simple
{
    public class SimpleAcquisitionManager : MonodactilarScannerManager
    {

        private static readonly ILog log = LogManager.GetLogger(typeof(SimpleAcquisitionManager));

        private const int IXDELOR_A900_ID = 900;

        private bool scannerAvailable = false;

        private TrustFingerDevice trustFingerDevice = null;
        
        public SimpleAcquisitionManager(MonodactilarScannerConfiguration config) : base(config)
        {
        }

        private bool IsInitialized()
        {
            return trustFingerDevice != null;
        }

        /// <summary>
        /// Called again at the start of both IsAvailable and Acquire, so each call fetches the
        /// device through GetInstance.
        /// </summary>
        private void Initialize()
        {
            trustFingerDevice = IxdelorFingerprintDeviceManager.GetInstance();
        }

        /// <summary>
        /// Any exception from obtaining the device, not only FingerprintException, is reported as
        /// false.
        /// </summary>
        public override bool IsAvailable()
        {
            try {
                this.Initialize();
                return true;
            }
            catch( FingerprintException )
            {
                return false;
            }
            catch( System.Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Only a FingerprintException is converted into a failed result; any other exception
        /// reaches the caller.
        /// </summary>
        public override MonodactilarResult Acquire(MonodactilarParams parameters)
        {
            try
            {
                this.Initialize();

                var idDedo = parameters.IdDedo;

                var fingerprintScanner = new SimpleIxdelorFingerprintDevice(this.trustFingerDevice, this.ScannerConfiguration);
                var acquisitionForm = new SimpleAcquisitionForm(fingerprintScanner);

                // The configured form size is applied only when the configuration marks it as
                // valid; otherwise the form keeps its own size.
                if (this.ScannerConfiguration.IsValidFormSize)
                {
                    acquisitionForm.Size = this.ScannerConfiguration.FormSize;
                }

                acquisitionForm.TitleText = CodigoDedo.Nombre(idDedo);
                acquisitionForm.StartPosition = FormStartPosition.CenterParent;
                acquisitionForm.FingerToAcquire = idDedo;

                // Any dialog result other than OK, including closing the window, is reported as a
                // cancellation.
                if (acquisitionForm.ShowDialog() != DialogResult.OK)
                {
                    return MonodactilarResult.Fail(
                        MonodactilarResult.Error.Crear("Captura de biometrías cancelada")
                    );
                }

                // Null when nothing was stored through StoreCurrentCapture; otherwise it holds the
                // first stored frame.
                var captures = fingerprintScanner.Captures;
                if (captures == null)
                {
                    return MonodactilarResult.Fail(
                       MonodactilarResult.Error.Crear("Imágenes no obtenidas de la captura de biométrias")
                    );
                }

                return MonodactilarResult.Success(
                   captures
                );
            }
            catch( FingerprintException fe )
            {
                return MonodactilarResult.Fail(
                    MonodactilarResult.Error.Crear("Captura de biometrías no se puede realizar. " + fe.Message)
                );
            }
        }

    }
}
