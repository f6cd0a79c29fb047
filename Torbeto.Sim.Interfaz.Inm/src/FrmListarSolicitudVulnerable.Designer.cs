namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListarSolicitudVulnerable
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.tbcReguMigra = new System.Windows.Forms.TabControl();
            this.tbpIdentificar = new System.Windows.Forms.TabPage();
            this.pnlIdentificar = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbDependencia = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.LblTotal = new System.Windows.Forms.Label();
            this.btnEvalTra = new System.Windows.Forms.Button();
            this.dgvPersonaVulnera = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbRangoFechaCit = new System.Windows.Forms.RadioButton();
            this.rbRangoFechaSol = new System.Windows.Forms.RadioButton();
            this.rbEstado = new System.Windows.Forms.RadioButton();
            this.rbBeneficiario = new System.Windows.Forms.RadioButton();
            this.rbSolicitud = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblNumeroSolicitud = new System.Windows.Forms.Label();
            this.txtNumeroSolicitud = new System.Windows.Forms.TextBox();
            this.lblNumDocumento = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtNumeroDoc = new System.Windows.Forms.TextBox();
            this.cbxEstado = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.lblTipoDoc = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.cbxTipoDoc = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.btnLimpiarBsqAdm = new System.Windows.Forms.Button();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.lblMaterno = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblPaterno = new System.Windows.Forms.Label();
            this.txtMaterno = new System.Windows.Forms.TextBox();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.txtPaterno = new System.Windows.Forms.TextBox();
            this.uIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependenciaCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Indicado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdEstadoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramiteVinculado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdTipoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaInCit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDesHorarioCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdPersonaSolicitudVulnerable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdSolicitudVulnerable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bExtremaVulnerabilidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbcReguMigra.SuspendLayout();
            this.tbpIdentificar.SuspendLayout();
            this.pnlIdentificar.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaVulnera)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcReguMigra
            // 
            this.tbcReguMigra.Controls.Add(this.tbpIdentificar);
            this.tbcReguMigra.Location = new System.Drawing.Point(2, 2);
            this.tbcReguMigra.Name = "tbcReguMigra";
            this.tbcReguMigra.SelectedIndex = 0;
            this.tbcReguMigra.Size = new System.Drawing.Size(750, 547);
            this.tbcReguMigra.TabIndex = 1;
            // 
            // tbpIdentificar
            // 
            this.tbpIdentificar.Controls.Add(this.pnlIdentificar);
            this.tbpIdentificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpIdentificar.Location = new System.Drawing.Point(4, 22);
            this.tbpIdentificar.Name = "tbpIdentificar";
            this.tbpIdentificar.Padding = new System.Windows.Forms.Padding(3);
            this.tbpIdentificar.Size = new System.Drawing.Size(742, 521);
            this.tbpIdentificar.TabIndex = 0;
            this.tbpIdentificar.Text = "Identificar Solicitud";
            this.tbpIdentificar.UseVisualStyleBackColor = true;
            // 
            // pnlIdentificar
            // 
            this.pnlIdentificar.Controls.Add(this.groupBox3);
            this.pnlIdentificar.Controls.Add(this.groupBox12);
            this.pnlIdentificar.Controls.Add(this.groupBox1);
            this.pnlIdentificar.Controls.Add(this.groupBox2);
            this.pnlIdentificar.Location = new System.Drawing.Point(3, 6);
            this.pnlIdentificar.Name = "pnlIdentificar";
            this.pnlIdentificar.Size = new System.Drawing.Size(735, 509);
            this.pnlIdentificar.TabIndex = 9;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cmbDependencia);
            this.groupBox3.Location = new System.Drawing.Point(9, 1);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox3.Size = new System.Drawing.Size(723, 47);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label11.Location = new System.Drawing.Point(4, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 131;
            this.label11.Text = "Dependencia:";
            // 
            // cmbDependencia
            // 
            this.cmbDependencia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbDependencia.DisplayMember = "Sigla";
            this.cmbDependencia.DisplayMember2 = "Descripcion";
            this.cmbDependencia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDependencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDependencia.Enabled = false;
            this.cmbDependencia.FormattingEnabled = true;
            this.cmbDependencia.Location = new System.Drawing.Point(96, 16);
            this.cmbDependencia.Name = "cmbDependencia";
            this.cmbDependencia.Size = new System.Drawing.Size(282, 21);
            this.cmbDependencia.TabIndex = 130;
            this.cmbDependencia.ValueMember = "IdTipoTramite";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.LblTotal);
            this.groupBox12.Controls.Add(this.btnEvalTra);
            this.groupBox12.Controls.Add(this.dgvPersonaVulnera);
            this.groupBox12.Location = new System.Drawing.Point(7, 230);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(722, 271);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Resultado de Búsqueda:";
            // 
            // LblTotal
            // 
            this.LblTotal.AutoSize = true;
            this.LblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotal.ForeColor = System.Drawing.Color.Blue;
            this.LblTotal.Location = new System.Drawing.Point(1, 225);
            this.LblTotal.Name = "LblTotal";
            this.LblTotal.Size = new System.Drawing.Size(198, 16);
            this.LblTotal.TabIndex = 12;
            this.LblTotal.Text = "Se encontraron 00 registros";
            // 
            // btnEvalTra
            // 
            this.btnEvalTra.Location = new System.Drawing.Point(605, 228);
            this.btnEvalTra.Name = "btnEvalTra";
            this.btnEvalTra.Size = new System.Drawing.Size(107, 35);
            this.btnEvalTra.TabIndex = 11;
            this.btnEvalTra.Text = "Ver Solicitud";
            this.btnEvalTra.UseVisualStyleBackColor = true;
            this.btnEvalTra.Click += new System.EventHandler(this.btnEvalTra_Click);
            // 
            // dgvPersonaVulnera
            // 
            this.dgvPersonaVulnera.AllowUserToAddRows = false;
            this.dgvPersonaVulnera.AllowUserToDeleteRows = false;
            this.dgvPersonaVulnera.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPersonaVulnera.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIdPersona,
            this.sIdDependenciaCita,
            this.Indicado,
            this.sNumeroSolicitud,
            this.dFechaSolicitud,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.Column8,
            this.sIdEstadoSolicitud,
            this.sNumeroTramiteVinculado,
            this.nIdTipoTramite,
            this.dFechaInCit,
            this.sDesHorarioCita,
            this.nIdPersonaSolicitudVulnerable,
            this.nIdSolicitudVulnerable,
            this.nIdCita,
            this.bExtremaVulnerabilidad});
            this.dgvPersonaVulnera.Location = new System.Drawing.Point(2, 19);
            this.dgvPersonaVulnera.MultiSelect = false;
            this.dgvPersonaVulnera.Name = "dgvPersonaVulnera";
            this.dgvPersonaVulnera.ReadOnly = true;
            this.dgvPersonaVulnera.RowHeadersVisible = false;
            this.dgvPersonaVulnera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPersonaVulnera.Size = new System.Drawing.Size(716, 203);
            this.dgvPersonaVulnera.TabIndex = 0;
            this.dgvPersonaVulnera.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPersonaVulnera_CellFormatting);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbRangoFechaCit);
            this.groupBox1.Controls.Add(this.rbRangoFechaSol);
            this.groupBox1.Controls.Add(this.rbEstado);
            this.groupBox1.Controls.Add(this.rbBeneficiario);
            this.groupBox1.Controls.Add(this.rbSolicitud);
            this.groupBox1.Location = new System.Drawing.Point(7, 50);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(723, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Criterios de Busqueda";
            // 
            // rbRangoFechaCit
            // 
            this.rbRangoFechaCit.AutoSize = true;
            this.rbRangoFechaCit.Location = new System.Drawing.Point(407, 19);
            this.rbRangoFechaCit.Name = "rbRangoFechaCit";
            this.rbRangoFechaCit.Size = new System.Drawing.Size(147, 30);
            this.rbRangoFechaCit.TabIndex = 6;
            this.rbRangoFechaCit.Text = "Rango de Fechas de \r\nCitas";
            this.rbRangoFechaCit.UseVisualStyleBackColor = true;
            this.rbRangoFechaCit.CheckedChanged += new System.EventHandler(this.rbRangoFechaCit_CheckedChanged);
            // 
            // rbRangoFechaSol
            // 
            this.rbRangoFechaSol.AutoSize = true;
            this.rbRangoFechaSol.Location = new System.Drawing.Point(137, 19);
            this.rbRangoFechaSol.Name = "rbRangoFechaSol";
            this.rbRangoFechaSol.Size = new System.Drawing.Size(147, 30);
            this.rbRangoFechaSol.TabIndex = 5;
            this.rbRangoFechaSol.Text = "Rango de Fechas de \r\nSolicitud";
            this.rbRangoFechaSol.UseVisualStyleBackColor = true;
            this.rbRangoFechaSol.CheckedChanged += new System.EventHandler(this.rbRangoFechaSol_CheckedChanged);
            // 
            // rbEstado
            // 
            this.rbEstado.AutoSize = true;
            this.rbEstado.Location = new System.Drawing.Point(301, 26);
            this.rbEstado.Name = "rbEstado";
            this.rbEstado.Size = new System.Drawing.Size(64, 17);
            this.rbEstado.TabIndex = 4;
            this.rbEstado.Text = "Estado";
            this.rbEstado.UseVisualStyleBackColor = true;
            this.rbEstado.CheckedChanged += new System.EventHandler(this.rbEstado_CheckedChanged);
            // 
            // rbBeneficiario
            // 
            this.rbBeneficiario.AutoSize = true;
            this.rbBeneficiario.Checked = true;
            this.rbBeneficiario.Location = new System.Drawing.Point(31, 26);
            this.rbBeneficiario.Name = "rbBeneficiario";
            this.rbBeneficiario.Size = new System.Drawing.Size(92, 17);
            this.rbBeneficiario.TabIndex = 2;
            this.rbBeneficiario.TabStop = true;
            this.rbBeneficiario.Text = "Beneficiario";
            this.rbBeneficiario.UseVisualStyleBackColor = true;
            this.rbBeneficiario.CheckedChanged += new System.EventHandler(this.rbBeneficiario_CheckedChanged);
            // 
            // rbSolicitud
            // 
            this.rbSolicitud.AutoSize = true;
            this.rbSolicitud.Location = new System.Drawing.Point(582, 26);
            this.rbSolicitud.Name = "rbSolicitud";
            this.rbSolicitud.Size = new System.Drawing.Size(110, 17);
            this.rbSolicitud.TabIndex = 1;
            this.rbSolicitud.Text = "N° de Solicitud";
            this.rbSolicitud.UseVisualStyleBackColor = true;
            this.rbSolicitud.CheckedChanged += new System.EventHandler(this.rbSolicitud_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblNumeroSolicitud);
            this.groupBox2.Controls.Add(this.txtNumeroSolicitud);
            this.groupBox2.Controls.Add(this.lblNumDocumento);
            this.groupBox2.Controls.Add(this.lblEstado);
            this.groupBox2.Controls.Add(this.txtNumeroDoc);
            this.groupBox2.Controls.Add(this.cbxEstado);
            this.groupBox2.Controls.Add(this.lblTipoDoc);
            this.groupBox2.Controls.Add(this.dtpFechaFin);
            this.groupBox2.Controls.Add(this.cbxTipoDoc);
            this.groupBox2.Controls.Add(this.dtpFechaInicio);
            this.groupBox2.Controls.Add(this.lblNombre);
            this.groupBox2.Controls.Add(this.lblFechaFin);
            this.groupBox2.Controls.Add(this.btnLimpiarBsqAdm);
            this.groupBox2.Controls.Add(this.lblFechaInicio);
            this.groupBox2.Controls.Add(this.lblMaterno);
            this.groupBox2.Controls.Add(this.btnBuscar);
            this.groupBox2.Controls.Add(this.lblPaterno);
            this.groupBox2.Controls.Add(this.txtMaterno);
            this.groupBox2.Controls.Add(this.txtNombres);
            this.groupBox2.Controls.Add(this.txtPaterno);
            this.groupBox2.Location = new System.Drawing.Point(7, 111);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(722, 117);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos de Búsqueda";
            // 
            // lblNumeroSolicitud
            // 
            this.lblNumeroSolicitud.AutoSize = true;
            this.lblNumeroSolicitud.Location = new System.Drawing.Point(180, 36);
            this.lblNumeroSolicitud.Name = "lblNumeroSolicitud";
            this.lblNumeroSolicitud.Size = new System.Drawing.Size(138, 13);
            this.lblNumeroSolicitud.TabIndex = 160;
            this.lblNumeroSolicitud.Text = "Ingrese N° de Solicitud";
            this.lblNumeroSolicitud.Visible = false;
            // 
            // txtNumeroSolicitud
            // 
            this.txtNumeroSolicitud.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroSolicitud.Location = new System.Drawing.Point(185, 54);
            this.txtNumeroSolicitud.Name = "txtNumeroSolicitud";
            this.txtNumeroSolicitud.Size = new System.Drawing.Size(230, 20);
            this.txtNumeroSolicitud.TabIndex = 159;
            this.txtNumeroSolicitud.Visible = false;
            // 
            // lblNumDocumento
            // 
            this.lblNumDocumento.AutoSize = true;
            this.lblNumDocumento.Location = new System.Drawing.Point(273, 64);
            this.lblNumDocumento.Name = "lblNumDocumento";
            this.lblNumDocumento.Size = new System.Drawing.Size(107, 13);
            this.lblNumDocumento.TabIndex = 158;
            this.lblNumDocumento.Text = "N° de Documento";
            this.lblNumDocumento.Visible = false;
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(182, 35);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(46, 13);
            this.lblEstado.TabIndex = 158;
            this.lblEstado.Text = "Estado";
            this.lblEstado.Visible = false;
            // 
            // txtNumeroDoc
            // 
            this.txtNumeroDoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroDoc.Location = new System.Drawing.Point(276, 80);
            this.txtNumeroDoc.MaxLength = 13;
            this.txtNumeroDoc.Name = "txtNumeroDoc";
            this.txtNumeroDoc.Size = new System.Drawing.Size(211, 20);
            this.txtNumeroDoc.TabIndex = 157;
            this.txtNumeroDoc.Visible = false;
            // 
            // cbxEstado
            // 
            this.cbxEstado.BackColorFocus = System.Drawing.Color.Empty;
            this.cbxEstado.DisplayMember2 = null;
            this.cbxEstado.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEstado.FormattingEnabled = true;
            this.cbxEstado.Items.AddRange(new object[] {
            "R-REGISTRADO",
            "V-VALIDADO",
            "N-NOTIFICADO",
            "S-SUBSANADO",
            "E-REVISADO",
            "A-ACREDITADO",
            "O-NO ACREDITADO",
            ""});
            this.cbxEstado.Location = new System.Drawing.Point(185, 51);
            this.cbxEstado.Name = "cbxEstado";
            this.cbxEstado.Size = new System.Drawing.Size(216, 21);
            this.cbxEstado.TabIndex = 157;
            this.cbxEstado.Visible = false;
            // 
            // lblTipoDoc
            // 
            this.lblTipoDoc.AutoSize = true;
            this.lblTipoDoc.Location = new System.Drawing.Point(41, 64);
            this.lblTipoDoc.Name = "lblTipoDoc";
            this.lblTipoDoc.Size = new System.Drawing.Size(81, 13);
            this.lblTipoDoc.TabIndex = 156;
            this.lblTipoDoc.Text = "Tipo de Doc.";
            this.lblTipoDoc.Visible = false;
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new System.Drawing.Point(316, 51);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new System.Drawing.Size(161, 21);
            this.dtpFechaFin.TabIndex = 147;
            this.dtpFechaFin.Tag = "2";
            this.dtpFechaFin.Visible = false;
            // 
            // cbxTipoDoc
            // 
            this.cbxTipoDoc.BackColorFocus = System.Drawing.Color.Empty;
            this.cbxTipoDoc.DisplayMember2 = null;
            this.cbxTipoDoc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxTipoDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTipoDoc.FormattingEnabled = true;
            this.cbxTipoDoc.Items.AddRange(new object[] {
            "PAS",
            "CE ",
            "CIP",
            "PNA",
            "CPP ",
            "PTP"});
            this.cbxTipoDoc.Location = new System.Drawing.Point(44, 80);
            this.cbxTipoDoc.Name = "cbxTipoDoc";
            this.cbxTipoDoc.Size = new System.Drawing.Size(216, 21);
            this.cbxTipoDoc.TabIndex = 155;
            this.cbxTipoDoc.Visible = false;
            this.cbxTipoDoc.SelectionChangeCommitted += new System.EventHandler(this.cbxTipoDoc_SelectionChangeCommitted);
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(125, 51);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(161, 21);
            this.dtpFechaInicio.TabIndex = 146;
            this.dtpFechaInicio.Tag = "1";
            this.dtpFechaInicio.Visible = false;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(345, 20);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(56, 13);
            this.lblNombre.TabIndex = 8;
            this.lblNombre.Text = "Nombres";
            this.lblNombre.Visible = false;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(313, 35);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(63, 13);
            this.lblFechaFin.TabIndex = 145;
            this.lblFechaFin.Text = "Fecha Fin";
            this.lblFechaFin.Visible = false;
            // 
            // btnLimpiarBsqAdm
            // 
            this.btnLimpiarBsqAdm.Location = new System.Drawing.Point(605, 42);
            this.btnLimpiarBsqAdm.Name = "btnLimpiarBsqAdm";
            this.btnLimpiarBsqAdm.Size = new System.Drawing.Size(75, 35);
            this.btnLimpiarBsqAdm.TabIndex = 7;
            this.btnLimpiarBsqAdm.Text = "Limpiar";
            this.btnLimpiarBsqAdm.UseVisualStyleBackColor = true;
            this.btnLimpiarBsqAdm.Click += new System.EventHandler(this.btnLimpiarBsqAdm_Click);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(122, 35);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(77, 13);
            this.lblFechaInicio.TabIndex = 144;
            this.lblFechaInicio.Text = "Fecha Inicio";
            this.lblFechaInicio.Visible = false;
            // 
            // lblMaterno
            // 
            this.lblMaterno.AutoSize = true;
            this.lblMaterno.Location = new System.Drawing.Point(198, 20);
            this.lblMaterno.Name = "lblMaterno";
            this.lblMaterno.Size = new System.Drawing.Size(76, 13);
            this.lblMaterno.TabIndex = 7;
            this.lblMaterno.Text = "Ap. Materno";
            this.lblMaterno.Visible = false;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(525, 42);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 35);
            this.btnBuscar.TabIndex = 6;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblPaterno
            // 
            this.lblPaterno.AutoSize = true;
            this.lblPaterno.Location = new System.Drawing.Point(41, 20);
            this.lblPaterno.Name = "lblPaterno";
            this.lblPaterno.Size = new System.Drawing.Size(74, 13);
            this.lblPaterno.TabIndex = 4;
            this.lblPaterno.Text = "Ap. Paterno";
            this.lblPaterno.Visible = false;
            // 
            // txtMaterno
            // 
            this.txtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaterno.Location = new System.Drawing.Point(200, 36);
            this.txtMaterno.Name = "txtMaterno";
            this.txtMaterno.Size = new System.Drawing.Size(130, 20);
            this.txtMaterno.TabIndex = 4;
            this.txtMaterno.Visible = false;
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(345, 36);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(142, 20);
            this.txtNombres.TabIndex = 5;
            this.txtNombres.Visible = false;
            // 
            // txtPaterno
            // 
            this.txtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaterno.Location = new System.Drawing.Point(42, 36);
            this.txtPaterno.Name = "txtPaterno";
            this.txtPaterno.Size = new System.Drawing.Size(143, 20);
            this.txtPaterno.TabIndex = 3;
            this.txtPaterno.Visible = false;
            // 
            // uIdPersona
            // 
            this.uIdPersona.DataPropertyName = "uIdPersona";
            this.uIdPersona.HeaderText = "IdPersona";
            this.uIdPersona.Name = "uIdPersona";
            this.uIdPersona.ReadOnly = true;
            this.uIdPersona.Visible = false;
            // 
            // sIdDependenciaCita
            // 
            this.sIdDependenciaCita.DataPropertyName = "sIdDependenciaCita";
            this.sIdDependenciaCita.HeaderText = "sIdDependenciaCita";
            this.sIdDependenciaCita.Name = "sIdDependenciaCita";
            this.sIdDependenciaCita.ReadOnly = true;
            this.sIdDependenciaCita.Visible = false;
            // 
            // Indicado
            // 
            this.Indicado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Indicado.DataPropertyName = "Indicado";
            this.Indicado.HeaderText = "Indicador";
            this.Indicado.Name = "Indicado";
            this.Indicado.ReadOnly = true;
            this.Indicado.Width = 70;
            // 
            // sNumeroSolicitud
            // 
            this.sNumeroSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroSolicitud.DataPropertyName = "sNumeroSolicitud";
            this.sNumeroSolicitud.HeaderText = "N° de Solicitud";
            this.sNumeroSolicitud.Name = "sNumeroSolicitud";
            this.sNumeroSolicitud.ReadOnly = true;
            this.sNumeroSolicitud.Width = 107;
            // 
            // dFechaSolicitud
            // 
            this.dFechaSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaSolicitud.DataPropertyName = "dFechaSolicitud";
            this.dFechaSolicitud.HeaderText = "Fecha de Solicitud";
            this.dFechaSolicitud.Name = "dFechaSolicitud";
            this.dFechaSolicitud.ReadOnly = true;
            this.dFechaSolicitud.Width = 126;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn15.DataPropertyName = "sIdTipoDocumento";
            this.dataGridViewTextBoxColumn15.HeaderText = "Tipo de Documento";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 131;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn16.DataPropertyName = "sNroDocumento";
            this.dataGridViewTextBoxColumn16.HeaderText = "N°  de Documento";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 124;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "sApellidoPaterno";
            this.dataGridViewTextBoxColumn17.HeaderText = "Apellido Paterno";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 115;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn18.DataPropertyName = "sApellidoMaterno";
            this.dataGridViewTextBoxColumn18.HeaderText = "Apellido Materno";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 116;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn19.DataPropertyName = "sNombres";
            this.dataGridViewTextBoxColumn19.HeaderText = "Nombres";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 81;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn20.DataPropertyName = "sNacionalidad";
            this.dataGridViewTextBoxColumn20.HeaderText = "Nacionalidad";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Width = 106;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column8.DataPropertyName = "sTipoTramite";
            this.Column8.HeaderText = "Tipo de Trámite";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 111;
            // 
            // sIdEstadoSolicitud
            // 
            this.sIdEstadoSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdEstadoSolicitud.DataPropertyName = "sIdEstadoSolicitud";
            this.sIdEstadoSolicitud.HeaderText = "Estado";
            this.sIdEstadoSolicitud.Name = "sIdEstadoSolicitud";
            this.sIdEstadoSolicitud.ReadOnly = true;
            this.sIdEstadoSolicitud.Width = 71;
            // 
            // sNumeroTramiteVinculado
            // 
            this.sNumeroTramiteVinculado.DataPropertyName = "sNumeroTramiteVinculado";
            this.sNumeroTramiteVinculado.HeaderText = "Número de Tramite";
            this.sNumeroTramiteVinculado.Name = "sNumeroTramiteVinculado";
            this.sNumeroTramiteVinculado.ReadOnly = true;
            // 
            // nIdTipoTramite
            // 
            this.nIdTipoTramite.DataPropertyName = "nIdTipoTramite";
            this.nIdTipoTramite.HeaderText = "nIdTipoTramite";
            this.nIdTipoTramite.Name = "nIdTipoTramite";
            this.nIdTipoTramite.ReadOnly = true;
            this.nIdTipoTramite.Visible = false;
            // 
            // dFechaInCit
            // 
            this.dFechaInCit.DataPropertyName = "dFechaInCit";
            this.dFechaInCit.HeaderText = "dFechaInCit";
            this.dFechaInCit.Name = "dFechaInCit";
            this.dFechaInCit.ReadOnly = true;
            this.dFechaInCit.Visible = false;
            // 
            // sDesHorarioCita
            // 
            this.sDesHorarioCita.DataPropertyName = "sDesHorarioCita";
            this.sDesHorarioCita.HeaderText = "sDesHorarioCita";
            this.sDesHorarioCita.Name = "sDesHorarioCita";
            this.sDesHorarioCita.ReadOnly = true;
            this.sDesHorarioCita.Visible = false;
            // 
            // nIdPersonaSolicitudVulnerable
            // 
            this.nIdPersonaSolicitudVulnerable.DataPropertyName = "nIdPersonaSolicitudVulnerable";
            this.nIdPersonaSolicitudVulnerable.HeaderText = "nIdPersonaSolicitudVulnerable";
            this.nIdPersonaSolicitudVulnerable.Name = "nIdPersonaSolicitudVulnerable";
            this.nIdPersonaSolicitudVulnerable.ReadOnly = true;
            this.nIdPersonaSolicitudVulnerable.Visible = false;
            // 
            // nIdSolicitudVulnerable
            // 
            this.nIdSolicitudVulnerable.DataPropertyName = "nIdSolicitudVulnerable";
            this.nIdSolicitudVulnerable.HeaderText = "nIdSolicitudVulnerable";
            this.nIdSolicitudVulnerable.Name = "nIdSolicitudVulnerable";
            this.nIdSolicitudVulnerable.ReadOnly = true;
            this.nIdSolicitudVulnerable.Visible = false;
            // 
            // nIdCita
            // 
            this.nIdCita.DataPropertyName = "nIdCita";
            this.nIdCita.HeaderText = "nIdCita";
            this.nIdCita.Name = "nIdCita";
            this.nIdCita.ReadOnly = true;
            this.nIdCita.Visible = false;
            // 
            // bExtremaVulnerabilidad
            // 
            this.bExtremaVulnerabilidad.DataPropertyName = "bExtremaVulnerabilidad";
            this.bExtremaVulnerabilidad.HeaderText = "bExtremaVulnerabilidad";
            this.bExtremaVulnerabilidad.Name = "bExtremaVulnerabilidad";
            this.bExtremaVulnerabilidad.ReadOnly = true;
            this.bExtremaVulnerabilidad.Visible = false;
            // 
            // FrmListarSolicitudVulnerable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 561);
            this.Controls.Add(this.tbcReguMigra);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListarSolicitudVulnerable";
            this.Text = "Bandeja de Solicitudes de Evaluación de Vulnerabilidad";
            this.Load += new System.EventHandler(this.FrmListarSolicitudVulnerabilidad_Load);
            this.tbcReguMigra.ResumeLayout(false);
            this.tbpIdentificar.ResumeLayout(false);
            this.pnlIdentificar.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaVulnera)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcReguMigra;
        private System.Windows.Forms.TabPage tbpIdentificar;
        private System.Windows.Forms.Panel pnlIdentificar;
        private System.Windows.Forms.Button btnEvalTra;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.DataGridView dgvPersonaVulnera;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSolicitud;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Button btnLimpiarBsqAdm;
        private System.Windows.Forms.Label lblMaterno;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblPaterno;
        private System.Windows.Forms.TextBox txtMaterno;
        private System.Windows.Forms.TextBox txtNombres;
        private System.Windows.Forms.TextBox txtPaterno;
        private System.Windows.Forms.RadioButton rbBeneficiario;
        private System.Windows.Forms.RadioButton rbRangoFechaCit;
        private System.Windows.Forms.RadioButton rbRangoFechaSol;
        private System.Windows.Forms.RadioButton rbEstado;
        private System.Windows.Forms.Label lblNumDocumento;
        private System.Windows.Forms.TextBox txtNumeroDoc;
        private System.Windows.Forms.Label lblTipoDoc;
        private Torbeto.Sim.Interfaz.Comun.Combox cbxTipoDoc;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.Label lblEstado;
        private Torbeto.Sim.Interfaz.Comun.Combox cbxEstado;
        private System.Windows.Forms.Label lblNumeroSolicitud;
        private System.Windows.Forms.TextBox txtNumeroSolicitud;
        private System.Windows.Forms.Label LblTotal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label11;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbDependencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependenciaCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn Indicado;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdEstadoSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteVinculado;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTipoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaInCit;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDesHorarioCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdPersonaSolicitudVulnerable;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSolicitudVulnerable;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn bExtremaVulnerabilidad;
    }
}
