/*
 * Adapts a SimpleAcquisitionManager to the CapturaSource and CapturaSourceInfo contracts,
 * capturing one finger image at a time. SetupParams must run first because it creates the manager
 * that IsAvailable, Acquire and Finalize all use. Acquire builds per-call parameters, runs the
 * capture on the calling thread and reports the outcome through SuccessEvent or FailEvent.
 * Finalize disposes the manager.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using acquisition_commons;
using captura_imagenes;
using componente_ralsalio_wave_lib.simple;

namespace componente_ralsalio_wave_lib.provider
{
    public class RalsalioWaveSimpleHuellaProvider : CapturaSource<ImagenCapturada>, CapturaSourceInfo
    {
        public event SuccessDelegate<ImagenCapturada> SuccessEvent;
        public event FailDelegate FailEvent;

        /// <summary>
        /// Static fields are initialized before instance fields, so these keys already hold their
        /// strings when this list is built.
        /// </summary>
        private List<string> setupParameters = new List<string>
            {ConnectionStringKey, ClientIdKey, ScannerIpKey};

        /// <summary>
        /// Names passed to ParametersHelper.GetValue alongside each key Acquire reads.
        /// </summary>
        private List<string> acquisitionParameters = new List<string>
            {"FingerToAcquire", "SegmentationWidth", "SegmentationHeight", "ConsolidatedMode"};

        private static string ConnectionStringKey = "ConnectionString";
        private static string ClientIdKey = "ClientId";
        private static string ScannerIpKey = "ScannerIp";

        private SimpleAcquisitionManager manager;

        /// <summary>
        /// Replaces any earlier manager. The caller's parameters are passed through unchanged,
        /// keyed by the manager's full type name so the manager can find its own entry.
        /// </summary>
        public void SetupParams(Dictionary<string, object> providerParams)
        {
            MonodactilarScannerConfiguration configuration = new MonodactilarScannerConfiguration();
            configuration.Timeout = 50000;
            configuration.FormSize = new System.Drawing.Size(300, 400);
            configuration.SpecificParams = new Dictionary<string, Dictionary<string, object>>
            { { typeof(SimpleAcquisitionManager).FullName, providerParams } };
            this.manager = new SimpleAcquisitionManager(configuration);
        }

        public bool IsAvailable()
        {
            return this.manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            // ConsolidatedMode goes to the manager under its type-name key, while the finger id is
            // set directly on the params object.
            Dictionary<string, object> ralsalioParams = new Dictionary<string, object>
            {
                {
                    "ConsolidatedMode",
                    ParametersHelper.GetValue<bool>(parameters, this.acquisitionParameters, "ConsolidatedMode",
                        Properties.Settings.Default.ConsolidatedScanForVerification)
                }
            };

            MonodactilarParams p = new MonodactilarParams();
            // The last argument of each GetValue call is its fallback. Here the finger id is 0 and
            // the segmentation size is 512 by 512.
            p.IdDedo = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "FingerToAcquire", 0);
            p.SpecificParams = new Dictionary<string, Dictionary<string, object>>
            {
                {typeof (SimpleAcquisitionManager).FullName, ralsalioParams}
            };

            // The segmentation size is stored on the shared manager, not on p, so it carries over
            // into later captures.
            this.manager.SegmentationWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 512);
            this.manager.SegmentationHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 512);


            MonodactilarResult result = this.manager.Acquire(p);

            if (result.Ok)
            {
                // With no subscriber, the result is dropped without notice.
                if (this.SuccessEvent != null)
                {
                    SuccessEvent(result.Captura);
                }
            }
            else
            {
                if (this.FailEvent != null)
                {
                    FailEvent(result.CapturaError.Detalle);
                }
            }
        }

        public void Finalize()
        {
            this.manager.Dispose();
        }

        public SourceInfo GetSourceInfo()
        {
            SourceInfo si = new SourceInfo();
            si.Type = SourceInfo.DeviceType.MONODACTILAR;
            si.DeviceName = "RalsalioWave";

            return si;
        }
    }
}
