/*
 * A text box that filters typed characters, handles Enter and auto-advances, and keeps its colours
 * in step with focus and enabled or read-only state. Each keystroke passes OnKeyPress, which asks
 * Validaciones for the TipoContenido and then checks the optional character list set by
 * getCaracteresPermitidos. Enter is caught earlier, in ProcessCmdKey, and OnTextChanged moves on
 * once MaxLength is reached. OnEnter, OnLeave and AplicarColores share m_backColorNormal and
 * m_foreColorNormal, which are captured once, the first time either method runs. EsRequerido,
 * EsValido and MensajeValidacion let a form check required fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The screens' text box: takes only the characters its TipoContenido allows, colours itself
    /// while focused (BackColorFocus) and while disabled (DisabledBackColor/DisabledForeColor),
    /// moves to the next control on Enter and, with TabToMaxLength, when MaxLength is reached.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class Texto : System.Windows.Forms.TextBox, IDatoRequerido
    {
        #region Atributos

        Color m_backColorFocus = Color.Empty;
        /// <summary>
        /// Stays empty until the first OnEnter or AplicarColores call captures the colours in use
        /// at that moment. After that it is never refreshed, so a BackColor set later is not what
        /// gets restored.
        /// </summary>
        Color m_backColorNormal = Color.Empty;
        Color m_disabledBackColor = Color.Empty;
        Color m_disabledForeColor = Color.Empty;
        Color m_foreColorNormal = Color.Empty;
        bool m_esRequerido;
        bool m_tabToEnter = true;
        bool m_tabToMaxLength;
        bool m_procesarTeclaEnter;
        bool m_selectOnEntry = true;
        int m_margenIzquierdo;
        string m_mensajeValidacion = "";
        string m_comment = "";
        /// <summary>
        /// When null, no extra restriction applies. Otherwise it is the concatenation built by
        /// getCaracteresPermitidos.
        /// </summary>
        string m_caracteresPermitidos;
        TipoContenidoEmum m_tipoContenido = TipoContenidoEmum.Ninguno;

        #endregion

        #region Propiedades

        [Description("Especifica el BackColor cuando el Control tiene el FOCO."), Category("Personalizadas")]
        public Color BackColorFocus { get { return m_backColorFocus; } set { m_backColorFocus = value; } }

        [Description("BackColor cuando el control está deshabilitado o es de solo lectura."), Category("Personalizadas")]
        public Color DisabledBackColor { get { return m_disabledBackColor; } set { m_disabledBackColor = value; AplicarColores(); } }

        [Description("ForeColor cuando el control está deshabilitado o es de solo lectura."), Category("Personalizadas")]
        public Color DisabledForeColor { get { return m_disabledForeColor; } set { m_disabledForeColor = value; AplicarColores(); } }

        [Description("Comentario libre."), Category("Personalizadas"), DefaultValue("")]
        public string Comment { get { return m_comment; } set { m_comment = value; } }

        [Description("Indica si un control es requerido o no."), Category("Personalizadas"), DefaultValue(false)]
        public bool EsRequerido { get { return m_esRequerido; } set { m_esRequerido = value; } }

        /// <summary>
        /// Trim makes a required box that holds only spaces invalid. A box that is not required is
        /// always valid.
        /// </summary>
        [Description("Indica si un control tiene los datos validados."), Category("Personalizadas")]
        public bool EsValido { get { return !m_esRequerido || this.Text.Trim() != ""; } }

        [Description("Mensaje de Validación"), Category("Personalizadas"), DefaultValue("")]
        public string MensajeValidacion { get { return m_mensajeValidacion; } set { m_mensajeValidacion = value; } }

        [Description("Foco al siguiente control cuando se presiona enter."), Category("Personalizadas"), DefaultValue(true)]
        public bool TabToEnter { get { return m_tabToEnter; } set { m_tabToEnter = value; } }

        [Description("Foco al siguiente control al llegar a MaxLength."), Category("Personalizadas"), DefaultValue(false)]
        public bool TabToMaxLength { get { return m_tabToMaxLength; } set { m_tabToMaxLength = value; } }

        /// <summary>
        /// When true, Enter reaches the control's KeyDown handlers before focus moves on.
        /// </summary>
        [Description("Entrega la tecla ENTER al evento KeyDown."), Category("Personalizadas"), DefaultValue(false)]
        public bool ProcesarTeclaEnter { get { return m_procesarTeclaEnter; } set { m_procesarTeclaEnter = value; } }

        [Description("Selecciona todo el texto al entrar."), Category("Personalizadas"), DefaultValue(true)]
        public bool SelectOnEntry { get { return m_selectOnEntry; } set { m_selectOnEntry = value; } }

        [Description("Margen izquierdo del texto, en pixeles."), Category("Personalizadas"), DefaultValue(0)]
        public int MargenIzquierdo { get { return m_margenIzquierdo; } set { m_margenIzquierdo = value; } }

        [Description("Tipo de contenido que acepta el control."), Category("Personalizadas")]
        public TipoContenidoEmum TipoContenido
        {
            get { return m_tipoContenido; }
            set
            {
                m_tipoContenido = value;
                // Only these four kinds force upper case. Switching later to any other kind leaves
                // CharacterCasing as it was.
                if (value == TipoContenidoEmum.TodoMayusculas || value == TipoContenidoEmum.OCRB
                    || value == TipoContenidoEmum.OCRBIngresoMaquina || value == TipoContenidoEmum.OCRBIngresoSinNumeros)
                    this.CharacterCasing = CharacterCasing.Upper;
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Restricts typing to the characters that occur in the given values, e.g. the years
        /// "1980".."2039" let only digits through.
        /// </summary>
        public void getCaracteresPermitidos(string[] valores)
        {
            // string.Concat joins the values, so {"1980","2039"} becomes "19802039" and OnKeyPress
            // checks membership with IndexOf. Repeated characters do no harm. An empty array
            // yields "", which blocks every non-control character. Passing null lifts the
            // restriction.
            m_caracteresPermitidos = valores == null ? null : string.Concat(valores);
        }

        private void AplicarColores()
        {
            // The first call records the current colours as the normal ones. Because the property
            // setters call this method, setting DisabledBackColor in the designer can be what
            // captures them.
            if (m_backColorNormal.IsEmpty)
            {
                m_backColorNormal = base.BackColor;
                m_foreColorNormal = base.ForeColor;
            }
            // Disabled and read-only are treated alike. For example, ReadOnly with
            // DisabledBackColor set shows that colour. With it empty, the back colour is left
            // unchanged.
            bool inactivo = !this.Enabled || this.ReadOnly;
            if (inactivo && !m_disabledBackColor.IsEmpty)
                base.BackColor = m_disabledBackColor;
            else if (!inactivo && !this.Focused)
                base.BackColor = m_backColorNormal;
            // The fore colour is restored whenever the box becomes active again, whether or not a
            // disabled fore colour was set.
            if (inactivo && !m_disabledForeColor.IsEmpty)
                base.ForeColor = m_disabledForeColor;
            else if (!inactivo)
                base.ForeColor = m_foreColorNormal;
        }

        private void SiguienteControl()
        {
            Form form = this.FindForm();
            if (form != null)
                form.SelectNextControl(this, true, true, true, true);
        }

        #endregion

        #region Eventos Control

        protected override void OnEnter(EventArgs e)
        {
            // The capture uses the same guard as AplicarColores, so whichever of the two runs
            // first fixes the normal colours for good.
            if (m_backColorNormal.IsEmpty)
            {
                m_backColorNormal = this.BackColor;
                m_foreColorNormal = this.ForeColor;
            }
            // A read-only box keeps its disabled or normal colour while focused.
            if (!m_backColorFocus.IsEmpty && !this.ReadOnly)
                base.BackColor = m_backColorFocus;
            if (m_selectOnEntry)
                this.SelectAll();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // m_backColorNormal is checked too, so the box never restores an uncaptured empty
            // colour.
            if (!m_backColorFocus.IsEmpty && !m_backColorNormal.IsEmpty && !this.ReadOnly)
                base.BackColor = m_backColorNormal;
            base.OnLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // This runs before the base call, so the colours are already correct when the
            // EnabledChanged handlers see the control.
            AplicarColores();
            base.OnEnabledChanged(e);
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            AplicarColores();
            base.OnReadOnlyChanged(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is WM_KEYDOWN. Enter on a single-line box moves to the next control.
            if (msg.Msg == 0x100 && keyData == Keys.Return && !this.Multiline)
            {
                if (m_procesarTeclaEnter)
                {
                    // The synthetic KeyDown lets a form handler react to Enter. If the handler
                    // sets Handled, focus stays in the box and the key is consumed.
                    KeyEventArgs ke = new KeyEventArgs(keyData);
                    OnKeyDown(ke);
                    if (ke.Handled)
                        return true;
                }
                // ProcesarTeclaEnter moves focus on even when TabToEnter is false. Returning true
                // consumes Enter whether or not FindForm returned a form, so the form's own Enter
                // handling never sees it.
                if (m_tabToEnter || m_procesarTeclaEnter)
                {
                    SiguienteControl();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                char c = this.CharacterCasing == CharacterCasing.Upper ? char.ToUpper(e.KeyChar) : e.KeyChar;
                // A character must pass both the content-kind check and the optional list. Setting
                // Handled drops the character. Control characters such as Backspace always pass.
                if (!Validaciones.CaracterPermitido(c, m_tipoContenido))
                    e.Handled = true;
                else if (m_caracteresPermitidos != null && m_caracteresPermitidos.IndexOf(c) < 0)
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The base call comes first, so TextChanged handlers run before focus leaves the box.
            base.OnTextChanged(e);
            // Focused keeps a programmatic Text assignment from moving focus. For example, with
            // MaxLength 8, typing the eighth character moves focus to the next control.
            if (m_tabToMaxLength && this.Focused && this.MaxLength > 0 && this.TextLength >= this.MaxLength)
                SiguienteControl();
        }

        #endregion
    }
}
