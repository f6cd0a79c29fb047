// The wizard's welcome-page container (used by FrmPermisoTrabajo's first page; 014's Wizard folder holds only
// its designer): a panel showing an image on its left and the page title beside it, above its child controls.
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.Wizard
{
    public class InfoContainer : Panel
    {
        private Image m_image;
        private string m_pageTitle = "";

        public InfoContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; Invalidate(); }
        }

        public string PageTitle
        {
            get { return m_pageTitle; }
            set { m_pageTitle = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 8;
            if (m_image != null)
            {
                e.Graphics.DrawImage(m_image, 0, 0, m_image.Width, Height);
                left = m_image.Width + 8;
            }
            using (Font f = new Font(Font.FontFamily, 12f, FontStyle.Bold))
                e.Graphics.DrawString(m_pageTitle, f, Brushes.Black, new RectangleF(left, 8, Width - left - 8, 60));
        }
    }
}
