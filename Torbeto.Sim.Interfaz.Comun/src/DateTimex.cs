/*
 * A DateTimePicker that can hold an empty date. A single-space CustomFormat and the Tag text
 * "NULL" mark that state, and the underlying Value stays set to today. Setting Valor to null, a
 * failed Valor assignment, or the Delete key all enter the empty state, first saving any non-blank
 * CustomFormat in m_oldCustomFormat. Typing a digit, one of the shortcut letters or opening the
 * drop-down restores the saved format and clears the marker. Valor reports the empty state as
 * DateTime.MinValue, which is what EsValido checks for required controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace Torbeto.Sim.Interfaz.Comun
{
    [ToolboxBitmap(typeof(System.Windows.Forms.DateTimePicker))]
    public class DateTimex : System.Windows.Forms.DateTimePicker, IDatoRequerido
    {
        #region Atributos

        Color mcolBackColorFocus;
        bool m_esRequerido;
        bool m_esValido;
        bool m_tabToEnter = true;
        string m_mensajeValidacion = "";
        /// <summary>
        /// Last non-blank CustomFormat, saved before blanking so it can be restored when the user
        /// starts entering a date again.
        /// </summary>
        string m_oldCustomFormat = "";

        #endregion



        #region Constructor

        public DateTimex()
        {
            Format = DateTimePickerFormat.Short;
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Especifica el BackColor cuando el Control tiene el FOCO.
        /// </summary>
        [Description("Especifica el BackColor cuando el Control tiene el FOCO."), Category("Personalizadas")]
        public System.Drawing.Color BackColorFocus
        {
            get { return this.mcolBackColorFocus; }
            set { this.mcolBackColorFocus = value; }
        }


        /// <summary>
        /// Indica si se debe hacer TAB al siguiente control cuando se presiona ENTER.
        /// </summary>
        [Description("Foco al siguiente control cuando se presiona enter."), Category("Personalizadas"), DefaultValue(true)]
        public bool TabToEnter
        {
            get { return m_tabToEnter; }
            set { m_tabToEnter = value; }
        }

        /// <summary>
        /// Indica si un control es requerido o no.
        /// </summary>
        [Description("Indica si un control es requerido o no."), Category("Personalizadas"), DefaultValue(false)]
        public bool EsRequerido
        {
            get { return m_esRequerido; }
            set { m_esRequerido = value; }
        }

        /// <summary>
        /// Indica si un control tiene los datos validados.
        /// </summary>
        [Description("Indica si un control tiene los datos validados."), Category("Personalizadas")]
        public bool EsValido
        {
            get
            {
                if (m_esRequerido)
                {
                    // Valor yields MinValue when the control is in the empty state, so a required
                    // control is invalid exactly while it is empty.
                    if ((DateTime)Valor == DateTime.MinValue)
                        m_esValido = false;
                    else
                        m_esValido = true;
                }
                else
                    m_esValido = true;
                return m_esValido;
            }
        }

        /// <summary>
        /// Texto.
        /// </summary>
        [Description("Texto"), Category("Personalizadas"), DefaultValue("")]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Guarda el mensaje que va a salir en caso de que esste vacio. 
        /// </summary>
        [Description("Mensaje de Validación"), Category("Personalizadas"), DefaultValue("")]
        public string MensajeValidacion
        {
            get { return m_mensajeValidacion; }
            set { m_mensajeValidacion = value; }
        }

        /// <summary>
        /// Valor
        /// </summary>
        [Description("Valor personalizado"), Category("Personalizadas"), DefaultValue("")]
        public Object Valor
        {
            get
            {
                // Tag doubles as the empty marker; any Tag other than "NULL" is treated as holding
                // a real date.
                if (this.Tag == null)
                    return this.Value;
                if (this.Tag.ToString() == "NULL")
                    return DateTime.MinValue;
                return this.Value;
            }
            set
            {
                try
                {
                    if (value == null)
                    {
                        if (this.CustomFormat != null && this.CustomFormat.Trim() != "")
                            m_oldCustomFormat = this.CustomFormat;
                        // Value cannot be left empty on a DateTimePicker, so the empty state is
                        // shown through the blank format and Tag while Value keeps today's date.
                        this.CustomFormat = " ";
                        this.Tag = "NULL";
                        this.Value = DateTime.Today;
                        Refresh();
                    }
                    else
                    {
                        if (this.CustomFormat != null && this.CustomFormat.Trim() != "")
                            m_oldCustomFormat = this.CustomFormat;
                        this.Tag = null;
                        // Only the date part is stored; any time of day in the assigned value is
                        // dropped.
                        this.Value = ((DateTime)(value)).Date;
                        base.Refresh();
                    }
                }
                catch
                {
                    // Any failure above, such as a value that is not a DateTime or one outside
                    // MinDate–MaxDate, falls back to the empty state instead of propagating.
                    if (this.CustomFormat != null && this.CustomFormat.Trim() != "")
                        m_oldCustomFormat = this.CustomFormat;
                    this.CustomFormat = " ";
                    this.Tag = "NULL";
                    this.Value = DateTime.Today;
                    Refresh();
                }
            }
        }



        #endregion

        #region Eventos Control

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            // A required control with empty Text is invalid regardless of e.Cancel, and the event
            // is not cancelled here.
            if (this.m_esRequerido && this.Text == "")
            {
                this.m_esValido = false;
                return;
            }
            m_esValido = !e.Cancel;
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x100 is the Win32 WM_KEYDOWN message; Enter is replaced by a simulated Tab and
            // returning true stops the picker from handling Enter itself.
            if (m_tabToEnter && msg.Msg == 0x100 && keyData == Keys.Return)
            {
                Funciones.Pulsar_Tecla(Keys.Tab);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            // Nothing is restored when no format was ever saved, so a control that never had a
            // non-blank CustomFormat keeps its current one.
            if (this.m_oldCustomFormat != "")
            {
                if (Tag == null)
                {
                    CustomFormat = m_oldCustomFormat;
                    // A value still at MinDate is moved to today before the calendar opens.
                    if (this.Value == MinDate)
                    {
                        this.Value = DateTime.Today;
                    }
                    Tag = null;
                }
                else if (Tag.ToString() == "NULL")
                {
                    CustomFormat = m_oldCustomFormat;
                    this.Value = DateTime.Today;
                    Tag = null;
                }
            }
            base.OnDropDown(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete clears the date the same way as assigning null to Valor.
            if (e.KeyCode == Keys.Delete)
            {
                if (CustomFormat != null && CustomFormat.Trim() != "")
                    this.m_oldCustomFormat = CustomFormat;
                CustomFormat = " ";
                Tag = "NULL";
                Value = DateTime.Today;
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Up)
            {
                try
                {
                    // Moving past MaxDate or MinDate throws, so the value is clamped to that bound
                    // instead.
                    Value = Value.AddDays(1);
                }
                catch
                {
                    Value = MaxDate;
                }
                e.Handled = true;
            }
            // The digit branch below is the else of this Down check, so it is reached only for
            // keys other than Down.
            if (e.KeyCode == Keys.Down)
            {
                try
                {
                    Value = Value.AddDays(-1);
                }
                catch
                {
                    Value = MinDate;
                }
                e.Handled = true;
            }
            else if (CustomFormat == " " && ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105)))
            {
                // Key values 48–57 are top-row digits and 96–105 keypad digits; typing one while
                // empty restores the saved format so the digit edits a visible date.
                CustomFormat = this.m_oldCustomFormat;
                Tag = null;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            String keypress = e.KeyChar.ToString().ToUpper();
            // These five letters act as date shortcuts, so they also leave the empty state before
            // the new value is set.
            if (CustomFormat == " " && (keypress == "T" || keypress == "M" || keypress == "H" || keypress == "Y" || keypress == "R"))
            {
                CustomFormat = this.m_oldCustomFormat;
                Tag = null;
            }
            if (keypress == "T")
            {
                Value = DateTime.Today;
                e.Handled = true;
            }
            if (keypress == "M")
            {
                // First day of the current month, built as dd/MM/yyyy text; month 3 is padded to
                // "03" so the exact pattern matches.
                Value = DateTime.ParseExact("01/" + Value.Month.ToString().PadLeft(2, '0') + "/" + Value.Year.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                e.Handled = true;
            }
            if (keypress == "H")
            {
                // Last day of the current month via DaysInMonth, which gives 29 for February in a
                // leap year and 28 otherwise.
                Value = DateTime.ParseExact(DateTime.DaysInMonth(Value.Year, Value.Month).ToString() + "/" + Value.Month.ToString().PadLeft(2, '0') + "/" + Value.Year.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                e.Handled = true;
            }
            if (keypress == "Y")
            {
                // First day of the current year.
                Value = DateTime.ParseExact("01/01/" + Value.Year.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                e.Handled = true;
            }
            if (keypress == "R")
            {
                // Last day of the current year.
                Value = DateTime.ParseExact("31/12/" + Value.Year.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                e.Handled = true;
            }
            // The base handler still runs for shortcut keys; e.Handled tells it the key was
            // already used.
            base.OnKeyPress(e);
        }

        #endregion
    }
}
