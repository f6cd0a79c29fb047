/*
 * A dialog that shows one payment's description, amount and currency, collects an exemption
 * reason, date and notes, and returns them as an Exoneracion. The constructor that takes a Pagos
 * fills the read-only labels from the Globales lookup tables and loads the reason list from the
 * remote service. Aceptar runs the date checks, builds the Exoneracion from the payment's fields
 * plus the entered values, stores it for ResultadoExoneracion and closes with DialogResult.OK.
 * Salir closes with Cancel and leaves the result null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal class FrmPagosExonera : Form
    {
        private IContainer components;
        private Panel panel1;
        public PictureBox imgInfo;
        private Label label3;
        public Label lblTitulo;
        public PictureBox imgWarn;
        private Label label5;
        private Label label1;
        private Button cmdAceptar;
        private Button cmdSalir;
        private BindingSource pagosBindingSource;
        public Label ctlDepPago;
        private Label label2;
        private Label label6;
        public Label ctlMontoPago;
        private Label label8;
        public Label ctlMoneda;
        private Label label4;
        private TextBox ctlObservaciones;
        private Combox ctlMotivoExoneracion;
        private Label label11;
        private MaskedTexto ctlFechaExoneracion;
        private Label label15;
        private Label ctlVencido;
        private Label label10;
        private Label label7;

        /// <summary>
        /// The payment being exempted. Only the constructor that takes a Pagos sets it, and both
        /// CargarValores and cmdAceptar_Click read it.
        /// </summary>
        private Pagos m_colPago;
        private List<MotivoExoneracion> m_colMotivosExo;

        /// <summary>
        /// Stays null until Aceptar passes validation, so callers should read ResultadoExoneracion
        /// only after the dialog returns OK.
        /// </summary>
        private Exoneracion m_exoneracion;

        public Exoneracion ResultadoExoneracion { get { return m_exoneracion; } }

        public FrmPagosExonera()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The labels and the reason list are filled here, before the form is shown, so the Load
        /// handler has nothing left to do.
        /// </summary>
        public FrmPagosExonera(Pagos m_Pago)
        {
            InitializeComponent();
            m_colPago = m_Pago;
            CargarValores();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            imgInfo = new PictureBox();
            label3 = new Label();
            lblTitulo = new Label();
            imgWarn = new PictureBox();
            label5 = new Label();
            label1 = new Label();
            cmdAceptar = new Button();
            cmdSalir = new Button();
            pagosBindingSource = new BindingSource(components);
            ctlDepPago = new Label();
            label2 = new Label();
            label6 = new Label();
            ctlMontoPago = new Label();
            label8 = new Label();
            ctlMoneda = new Label();
            label4 = new Label();
            ctlObservaciones = new TextBox();
            ctlMotivoExoneracion = new Combox();
            label11 = new Label();
            ctlFechaExoneracion = new MaskedTexto();
            label15 = new Label();
            ctlVencido = new Label();
            label10 = new Label();
            label7 = new Label();
            panel1.SuspendLayout();
            ((ISupportInitialize)imgInfo).BeginInit();
            ((ISupportInitialize)imgWarn).BeginInit();
            ((ISupportInitialize)pagosBindingSource).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(imgInfo);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(lblTitulo);
            panel1.Controls.Add(imgWarn);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(358, 63);
            panel1.TabIndex = 0;
            // 
            // imgInfo
            // 
            imgInfo.Image = Properties.Resources.ads003;
            imgInfo.Location = new Point(12, 9);
            imgInfo.Name = "imgInfo";
            imgInfo.Size = new Size(48, 39);
            imgInfo.SizeMode = PictureBoxSizeMode.StretchImage;
            imgInfo.TabIndex = 7;
            imgInfo.TabStop = false;
            // 
            // label3
            // 
            label3.Location = new Point(69, 25);
            label3.Name = "label3";
            label3.Size = new Size(339, 20);
            label3.TabIndex = 1;
            label3.Text = "Esta opción permite exonerar el pago correspondiente";
            // 
            // lblTitulo
            // 
            lblTitulo.AutoSize = true;
            lblTitulo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitulo.Location = new Point(69, 11);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(134, 13);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Exoneración de Pagos";
            // 
            // imgWarn
            // 
            imgWarn.Location = new Point(12, 8);
            imgWarn.Name = "imgWarn";
            imgWarn.Size = new Size(24, 23);
            imgWarn.SizeMode = PictureBoxSizeMode.StretchImage;
            imgWarn.TabIndex = 8;
            imgWarn.TabStop = false;
            imgWarn.Visible = false;
            // 
            // label5
            // 
            label5.BorderStyle = BorderStyle.Fixed3D;
            label5.Location = new Point(-3, 63);
            label5.Name = "label5";
            label5.Size = new Size(492, 2);
            label5.TabIndex = 2;
            // 
            // label1
            // 
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.Location = new Point(-2, 284);
            label1.Name = "label1";
            label1.Size = new Size(362, 2);
            label1.TabIndex = 4;
            // 
            // cmdAceptar
            // 
            cmdAceptar.Location = new Point(97, 292);
            cmdAceptar.Name = "cmdAceptar";
            cmdAceptar.Size = new Size(75, 25);
            cmdAceptar.TabIndex = 15;
            cmdAceptar.Text = "&Aceptar";
            cmdAceptar.UseVisualStyleBackColor = true;
            cmdAceptar.Click += new EventHandler(cmdAceptar_Click);
            // 
            // cmdSalir
            // 
            cmdSalir.DialogResult = DialogResult.Cancel;
            cmdSalir.Location = new Point(178, 292);
            cmdSalir.Name = "cmdSalir";
            cmdSalir.Size = new Size(75, 25);
            cmdSalir.TabIndex = 16;
            cmdSalir.Text = "&Salir";
            cmdSalir.UseVisualStyleBackColor = true;
            // 
            // pagosBindingSource
            // 
            pagosBindingSource.DataSource = typeof(Pagos);
            // 
            // ctlDepPago
            // 
            ctlDepPago.BorderStyle = BorderStyle.Fixed3D;
            ctlDepPago.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctlDepPago.ForeColor = Color.Black;
            ctlDepPago.Location = new Point(90, 91);
            ctlDepPago.Name = "ctlDepPago";
            ctlDepPago.Size = new Size(249, 21);
            ctlDepPago.TabIndex = 3;
            ctlDepPago.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 95);
            label2.Name = "label2";
            label2.Size = new Size(72, 13);
            label2.TabIndex = 2;
            label2.Text = "Desc. Pago  :";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(13, 125);
            label6.Name = "label6";
            label6.Size = new Size(71, 13);
            label6.TabIndex = 4;
            label6.Text = "Monto Pago :";
            // 
            // ctlMontoPago
            // 
            ctlMontoPago.BorderStyle = BorderStyle.Fixed3D;
            ctlMontoPago.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctlMontoPago.ForeColor = Color.Black;
            ctlMontoPago.Location = new Point(90, 121);
            ctlMontoPago.Name = "ctlMontoPago";
            ctlMontoPago.Size = new Size(99, 21);
            ctlMontoPago.TabIndex = 5;
            ctlMontoPago.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(193, 125);
            label8.Name = "label8";
            label8.Size = new Size(52, 13);
            label8.TabIndex = 6;
            label8.Text = "Moneda :";
            // 
            // ctlMoneda
            // 
            ctlMoneda.BorderStyle = BorderStyle.Fixed3D;
            ctlMoneda.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctlMoneda.ForeColor = Color.Black;
            ctlMoneda.Location = new Point(251, 121);
            ctlMoneda.Name = "ctlMoneda";
            ctlMoneda.Size = new Size(88, 21);
            ctlMoneda.TabIndex = 7;
            ctlMoneda.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(19, 228);
            label4.Name = "label4";
            label4.Size = new Size(56, 13);
            label4.TabIndex = 13;
            label4.Text = "Observ.   :";
            // 
            // ctlObservaciones
            // 
            ctlObservaciones.BackColor = Color.White;
            ctlObservaciones.CharacterCasing = CharacterCasing.Upper;
            ctlObservaciones.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctlObservaciones.Location = new Point(88, 226);
            ctlObservaciones.Multiline = true;
            ctlObservaciones.Name = "ctlObservaciones";
            ctlObservaciones.Size = new Size(245, 42);
            ctlObservaciones.TabIndex = 14;
            // 
            // ctlMotivoExoneracion
            // 
            ctlMotivoExoneracion.BackColorFocus = Color.Empty;
            ctlMotivoExoneracion.DisplayMember2 = null;
            ctlMotivoExoneracion.DropDownStyle = ComboBoxStyle.DropDownList;
            ctlMotivoExoneracion.EsRequerido = true;
            ctlMotivoExoneracion.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctlMotivoExoneracion.FormattingEnabled = true;
            ctlMotivoExoneracion.Location = new Point(88, 174);
            ctlMotivoExoneracion.MostrarListaAlEntrar = true;
            ctlMotivoExoneracion.Name = "ctlMotivoExoneracion";
            ctlMotivoExoneracion.Size = new Size(182, 21);
            ctlMotivoExoneracion.TabIndex = 10;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(20, 204);
            label11.Name = "label11";
            label11.Size = new Size(55, 13);
            label11.TabIndex = 11;
            label11.Text = "Fecha     :";
            // 
            // ctlFechaExoneracion
            // 
            ctlFechaExoneracion.BackColor = SystemColors.ActiveCaptionText;
            ctlFechaExoneracion.BackColorFocus = Color.Empty;
            ctlFechaExoneracion.BorderStyle = BorderStyle.FixedSingle;
            ctlFechaExoneracion.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ctlFechaExoneracion.ForeColor = SystemColors.ControlText;
            ctlFechaExoneracion.Location = new Point(89, 200);
            ctlFechaExoneracion.Mask = "00/00/0000";
            ctlFechaExoneracion.Name = "ctlFechaExoneracion";
            ctlFechaExoneracion.Size = new Size(70, 20);
            ctlFechaExoneracion.TabIndex = 12;
            ctlFechaExoneracion.TextAlign = HorizontalAlignment.Center;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(20, 181);
            label15.Name = "label15";
            label15.Size = new Size(54, 13);
            label15.TabIndex = 9;
            label15.Text = "Motivo    :";
            // 
            // ctlVencido
            // 
            ctlVencido.AutoSize = true;
            ctlVencido.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            ctlVencido.ForeColor = Color.Blue;
            ctlVencido.Location = new Point(2, 68);
            ctlVencido.Name = "ctlVencido";
            ctlVencido.Size = new Size(112, 16);
            ctlVencido.TabIndex = 1;
            ctlVencido.Text = "Datos de Pago";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label10.ForeColor = Color.OrangeRed;
            label10.Location = new Point(2, 151);
            label10.Name = "label10";
            label10.Size = new Size(161, 16);
            label10.TabIndex = 8;
            label10.Text = "Datos de Exoneración";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(166, 204);
            label7.Name = "label7";
            label7.Size = new Size(71, 13);
            label7.TabIndex = 11;
            label7.Text = "(dd/mm/yyyy)";
            // 
            // FrmPagosExonera
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(358, 332);
            Controls.Add(label10);
            Controls.Add(ctlVencido);
            Controls.Add(label4);
            Controls.Add(ctlObservaciones);
            Controls.Add(ctlMotivoExoneracion);
            Controls.Add(label7);
            Controls.Add(label11);
            Controls.Add(ctlFechaExoneracion);
            Controls.Add(label15);
            Controls.Add(label8);
            Controls.Add(label6);
            Controls.Add(ctlMoneda);
            Controls.Add(ctlMontoPago);
            Controls.Add(ctlDepPago);
            Controls.Add(label2);
            Controls.Add(cmdSalir);
            Controls.Add(cmdAceptar);
            Controls.Add(label1);
            Controls.Add(label5);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmPagosExonera";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Exoneración de Pagos";
            Load += new EventHandler(FrmPagosExonera_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)imgInfo).EndInit();
            ((ISupportInitialize)imgWarn).EndInit();
            ((ISupportInitialize)pagosBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Runs three checks in order and stops at the first failure, showing a message, focusing
        /// the date box and returning false. The date must parse with the current culture, must not
        /// be after the local machine's date, and its year must be 2000 or later. For example, a
        /// valid "10/05/1999" passes the first two checks but fails on the year.
        /// </summary>
        private bool Validar()
        {
            bool result = false;
            DateTime fec;
            var dFechaActual = Globales.ServicioRemoto.FechaActual();
            var dFecha = dFechaActual.Date;

            if (DateTime.TryParse(ctlFechaExoneracion.Text, out fec))
            {

                DateTime dfec = DateTime.Parse(ctlFechaExoneracion.Text);

                if (dfec.Date > DateTime.Today)
                {
                    MessageBox.Show("La fecha de exoneración no puede ser mayor a la fecha Actual", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFechaExoneracion.Focus();
                    return false;
                }

                if (DateTime.Parse(ctlFechaExoneracion.Text).Year < 2000)
                {
                    MessageBox.Show("La fecha de Exoneracion no puede ser menor al Año 2000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFechaExoneracion.Focus();
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Fecha de Exoneracion inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlFechaExoneracion.Focus();
                return false;
            }

            result = true;

            return result;
        }

        /// <summary>
        /// The payment's IdTipoPago and IdMoneda index the Globales master tables to get the
        /// description and currency code. Any exception, such as a missing key or a failed service
        /// call, is passed to SimException.LanzarError.
        /// </summary>
        private void CargarValores()
        {

            try
            {
                ctlDepPago.Text = Globales.TipoPagoMaestro[m_colPago.IdTipoPago].Descripcion;
                ctlMontoPago.Text = m_colPago.Importe.ToString();
                ctlMoneda.Text = Globales.MonedaMaestro[m_colPago.IdMoneda].Sigla;

                m_colMotivosExo = Globales.ServicioRemoto.MotivoExoneracionListar();
                ctlMotivoExoneracion.DataSource = m_colMotivosExo;
                // With ValueMember set, SelectedValue is the chosen reason's IdMotivoExoneracion,
                // which Aceptar converts to an int.
                ctlMotivoExoneracion.ValueMember = ("IdMotivoExoneracion");
                ctlMotivoExoneracion.DisplayMember = ("Descripcion");
            }
            catch (Exception excepcion)
            {
                SimException.LanzarError(excepcion);
            }
        }

        private void FrmPagosExonera_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the result only when Validar passes, so the date conversion below gets text that
        /// has already parsed.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (!Validar()) return;

            // Type, amount and currency are copied unchanged from the payment. Reason, date (time
            // part dropped) and notes come from the controls.
            Exoneracion obj = new Exoneracion(null,
                                              m_colPago.IdTipoPago,
                                              Convert.ToInt32(ctlMotivoExoneracion.SelectedValue),
                                              m_colPago.Importe,
                                              m_colPago.IdMoneda,
                                              Convert.ToDateTime(ctlFechaExoneracion.Text).Date,
                                              ctlObservaciones.Text,
                                              true);
            m_exoneracion = obj;

            // Setting DialogResult to OK is what tells the caller to read ResultadoExoneracion.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Repeats Validar's date checks without returning a result, moving focus back to the date
        /// box after the message.
        /// </summary>
        private void ctlFechaExoneracion_Validated(object sender, EventArgs e)
        {
            DateTime fec;
            var dFechaActual = Globales.ServicioRemoto.FechaActual();
            var dFecha = dFechaActual.Date;

            if (DateTime.TryParse(ctlFechaExoneracion.Text, out fec))
            {

                DateTime dfec = DateTime.Parse(ctlFechaExoneracion.Text);

                if (dfec.Date > DateTime.Today)
                {
                    MessageBox.Show("La fecha de exoneración no puede ser mayor a la fecha Actual", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFechaExoneracion.Focus();
                    return;
                }

                if (DateTime.Parse(ctlFechaExoneracion.Text).Year < 2000)
                {
                    MessageBox.Show("La fecha de Exoneracion no puede ser menor al Año 2000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ctlFechaExoneracion.Focus();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Fecha de Exoneracion inválida", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ctlFechaExoneracion.Focus();
                return;
            }
        }
    }
}
