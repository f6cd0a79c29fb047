using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.Wizard
{
    /// <summary>Side of the wizard where the bar with the buttons (and the active page's heading) goes.</summary>
    public enum WizardPositionEnum { Bottom, Top }

    /// <summary>Where TitleIcon is drawn in the wizard's bar.</summary>
    public enum WizardLogoEnum { None, Left }

    /// <summary>
    /// Holds WizardPages (Pages, also reached as WizardPages) and shows one at a time, with a bar of
    /// Back/Next/Cancel buttons. Next raises the active page's ValidatingPage and CloseFromNext (either
    /// may cancel, and either may change e.Page, the page to go to), then shows e.Page and raises its
    /// ShowFromNext; Back raises CloseFromBack and then the previous page's ShowFromBack.
    /// ActivatePage shows a page without raising events. Cancel closes the form.
    /// </summary>
    [Designer(typeof(InfoContainerDesigner))]
    public class Wizard : UserControl
    {
        const int AltoBarra = 48;

        readonly List<WizardPage> m_pages = new List<WizardPage>();
        readonly Panel pnlBarra = new Panel();
        WizardPage m_activa;
        WizardPositionEnum m_alignment = WizardPositionEnum.Bottom;
        Image m_titleIcon;

        public Button btnBack = new Button();
        public Button btnNext = new Button();
        public Button btnCancel = new Button();

        public Wizard()
        {
            btnBack.Text = "< Atrás";
            btnNext.Text = "Siguiente >";
            btnCancel.Text = "Cancelar";
            foreach (Button b in new[] { btnBack, btnNext, btnCancel })
            {
                b.Size = new Size(80, 24);
                pnlBarra.Controls.Add(b);
            }
            btnBack.Click += delegate { Back(); };
            btnNext.Click += delegate { Next(); };
            btnCancel.Click += delegate { FindForm()?.Close(); };
            pnlBarra.Height = AltoBarra;
            pnlBarra.Dock = DockStyle.Bottom;
            pnlBarra.Layout += delegate { UbicarBotones(); };
            pnlBarra.Paint += PintarBarra;
            Controls.Add(pnlBarra);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<WizardPage> Pages { get { return m_pages; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<WizardPage> WizardPages { get { return m_pages; } }

        [Browsable(false)]
        public WizardPage ActivePage { get { return m_activa; } }

        [DefaultValue(WizardPositionEnum.Bottom)]
        public WizardPositionEnum Alignment
        {
            get { return m_alignment; }
            set { m_alignment = value; pnlBarra.Dock = value == WizardPositionEnum.Top ? DockStyle.Top : DockStyle.Bottom; }
        }

        [DefaultValue(WizardLogoEnum.None)]
        public WizardLogoEnum TitleLogo { get; set; }

        [DefaultValue(null)]
        public Image TitleIcon { get { return m_titleIcon; } set { m_titleIcon = value; pnlBarra.Invalidate(); } }

        /// <summary>Side of the bar the Cancel button goes to (Right, or Left).</summary>
        [DefaultValue(DockStyle.None)]
        public DockStyle CloseCaption { get; set; }

        /// <summary>Font of the bar's buttons; the wizard's Font when not set.</summary>
        public Font TabControlFont
        {
            get { return btnNext.Font; }
            set { foreach (Button b in new[] { btnBack, btnNext, btnCancel }) b.Font = value; }
        }

        /// <summary>Shows the page (adding it to the wizard when needed) and hides the others; no events.</summary>
        public void ActivatePage(WizardPage page)
        {
            if (page == null) return;
            if (page.Parent != this) Controls.Add(page);
            foreach (WizardPage p in m_pages)
                if (p != page) p.Visible = false;
            if (m_activa != null && m_activa != page) m_activa.Visible = false;
            m_activa = page;
            page.Visible = true;
            page.BringToFront();
            btnBack.Enabled = m_pages.IndexOf(page) > 0;
            btnNext.Text = page.IsFinishPage ? "Finalizar" : "Siguiente >";
            pnlBarra.Invalidate();
        }

        public void Next()
        {
            if (m_activa == null) return;
            int i = m_pages.IndexOf(m_activa);
            PageEventArgs e = new PageEventArgs(i >= 0 && i + 1 < m_pages.Count ? m_pages[i + 1] : null);
            m_activa.OnValidatingPage(e);
            if (e.Cancel) return;
            m_activa.OnCloseFromNext(e);
            if (e.Cancel || e.Page == null) return;
            ActivatePage(e.Page);
            e.Page.OnShowFromNext(this);
        }

        public void Back()
        {
            if (m_activa == null) return;
            int i = m_pages.IndexOf(m_activa);
            PageEventArgs e = new PageEventArgs(i > 0 ? m_pages[i - 1] : null);
            m_activa.OnCloseFromBack(e);
            if (e.Cancel || e.Page == null) return;
            ActivatePage(e.Page);
            e.Page.OnShowFromBack(this);
        }

        internal void RefrescarBarra() { pnlBarra.Invalidate(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The bar is docked first, so a page docked to Fill takes only the rest.
            if (e.Control != pnlBarra) pnlBarra.SendToBack();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (m_activa == null && m_pages.Count > 0) ActivatePage(m_pages[0]);
        }

        void UbicarBotones()
        {
            int y = (pnlBarra.Height - btnNext.Height) / 2;
            bool cancelIzq = CloseCaption == DockStyle.Left;
            int x = pnlBarra.Width - 8;
            if (!cancelIzq) { x -= btnCancel.Width; btnCancel.Location = new Point(x, y); x -= 8; }
            x -= btnNext.Width; btnNext.Location = new Point(x, y);
            x -= btnBack.Width + 4; btnBack.Location = new Point(x, y);
            if (cancelIzq) btnCancel.Location = new Point(8, y);
        }

        void PintarBarra(object sender, PaintEventArgs e)
        {
            int izq = CloseCaption == DockStyle.Left ? btnCancel.Right : 0;
            if (m_titleIcon != null && TitleLogo == WizardLogoEnum.Left)
            {
                int lado = pnlBarra.Height - 8;
                e.Graphics.DrawImage(m_titleIcon, izq + 4, 4, lado, lado);
                izq += lado + 8;
            }
            if (m_activa != null)
                DibujarCabecera(e.Graphics, Rectangle.FromLTRB(izq, 0, btnBack.Left - 8, pnlBarra.Height), Font, ForeColor,
                    m_activa.Title, m_activa.Description, m_activa.HeaderImage);
            Border3DSide lado3d = m_alignment == WizardPositionEnum.Top ? Border3DSide.Bottom : Border3DSide.Top;
            ControlPaint.DrawBorder3D(e.Graphics, pnlBarra.ClientRectangle, Border3DStyle.Etched, lado3d);
        }

        /// <summary>Draws a heading in r: the image fitted at the right, the title in bold and the
        /// description under it.</summary>
        internal static void DibujarCabecera(Graphics g, Rectangle r, Font font, Color color, string title, string description, Image image)
        {
            int derecha = r.Right;
            if (image != null && r.Height > 8)
            {
                int alto = r.Height - 8;
                int ancho = Math.Max(1, image.Width * alto / Math.Max(1, image.Height));
                derecha -= ancho + 4;
                g.DrawImage(image, derecha, r.Top + 4, ancho, alto);
            }
            using (Font negrita = new Font(font, FontStyle.Bold))
            {
                int altoTitulo = string.IsNullOrEmpty(title) ? 0 : negrita.Height + 2;
                if (altoTitulo > 0)
                    TextRenderer.DrawText(g, title, negrita, new Rectangle(r.Left + 8, r.Top + 4, Math.Max(0, derecha - r.Left - 8), altoTitulo),
                        color, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if (!string.IsNullOrEmpty(description))
                    TextRenderer.DrawText(g, description, font,
                        Rectangle.FromLTRB(r.Left + 20, r.Top + 4 + altoTitulo, Math.Max(r.Left + 20, derecha - 4), r.Bottom),
                        color, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }
    }
}
