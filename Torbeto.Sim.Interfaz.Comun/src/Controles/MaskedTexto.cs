/*
 * A masked box that shows BackColorFocus while it has focus, selects all its text on entry and
 * treats Enter as a move to the next control. OnEnter saves the current colour in
 * m_backColorNormal, OnLeave restores it, and ProcessCmdKey catches Enter before the box handles
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The screens' masked box (dates, mostly): colours itself while focused, selects its text on
    /// entry and moves to the next control on Enter.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.MaskedTextBox))]
    public class MaskedTexto : System.Windows.Forms.MaskedTextBox
    {
        Color m_backColorFocus = Color.Empty;
        Color m_backColorNormal = Color.Empty;
        bool m_selectOnEntry = true;

        [Description("Especifica el BackColor cuando el Control tiene el FOCO."), Category("Personalizadas")]
        public Color BackColorFocus { get { return m_backColorFocus; } set { m_backColorFocus = value; } }

        [Description("Selecciona todo el texto al entrar."), Category("Personalizadas"), DefaultValue(true)]
        public bool SelectOnEntry { get { return m_selectOnEntry; } set { m_selectOnEntry = value; } }

        protected override void OnEnter(EventArgs e)
        {
            // This is saved on every entry, so a colour set from outside while the box is
            // unfocused becomes the one OnLeave restores.
            m_backColorNormal = this.BackColor;
            if (!m_backColorFocus.IsEmpty && !this.ReadOnly)
                this.BackColor = m_backColorFocus;
            if (m_selectOnEntry)
                this.BeginInvoke((MethodInvoker)delegate { this.SelectAll(); });
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!m_backColorFocus.IsEmpty && !m_backColorNormal.IsEmpty && !this.ReadOnly)
                this.BackColor = m_backColorNormal;
            base.OnLeave(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is WM_KEYDOWN: Enter moves to the next control.
            if (msg.Msg == 0x100 && keyData == Keys.Return)
            {
                Form form = this.FindForm();
                if (form != null)
                {
                    // The arguments are: forward, tab stops only, into nested containers, and wrap
                    // from last to first. Returning true consumes the key. Outside a form, Enter
                    // falls through to the base box.
                    form.SelectNextControl(this, true, true, true, true);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
