/*
 * Lists the procedures approved on one chosen day, optionally narrowed to a single subtype, and
 * prints them through a Crystal Reports preview. Pressing Imprimir turns the date picker into a
 * one-day range and the checked radio button into a subtype code and title suffix. It then queries
 * the remote service and maps each result into a report row. The rows, title, operator login and
 * print time go to the preview helper. The print time comes from the service once, when the form
 * is built, and is reused for every print from the same form.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Seguridad;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;


namespace Torbeto.Sim.Interfaz.Inm
{
    internal class FrmListaTramAprobRG : Form
    {
        #region "Controles..."
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label3;
        public Label lblTitulo;
        private Label label5;
        private Label label1;
        private Button btnImprimir;
        private Button cmdSalir;
        private BindingSource pagosBindingSource;
        private Label label4;
        private TextBox ctlObservaciones;
        private Combox ctlMotivoExoneracion;
        private Label label11;
        private MaskedTexto ctlFechaExoneracion;
        private Label label15;
        private Label label10;
        private Label label7;
        private GroupBox groupBox1;
        public Label lblNumTramite;
        private GroupBox groupBox2;
        private DateTimePicker dtFechaBN5;
        private Label label17;
        private RadioButton radBut3;
        private RadioButton radBut2;
        private RadioButton radBut4;
        private RadioButton radBut1;
        #endregion

        #region "Variables miembro..."
        /// <summary>
        /// Read once, when the form is built, so the printed date and time show when the form
        /// opened, not when Imprimir was pressed.
        /// </summary>
        DateTime fechaActu = Globales.ServicioRemoto.FechaActual();
        /// <summary>
        /// Replaced on every Imprimir press, so it only ever holds the result of the latest query.
        /// </summary>
        private List<EtapaTramiteInm> m_EtapaTramiteinm14= new List<EtapaTramiteInm>();
        #endregion

        #region "Eventos de Controles..."
        /// <summary>
        /// Field initializers run before this body, so the service's date call has already happened
        /// here; if it throws, the form is never created.
        /// </summary>
        public FrmListaTramAprobRG()
        {

            InitializeComponent();


        }

        /// <summary>
        /// Close also covers a modeless Show, where the button's Cancel DialogResult would not
        /// close the form.
        /// </summary>
        private void cmdSalir_Click(object sender, EventArgs e)
        {

            Close();
        }
        /// <summary>
        /// Builds one report row per procedure found for the chosen day and subtype, sets the
        /// title, operator and print time, then opens the preview.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            ReportDocument rpt = new rptEtapaTipoTramiteTraslado();
            List<EtapaTipoTramiteRpt> ltEtapaTipoTramRpt = new List<EtapaTipoTramiteRpt>();
            EtapaTipoTramiteRpt etapaTipoTramRpt;

            int intItem = 1;
            DateTime ffdesde;
            DateTime ffhasta;
            int nuSubTipoTram;
            string strSubTipoTram;
            // The range spans the one chosen day: picking 15/03 at 10:40 gives 15/03 00:00 and
            // 16/03 00:00.
            ffdesde = dtFechaBN5.Value.Date;
            ffhasta = dtFechaBN5.Value.Date;
            ffhasta = ffhasta.AddDays(1);
            // These defaults match radBut1, which starts checked. The radio buttons share
            // groupBox2, so at most one of the checks below takes effect.
            nuSubTipoTram = 1;
            strSubTipoTram = "";
            if (radBut1.Checked == true)
            {
                nuSubTipoTram = 1; 
                strSubTipoTram = "";
            }
            if (radBut2.Checked == true)
            {
                nuSubTipoTram = 58; 
                strSubTipoTram = "- CAMBIO DE CALIDAD MIGRATORIA";
            }
            if (radBut3.Checked == true)
            {
                nuSubTipoTram = 59; 
                strSubTipoTram = "- CAMBIO DE CLASE DE VISA";
            }
            if (radBut4.Checked == true)
            {
                nuSubTipoTram = 55; 
                strSubTipoTram = "- SOLICITUD DE VISA";
            }
            
            m_EtapaTramiteinm14 = Globales.ServicioRemoto.TrasladoRGLeerTramiteNUM(ffdesde, ffhasta ,nuSubTipoTram);
            // With no rows, stop before the report is filled, so no blank preview opens.
            if (m_EtapaTramiteinm14.Count == 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("No se Encontraron Registros con la Fecha : " + dtFechaBN5.Value.ToShortDateString() + " ", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
       

                foreach (EtapaTramiteInm etapaTrami in m_EtapaTramiteinm14)
                {
                    // A fresh row object per procedure keeps each list entry distinct, since the
                    // variable is reused across iterations.
                    etapaTipoTramRpt = new EtapaTipoTramiteRpt();
                    // Rows are numbered from 1 in the order the service returns them.
                    etapaTipoTramRpt.Item = intItem++;
                    etapaTipoTramRpt.NumeroTramite = etapaTrami.NumeroTramite;
                    etapaTipoTramRpt.DesTipoTramite = etapaTrami.NombreTipoTramite;
                    // The end time becomes text in the current culture's format.
                    etapaTipoTramRpt.FechaHoraFin = Convert.ToString(etapaTrami.FechaHoraFin);
                    etapaTipoTramRpt.NumeroDoc = etapaTrami.sNumeroDoc;
               
                    ltEtapaTipoTramRpt.Add(etapaTipoTramRpt);
                }

           
         
            // The parameter names below must exist in rptEtapaTipoTramiteTraslado; Crystal Reports
            // rejects an unknown name at run time.
            rpt.SetDataSource(ltEtapaTipoTramRpt);
            // The date is shown in the current culture's short format, like the message above.
            rpt.SetParameterValue("Titulo", "TRÁMITES APROBADOS EL " + dtFechaBN5.Value.ToShortDateString() + " POR LA OFICINA EJEMPLO " + strSubTipoTram);
            rpt.SetParameterValue("sOperador", Globales.UsuarioActual.Login);
            rpt.SetParameterValue("FechaImpresion", fechaActu.ToShortDateString());
            rpt.SetParameterValue("HoraImpresion", fechaActu.ToShortTimeString());

            ParametrosDevice parametros = new ParametrosDevice();

            //Para que muestre el cuadro de parametros de impresión
            parametros.MostrarDevice = true;

            // Restores the normal cursor before the preview takes over.
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            Impresion.Preliminar(parametros, rpt, this);
        }
        #endregion

        #region "Métodos de Controles..."
        #endregion


        #region "Métodos..."
        #endregion

        #region "Código del diseñador..."
        /// <summary>
        /// The designer container owns pagosBindingSource; the base call disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimum and maximum size are both 451x334, so the window cannot be resized. groupBox1
        /// sits at x 662, beyond the 445-wide client area. The four radio buttons share groupBox2,
        /// so checking one clears the others, and radBut1 starts checked. Only btnImprimir and
        /// cmdSalir have handlers; the exoneration fields, lblNumTramite and pagosBindingSource are
        /// not read by the code in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.lblTitulo = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.btnImprimir = new Button();
            this.cmdSalir = new Button();
            this.label4 = new Label();
            this.ctlObservaciones = new TextBox();
            this.label11 = new Label();
            this.label15 = new Label();
            this.label10 = new Label();
            this.label7 = new Label();
            this.groupBox1 = new GroupBox();
            this.ctlFechaExoneracion = new MaskedTexto();
            this.ctlMotivoExoneracion = new Combox();
            this.lblNumTramite = new Label();
            this.groupBox2 = new GroupBox();
            this.radBut1 = new RadioButton();
            this.radBut3 = new RadioButton();
            this.radBut2 = new RadioButton();
            this.radBut4 = new RadioButton();
            this.dtFechaBN5 = new DateTimePicker();
            this.label17 = new Label();
            this.pagosBindingSource = new BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(445, 60);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new Point(15, 33);
            this.label3.Name = "label3";
            this.label3.Size = new Size(339, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "Listado";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new Point(15, 11);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(220, 13);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Trámites con Resolución de Gerencia";
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Location = new Point(-3, 63);
            this.label5.Name = "label5";
            this.label5.Size = new Size(492, 2);
            this.label5.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Location = new Point(32, 141);
            this.label1.Name = "label1";
            this.label1.Size = new Size(192, 10);
            this.label1.TabIndex = 4;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new Point(344, 259);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(84, 33);
            this.btnImprimir.TabIndex = 15;
            this.btnImprimir.Text = "&IMPRIMIR";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.DialogResult = DialogResult.Cancel;
            this.cmdSalir.Location = new Point(217, 258);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new Size(80, 33);
            this.cmdSalir.TabIndex = 16;
            this.cmdSalir.Text = "&SALIR";
            this.cmdSalir.UseVisualStyleBackColor = true;
            this.cmdSalir.Click += new EventHandler(this.cmdSalir_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(53, 93);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Observ.   :";
            // 
            // ctlObservaciones
            // 
            this.ctlObservaciones.BackColor = Color.White;
            this.ctlObservaciones.CharacterCasing = CharacterCasing.Upper;
            this.ctlObservaciones.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctlObservaciones.Location = new Point(122, 91);
            this.ctlObservaciones.Multiline = true;
            this.ctlObservaciones.Name = "ctlObservaciones";
            this.ctlObservaciones.Size = new Size(75, 42);
            this.ctlObservaciones.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(54, 69);
            this.label11.Name = "label11";
            this.label11.Size = new Size(55, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Fecha     :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(54, 46);
            this.label15.Name = "label15";
            this.label15.Size = new Size(54, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Motivo    :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.OrangeRed;
            this.label10.Location = new Point(36, 16);
            this.label10.Name = "label10";
            this.label10.Size = new Size(161, 16);
            this.label10.TabIndex = 8;
            this.label10.Text = "Datos de Exoneración";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(200, 69);
            this.label7.Name = "label7";
            this.label7.Size = new Size(71, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "(dd/mm/yyyy)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.ctlFechaExoneracion);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ctlObservaciones);
            this.groupBox1.Controls.Add(this.ctlMotivoExoneracion);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(662, 91);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(48, 195);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // ctlFechaExoneracion
            // 
            this.ctlFechaExoneracion.BackColor = SystemColors.ActiveCaptionText;
            this.ctlFechaExoneracion.BackColorFocus = Color.Empty;
            this.ctlFechaExoneracion.BorderStyle = BorderStyle.FixedSingle;
            this.ctlFechaExoneracion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaExoneracion.ForeColor = SystemColors.ControlText;
            this.ctlFechaExoneracion.Location = new Point(123, 65);
            this.ctlFechaExoneracion.Mask = "00/00/0000";
            this.ctlFechaExoneracion.Name = "ctlFechaExoneracion";
            this.ctlFechaExoneracion.Size = new Size(70, 20);
            this.ctlFechaExoneracion.TabIndex = 12;
            this.ctlFechaExoneracion.TextAlign = HorizontalAlignment.Center;
            // 
            // ctlMotivoExoneracion
            // 
            this.ctlMotivoExoneracion.BackColorFocus = Color.Empty;
            this.ctlMotivoExoneracion.DisplayMember2 = null;
            this.ctlMotivoExoneracion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctlMotivoExoneracion.EsRequerido = true;
            this.ctlMotivoExoneracion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctlMotivoExoneracion.FormattingEnabled = true;
            this.ctlMotivoExoneracion.Location = new Point(122, 39);
            this.ctlMotivoExoneracion.MostrarListaAlEntrar = true;
            this.ctlMotivoExoneracion.Name = "ctlMotivoExoneracion";
            this.ctlMotivoExoneracion.Size = new Size(119, 21);
            this.ctlMotivoExoneracion.TabIndex = 10;
            // 
            // lblNumTramite
            // 
            this.lblNumTramite.BorderStyle = BorderStyle.Fixed3D;
            this.lblNumTramite.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNumTramite.ForeColor = Color.Black;
            this.lblNumTramite.Location = new Point(261, 189);
            this.lblNumTramite.Name = "lblNumTramite";
            this.lblNumTramite.Size = new Size(19, 10);
            this.lblNumTramite.TabIndex = 25;
            this.lblNumTramite.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radBut1);
            this.groupBox2.Controls.Add(this.radBut3);
            this.groupBox2.Controls.Add(this.radBut2);
            this.groupBox2.Controls.Add(this.radBut4);
            this.groupBox2.Location = new Point(217, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(211, 167);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ELEGIR";
            // 
            // radBut1
            // 
            this.radBut1.AutoSize = true;
            this.radBut1.Checked = true;
            this.radBut1.Location = new Point(14, 19);
            this.radBut1.Name = "radBut1";
            this.radBut1.Size = new Size(63, 17);
            this.radBut1.TabIndex = 199;
            this.radBut1.TabStop = true;
            this.radBut1.Text = "TODOS";
            this.radBut1.UseVisualStyleBackColor = true;
            // 
            // radBut3
            // 
            this.radBut3.AutoSize = true;
            this.radBut3.Location = new Point(14, 93);
            this.radBut3.Name = "radBut3";
            this.radBut3.Size = new Size(166, 17);
            this.radBut3.TabIndex = 198;
            this.radBut3.Text = "CAMBIO DE CLASE DE VISA";
            this.radBut3.UseVisualStyleBackColor = true;
            // 
            // radBut2
            // 
            this.radBut2.AutoSize = true;
            this.radBut2.Location = new Point(14, 55);
            this.radBut2.Name = "radBut2";
            this.radBut2.Size = new Size(186, 17);
            this.radBut2.TabIndex = 197;
            this.radBut2.Text = "CAMBIO CALIDAD MIGRATORIA";
            this.radBut2.UseVisualStyleBackColor = true;
            // 
            // radBut4
            // 
            this.radBut4.AutoSize = true;
            this.radBut4.Location = new Point(14, 132);
            this.radBut4.Name = "radBut4";
            this.radBut4.Size = new Size(127, 17);
            this.radBut4.TabIndex = 196;
            this.radBut4.Text = "SOLICITUD DE VISA";
            this.radBut4.UseVisualStyleBackColor = true;
            // 
            // dtFechaBN5
            // 
            this.dtFechaBN5.CalendarTrailingForeColor = SystemColors.ActiveCaptionText;
            this.dtFechaBN5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtFechaBN5.Format = DateTimePickerFormat.Short;
            this.dtFechaBN5.Location = new Point(43, 107);
            this.dtFechaBN5.Name = "dtFechaBN5";
            this.dtFechaBN5.Size = new Size(85, 21);
            this.dtFechaBN5.TabIndex = 246;
            this.dtFechaBN5.Tag = "1";
            // 
            // label17
            // 
            this.label17.Location = new Point(40, 75);
            this.label17.MaximumSize = new Size(125, 20);
            this.label17.Name = "label17";
            this.label17.Size = new Size(125, 20);
            this.label17.TabIndex = 247;
            this.label17.Text = "FECHA DE LISTADO";
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Pagos);
            // 
            // FrmListaTramAprobRG
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(445, 309);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.dtFechaBN5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblNumTramite);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(451, 334);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(451, 334);
            this.Name = "FrmListaTramAprobRG";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Listado de Trámites Aprobados con RG";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
