/*
 * Adapts a single-finger capture manager to the CapturaSource interface. The constructor
 * configures the manager with a timeout of 10000 and a 300 by 400 form size. Acquire reads the
 * caller's parameters, falling back to defaults, runs one synchronous capture and reports the
 * outcome only by raising SuccessEvent or FailEvent. Handlers must therefore be attached before
 * Acquire is called.
 */
using acquisition_commons;
using captura_imagenes;
using componente_ralsalio_wave_lib.localsimple;
using componente_ralsalio_wave_lib.Properties;
using log4net;
using System;
using System.Collections.Generic;

namespace componente_ralsalio_wave_lib.provider
{
    /// <summary>
    /// Componente LocalRalsalioWaveSimpleHuellaProvider que utiliza la integración RalsalioWave para la captura de huella monodactilar
    /// </summary>
    public class LocalRalsalioWaveSimpleHuellaProvider : CapturaSource<ImagenCapturada>, CapturaSourceInfo
    {
        private LocalSimpleAcquisitionManager manager;
        private List<string> acquisitionParameters = new List<string>{"FingerToAcquire", "SegmentationWidth", "SegmentationHeight", "ConsolidatedMode" };
        public LocalRalsalioWaveSimpleHuellaProvider()
        {
            MonodactilarScannerConfiguration config = new MonodactilarScannerConfiguration();
            config.Timeout = 10000;
            config.FormSize = new System.Drawing.Size(300, 400);
            manager = new LocalSimpleAcquisitionManager(config);
        }



        public event SuccessDelegate<ImagenCapturada> SuccessEvent;
        public event FailDelegate FailEvent;


        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            // ConsolidatedMode falls back to the ConsolidatedScanForVerification setting and
            // reaches the manager through SpecificParams, keyed by the manager's full type name.
            Dictionary<string, object> consolidatedParams = new Dictionary<string, object>()
            {
                { "ConsolidatedMode" , ParametersHelper.GetValue<bool>(parameters, acquisitionParameters, "ConsolidatedMode", Settings.Default.ConsolidatedScanForVerification) }
            };

            // FingerToAcquire defaults to 0, the value IdDedo calls DESCONOCIDO.
            MonodactilarParams monoParams = new MonodactilarParams()
            {
                IdDedo = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "FingerToAcquire", 0),
                SpecificParams = new Dictionary<string, Dictionary<string, object>>()
                {
                    {"componente_ralsalio_wave_lib.localsimple.LocalSimpleAcquisitionManager", consolidatedParams}
                }
            };

            // Set on the manager itself before each capture, and each call without these values
            // resets them to 512 by 512.
            this.manager.SegmentationWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 512);
            this.manager.SegmentationHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 512);

            MonodactilarResult result = manager.Acquire(monoParams);

            // When the matching event has no subscribers, the result is dropped without any
            // signal.
            if (result.Ok)
            {
                if (SuccessEvent != null)
                    SuccessEvent(result.Captura);
            }
            else
            {
                if (FailEvent != null)
                    FailEvent(result.CapturaError.Detalle);
            }

        }

        /// <summary>
        /// Empty: nothing is released here.
        /// </summary>
        public void Finalize()
        {

        }

        public SourceInfo GetSourceInfo()
        {
            return new SourceInfo()
            {
                Type = SourceInfo.DeviceType.MONODACTILAR,
                DeviceName = "RalsalioWave"
            };
        }
    }
}
