using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.XPExplorerBar {
	/// <summary>
	/// A titled group of controls that folds to its title bar. Items holds the controls it shows;
	/// a click on the title bar (when CanCollapse) or setting Collapsed folds or unfolds it, and
	/// ExpandedHeight is the height it takes when unfolded.
	/// </summary>
	[TypeConverter(typeof(ExpandoConverter))]
	public class Expando : Panel, ISupportInitialize {
		// The designer brackets its setup with BeginInit/EndInit: layout waits until it ends.
		public void BeginInit() { this.SuspendLayout(); }
		public void EndInit() { this.ResumeLayout(true); }
		private const int AltoTitulo = 25;
		private bool collapsed;
		private bool canCollapse = true;
		private int expandedHeight;
		private readonly ItemCollection items;

		public Expando() {
			this.items = new ItemCollection(this);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.Padding = new Padding(0, AltoTitulo, 0, 0);
			this.BackColor = Color.FromArgb(214, 223, 247);
		}

		[DefaultValue(true)]
		public bool CanCollapse {
			get { return this.canCollapse; }
			set { this.canCollapse = value; }
		}

		[DefaultValue(false)]
		public bool Collapsed {
			get { return this.collapsed; }
			set {
				if (this.collapsed == value) {
					return;
				}
				if (value) {
					this.expandedHeight = this.Height;
				}
				this.collapsed = value;
				this.Height = value ? AltoTitulo : this.ExpandedHeight;
				if (this.Parent != null) {
					this.Parent.PerformLayout();
				}
			}
		}

		public int ExpandedHeight {
			get { return this.collapsed ? this.expandedHeight : this.Height; }
			set {
				this.expandedHeight = value;
				if (!this.collapsed) {
					this.Height = value;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ItemCollection Items {
			get { return this.items; }
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; this.Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Rectangle titulo = new Rectangle(0, 0, this.Width, AltoTitulo);
			using (Brush fondo = new SolidBrush(Color.FromArgb(99, 117, 214))) {
				e.Graphics.FillRectangle(fondo, titulo);
			}
			Font fuente = new Font(this.Font, FontStyle.Bold);
			TextRenderer.DrawText(e.Graphics, this.Text, fuente, new Rectangle(8, 0, this.Width - 30, AltoTitulo), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			if (this.canCollapse) {
				TextRenderer.DrawText(e.Graphics, this.collapsed ? "\u00BB" : "\u00AB", fuente, new Rectangle(this.Width - 22, 0, 18, AltoTitulo), Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
			}
			fuente.Dispose();
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if (this.canCollapse && e.Button == MouseButtons.Left && e.Y < AltoTitulo) {
				this.Collapsed = !this.Collapsed;
			}
		}

		/// <summary>
		/// The controls shown in the Expando; adding one adds it to the Expando's Controls.
		/// </summary>
		public class ItemCollection : List<Control> {
			private readonly Expando owner;

			public ItemCollection(Expando owner) {
				this.owner = owner;
			}

			public new void Add(Control value) {
				base.Add(value);
				this.owner.Controls.Add(value);
			}

			public new void AddRange(IEnumerable<Control> values) {
				foreach (Control value in values) {
					this.Add(value);
				}
			}
		}
	}
}
