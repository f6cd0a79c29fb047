/*
 * Exposes AcquisitionManager as a CapturaSource of captured images keyed by int. The constructor
 * sizes the acquisition form from the primary screen's working area. Acquire fills in default
 * segmentation dimensions, runs the manager, and reports the manager's result through SuccessEvent
 * or FailEvent. Finalize disposes the manager.
 */
using acquisition_commons;
using captura_imagenes;
using captura_imagenes.provider;
using log4net;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace componente_ixdelor_lib.provider
{
    public class IxdelorHuellaProvider : CapturaSource<Dictionary<int, ImagenCapturada>>
    {

        private AcquisitionManager manager;

        public event SuccessDelegate<Dictionary<int, ImagenCapturada>> SuccessEvent;
        public event FailDelegate FailEvent;

        public IxdelorHuellaProvider()
        {
            this.manager = new AcquisitionManager();

            Size workingArea = Screen.PrimaryScreen.WorkingArea.Size;
            // A 1920x1040 working area gives a form size of 1520x940.
            this.manager.AcquisitionFormSize = new Size(workingArea.Width - 400, workingArea.Height - 100);
        }

        public bool IsAvailable()
        {
            return this.manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            // The defaults are added only when both keys are absent; if just one is given, neither
            // is filled in. They are written into the caller's dictionary.
            if (
                !parameters.ContainsKey("SegmentationWidth") &&
                !parameters.ContainsKey("SegmentationHeight")
            )
            {
                parameters["SegmentationWidth"] = 512;
                parameters["SegmentationHeight"] = 512;
            }

            AcquisitionResult result = this.manager.Acquire(parameters);

            if( result == AcquisitionResult.Ok )
            {
                // When no handler is subscribed, the result is dropped and nothing else reports
                // it.
                if (this.SuccessEvent != null)
                    this.SuccessEvent(this.manager.SuccessResult);
            }
            else
            {
                if (this.FailEvent != null)
                    this.FailEvent(this.manager.FailResult);
            }
        }

        public void Finalize()
        {
            this.manager.Dispose();
        }

    }
}
