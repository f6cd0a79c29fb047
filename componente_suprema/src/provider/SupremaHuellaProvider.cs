/*
 * Adapts an AcquisitionManager fingerprint capture to the CapturaSource contract. The constructor
 * subscribes to the manager's success and fail callbacks. Acquire copies capture settings from a
 * parameter dictionary, sizes the capture form from the primary screen and starts the capture. On
 * success, results keyed by IdDedo are re-keyed as int with ImagenCapturada values before
 * SuccessEvent is raised. Any error during that conversion goes through FailCapture to FailEvent.
 */
using captura_imagenes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using acquisition_commons;

namespace componente_suprema.provider
{
    public class SupremaHuellaProvider : CapturaSource<Dictionary<int, ImagenCapturada>>
    {
        private AcquisitionManager manager;
        public event SuccessDelegate<Dictionary<int, ImagenCapturada>> SuccessEvent;
        public event FailDelegate FailEvent;

        /// <summary>
        /// Keys that Acquire accepts; the same list is passed to CheckParams and to every GetValue
        /// lookup.
        /// </summary>
        private List<string> acquisitionParameters = new List<string> { "MissingFingers", "Timeout", "SegmentationWidth", "SegmentationHeight" };

        public SupremaHuellaProvider(Dictionary<string, object> providerParams)
        {
            manager = new AcquisitionManager();
            // Callbacks are wired here, before any Acquire, so that the first capture's outcome
            // reaches this object's events.
            manager.failCapture += FailCapture;
            manager.successCapture += SuccessCapture;
        }

        public SupremaHuellaProvider() : this(null)
        {

        }

        public bool IsAvailable()
        {
            return manager.IsAvailable();
        }

        public void Acquire(Dictionary<string, object> parameters)
        {
            ParametersHelper.CheckParams(parameters, acquisitionParameters);

            manager.MissingFingers = ParametersHelper.GetValue<HashSet<int>>(parameters, acquisitionParameters, "MissingFingers", null);
            // When a key is absent, the defaults apply: a timeout of 5000 and 500 by 500
            // segmentation.
            manager.Timeout = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "Timeout", 5000);
            manager.SegmentationWidth = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationWidth", 500);
            manager.SegmentationHeight = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "SegmentationHeight", 500);

            Size resolution = Screen.PrimaryScreen.WorkingArea.Size;
            // The form is 400 px narrower and 100 px shorter than the working area, so a 1920x1040
            // working area gives 1520x940.
            manager.AcquisitionFormSize = new Size(resolution.Width - 400, resolution.Height - 100);
            manager.Acquire();
        }

        public void Finalize()
        {

            manager.Dispose();
        }

        public bool HasParameter(string paramName)
        {
            return false;
        }

        public void SuccessCapture(System.Object res)
        {
            try
            {
                // With no subscribers, the result is neither converted nor reported.
                if (SuccessEvent != null)
                {
                    Dictionary<int, ImagenCapturada> resultado = new Dictionary<int, ImagenCapturada>();
                    // If res is not a Dictionary<IdDedo, AcquiredImage>, the cast throws, and the
                    // catch below reports the capture as failed.
                    foreach (KeyValuePair<IdDedo, AcquiredImage> entry in (Dictionary<IdDedo, AcquiredImage>)res)
                    {
                        resultado.Add((int)entry.Key, RSHelper.GetAsImagenCapturada(entry.Value));
                    }
                    SuccessEvent(resultado);
                }
            }
            catch (Exception ex)
            {
                FailCapture("Captura de huellas no terminada. " + ex.Message);
            }
        }

        public void FailCapture(string error)
        {
            // With no subscriber, the error is dropped.
            if (FailEvent != null)
            {
                FailEvent(error);
            }
        }
    }
}
