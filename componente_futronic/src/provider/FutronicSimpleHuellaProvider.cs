/*
 * Adapts a single-finger acquisition manager to the CapturaSource interface. Acquire reads the
 * finger id from the parameter dictionary, waits for the manager's capture result and reports it
 * through SuccessEvent or FailEvent.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using acquisition_commons;
using captura_imagenes;

using componente_futronic.simple;

namespace componente_futronic.provider {
	[Obsolete]
	public class FutronicSimpleHuellaProvider : CapturaSource<ImagenCapturada> {
		SimpleAcquisitionManager manager;

		private List<String> acquisitionParameters = new List<string> { "FingerToAcquire" };

		public event SuccessDelegate<ImagenCapturada> SuccessEvent;
		public event FailDelegate FailEvent;

		public FutronicSimpleHuellaProvider() {
			// Set your preferences...
			MonodactilarScannerConfiguration configuration = new MonodactilarScannerConfiguration();
			// 10 * 1000 gives 10000, in the unit the configuration's Timeout expects.
			configuration.Timeout = 10 * 1000;
			manager = new SimpleAcquisitionManager(configuration);
		}

		public bool IsAvailable() {
			return manager.IsAvailable();
		}

		public void Acquire(Dictionary<string, object> parameters) {
			MonodactilarParams specificParameters = new MonodactilarParams();
			// Passes 0 as the default finger id for the "FingerToAcquire" key.
			specificParameters.IdDedo = ParametersHelper.GetValue<int>(parameters, acquisitionParameters, "FingerToAcquire", 0);

			MonodactilarResult acquireResult = manager.Acquire(specificParameters);

			// Exactly one event is raised per call, and with no subscriber the outcome is dropped.
			if (acquireResult.Ok) {
				if (SuccessEvent != null) {
					SuccessEvent(acquireResult.Captura);
				}
			} else {
				if (FailEvent != null) {
					FailEvent(acquireResult.CapturaError.Detalle);
				}
			}
		}

		/// <summary>
		/// Releases nothing.
		/// </summary>
		public void Finalize() {
		}
	}
}
