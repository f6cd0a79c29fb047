using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.UserControls
{
    /// <summary>
    /// A label for the card layouts that draws its text across, left to right, in ForeColor on
    /// BackColor. Habilitar_visible shows or hides it and Habilitar_color_font recolours the text.
    /// </summary>
    public class LabelTextBoxHorizontal : System.Windows.Forms.Control
    {
        public TextDrawModelN TextDrawMode { get; set; }

        public LabelTextBoxHorizontal()
            : base()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.TextChanged += delegate { this.Invalidate(); };
        }

        public void Habilitar_visible(bool visible)
        {
            this.Visible = visible;
        }

        public void Habilitar_color_font(Color color)
        {
            this.ForeColor = color;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            pe.Graphics.TextRenderingHint = TextDrawMode == TextDrawModelN.GdiPlusClearTypeGridFit
                ? TextRenderingHint.ClearTypeGridFit : TextRenderingHint.SystemDefault;
            using (SolidBrush brush = new SolidBrush(this.ForeColor))
            {
                pe.Graphics.DrawString(Text, Font, brush, 0, 0, StringFormat.GenericTypographic);
            }
        }
    }
}
