/*
 * Adapts an AcquisitionManager to the CapturaSource contract. The constructor sizes the manager's
 * acquisition form from the primary screen. Acquire runs an acquisition and, depending on its
 * result, raises one of two events. Subscribers attach to SuccessEvent or FailEvent through
 * accessors that lock the provider instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using captura_imagenes;
using log4net;
using log4net.Config;
using custom_winform_controls;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace componente_futronic.provider
{
    public class FutronicHuellaProvider : CapturaSource<Dictionary<int, ImagenCapturada>>
    {
        private SuccessDelegate<Dictionary<int, ImagenCapturada>> _successEvent;
        private FailDelegate _failEvent = null;
        private AcquisitionManager manager;

        public event SuccessDelegate<Dictionary<int, ImagenCapturada>> SuccessEvent
        {
            add
            {
                // Both events lock the same object, so subscription changes to either event run
                // one at a time.
                lock (this)
                {
                    _successEvent = (SuccessDelegate<Dictionary<int, ImagenCapturada>>)
                       System.Delegate.Combine(_successEvent, value);
                }
            }
            remove
            {
                lock (this)
                {
                    _successEvent = (SuccessDelegate<Dictionary<int, ImagenCapturada>>)
                       System.Delegate.Remove(_successEvent, value);
                }
            }
        }
        public event FailDelegate FailEvent
        {
            add
            {
                lock (this)
                {
                    _failEvent += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _failEvent -= value;
                }
            }
        }

        public FutronicHuellaProvider()
        {
            manager = new AcquisitionManager();
            Size workingArea = Screen.PrimaryScreen.WorkingArea.Size;
            // The form is 400 px narrower and 100 px shorter than the working area; a 1920x1040
            // area gives 1520x940.
            manager.AcquisitionFormSize = new System.Drawing.Size(workingArea.Width - 400, workingArea.Height - 100);
        }
        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }
        public void Acquire(Dictionary<string, object> parameters)
        {
            // Por si no estan seteados los parametros de segmentación se fijan en 512 x 512.
            if (!parameters.ContainsKey("SegmentationWidth") && !parameters.ContainsKey("SegmentationHeight"))
            {
                // Defaults apply only when both keys are absent; if the caller gives just one, the
                // other stays unset. The caller's dictionary is changed in place.
                parameters["SegmentationWidth"] = 512;
                parameters["SegmentationHeight"] = 512;
            }

            // Any result other than Ok goes to FailEvent; if nobody subscribed to the matching
            // event, the outcome is dropped.
            if (manager.Acquire(parameters) == AcquisitionResult.Ok)
            {
                if (_successEvent != null)
                    _successEvent(manager.SuccessResult);
            }
            else if (_failEvent != null)
                _failEvent(manager.FailResult);
        }
        public void Finalize()
        {
        }
    }
}
