/*
 * Event data carrying the Expando that an event concerns.
 */
namespace Torbeto.Sim.Interfaz.Comun.XPExplorerBar {
	using System;

	public class ExpandoEventArgs : EventArgs {
		private Expando expando;

		// Methods
		public ExpandoEventArgs() {
			this.expando = null;
		}

		public ExpandoEventArgs(Expando expando) {
			this.expando = expando;
		}

		// Properties
		public Expando Expando {
			get {
				return this.expando;
			}
		}

		public bool Collapsed {
			get {
				// Reads live from the Expando. After the parameterless constructor it is null, so
				// reading this throws NullReferenceException.
				return this.expando.Collapsed;
			}
		}
	}
}
