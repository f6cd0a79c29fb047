/*
 * Extends the standard combo box with focus coloring, required-value validation, prefix
 * autocomplete and Enter-key navigation, each turned on by its own property. OnEnter saves the
 * current back color and OnLeave restores it, so the two work as a pair. Item text passes through
 * OnFormat, which appends the DisplayMember2 value once that setter has enabled formatting. Typed
 * keys are matched in OnKeyPress, and Enter is caught in ProcessCmdKey before normal key handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The screens' combo box: with AutoComplete it selects the first item that starts with what
    /// was typed; DisplayMember2 adds a second field to each item's text ("DisplayMember -
    /// DisplayMember2"); MostrarListaAlEntrar opens the list on entry; Enter moves to the next
    /// control when ProcesarTeclaEnter is set.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public class Combox : System.Windows.Forms.ComboBox, IDatoRequerido
    {
        Color m_backColorFocus = Color.Empty;
        /// <summary>
        /// Back color saved on each entry and restored on leave; it stays Empty until the control
        /// is first entered.
        /// </summary>
        Color m_backColorNormal = Color.Empty;
        bool m_autoComplete;
        bool m_esRequerido;
        bool m_mostrarListaAlEntrar;
        bool m_procesarTeclaEnter;
        string m_displayMember2;
        string m_mensajeValidacion = "";

        [Description("Especifica el BackColor cuando el Control tiene el FOCO."), Category("Personalizadas")]
        public Color BackColorFocus { get { return m_backColorFocus; } set { m_backColorFocus = value; } }

        [Description("Selecciona el primer elemento que empieza con lo escrito."), Category("Personalizadas"), DefaultValue(false)]
        public bool AutoComplete { get { return m_autoComplete; } set { m_autoComplete = value; } }

        [Description("Segundo campo que se muestra junto a DisplayMember."), Category("Personalizadas"), DefaultValue(null)]
        public string DisplayMember2
        {
            get { return m_displayMember2; }
            // Formatting must be enabled for OnFormat to run, and RefreshItems re-formats the
            // items already listed so the second field shows at once.
            set { m_displayMember2 = value; this.FormattingEnabled = true; RefreshItems(); }
        }

        [Description("Indica si un control es requerido o no."), Category("Personalizadas"), DefaultValue(false)]
        public bool EsRequerido { get { return m_esRequerido; } set { m_esRequerido = value; } }

        /// <summary>
        /// SelectedIndex is -1 when no list item is chosen, so typed text that matches no item
        /// fails a required check.
        /// </summary>
        [Description("Indica si un control tiene los datos validados."), Category("Personalizadas")]
        public bool EsValido { get { return !m_esRequerido || this.SelectedIndex >= 0; } }

        [Description("Mensaje de Validación"), Category("Personalizadas"), DefaultValue("")]
        public string MensajeValidacion { get { return m_mensajeValidacion; } set { m_mensajeValidacion = value; } }

        [Description("Despliega la lista al entrar al control."), Category("Personalizadas"), DefaultValue(false)]
        public bool MostrarListaAlEntrar { get { return m_mostrarListaAlEntrar; } set { m_mostrarListaAlEntrar = value; } }

        [Description("Foco al siguiente control cuando se presiona enter."), Category("Personalizadas"), DefaultValue(false)]
        public bool ProcesarTeclaEnter { get { return m_procesarTeclaEnter; } set { m_procesarTeclaEnter = value; } }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            // e.Value already holds the DisplayMember text here; a property name that isn't found
            // leaves it unchanged. Example: "Lima" with a second field "PE" becomes "Lima - PE".
            if (!string.IsNullOrEmpty(m_displayMember2) && e.ListItem != null)
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(e.ListItem).Find(m_displayMember2, true);
                if (pd != null)
                    e.Value = Convert.ToString(e.Value) + " - " + Convert.ToString(pd.GetValue(e.ListItem));
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            m_backColorNormal = this.BackColor;
            if (!m_backColorFocus.IsEmpty)
                this.BackColor = m_backColorFocus;
            base.OnEnter(e);
            if (m_mostrarListaAlEntrar && this.Items.Count > 0)
                this.DroppedDown = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!m_backColorFocus.IsEmpty && !m_backColorNormal.IsEmpty)
                this.BackColor = m_backColorNormal;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control characters such as Backspace keep their normal editing, and DropDownList
            // style gets no matching.
            if (!m_autoComplete || e.Handled || char.IsControl(e.KeyChar) || this.DropDownStyle == ComboBoxStyle.DropDownList)
                return;
            // Prefix is the text before the caret plus the new key: with "Ma" typed and 'd'
            // pressed it is "Mad"; if "Madrid" matches, it is selected, the caret goes to 3 and
            // "rid" is highlighted so the next key overwrites it.
            string escrito = this.Text.Substring(0, this.SelectionStart) + e.KeyChar;
            int indice = this.FindString(escrito);
            if (indice >= 0)
            {
                this.SelectedIndex = indice;
                this.SelectionStart = escrito.Length;
                this.SelectionLength = this.Text.Length - escrito.Length;
                // The selection already shows the typed character, so the key is marked handled to
                // keep it from being inserted again.
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is WM_KEYDOWN.
            if (m_procesarTeclaEnter && msg.Msg == 0x100 && keyData == Keys.Return && !this.DroppedDown)
            {
                Form form = this.FindForm();
                if (form != null)
                {
                    // Moves forward through tab stops, including nested containers, and wraps from
                    // the last control to the first; returning true keeps Enter from reaching the
                    // combo box.
                    form.SelectNextControl(this, true, true, true, true);
                    return true;
                }
            }
            // Also reached while the list is open, so Enter still commits the highlighted item
            // there.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
