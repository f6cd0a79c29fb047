using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun.PEBS
{
    partial class frmConceptoPago
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbConceptoPago = new System.Windows.Forms.GroupBox();
            this.txtNumDias = new Texto();
            this.checkFecha = new System.Windows.Forms.CheckBox();
            this.ctlNomPais = new Texto();
            this.ctlIdPais = new Texto();
            this.txtCodTributario = new System.Windows.Forms.TextBox();
            this.txtImporte = new System.Windows.Forms.TextBox();
            this.checkPagoUnico = new System.Windows.Forms.CheckBox();
            this.checkPermanenciaRegular = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAdjuntarDoc = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNumDocumento = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtObservacion = new System.Windows.Forms.TextBox();
            this.lblDocumento = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboMotivo = new System.Windows.Forms.ComboBox();
            this.lblFecFin = new System.Windows.Forms.Label();
            this.cboDocumento = new System.Windows.Forms.ComboBox();
            this.btnAdjuntar = new System.Windows.Forms.Button();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.cboMoneda = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblNumDias = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSalir = new System.Windows.Forms.Button();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.grbConceptoPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // grbConceptoPago
            // 
            this.grbConceptoPago.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grbConceptoPago.AutoSize = true;
            this.grbConceptoPago.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grbConceptoPago.Controls.Add(this.txtNumDias);
            this.grbConceptoPago.Controls.Add(this.checkFecha);
            this.grbConceptoPago.Controls.Add(this.ctlNomPais);
            this.grbConceptoPago.Controls.Add(this.ctlIdPais);
            this.grbConceptoPago.Controls.Add(this.txtCodTributario);
            this.grbConceptoPago.Controls.Add(this.txtImporte);
            this.grbConceptoPago.Controls.Add(this.checkPagoUnico);
            this.grbConceptoPago.Controls.Add(this.checkPermanenciaRegular);
            this.grbConceptoPago.Controls.Add(this.label1);
            this.grbConceptoPago.Controls.Add(this.dtpFechaFin);
            this.grbConceptoPago.Controls.Add(this.label2);
            this.grbConceptoPago.Controls.Add(this.dtpFechaInicio);
            this.grbConceptoPago.Controls.Add(this.label3);
            this.grbConceptoPago.Controls.Add(this.txtAdjuntarDoc);
            this.grbConceptoPago.Controls.Add(this.label9);
            this.grbConceptoPago.Controls.Add(this.txtDescripcion);
            this.grbConceptoPago.Controls.Add(this.label4);
            this.grbConceptoPago.Controls.Add(this.txtNumDocumento);
            this.grbConceptoPago.Controls.Add(this.label5);
            this.grbConceptoPago.Controls.Add(this.label11);
            this.grbConceptoPago.Controls.Add(this.txtObservacion);
            this.grbConceptoPago.Controls.Add(this.lblDocumento);
            this.grbConceptoPago.Controls.Add(this.label12);
            this.grbConceptoPago.Controls.Add(this.label8);
            this.grbConceptoPago.Controls.Add(this.cboMotivo);
            this.grbConceptoPago.Controls.Add(this.lblFecFin);
            this.grbConceptoPago.Controls.Add(this.cboDocumento);
            this.grbConceptoPago.Controls.Add(this.btnAdjuntar);
            this.grbConceptoPago.Controls.Add(this.cboPeriodo);
            this.grbConceptoPago.Controls.Add(this.cboMoneda);
            this.grbConceptoPago.Controls.Add(this.label10);
            this.grbConceptoPago.Controls.Add(this.lblNumDias);
            this.grbConceptoPago.Controls.Add(this.label7);
            this.grbConceptoPago.Location = new System.Drawing.Point(11, 4);
            this.grbConceptoPago.Name = "grbConceptoPago";
            this.grbConceptoPago.Size = new System.Drawing.Size(577, 404);
            this.grbConceptoPago.TabIndex = 16;
            this.grbConceptoPago.TabStop = false;
            // 
            // txtNumDias
            // 
            this.txtNumDias.BackColorFocus = System.Drawing.Color.Empty;
            this.txtNumDias.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumDias.Comment = "";
            this.txtNumDias.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtNumDias.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtNumDias.Location = new System.Drawing.Point(439, 236);
            this.txtNumDias.MaxLength = 4;
            this.txtNumDias.Name = "txtNumDias";
            this.txtNumDias.Size = new System.Drawing.Size(75, 20);
            this.txtNumDias.TabIndex = 23;
            this.txtNumDias.TipoContenido = TipoContenidoEmum.SoloNumeros;
            // 
            // checkFecha
            // 
            this.checkFecha.AutoSize = true;
            this.checkFecha.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkFecha.ForeColor = System.Drawing.Color.MidnightBlue;
            this.checkFecha.Location = new System.Drawing.Point(439, 175);
            this.checkFecha.Name = "checkFecha";
            this.checkFecha.Size = new System.Drawing.Size(120, 18);
            this.checkFecha.TabIndex = 20;
            this.checkFecha.Text = "SIN FECHA LÍMITE";
            this.checkFecha.UseVisualStyleBackColor = true;
            this.checkFecha.CheckedChanged += new System.EventHandler(this.checkFecha_CheckedChanged);
            // 
            // ctlNomPais
            // 
            this.ctlNomPais.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNomPais.Comment = "";
            this.ctlNomPais.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNomPais.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNomPais.Location = new System.Drawing.Point(127, 65);
            this.ctlNomPais.Name = "ctlNomPais";
            this.ctlNomPais.ReadOnly = true;
            this.ctlNomPais.Size = new System.Drawing.Size(194, 20);
            this.ctlNomPais.TabIndex = 19;
            this.ctlNomPais.TabStop = false;
            this.ctlNomPais.TextChanged += new System.EventHandler(this.ctlNomPais_TextChanged);
            // 
            // ctlIdPais
            // 
            this.ctlIdPais.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlIdPais.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlIdPais.Comment = "";
            this.ctlIdPais.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlIdPais.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlIdPais.Location = new System.Drawing.Point(127, 42);
            this.ctlIdPais.MaxLength = 3;
            this.ctlIdPais.Name = "ctlIdPais";
            this.ctlIdPais.Size = new System.Drawing.Size(65, 20);
            this.ctlIdPais.TabIndex = 1;
            this.ctlIdPais.TipoContenido = TipoContenidoEmum.Letras;
            this.ctlIdPais.TextChanged += new System.EventHandler(this.ctlIdPais_TextChanged);
            this.ctlIdPais.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlIdPais_KeyDown);
            this.ctlIdPais.Validating += new System.ComponentModel.CancelEventHandler(this.ctlIdPais_Validating);
            // 
            // txtCodTributario
            // 
            this.txtCodTributario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodTributario.Location = new System.Drawing.Point(127, 115);
            this.txtCodTributario.MaxLength = 8;
            this.txtCodTributario.Name = "txtCodTributario";
            this.txtCodTributario.Size = new System.Drawing.Size(136, 20);
            this.txtCodTributario.TabIndex = 5;
            // 
            // txtImporte
            // 
            this.txtImporte.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.error.SetError(this.txtImporte, "Debe llenar este campo");
            this.txtImporte.Location = new System.Drawing.Point(127, 144);
            this.txtImporte.MaxLength = 7;
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtImporte.Size = new System.Drawing.Size(135, 20);
            this.txtImporte.TabIndex = 7;
            this.txtImporte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImporte_KeyPress);
            // 
            // checkPagoUnico
            // 
            this.checkPagoUnico.AutoSize = true;
            this.checkPagoUnico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPagoUnico.ForeColor = System.Drawing.Color.Blue;
            this.checkPagoUnico.Location = new System.Drawing.Point(127, 242);
            this.checkPagoUnico.Name = "checkPagoUnico";
            this.checkPagoUnico.Size = new System.Drawing.Size(124, 20);
            this.checkPagoUnico.TabIndex = 11;
            this.checkPagoUnico.Text = "PAGO ÚNICO.";
            this.checkPagoUnico.UseVisualStyleBackColor = true;
            // 
            // checkPermanenciaRegular
            // 
            this.checkPermanenciaRegular.AutoSize = true;
            this.checkPermanenciaRegular.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkPermanenciaRegular.ForeColor = System.Drawing.Color.Red;
            this.checkPermanenciaRegular.Location = new System.Drawing.Point(127, 210);
            this.checkPermanenciaRegular.Name = "checkPermanenciaRegular";
            this.checkPermanenciaRegular.Size = new System.Drawing.Size(227, 20);
            this.checkPermanenciaRegular.TabIndex = 11;
            this.checkPermanenciaRegular.Text = "PERMANENCIA IRREGULAR";
            this.checkPermanenciaRegular.UseVisualStyleBackColor = true;
            this.checkPermanenciaRegular.CheckedChanged += new System.EventHandler(this.checkPermanenciaRegular_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(43, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "DESCRIPCIÓN";
            // 
            // dtpFechaFin
            // 
            this.error.SetError(this.dtpFechaFin, "La FECHA FINAL debe ser mayor a la FECHA INICIAL");
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaFin.Location = new System.Drawing.Point(310, 173);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new System.Drawing.Size(89, 20);
            this.dtpFechaFin.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(376, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "MOTIVO";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaInicio.Location = new System.Drawing.Point(127, 175);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(94, 20);
            this.dtpFechaInicio.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(46, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "DOCUMENTO";
            // 
            // txtAdjuntarDoc
            // 
            this.txtAdjuntarDoc.Enabled = false;
            this.txtAdjuntarDoc.Location = new System.Drawing.Point(127, 359);
            this.txtAdjuntarDoc.Name = "txtAdjuntarDoc";
            this.txtAdjuntarDoc.Size = new System.Drawing.Size(348, 20);
            this.txtAdjuntarDoc.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(33, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "NACIONALIDAD";
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.error.SetError(this.txtDescripcion, "Debe llenar este campo");
            this.txtDescripcion.Location = new System.Drawing.Point(127, 15);
            this.txtDescripcion.MaxLength = 150;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(433, 20);
            this.txtDescripcion.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(374, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "MONEDA";
            // 
            // txtNumDocumento
            // 
            this.txtNumDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.error.SetError(this.txtNumDocumento, "Debe llenar este campo");
            this.txtNumDocumento.Location = new System.Drawing.Point(439, 91);
            this.txtNumDocumento.MaxLength = 12;
            this.txtNumDocumento.Name = "txtNumDocumento";
            this.txtNumDocumento.Size = new System.Drawing.Size(121, 20);
            this.txtNumDocumento.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(56, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "FEC. INICIO";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(33, 270);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "OBSERVACIÓN";
            // 
            // txtObservacion
            // 
            this.txtObservacion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtObservacion.Location = new System.Drawing.Point(127, 267);
            this.txtObservacion.MaxLength = 600;
            this.txtObservacion.Multiline = true;
            this.txtObservacion.Name = "txtObservacion";
            this.txtObservacion.Size = new System.Drawing.Size(436, 81);
            this.txtObservacion.TabIndex = 12;
            // 
            // lblDocumento
            // 
            this.lblDocumento.AutoSize = true;
            this.lblDocumento.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocumento.Location = new System.Drawing.Point(33, 363);
            this.lblDocumento.Name = "lblDocumento";
            this.lblDocumento.Size = new System.Drawing.Size(75, 14);
            this.lblDocumento.TabIndex = 0;
            this.lblDocumento.Text = "DOCUMENTO";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(5, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "CÓDIGO TRIBUTARIO";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(302, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "PERIODO DE CÁLCULO";
            // 
            // cboMotivo
            // 
            this.cboMotivo.DisplayMember = "1";
            this.cboMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotivo.FormattingEnabled = true;
            this.cboMotivo.Location = new System.Drawing.Point(439, 41);
            this.cboMotivo.Name = "cboMotivo";
            this.cboMotivo.Size = new System.Drawing.Size(121, 21);
            this.cboMotivo.TabIndex = 2;
            this.cboMotivo.ValueMember = "0";
            // 
            // lblFecFin
            // 
            this.lblFecFin.AutoSize = true;
            this.lblFecFin.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecFin.Location = new System.Drawing.Point(255, 177);
            this.lblFecFin.Name = "lblFecFin";
            this.lblFecFin.Size = new System.Drawing.Size(49, 14);
            this.lblFecFin.TabIndex = 0;
            this.lblFecFin.Text = "FEC. FIN";
            // 
            // cboDocumento
            // 
            this.cboDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocumento.FormattingEnabled = true;
            this.cboDocumento.Location = new System.Drawing.Point(127, 90);
            this.cboDocumento.Name = "cboDocumento";
            this.cboDocumento.Size = new System.Drawing.Size(135, 21);
            this.cboDocumento.TabIndex = 3;
            // 
            // btnAdjuntar
            // 
            this.error.SetError(this.btnAdjuntar, "Debe Adjuntar un documento");
            this.btnAdjuntar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdjuntar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.NewDocumentHS;
            this.btnAdjuntar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdjuntar.Location = new System.Drawing.Point(481, 354);
            this.btnAdjuntar.Name = "btnAdjuntar";
            this.btnAdjuntar.Size = new System.Drawing.Size(82, 31);
            this.btnAdjuntar.TabIndex = 13;
            this.btnAdjuntar.Text = "Adjuntar";
            this.btnAdjuntar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdjuntar.UseVisualStyleBackColor = true;
            this.btnAdjuntar.Click += new System.EventHandler(this.btnAdjuntar_Click);
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Location = new System.Drawing.Point(439, 117);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(121, 21);
            this.cboPeriodo.TabIndex = 6;
            // 
            // cboMoneda
            // 
            this.cboMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoneda.FormattingEnabled = true;
            this.cboMoneda.Location = new System.Drawing.Point(439, 141);
            this.cboMoneda.Name = "cboMoneda";
            this.cboMoneda.Size = new System.Drawing.Size(121, 21);
            this.cboMoneda.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(338, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "Nº DOCUMENTO";
            // 
            // lblNumDias
            // 
            this.lblNumDias.AutoSize = true;
            this.lblNumDias.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumDias.Location = new System.Drawing.Point(381, 242);
            this.lblNumDias.Name = "lblNumDias";
            this.lblNumDias.Size = new System.Drawing.Size(46, 14);
            this.lblNumDias.TabIndex = 0;
            this.lblNumDias.Text = "Nº DIAS";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(66, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "IMPORTE";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuardar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.saveHS;
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(428, 419);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 32);
            this.btnGuardar.TabIndex = 17;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.salir;
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(509, 418);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(75, 32);
            this.btnSalir.TabIndex = 18;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // frmConceptoPago
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(611, 462);
            this.Controls.Add(this.grbConceptoPago);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnSalir);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConceptoPago";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CONCEPTO DE PAGO";
            this.Load += new System.EventHandler(this.frmConceptoPago_Load);
            this.grbConceptoPago.ResumeLayout(false);
            this.grbConceptoPago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Texto ctlNomPais;
        public System.Windows.Forms.GroupBox grbConceptoPago;
        private Texto ctlIdPais;
        private System.Windows.Forms.TextBox txtCodTributario;
        public System.Windows.Forms.TextBox txtImporte;
        private System.Windows.Forms.ErrorProvider error;
        public System.Windows.Forms.Button btnGuardar;
        public System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.CheckBox checkPermanenciaRegular;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dtpFechaFin;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtpFechaInicio;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtAdjuntarDoc;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtDescripcion;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtNumDocumento;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox txtObservacion;
        public System.Windows.Forms.Label lblDocumento;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox cboMotivo;
        public System.Windows.Forms.Label lblFecFin;
        public System.Windows.Forms.ComboBox cboDocumento;
        public System.Windows.Forms.Button btnAdjuntar;
        public System.Windows.Forms.ComboBox cboPeriodo;
        public System.Windows.Forms.ComboBox cboMoneda;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox checkFecha;
        private System.Windows.Forms.CheckBox checkPagoUnico;
        public System.Windows.Forms.Label lblNumDias;
        private Texto txtNumDias;
    }
}
