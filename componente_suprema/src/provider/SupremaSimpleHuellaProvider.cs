/*
 * Exposes single-finger capture as a CapturaSource of ImagenCapturada, backed by one
 * SimpleAcquisitionManager that is built in the constructor. Acquire reads the finger and
 * segmentation size from a parameter dictionary and runs the manager's capture. It then raises
 * SuccessEvent with the capture or FailEvent with the error detail, on the calling thread, after
 * the capture returns. Finalize disposes the manager.
 */
using captura_imagenes;
using componente_suprema.simple;
using System;
using System.Collections.Generic;

namespace componente_suprema.provider
{
    [Obsolete]
    public class SupremaSimpleHuellaProvider : CapturaSource<ImagenCapturada>
    {
        private SimpleAcquisitionManager manager;

        private SuccessDelegate<ImagenCapturada> successHandlers;
        public event SuccessDelegate<ImagenCapturada> SuccessEvent
        {
            add
            {
                this.successHandlers += value;
            }
            remove
            {
                this.successHandlers -= value;
            }
        }

        private FailDelegate failHandlers;
        public event FailDelegate FailEvent
        {
            add
            {
                this.failHandlers += value;
            }
            remove
            {
                this.failHandlers -= value;
            }
        }

        /// <summary>
        /// Names of the keys Acquire reads; the list is passed along with each lookup to
        /// ParametersHelper.GetValue.
        /// </summary>
        private List<string> acquisitionParameters = new List<string>
        {
            "FingerToAcquire",
            "SegmentationWidth",
            "SegmentationHeight",
        };

        public SupremaSimpleHuellaProvider()
        {
            // Fixed settings: Timeout 10000 and a FormSize of 300 by 400. Nothing in Acquire
            // changes them.
            acquisition_commons.MonodactilarScannerConfiguration configuration =
                new acquisition_commons.MonodactilarScannerConfiguration()
                {
                    Timeout = 10000,
                    FormSize = new System.Drawing.Size(300, 400),
                };
            manager = new SimpleAcquisitionManager(configuration);
        }

        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            acquisition_commons.MonodactilarParams captureParams =
                new acquisition_commons.MonodactilarParams();

            // The last argument is the default for each key: finger 0, which IdDedo names
            // DESCONOCIDO, and a 512 by 512 segmentation size. The size is stored on the shared
            // manager and stays in place for later calls.
            captureParams.IdDedo = acquisition_commons.ParametersHelper.GetValue(parameters, acquisitionParameters, "FingerToAcquire", 0);
            manager.SegmentationWidth = acquisition_commons.ParametersHelper.GetValue(parameters, acquisitionParameters, "SegmentationWidth", 512);
            manager.SegmentationHeight = acquisition_commons.ParametersHelper.GetValue(parameters, acquisitionParameters, "SegmentationHeight", 512);

            acquisition_commons.MonodactilarResult result = manager.Acquire(captureParams);
            if (result.Ok)
            {
                // With no subscribers the null-conditional call does nothing, and the result is
                // dropped.
                successHandlers?.Invoke(result.Captura);
            }
            else
            {
                failHandlers?.Invoke(result.CapturaError.Detalle);
            }
        }

        public void Finalize()
        {
            // Releases the manager created in the constructor; no code here creates a new one.
            manager.Dispose();
        }
    }
}
