/*
 * Custom-painted heading for wizard pages. Every property setter invalidates the control. OnPaint
 * hands the drawing of title, description and image to Wizard.DibujarCabecera, then etches a
 * 2-pixel line along the bottom edge.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.Wizard
{
    /// <summary>A page heading: Title in bold, Description below it, Image at the right and a
    /// separating line at the bottom.</summary>
    public class Header : Control
    {
        string m_title = "";
        string m_description = "";
        Image m_image;

        public Header()
        {
            // UserPaint with double buffering and ResizeRedraw makes the heading repaint in full,
            // without flicker, whenever it is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        [Category("Wizard"), DefaultValue("")]
        public string Title { get { return m_title; } set { m_title = value ?? ""; Invalidate(); } }

        [Category("Wizard"), DefaultValue("")]
        public string Description { get { return m_description; } set { m_description = value ?? ""; Invalidate(); } }

        [Category("Wizard"), DefaultValue(null)]
        public Image Image { get { return m_image; } set { m_image = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Wizard.DibujarCabecera(e.Graphics, ClientRectangle, Font, ForeColor, m_title, m_description, m_image);
            // Drawn last, so the line stays on top of anything DibujarCabecera paints in the
            // bottom two pixels.
            ControlPaint.DrawBorder3D(e.Graphics, 0, Height - 2, Width, 2, Border3DStyle.Etched, Border3DSide.Top);
        }
    }
}
