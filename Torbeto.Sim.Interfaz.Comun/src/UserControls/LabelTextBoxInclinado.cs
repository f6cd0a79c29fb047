using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    /// <summary>
    /// A label for the card layouts that draws its text slanted upwards (45 degrees from the
    /// lower left corner) in ForeColor on BackColor. Habilitar_visible shows or hides it.
    /// </summary>
    public class LabelTextBoxInclinado : System.Windows.Forms.Control
    {
        public TextDrawModeI TextDrawMode { get; set; }

        public LabelTextBoxInclinado()
            : base()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.TextChanged += delegate { this.Invalidate(); };
        }

        public void Habilitar_visible(bool visible)
        {
            this.Visible = visible;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (TextDrawMode == TextDrawModeI.GdiPlus)
                pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            pe.Graphics.TranslateTransform(0, this.Size.Height);
            pe.Graphics.RotateTransform(-45);
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                pe.Graphics.DrawString(Text, Font, brush, 0, 0, StringFormat.GenericTypographic);
            }
        }
    }
}
