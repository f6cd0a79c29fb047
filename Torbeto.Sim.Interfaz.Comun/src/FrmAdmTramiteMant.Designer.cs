namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmAdmTramiteMant
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabDatos = new System.Windows.Forms.TabControl();
            this.tabPageGenerales = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctlTipo = new System.Windows.Forms.Label();
            this.ctlSigla = new System.Windows.Forms.TextBox();
            this.ctlDescripcion = new System.Windows.Forms.TextBox();
            this.chkMesaPartes = new System.Windows.Forms.CheckBox();
            this.chkColectivo = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLogin = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctlComentario = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ctlTitulo = new System.Windows.Forms.Label();
            this.tabPageRequisitos = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.reqDataGridView = new System.Windows.Forms.DataGridView();
            this.eliminarDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reqContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hacerDeshacerObligatorioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdDelReq = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmdAddReq = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabPageReqCalidad = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.reqCalDataGridView = new System.Windows.Forms.DataGridView();
            this.reqCalContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hacerDeshacerObligatorioToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmdDelReqCal = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdAddReqCal = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.tabPagePagos = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pagoDataGridView = new System.Windows.Forms.DataGridView();
            this.DescTipoPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SiglaMoneda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescTipoResidencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.elidataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmdDelPag = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdAddPag = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.requisitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obligatorioDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idRequisitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reqBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reqCalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.idTipoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagoInicialDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMonedaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoResidenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctlDuracion = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.SiglaCalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descRequisitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obligatorioDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idRequisitoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            this.tabDatos.SuspendLayout();
            this.tabPageGenerales.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPageRequisitos.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reqDataGridView)).BeginInit();
            this.reqContextMenuStrip.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPageReqCalidad.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reqCalDataGridView)).BeginInit();
            this.reqCalContextMenuStrip.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabPagePagos.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagoDataGridView)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reqBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reqCalBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabDatos);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 362);
            this.panel1.TabIndex = 0;
            // 
            // tabDatos
            // 
            this.tabDatos.Controls.Add(this.tabPageGenerales);
            this.tabDatos.Controls.Add(this.tabPageRequisitos);
            this.tabDatos.Controls.Add(this.tabPageReqCalidad);
            this.tabDatos.Controls.Add(this.tabPagePagos);
            this.tabDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDatos.Location = new System.Drawing.Point(0, 0);
            this.tabDatos.Name = "tabDatos";
            this.tabDatos.SelectedIndex = 0;
            this.tabDatos.Size = new System.Drawing.Size(531, 362);
            this.tabDatos.TabIndex = 0;
            this.tabDatos.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabDatos_Selecting);
            // 
            // tabPageGenerales
            // 
            this.tabPageGenerales.Controls.Add(this.ctlDuracion);
            this.tabPageGenerales.Controls.Add(this.label7);
            this.tabPageGenerales.Controls.Add(this.panel2);
            this.tabPageGenerales.Controls.Add(this.ctlTipo);
            this.tabPageGenerales.Controls.Add(this.ctlSigla);
            this.tabPageGenerales.Controls.Add(this.ctlDescripcion);
            this.tabPageGenerales.Controls.Add(this.chkMesaPartes);
            this.tabPageGenerales.Controls.Add(this.chkColectivo);
            this.tabPageGenerales.Controls.Add(this.label3);
            this.tabPageGenerales.Controls.Add(this.label2);
            this.tabPageGenerales.Controls.Add(this.lblLogin);
            this.tabPageGenerales.Controls.Add(this.label1);
            this.tabPageGenerales.Controls.Add(this.cmdCerrar);
            this.tabPageGenerales.Controls.Add(this.cmdGrabar);
            this.tabPageGenerales.Controls.Add(this.label6);
            this.tabPageGenerales.Controls.Add(this.panel3);
            this.tabPageGenerales.Location = new System.Drawing.Point(4, 22);
            this.tabPageGenerales.Name = "tabPageGenerales";
            this.tabPageGenerales.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGenerales.Size = new System.Drawing.Size(523, 336);
            this.tabPageGenerales.TabIndex = 0;
            this.tabPageGenerales.Text = "Generales";
            this.tabPageGenerales.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(392, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Duración  :";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new System.Drawing.Point(2, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(162, 240);
            this.panel2.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.atencion1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(156, 184);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ctlTipo
            // 
            this.ctlTipo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTipo.ForeColor = System.Drawing.Color.Black;
            this.ctlTipo.Location = new System.Drawing.Point(249, 144);
            this.ctlTipo.Name = "ctlTipo";
            this.ctlTipo.Size = new System.Drawing.Size(252, 21);
            this.ctlTipo.TabIndex = 9;
            this.ctlTipo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlSigla
            // 
            this.ctlSigla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlSigla.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlSigla.Location = new System.Drawing.Point(249, 118);
            this.ctlSigla.MaxLength = 3;
            this.ctlSigla.Name = "ctlSigla";
            this.ctlSigla.Size = new System.Drawing.Size(44, 20);
            this.ctlSigla.TabIndex = 5;
            this.ctlSigla.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctlDescripcion
            // 
            this.ctlDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDescripcion.Location = new System.Drawing.Point(249, 93);
            this.ctlDescripcion.MaxLength = 50;
            this.ctlDescripcion.Name = "ctlDescripcion";
            this.ctlDescripcion.Size = new System.Drawing.Size(252, 20);
            this.ctlDescripcion.TabIndex = 3;
            // 
            // chkMesaPartes
            // 
            this.chkMesaPartes.AutoSize = true;
            this.chkMesaPartes.Location = new System.Drawing.Point(183, 234);
            this.chkMesaPartes.Name = "chkMesaPartes";
            this.chkMesaPartes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkMesaPartes.Size = new System.Drawing.Size(224, 17);
            this.chkMesaPartes.TabIndex = 11;
            this.chkMesaPartes.Text = "El Trámite es admitido por Mesa de Partes";
            this.chkMesaPartes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkMesaPartes.UseVisualStyleBackColor = true;
            // 
            // chkColectivo
            // 
            this.chkColectivo.AutoSize = true;
            this.chkColectivo.Location = new System.Drawing.Point(183, 211);
            this.chkColectivo.Name = "chkColectivo";
            this.chkColectivo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkColectivo.Size = new System.Drawing.Size(325, 17);
            this.chkColectivo.TabIndex = 10;
            this.chkColectivo.Text = "El Trámite Puede ser realizado para Varias Personas (Colectivo)";
            this.chkColectivo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkColectivo.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(175, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Tipo             :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Siglas           :";
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(175, 96);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(72, 13);
            this.lblLogin.TabIndex = 2;
            this.lblLogin.Text = "Descripción  :";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(5, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(512, 2);
            this.label1.TabIndex = 2;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Location = new System.Drawing.Point(433, 298);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 23);
            this.cmdCerrar.TabIndex = 14;
            this.cmdCerrar.Text = "Cancelar";
            this.cmdCerrar.UseVisualStyleBackColor = true;
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGrabar.Location = new System.Drawing.Point(352, 298);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(75, 23);
            this.cmdGrabar.TabIndex = 13;
            this.cmdGrabar.Text = "Aceptar";
            this.cmdGrabar.UseVisualStyleBackColor = true;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(5, 288);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(512, 2);
            this.label6.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.ctlComentario);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.ctlTitulo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(517, 40);
            this.panel3.TabIndex = 0;
            // 
            // ctlComentario
            // 
            this.ctlComentario.AutoSize = true;
            this.ctlComentario.Location = new System.Drawing.Point(44, 20);
            this.ctlComentario.Name = "ctlComentario";
            this.ctlComentario.Size = new System.Drawing.Size(266, 13);
            this.ctlComentario.TabIndex = 1;
            this.ctlComentario.Text = "Ingrese los Datos y Registre un Nuevo Tipo de Trámite";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.G2_Folder_Blue;
            this.pictureBox3.Location = new System.Drawing.Point(12, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(26, 25);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // ctlTitulo
            // 
            this.ctlTitulo.AutoSize = true;
            this.ctlTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTitulo.Location = new System.Drawing.Point(44, 7);
            this.ctlTitulo.Name = "ctlTitulo";
            this.ctlTitulo.Size = new System.Drawing.Size(133, 13);
            this.ctlTitulo.TabIndex = 0;
            this.ctlTitulo.Text = "<Nuevo Tipo Trámite>";
            // 
            // tabPageRequisitos
            // 
            this.tabPageRequisitos.Controls.Add(this.panel5);
            this.tabPageRequisitos.Controls.Add(this.panel4);
            this.tabPageRequisitos.Location = new System.Drawing.Point(4, 22);
            this.tabPageRequisitos.Name = "tabPageRequisitos";
            this.tabPageRequisitos.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRequisitos.Size = new System.Drawing.Size(523, 336);
            this.tabPageRequisitos.TabIndex = 1;
            this.tabPageRequisitos.Text = "Requisitos";
            this.tabPageRequisitos.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.reqDataGridView);
            this.panel5.Location = new System.Drawing.Point(2, 44);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(519, 292);
            this.panel5.TabIndex = 2;
            // 
            // reqDataGridView
            // 
            this.reqDataGridView.AllowUserToAddRows = false;
            this.reqDataGridView.AllowUserToResizeRows = false;
            this.reqDataGridView.AutoGenerateColumns = false;
            this.reqDataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.reqDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.reqDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.reqDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.requisitoDataGridViewTextBoxColumn,
            this.obligatorioDataGridViewCheckBoxColumn,
            this.idRequisitoDataGridViewTextBoxColumn,
            this.idTipoTramiteDataGridViewTextBoxColumn,
            this.tramiteDataGridViewTextBoxColumn,
            this.eliminarDataGridViewCheckBoxColumn});
            this.reqDataGridView.ContextMenuStrip = this.reqContextMenuStrip;
            this.reqDataGridView.DataSource = this.reqBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.reqDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.reqDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reqDataGridView.Location = new System.Drawing.Point(0, 0);
            this.reqDataGridView.MultiSelect = false;
            this.reqDataGridView.Name = "reqDataGridView";
            this.reqDataGridView.RowHeadersVisible = false;
            this.reqDataGridView.RowTemplate.Height = 20;
            this.reqDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.reqDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.reqDataGridView.Size = new System.Drawing.Size(519, 292);
            this.reqDataGridView.TabIndex = 1;
            this.reqDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.reqDataGridView_RowsAdded);
            this.reqDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reqDataGridView_KeyDown);
            // 
            // eliminarDataGridViewCheckBoxColumn
            // 
            this.eliminarDataGridViewCheckBoxColumn.FalseValue = "0";
            this.eliminarDataGridViewCheckBoxColumn.HeaderText = "Eliminar";
            this.eliminarDataGridViewCheckBoxColumn.IndeterminateValue = "0";
            this.eliminarDataGridViewCheckBoxColumn.Name = "eliminarDataGridViewCheckBoxColumn";
            this.eliminarDataGridViewCheckBoxColumn.TrueValue = "1";
            // 
            // reqContextMenuStrip
            // 
            this.reqContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hacerDeshacerObligatorioToolStripMenuItem});
            this.reqContextMenuStrip.Name = "reqContextMenuStrip";
            this.reqContextMenuStrip.Size = new System.Drawing.Size(207, 26);
            // 
            // hacerDeshacerObligatorioToolStripMenuItem
            // 
            this.hacerDeshacerObligatorioToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.CheckGrammarHS;
            this.hacerDeshacerObligatorioToolStripMenuItem.Name = "hacerDeshacerObligatorioToolStripMenuItem";
            this.hacerDeshacerObligatorioToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.hacerDeshacerObligatorioToolStripMenuItem.Text = "Hacer/Deshacer Obligatorio";
            this.hacerDeshacerObligatorioToolStripMenuItem.Click += new System.EventHandler(this.hacerDeshacerObligatorioToolStripMenuItem_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.cmdDelReq);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.cmdAddReq);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(517, 40);
            this.panel4.TabIndex = 1;
            // 
            // cmdDelReq
            // 
            this.cmdDelReq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelReq.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDelReq.Location = new System.Drawing.Point(435, 7);
            this.cmdDelReq.Name = "cmdDelReq";
            this.cmdDelReq.Size = new System.Drawing.Size(75, 23);
            this.cmdDelReq.TabIndex = 4;
            this.cmdDelReq.TabStop = false;
            this.cmdDelReq.Text = "Eliminar";
            this.cmdDelReq.UseVisualStyleBackColor = false;
            this.cmdDelReq.Click += new System.EventHandler(this.cmdDelReq_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(41, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(194, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Requisitos Generales del Trámite";
            // 
            // cmdAddReq
            // 
            this.cmdAddReq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddReq.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddReq.Location = new System.Drawing.Point(354, 7);
            this.cmdAddReq.Name = "cmdAddReq";
            this.cmdAddReq.Size = new System.Drawing.Size(75, 23);
            this.cmdAddReq.TabIndex = 2;
            this.cmdAddReq.TabStop = false;
            this.cmdAddReq.Text = "Agregar";
            this.cmdAddReq.UseVisualStyleBackColor = false;
            this.cmdAddReq.Click += new System.EventHandler(this.cmdAddReq_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.Notes_Folder;
            this.pictureBox2.Location = new System.Drawing.Point(10, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(26, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // tabPageReqCalidad
            // 
            this.tabPageReqCalidad.Controls.Add(this.panel7);
            this.tabPageReqCalidad.Controls.Add(this.panel6);
            this.tabPageReqCalidad.Location = new System.Drawing.Point(4, 22);
            this.tabPageReqCalidad.Name = "tabPageReqCalidad";
            this.tabPageReqCalidad.Size = new System.Drawing.Size(523, 336);
            this.tabPageReqCalidad.TabIndex = 3;
            this.tabPageReqCalidad.Text = "Requisitos x Calidad";
            this.tabPageReqCalidad.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.reqCalDataGridView);
            this.panel7.Location = new System.Drawing.Point(2, 41);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(520, 293);
            this.panel7.TabIndex = 3;
            // 
            // reqCalDataGridView
            // 
            this.reqCalDataGridView.AllowUserToAddRows = false;
            this.reqCalDataGridView.AllowUserToResizeRows = false;
            this.reqCalDataGridView.AutoGenerateColumns = false;
            this.reqCalDataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.reqCalDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.reqCalDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.reqCalDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SiglaCalidad,
            this.idCalidadDataGridViewTextBoxColumn,
            this.descCalidadDataGridViewTextBoxColumn,
            this.descRequisitoDataGridViewTextBoxColumn,
            this.obligatorioDataGridViewCheckBoxColumn1,
            this.idRequisitoDataGridViewTextBoxColumn1,
            this.idTipoTramiteDataGridViewTextBoxColumn1,
            this.descTipoTramiteDataGridViewTextBoxColumn,
            this.delDataGridViewCheckBoxColumn});
            this.reqCalDataGridView.ContextMenuStrip = this.reqCalContextMenuStrip;
            this.reqCalDataGridView.DataSource = this.reqCalBindingSource;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.reqCalDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.reqCalDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reqCalDataGridView.Location = new System.Drawing.Point(0, 0);
            this.reqCalDataGridView.MultiSelect = false;
            this.reqCalDataGridView.Name = "reqCalDataGridView";
            this.reqCalDataGridView.RowHeadersVisible = false;
            this.reqCalDataGridView.RowTemplate.Height = 20;
            this.reqCalDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.reqCalDataGridView.Size = new System.Drawing.Size(520, 293);
            this.reqCalDataGridView.TabIndex = 2;
            this.reqCalDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.reqCalDataGridView_RowsAdded);
            this.reqCalDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.reqCalDataGridView_KeyDown);
            // 
            // reqCalContextMenuStrip
            // 
            this.reqCalContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hacerDeshacerObligatorioToolStripMenuItem1});
            this.reqCalContextMenuStrip.Name = "reqCalContextMenuStrip";
            this.reqCalContextMenuStrip.Size = new System.Drawing.Size(207, 26);
            // 
            // hacerDeshacerObligatorioToolStripMenuItem1
            // 
            this.hacerDeshacerObligatorioToolStripMenuItem1.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.CheckGrammarHS;
            this.hacerDeshacerObligatorioToolStripMenuItem1.Name = "hacerDeshacerObligatorioToolStripMenuItem1";
            this.hacerDeshacerObligatorioToolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.hacerDeshacerObligatorioToolStripMenuItem1.Text = "Hacer/Deshacer Obligatorio";
            this.hacerDeshacerObligatorioToolStripMenuItem1.Click += new System.EventHandler(this.hacerDeshacerObligatorioToolStripMenuItem1_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.cmdDelReqCal);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.cmdAddReqCal);
            this.panel6.Controls.Add(this.pictureBox4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(523, 40);
            this.panel6.TabIndex = 2;
            // 
            // cmdDelReqCal
            // 
            this.cmdDelReqCal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelReqCal.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDelReqCal.Location = new System.Drawing.Point(441, 7);
            this.cmdDelReqCal.Name = "cmdDelReqCal";
            this.cmdDelReqCal.Size = new System.Drawing.Size(75, 23);
            this.cmdDelReqCal.TabIndex = 4;
            this.cmdDelReqCal.TabStop = false;
            this.cmdDelReqCal.Text = "Eliminar";
            this.cmdDelReqCal.UseVisualStyleBackColor = false;
            this.cmdDelReqCal.Click += new System.EventHandler(this.cmdDelReqCal_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(41, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(194, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Requisitos por Calidad Migratoria";
            // 
            // cmdAddReqCal
            // 
            this.cmdAddReqCal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddReqCal.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddReqCal.Location = new System.Drawing.Point(360, 7);
            this.cmdAddReqCal.Name = "cmdAddReqCal";
            this.cmdAddReqCal.Size = new System.Drawing.Size(75, 23);
            this.cmdAddReqCal.TabIndex = 2;
            this.cmdAddReqCal.TabStop = false;
            this.cmdAddReqCal.Text = "Agregar";
            this.cmdAddReqCal.UseVisualStyleBackColor = false;
            this.cmdAddReqCal.Click += new System.EventHandler(this.cmdAddReqCal_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.Clinton_Folder;
            this.pictureBox4.Location = new System.Drawing.Point(9, 7);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(26, 25);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 2;
            this.pictureBox4.TabStop = false;
            // 
            // tabPagePagos
            // 
            this.tabPagePagos.Controls.Add(this.panel9);
            this.tabPagePagos.Controls.Add(this.panel8);
            this.tabPagePagos.Location = new System.Drawing.Point(4, 22);
            this.tabPagePagos.Name = "tabPagePagos";
            this.tabPagePagos.Size = new System.Drawing.Size(523, 336);
            this.tabPagePagos.TabIndex = 2;
            this.tabPagePagos.Text = "Pagos";
            this.tabPagePagos.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.pagoDataGridView);
            this.panel9.Location = new System.Drawing.Point(1, 41);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(520, 292);
            this.panel9.TabIndex = 4;
            // 
            // pagoDataGridView
            // 
            this.pagoDataGridView.AllowUserToAddRows = false;
            this.pagoDataGridView.AllowUserToResizeRows = false;
            this.pagoDataGridView.AutoGenerateColumns = false;
            this.pagoDataGridView.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pagoDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.pagoDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pagoDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idTipoPagoDataGridViewTextBoxColumn,
            this.DescTipoPago,
            this.SiglaMoneda,
            this.importeDataGridViewTextBoxColumn,
            this.pagoInicialDataGridViewCheckBoxColumn,
            this.DescTipoResidencia,
            this.idTipoTramiteDataGridViewTextBoxColumn2,
            this.idMonedaDataGridViewTextBoxColumn,
            this.tipoResidenciaDataGridViewTextBoxColumn,
            this.elidataGridViewCheckBoxColumn});
            this.pagoDataGridView.DataSource = this.pagosBindingSource;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.pagoDataGridView.DefaultCellStyle = dataGridViewCellStyle6;
            this.pagoDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagoDataGridView.Location = new System.Drawing.Point(0, 0);
            this.pagoDataGridView.MultiSelect = false;
            this.pagoDataGridView.Name = "pagoDataGridView";
            this.pagoDataGridView.RowHeadersVisible = false;
            this.pagoDataGridView.RowTemplate.Height = 20;
            this.pagoDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.pagoDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.pagoDataGridView.Size = new System.Drawing.Size(520, 292);
            this.pagoDataGridView.TabIndex = 2;
            this.pagoDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.pagoDataGridView_RowsAdded);
            this.pagoDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pagoDataGridView_KeyDown);
            // 
            // DescTipoPago
            // 
            this.DescTipoPago.DataPropertyName = "DescTipoPago";
            this.DescTipoPago.HeaderText = "Descripción";
            this.DescTipoPago.Name = "DescTipoPago";
            this.DescTipoPago.ReadOnly = true;
            this.DescTipoPago.Width = 150;
            // 
            // SiglaMoneda
            // 
            this.SiglaMoneda.DataPropertyName = "SiglaMoneda";
            this.SiglaMoneda.HeaderText = "";
            this.SiglaMoneda.Name = "SiglaMoneda";
            this.SiglaMoneda.ReadOnly = true;
            this.SiglaMoneda.Width = 40;
            // 
            // DescTipoResidencia
            // 
            this.DescTipoResidencia.DataPropertyName = "DescTipoResidencia";
            this.DescTipoResidencia.HeaderText = "Residencia";
            this.DescTipoResidencia.Name = "DescTipoResidencia";
            this.DescTipoResidencia.ReadOnly = true;
            this.DescTipoResidencia.Width = 80;
            // 
            // elidataGridViewCheckBoxColumn
            // 
            this.elidataGridViewCheckBoxColumn.FalseValue = "0";
            this.elidataGridViewCheckBoxColumn.HeaderText = "Eliminar";
            this.elidataGridViewCheckBoxColumn.IndeterminateValue = "0";
            this.elidataGridViewCheckBoxColumn.Name = "elidataGridViewCheckBoxColumn";
            this.elidataGridViewCheckBoxColumn.TrueValue = "1";
            this.elidataGridViewCheckBoxColumn.Width = 50;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.White;
            this.panel8.Controls.Add(this.cmdDelPag);
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.cmdAddPag);
            this.panel8.Controls.Add(this.pictureBox5);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(523, 40);
            this.panel8.TabIndex = 3;
            // 
            // cmdDelPag
            // 
            this.cmdDelPag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDelPag.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDelPag.Location = new System.Drawing.Point(441, 7);
            this.cmdDelPag.Name = "cmdDelPag";
            this.cmdDelPag.Size = new System.Drawing.Size(75, 23);
            this.cmdDelPag.TabIndex = 4;
            this.cmdDelPag.TabStop = false;
            this.cmdDelPag.Text = "Eliminar";
            this.cmdDelPag.UseVisualStyleBackColor = false;
            this.cmdDelPag.Click += new System.EventHandler(this.cmdDelPag_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(41, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Pagos a Realizar";
            // 
            // cmdAddPag
            // 
            this.cmdAddPag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAddPag.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddPag.Location = new System.Drawing.Point(360, 7);
            this.cmdAddPag.Name = "cmdAddPag";
            this.cmdAddPag.Size = new System.Drawing.Size(75, 23);
            this.cmdAddPag.TabIndex = 2;
            this.cmdAddPag.TabStop = false;
            this.cmdAddPag.Text = "Agregar";
            this.cmdAddPag.UseVisualStyleBackColor = false;
            this.cmdAddPag.Click += new System.EventHandler(this.cmdAddPag_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.MONEY09D;
            this.pictureBox5.Location = new System.Drawing.Point(9, 7);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(30, 29);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.TabIndex = 2;
            this.pictureBox5.TabStop = false;
            // 
            // requisitoDataGridViewTextBoxColumn
            // 
            this.requisitoDataGridViewTextBoxColumn.DataPropertyName = "Requisito";
            this.requisitoDataGridViewTextBoxColumn.HeaderText = "Requisito";
            this.requisitoDataGridViewTextBoxColumn.Name = "requisitoDataGridViewTextBoxColumn";
            this.requisitoDataGridViewTextBoxColumn.ReadOnly = true;
            this.requisitoDataGridViewTextBoxColumn.Width = 310;
            // 
            // obligatorioDataGridViewCheckBoxColumn
            // 
            this.obligatorioDataGridViewCheckBoxColumn.DataPropertyName = "Obligatorio";
            this.obligatorioDataGridViewCheckBoxColumn.HeaderText = "Obligatorio";
            this.obligatorioDataGridViewCheckBoxColumn.Name = "obligatorioDataGridViewCheckBoxColumn";
            this.obligatorioDataGridViewCheckBoxColumn.ReadOnly = true;
            this.obligatorioDataGridViewCheckBoxColumn.Width = 80;
            // 
            // idRequisitoDataGridViewTextBoxColumn
            // 
            this.idRequisitoDataGridViewTextBoxColumn.DataPropertyName = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn.HeaderText = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn.Name = "idRequisitoDataGridViewTextBoxColumn";
            this.idRequisitoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.Name = "idTipoTramiteDataGridViewTextBoxColumn";
            this.idTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // tramiteDataGridViewTextBoxColumn
            // 
            this.tramiteDataGridViewTextBoxColumn.DataPropertyName = "Tramite";
            this.tramiteDataGridViewTextBoxColumn.HeaderText = "Tramite";
            this.tramiteDataGridViewTextBoxColumn.Name = "tramiteDataGridViewTextBoxColumn";
            this.tramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // reqBindingSource
            // 
            this.reqBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.ReqTramite);
            // 
            // reqCalBindingSource
            // 
            this.reqCalBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.ReqTramiteCalidad);
            // 
            // idTipoPagoDataGridViewTextBoxColumn
            // 
            this.idTipoPagoDataGridViewTextBoxColumn.DataPropertyName = "IdTipoPago";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.idTipoPagoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.idTipoPagoDataGridViewTextBoxColumn.HeaderText = "Código";
            this.idTipoPagoDataGridViewTextBoxColumn.Name = "idTipoPagoDataGridViewTextBoxColumn";
            this.idTipoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTipoPagoDataGridViewTextBoxColumn.Width = 60;
            // 
            // importeDataGridViewTextBoxColumn
            // 
            this.importeDataGridViewTextBoxColumn.DataPropertyName = "Importe";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.importeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.importeDataGridViewTextBoxColumn.HeaderText = "Importe";
            this.importeDataGridViewTextBoxColumn.Name = "importeDataGridViewTextBoxColumn";
            this.importeDataGridViewTextBoxColumn.ReadOnly = true;
            this.importeDataGridViewTextBoxColumn.Width = 60;
            // 
            // pagoInicialDataGridViewCheckBoxColumn
            // 
            this.pagoInicialDataGridViewCheckBoxColumn.DataPropertyName = "PagoInicial";
            this.pagoInicialDataGridViewCheckBoxColumn.HeaderText = "Inicial";
            this.pagoInicialDataGridViewCheckBoxColumn.Name = "pagoInicialDataGridViewCheckBoxColumn";
            this.pagoInicialDataGridViewCheckBoxColumn.ReadOnly = true;
            this.pagoInicialDataGridViewCheckBoxColumn.Width = 50;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn2
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn2.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn2.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn2.Name = "idTipoTramiteDataGridViewTextBoxColumn2";
            this.idTipoTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
            this.idTipoTramiteDataGridViewTextBoxColumn2.Visible = false;
            // 
            // idMonedaDataGridViewTextBoxColumn
            // 
            this.idMonedaDataGridViewTextBoxColumn.DataPropertyName = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.HeaderText = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.Name = "idMonedaDataGridViewTextBoxColumn";
            this.idMonedaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMonedaDataGridViewTextBoxColumn.Visible = false;

            // 
            // tipoResidenciaDataGridViewTextBoxColumn
            // 
            this.tipoResidenciaDataGridViewTextBoxColumn.DataPropertyName = "TipoResidencia";
            this.tipoResidenciaDataGridViewTextBoxColumn.HeaderText = "TipoResidencia";
            this.tipoResidenciaDataGridViewTextBoxColumn.Name = "tipoResidenciaDataGridViewTextBoxColumn";
            this.tipoResidenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoResidenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.PagoTramitePlantilla);
            // 
            // ctlDuracion
            // 
            this.ctlDuracion.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDuracion.Comment = "";
            this.ctlDuracion.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDuracion.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDuracion.Location = new System.Drawing.Point(458, 118);
            this.ctlDuracion.MaxLength = 3;
            this.ctlDuracion.Name = "ctlDuracion";
            this.ctlDuracion.Size = new System.Drawing.Size(43, 20);
            this.ctlDuracion.TabIndex = 7;
            this.ctlDuracion.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.SoloNumeros;
            // 
            // SiglaCalidad
            // 
            this.SiglaCalidad.DataPropertyName = "SiglaCalidad";
            this.SiglaCalidad.HeaderText = "Sigla C. M.";
            this.SiglaCalidad.Name = "SiglaCalidad";
            this.SiglaCalidad.Width = 83;
            // 
            // idCalidadDataGridViewTextBoxColumn
            // 
            this.idCalidadDataGridViewTextBoxColumn.DataPropertyName = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.HeaderText = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.Name = "idCalidadDataGridViewTextBoxColumn";
            this.idCalidadDataGridViewTextBoxColumn.Visible = false;
            // 
            // descCalidadDataGridViewTextBoxColumn
            // 
            this.descCalidadDataGridViewTextBoxColumn.DataPropertyName = "DescCalidad";
            this.descCalidadDataGridViewTextBoxColumn.HeaderText = "Calidad Migratoria";
            this.descCalidadDataGridViewTextBoxColumn.Name = "descCalidadDataGridViewTextBoxColumn";
            this.descCalidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.descCalidadDataGridViewTextBoxColumn.Width = 210;
            // 
            // descRequisitoDataGridViewTextBoxColumn
            // 
            this.descRequisitoDataGridViewTextBoxColumn.DataPropertyName = "DescRequisito";
            this.descRequisitoDataGridViewTextBoxColumn.HeaderText = "Requisito";
            this.descRequisitoDataGridViewTextBoxColumn.Name = "descRequisitoDataGridViewTextBoxColumn";
            this.descRequisitoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descRequisitoDataGridViewTextBoxColumn.Width = 200;
            // 
            // obligatorioDataGridViewCheckBoxColumn1
            // 
            this.obligatorioDataGridViewCheckBoxColumn1.DataPropertyName = "Obligatorio";
            this.obligatorioDataGridViewCheckBoxColumn1.HeaderText = "Obligatorio";
            this.obligatorioDataGridViewCheckBoxColumn1.Name = "obligatorioDataGridViewCheckBoxColumn1";
            this.obligatorioDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.obligatorioDataGridViewCheckBoxColumn1.Width = 80;
            // 
            // idRequisitoDataGridViewTextBoxColumn1
            // 
            this.idRequisitoDataGridViewTextBoxColumn1.DataPropertyName = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn1.HeaderText = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn1.Name = "idRequisitoDataGridViewTextBoxColumn1";
            this.idRequisitoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn1
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn1.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Name = "idTipoTramiteDataGridViewTextBoxColumn1";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Visible = false;
            // 
            // descTipoTramiteDataGridViewTextBoxColumn
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.HeaderText = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.Name = "descTipoTramiteDataGridViewTextBoxColumn";
            this.descTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // delDataGridViewCheckBoxColumn
            // 
            this.delDataGridViewCheckBoxColumn.FalseValue = "0";
            this.delDataGridViewCheckBoxColumn.HeaderText = "Eliminar";
            this.delDataGridViewCheckBoxColumn.IndeterminateValue = "0";
            this.delDataGridViewCheckBoxColumn.Name = "delDataGridViewCheckBoxColumn";
            this.delDataGridViewCheckBoxColumn.TrueValue = "1";
            this.delDataGridViewCheckBoxColumn.Width = 80;
            // 
            // FrmAdmTramiteMant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCerrar;
            this.ClientSize = new System.Drawing.Size(537, 368);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdmTramiteMant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mantenimiento de Tipos de Trámite";
            this.Load += new System.EventHandler(this.FrmAdmTramiteMant_Load);
            this.panel1.ResumeLayout(false);
            this.tabDatos.ResumeLayout(false);
            this.tabPageGenerales.ResumeLayout(false);
            this.tabPageGenerales.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPageRequisitos.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reqDataGridView)).EndInit();
            this.reqContextMenuStrip.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPageReqCalidad.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reqCalDataGridView)).EndInit();
            this.reqCalContextMenuStrip.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPagePagos.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagoDataGridView)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reqBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reqCalBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
