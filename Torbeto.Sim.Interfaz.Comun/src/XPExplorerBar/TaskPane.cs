using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.XPExplorerBar {
	/// <summary>
	/// A scrolling pane that stacks its Expandos from the top, one under the other, and closes
	/// the gaps when one folds or is hidden.
	/// </summary>
	public class TaskPane : Panel, ISupportInitialize {
		// The designer brackets its setup with BeginInit/EndInit: layout waits until it ends.
		public void BeginInit() { this.SuspendLayout(); }
		public void EndInit() { this.ResumeLayout(true); }
		private const int Margen = 12;
		private readonly ExpandoCollection expandos;

		public TaskPane() {
			this.expandos = new ExpandoCollection(this);
			this.AutoScroll = true;
			this.BackColor = Color.FromArgb(123, 162, 231);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ExpandoCollection Expandos {
			get { return this.expandos; }
		}

		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			int y = Margen + this.AutoScrollPosition.Y;
			foreach (Expando expando in this.expandos) {
				if (!expando.Visible) {
					continue;
				}
				expando.Location = new Point(Margen, y);
				expando.Width = Math.Max(0, this.ClientSize.Width - 2 * Margen);
				y += expando.Height + Margen;
			}
		}

		/// <summary>
		/// The Expandos of the pane; adding one adds it to the pane's Controls.
		/// </summary>
		public class ExpandoCollection : List<Expando> {
			private readonly TaskPane owner;

			public ExpandoCollection(TaskPane owner) {
				this.owner = owner;
			}

			public new void Add(Expando value) {
				base.Add(value);
				this.owner.Controls.Add(value);
				value.SizeChanged += delegate { this.owner.PerformLayout(); };
				value.VisibleChanged += delegate { this.owner.PerformLayout(); };
			}

			public new void AddRange(IEnumerable<Expando> values) {
				foreach (Expando value in values) {
					this.Add(value);
				}
			}
		}
	}
}
