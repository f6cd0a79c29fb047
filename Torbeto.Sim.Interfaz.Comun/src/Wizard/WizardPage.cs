using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.Wizard
{
    /// <summary>Arguments of a page's closing/validating events: the page the wizard will go to
    /// (a handler may change it) and Cancel to stay on the current page.</summary>
    public class PageEventArgs : CancelEventArgs
    {
        public PageEventArgs(WizardPage page) { Page = page; }

        public WizardPage Page { get; set; }
    }

    public delegate void PageEventHandler(object sender, PageEventArgs e);

    /// <summary>
    /// One step of a Wizard. Title, Description and HeaderImage are shown in the wizard's bar while
    /// the page is active; BackImage is the page's background. The wizard raises ValidatingPage and
    /// CloseFromNext on leaving forward, CloseFromBack on leaving backward, and ShowFromNext or
    /// ShowFromBack on the page it arrives at.
    /// </summary>
    [Designer(typeof(InfoContainerDesigner))]
    public class WizardPage : Panel
    {
        string m_title = "";
        string m_description = "";
        Image m_headerImage;

        public event PageEventHandler ValidatingPage;
        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;
        public event EventHandler ShowFromNext;
        public event EventHandler ShowFromBack;

        [Category("Wizard"), DefaultValue("")]
        public string Title { get { return m_title; } set { m_title = value ?? ""; Refrescar(); } }

        [Category("Wizard"), DefaultValue("")]
        public string Description { get { return m_description; } set { m_description = value ?? ""; Refrescar(); } }

        [Category("Wizard"), DefaultValue(null)]
        public Image HeaderImage { get { return m_headerImage; } set { m_headerImage = value; Refrescar(); } }

        [Category("Wizard"), DefaultValue(null)]
        public Image BackImage { get { return BackgroundImage; } set { BackgroundImage = value; } }

        /// <summary>The wizard's Next button reads "Finalizar" on this page.</summary>
        [Category("Wizard"), DefaultValue(false)]
        public bool IsFinishPage { get; set; }

        public void OnValidatingPage(PageEventArgs e) { ValidatingPage?.Invoke(this, e); }

        public void OnCloseFromNext(PageEventArgs e) { CloseFromNext?.Invoke(this, e); }

        public void OnCloseFromBack(PageEventArgs e) { CloseFromBack?.Invoke(this, e); }

        public void OnShowFromNext(Wizard wizard) { ShowFromNext?.Invoke(wizard, EventArgs.Empty); }

        public void OnShowFromBack(Wizard wizard) { ShowFromBack?.Invoke(wizard, EventArgs.Empty); }

        void Refrescar()
        {
            (Parent as Wizard)?.RefrescarBarra();
        }
    }
}
