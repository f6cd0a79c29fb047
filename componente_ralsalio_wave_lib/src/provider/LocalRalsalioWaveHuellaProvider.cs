/*
 * Wraps a LocalAcquisitionManager as a capture source. Acquire copies the caller's parameters and
 * a screen-derived form size onto the manager, then starts it. The manager reports back through
 * SuccessCapture or FailCapture, which the constructor subscribes. SuccessCapture rekeys the
 * per-finger images by integer and converts each to ImagenCapturada before raising SuccessEvent.
 * Any exception on that path, including one thrown by a subscriber, is raised as FailEvent
 * instead.
 */
using acquisition_commons;
using captura_imagenes;
using componente_ralsalio_wave_lib.local;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace componente_ralsalio_wave_lib.provider
{
    /// <summary>
    /// Same adapter as RalsalioWaveHuellaProvider but driven by LocalAcquisitionManager, and it
    /// exposes no SetupParams.
    /// </summary>
    public class LocalRalsalioWaveHuellaProvider : CapturaSource<Dictionary<int, ImagenCapturada>>, CapturaSourceInfo
    {
        /// <summary>
        /// Created once in the constructor and reused by every Acquire call, so settings from one
        /// call stay on it until the next call overwrites them.
        /// </summary>
        private LocalAcquisitionManager manager;

        /// <summary>
        /// Backing delegates for the custom events. A null value means no subscriber, and both
        /// raise methods check for it.
        /// </summary>
        private SuccessDelegate<Dictionary<int, ImagenCapturada>> successHandlers = null;
        private FailDelegate failHandlers = null;

        public event SuccessDelegate<Dictionary<int, ImagenCapturada>> SuccessEvent
        {
            // Synchronized locks on this instance, so concurrent add and remove calls on either
            // event cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.successHandlers = (SuccessDelegate<Dictionary<int, ImagenCapturada>>)Delegate.Combine(this.successHandlers, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.successHandlers = (SuccessDelegate<Dictionary<int, ImagenCapturada>>)Delegate.Remove(this.successHandlers, value);
            }
        }

        public event FailDelegate FailEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.failHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.failHandlers -= value;
            }
        }

        /// <summary>
        /// The only keys passed to the parameter checks and lookups in Acquire.
        /// </summary>
        private List<string> acquisitionParameters = new List<string>
        {
            "MissingFingers",
            "Timeout",
            "SegmentationWidth",
            "SegmentationHeight"
        };

        public LocalRalsalioWaveHuellaProvider()
        {
            manager = new LocalAcquisitionManager();
            manager.failCapture += FailCapture;
            manager.successCapture += SuccessCapture;
        }

        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            ParametersHelper.CheckParams(parameters, acquisitionParameters);
            // Each GetValue call passes its own per-key default as the last argument: null here,
            // 60000 for Timeout, and 500 for both segmentation sizes.
            manager.MissingFingers = ParametersHelper.GetValue<HashSet<int>>(parameters, acquisitionParameters, "MissingFingers", null);
            manager.Timeout = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "Timeout", 60000);
            manager.SegmentationWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 500);
            manager.SegmentationHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 500);
            var wa = Screen.PrimaryScreen.WorkingArea;
            // The form is 400 px narrower and 100 px shorter than the primary screen's working
            // area, e.g. a 1920x1040 area gives 1520x940.
            manager.AcquisitionFormSize = new Size(wa.Width - 400, wa.Height - 100);
            // Called only after every property is set, so the manager runs with this call's
            // values.
            manager.Acquire();
        }

        public void Finalize()
        {
            // do nothing
        }

        public void SuccessCapture(object res)
        {
            try
            {
                // With no success subscriber the result is dropped without converting any image.
                if (successHandlers != null)
                {
                    var images = new Dictionary<int, ImagenCapturada>();
                    // The cast expects a Dictionary<IdDedo, AcquiredImage>. Any other type throws
                    // InvalidCastException, which the catch turns into a failure.
                    foreach (KeyValuePair<IdDedo, AcquiredImage> entry in (Dictionary<IdDedo, AcquiredImage>)res)
                    {
                        images.Add((int)entry.Key, AcquisitionHelper.GetAsImagenCapturada(entry.Value));
                    }

                    // Invoked inside the try, so an exception from a subscriber is also reported
                    // as a FailEvent.
                    successHandlers(images);
                }
            }
            catch (Exception ex)
            {
                FailCapture("Captura de huellas no terminada. " + ex.Message);
            }
        }

        public void FailCapture(string error)
        {
            // With no FailEvent subscriber the error text is discarded.
            if (failHandlers != null)
            {
                failHandlers(error);
            }
        }

        /// <summary>
        /// Returns fixed values without consulting the manager, so it answers even when IsAvailable
        /// returns false.
        /// </summary>
        public SourceInfo GetSourceInfo()
        {
            // Manually add info about the device
            return new SourceInfo()
            {
                Type = SourceInfo.DeviceType.DECADACTILAR,
                DeviceName = "RalsalioWave"
            };
        }
    }
}
