/*
 * Exposes a single-finger scanner as a CapturaSource<ImagenCapturada> by delegating to an
 * AcquisitionManager, built once in the constructor with a 10 * 1000 timeout. Acquire runs one
 * capture and reports through SuccessEvent or FailEvent. With no subscriber, the outcome is
 * dropped.
 */
using System;
using System.Collections.Generic;
using acquisition_commons;
using captura_imagenes;

namespace componente_secugen.provider
{
    public class SecugenSimpleHuellaProvider : CapturaSource<ImagenCapturada>
    {
        private AcquisitionManager manager;

        private List<string> acquisitionParameters = new List<string> { "FingerToAcquire" };

        public event SuccessDelegate<ImagenCapturada> SuccessEvent;
        public event FailDelegate FailEvent;

        public SecugenSimpleHuellaProvider()
        {
            MonodactilarScannerConfiguration configuration = new MonodactilarScannerConfiguration();
            configuration.Timeout = 10 * 1000;
            manager = new AcquisitionManager(configuration);
        }

        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            MonodactilarParams captureParams = new MonodactilarParams();
            captureParams.IdDedo = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "FingerToAcquire", 0);

            // manager.Acquire returns before either event fires, so handlers run on the thread
            // that called Acquire.
            MonodactilarResult result = manager.Acquire(captureParams);
            if (result.Ok)
            {
                SuccessEvent?.Invoke(result.Captura);
            }
            else
            {
                FailEvent?.Invoke(result.CapturaError.Detalle);
            }
        }

        /// <summary>
        /// Nothing is released here; the manager lives as long as the provider.
        /// </summary>
        public void Finalize()
        {
        }
    }
}
