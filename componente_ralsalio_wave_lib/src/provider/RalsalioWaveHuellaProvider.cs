/*
 * Exposes an AcquisitionManager through the CapturaSource and CapturaSourceInfo interfaces, with
 * SetupParams as an extra step that passes provider settings straight to the manager. Acquire
 * copies the caller's parameters and a size derived from the screen onto the manager and starts
 * it. The manager then calls back SuccessCapture or FailCapture, which the constructor subscribes.
 * A success result is turned into integer-keyed ImagenCapturada entries before SuccessEvent fires.
 * Any exception during that conversion or inside a subscriber becomes a FailEvent.
 */
using acquisition_commons;
using captura_imagenes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace componente_ralsalio_wave_lib.provider
{
    public class RalsalioWaveHuellaProvider : CapturaSource<Dictionary<int, ImagenCapturada>>, CapturaSourceInfo
    {
        /// <summary>
        /// Single manager shared by all calls. Its callback subscriptions are never removed.
        /// </summary>
        private AcquisitionManager manager;

        /// <summary>
        /// Null until a handler is added, and null again once the last handler is removed.
        /// </summary>
        private SuccessDelegate<Dictionary<int, ImagenCapturada>> successHandlers = null;
        private FailDelegate failHandlers = null;

        public event SuccessDelegate<Dictionary<int, ImagenCapturada>> SuccessEvent
        {
            // Locks this instance, so handler changes made from different threads are applied one
            // at a time.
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
        /// Key list that Acquire hands to both the check and each value lookup.
        /// </summary>
        private List<string> acquisitionParameters = new List<string>
        {
            "MissingFingers",
            "Timeout",
            "SegmentationWidth",
            "SegmentationHeight"
        };

        public RalsalioWaveHuellaProvider()
        {
            manager = new AcquisitionManager();
            manager.failCapture += FailCapture;
            manager.successCapture += SuccessCapture;
        }

        public void SetupParams(Dictionary<string, object> providerParams)
        {
            // Passes the dictionary to the manager unchanged; this provider does not inspect it.
            manager.SetupParams(providerParams);
        }

        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            ParametersHelper.CheckParams(parameters, acquisitionParameters);
            manager.MissingFingers = ParametersHelper.GetValue<HashSet<int>>(parameters, acquisitionParameters, "MissingFingers", null);
            // Timeout defaults to 60000 here, and both segmentation sizes to 500.
            manager.Timeout = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "Timeout", 60000);
            manager.SegmentationWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 500);
            manager.SegmentationHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 500);
            var wa = Screen.PrimaryScreen.WorkingArea;
            // Working area shrunk by 400 px in width and 100 px in height, e.g. 1366x728 becomes
            // 966x628.
            manager.AcquisitionFormSize = new Size(wa.Width - 400, wa.Height - 100);
            // Must come last so that the properties above apply to this acquisition.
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
                // Conversion happens only when someone listens.
                if (successHandlers != null)
                {
                    var images = new Dictionary<int, ImagenCapturada>();
                    // Throws InvalidCastException if res is not a Dictionary<IdDedo,
                    // AcquiredImage>, and the catch below reports that as a failure.
                    foreach (KeyValuePair<IdDedo, AcquiredImage> entry in (Dictionary<IdDedo, AcquiredImage>)res)
                    {
                        // Each IdDedo key is stored as its underlying integer value.
                        images.Add((int)entry.Key, AcquisitionHelper.GetAsImagenCapturada(entry.Value));
                    }

                    // A subscriber's exception is caught below and re-raised as a failure.
                    successHandlers(images);
                }
            }
            catch (Exception ex)
            {
                // Failure text is the fixed prefix followed by the exception message.
                FailCapture("Captura de huellas no terminada. " + ex.Message);
            }
        }

        public void FailCapture(string error)
        {
            if (failHandlers != null)
            {
                // Invoked only when at least one handler is attached.
                failHandlers(error);
            }
        }

        /// <summary>
        /// Device type and name are constants and do not depend on the manager's state.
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
