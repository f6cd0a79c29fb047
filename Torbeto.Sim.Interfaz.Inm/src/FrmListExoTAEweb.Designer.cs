namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListExoTAEweb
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.grpDatos = new System.Windows.Forms.GroupBox();
            this.lblEstaTram = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnGrabar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnCargarImagenA = new System.Windows.Forms.Button();
            this.ctlImgA = new System.Windows.Forms.PictureBox();
            this.ctlImgR = new System.Windows.Forms.PictureBox();
            this.btnCargarImagenR = new System.Windows.Forms.Button();
            this.lblPag = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ctlVerA = new System.Windows.Forms.Button();
            this.ctlVerR = new System.Windows.Forms.Button();
            this.lblNumPag = new System.Windows.Forms.Label();
            this.lblIdImagen = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtgDigRG = new System.Windows.Forms.DataGridView();
            this.dtGListExoTaeWeb = new System.Windows.Forms.DataGridView();
            this.bsListTramWeb = new System.Windows.Forms.BindingSource(this.components);
            this.btnListExoTAEweb = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlFecFin = new System.Windows.Forms.DateTimePicker();
            this.ctlFecIni = new System.Windows.Forms.DateTimePicker();
            this.grBxListar = new System.Windows.Forms.GroupBox();
            this.rdB1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdB2 = new System.Windows.Forms.RadioButton();
            this.muestraImagenOblevanDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dFechaOblevanDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bOblevanDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.busadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scodreciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotivoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMotivoCancelacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.culminadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.canceladoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gratuitoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.automaticoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numeroTramiteOrigenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.erradoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.torbetoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importadoProvDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.retenidoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.desconectadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descPersonaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTramiteActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoActualDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tramiteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nIdArchivoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraAudDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsImagenArchivoPDF = new System.Windows.Forms.BindingSource(this.components);
            this.ctlDescripcion = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNumExp = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFecNac = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNombres = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlApellidos = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.txtNumPag = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNumRG = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.grpDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImgA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImgR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDigRG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGListExoTaeWeb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListTramWeb)).BeginInit();
            this.grBxListar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tramiteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImagenArchivoPDF)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 195);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Número R. G.";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Apellidos :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Nombres :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Fecha Nac. :";
            // 
            // btnBuscar
            // 
            this.btnBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscar.Location = new System.Drawing.Point(91, 268);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(100, 34);
            this.btnBuscar.TabIndex = 20;
            this.btnBuscar.Text = "BUSCAR PDF";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // grpDatos
            // 
            this.grpDatos.Controls.Add(this.ctlDescripcion);
            this.grpDatos.Controls.Add(this.lblEstaTram);
            this.grpDatos.Controls.Add(this.ctlNumExp);
            this.grpDatos.Controls.Add(this.label5);
            this.grpDatos.Controls.Add(this.ctlFecNac);
            this.grpDatos.Controls.Add(this.btnBuscar);
            this.grpDatos.Controls.Add(this.ctlNombres);
            this.grpDatos.Controls.Add(this.ctlApellidos);
            this.grpDatos.Controls.Add(this.label4);
            this.grpDatos.Controls.Add(this.btnModificar);
            this.grpDatos.Controls.Add(this.label3);
            this.grpDatos.Controls.Add(this.btnGrabar);
            this.grpDatos.Controls.Add(this.label2);
            this.grpDatos.Controls.Add(this.btnEliminar);
            this.grpDatos.Controls.Add(this.txtNumPag);
            this.grpDatos.Controls.Add(this.label8);
            this.grpDatos.Controls.Add(this.ctlNumRG);
            this.grpDatos.Controls.Add(this.label1);
            this.grpDatos.Location = new System.Drawing.Point(494, 73);
            this.grpDatos.Name = "grpDatos";
            this.grpDatos.Size = new System.Drawing.Size(293, 314);
            this.grpDatos.TabIndex = 18;
            this.grpDatos.TabStop = false;
            this.grpDatos.Text = "Buscar por N° Trámite";
            // 
            // lblEstaTram
            // 
            this.lblEstaTram.AutoSize = true;
            this.lblEstaTram.Location = new System.Drawing.Point(176, 27);
            this.lblEstaTram.Name = "lblEstaTram";
            this.lblEstaTram.Size = new System.Drawing.Size(10, 13);
            this.lblEstaTram.TabIndex = 29;
            this.lblEstaTram.Text = ".";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "N° Trámite :";
            // 
            // btnModificar
            // 
            this.btnModificar.Location = new System.Drawing.Point(179, 180);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(88, 34);
            this.btnModificar.TabIndex = 27;
            this.btnModificar.Text = "MODIFICAR";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Visible = false;
            // 
            // btnGrabar
            // 
            this.btnGrabar.Location = new System.Drawing.Point(117, 180);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Size = new System.Drawing.Size(88, 34);
            this.btnGrabar.TabIndex = 24;
            this.btnGrabar.Text = "GRABAR NUEVO";
            this.btnGrabar.UseVisualStyleBackColor = true;
            this.btnGrabar.Visible = false;
            // 
            // btnEliminar
            // 
            this.btnEliminar.Location = new System.Drawing.Point(67, 180);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(88, 34);
            this.btnEliminar.TabIndex = 28;
            this.btnEliminar.Text = "ELIMINAR";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(189, 164);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "N° Pág:";
            this.label8.Visible = false;
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Location = new System.Drawing.Point(463, 400);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(88, 34);
            this.btnLimpiar.TabIndex = 20;
            this.btnLimpiar.Text = "LIMPIAR";
            this.btnLimpiar.UseVisualStyleBackColor = true;
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(303, 400);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(88, 34);
            this.btnCerrar.TabIndex = 21;
            this.btnCerrar.Text = "CERRAR";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnCargarImagenA
            // 
            this.btnCargarImagenA.Enabled = false;
            this.btnCargarImagenA.Location = new System.Drawing.Point(354, 80);
            this.btnCargarImagenA.Name = "btnCargarImagenA";
            this.btnCargarImagenA.Size = new System.Drawing.Size(95, 30);
            this.btnCargarImagenA.TabIndex = 19;
            this.btnCargarImagenA.Text = "Cargar Imagen";
            this.btnCargarImagenA.UseVisualStyleBackColor = true;
            this.btnCargarImagenA.Visible = false;
            // 
            // ctlImgA
            // 
            this.ctlImgA.Location = new System.Drawing.Point(239, 76);
            this.ctlImgA.Name = "ctlImgA";
            this.ctlImgA.Size = new System.Drawing.Size(210, 44);
            this.ctlImgA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctlImgA.TabIndex = 21;
            this.ctlImgA.TabStop = false;
            this.ctlImgA.Click += new System.EventHandler(this.ctlImgA_Click);
            // 
            // ctlImgR
            // 
            this.ctlImgR.Location = new System.Drawing.Point(170, 195);
            this.ctlImgR.Name = "ctlImgR";
            this.ctlImgR.Size = new System.Drawing.Size(75, 71);
            this.ctlImgR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ctlImgR.TabIndex = 22;
            this.ctlImgR.TabStop = false;
            // 
            // btnCargarImagenR
            // 
            this.btnCargarImagenR.Enabled = false;
            this.btnCargarImagenR.Location = new System.Drawing.Point(170, 226);
            this.btnCargarImagenR.Name = "btnCargarImagenR";
            this.btnCargarImagenR.Size = new System.Drawing.Size(95, 30);
            this.btnCargarImagenR.TabIndex = 23;
            this.btnCargarImagenR.Text = "Cargar Reverso";
            this.btnCargarImagenR.UseVisualStyleBackColor = true;
            // 
            // lblPag
            // 
            this.lblPag.AutoSize = true;
            this.lblPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPag.ForeColor = System.Drawing.Color.Maroon;
            this.lblPag.Location = new System.Drawing.Point(392, 119);
            this.lblPag.Name = "lblPag";
            this.lblPag.Size = new System.Drawing.Size(63, 13);
            this.lblPag.TabIndex = 24;
            this.lblPag.Text = "R.G. Pág:";
            this.lblPag.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Maroon;
            this.label7.Location = new System.Drawing.Point(120, 246);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(154, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "LADO REVERSO DE R.G.";
            // 
            // ctlVerA
            // 
            this.ctlVerA.Enabled = false;
            this.ctlVerA.Location = new System.Drawing.Point(88, 113);
            this.ctlVerA.Name = "ctlVerA";
            this.ctlVerA.Size = new System.Drawing.Size(95, 30);
            this.ctlVerA.TabIndex = 26;
            this.ctlVerA.Text = "Ver Imagen";
            this.ctlVerA.UseVisualStyleBackColor = true;
            this.ctlVerA.Click += new System.EventHandler(this.ctlVerA_Click);
            // 
            // ctlVerR
            // 
            this.ctlVerR.Enabled = false;
            this.ctlVerR.Location = new System.Drawing.Point(193, 262);
            this.ctlVerR.Name = "ctlVerR";
            this.ctlVerR.Size = new System.Drawing.Size(81, 22);
            this.ctlVerR.TabIndex = 27;
            this.ctlVerR.Text = "Ver Reverso";
            this.ctlVerR.UseVisualStyleBackColor = true;
            // 
            // lblNumPag
            // 
            this.lblNumPag.AutoSize = true;
            this.lblNumPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumPag.ForeColor = System.Drawing.Color.Maroon;
            this.lblNumPag.Location = new System.Drawing.Point(460, 119);
            this.lblNumPag.Name = "lblNumPag";
            this.lblNumPag.Size = new System.Drawing.Size(11, 13);
            this.lblNumPag.TabIndex = 40;
            this.lblNumPag.Text = ".";
            this.lblNumPag.Visible = false;
            // 
            // lblIdImagen
            // 
            this.lblIdImagen.AutoSize = true;
            this.lblIdImagen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdImagen.ForeColor = System.Drawing.Color.Maroon;
            this.lblIdImagen.Location = new System.Drawing.Point(508, 366);
            this.lblIdImagen.Name = "lblIdImagen";
            this.lblIdImagen.Size = new System.Drawing.Size(11, 13);
            this.lblIdImagen.TabIndex = 41;
            this.lblIdImagen.Text = ".";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(29, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(296, 39);
            this.label6.TabIndex = 42;
            this.label6.Text = "LISTADO TRÁMITES  DE EXONERACIÓN \r\nDEL PAGO DE LA TASA ANUAL VÍA WEB";
            // 
            // dtgDigRG
            // 
            this.dtgDigRG.AllowUserToAddRows = false;
            this.dtgDigRG.AllowUserToDeleteRows = false;
            this.dtgDigRG.AutoGenerateColumns = false;
            this.dtgDigRG.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dtgDigRG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDigRG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nIdArchivoDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn1,
            this.fechaHoraAudDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn2});
            this.dtgDigRG.DataSource = this.bsImagenArchivoPDF;
            this.dtgDigRG.Location = new System.Drawing.Point(24, 305);
            this.dtgDigRG.Name = "dtgDigRG";
            this.dtgDigRG.ReadOnly = true;
            this.dtgDigRG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgDigRG.Size = new System.Drawing.Size(341, 70);
            this.dtgDigRG.TabIndex = 43;
            this.dtgDigRG.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgDigRG_RowEnter);
            // 
            // dtGListExoTaeWeb
            // 
            this.dtGListExoTaeWeb.AllowUserToAddRows = false;
            this.dtGListExoTaeWeb.AllowUserToDeleteRows = false;
            this.dtGListExoTaeWeb.AutoGenerateColumns = false;
            this.dtGListExoTaeWeb.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dtGListExoTaeWeb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtGListExoTaeWeb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.muestraImagenOblevanDataGridViewCheckBoxColumn,
            this.dFechaOblevanDataGridViewTextBoxColumn,
            this.bOblevanDataGridViewCheckBoxColumn,
            this.busadoDataGridViewCheckBoxColumn,
            this.scodreciboDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn3,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.idPersonaDataGridViewTextBoxColumn,
            this.idTipoTramiteDataGridViewTextBoxColumn,
            this.idMotivoTramiteDataGridViewTextBoxColumn,
            this.idMotivoCancelacionDataGridViewTextBoxColumn,
            this.fechaHoraRegDataGridViewTextBoxColumn,
            this.culminadoDataGridViewCheckBoxColumn,
            this.canceladoDataGridViewCheckBoxColumn,
            this.gratuitoDataGridViewCheckBoxColumn,
            this.automaticoDataGridViewCheckBoxColumn,
            this.numeroTramiteOrigenDataGridViewTextBoxColumn,
            this.erradoDataGridViewCheckBoxColumn,
            this.torbetoDataGridViewCheckBoxColumn,
            this.codAnteriorDataGridViewTextBoxColumn,
            this.importadoProvDataGridViewCheckBoxColumn,
            this.retenidoDataGridViewCheckBoxColumn,
            this.desconectadoDataGridViewCheckBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.descPersonaDataGridViewTextBoxColumn,
            this.descTipoTramiteDataGridViewTextBoxColumn,
            this.descDependenciaDataGridViewTextBoxColumn,
            this.tipoTramiteDataGridViewTextBoxColumn,
            this.idTramiteActualDataGridViewTextBoxColumn,
            this.estadoActualDataGridViewTextBoxColumn,
            this.paternoDataGridViewTextBoxColumn,
            this.maternoDataGridViewTextBoxColumn,
            this.nombreDataGridViewTextBoxColumn,
            this.fechaHoraDataGridViewTextBoxColumn});
            this.dtGListExoTaeWeb.DataSource = this.tramiteBindingSource;
            this.dtGListExoTaeWeb.Location = new System.Drawing.Point(11, 19);
            this.dtGListExoTaeWeb.Name = "dtGListExoTaeWeb";
            this.dtGListExoTaeWeb.ReadOnly = true;
            this.dtGListExoTaeWeb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtGListExoTaeWeb.Size = new System.Drawing.Size(459, 169);
            this.dtGListExoTaeWeb.TabIndex = 45;
            this.dtGListExoTaeWeb.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtGListExoTaeWeb_RowEnter);
            // 
            // btnListExoTAEweb
            // 
            this.btnListExoTAEweb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnListExoTAEweb.Location = new System.Drawing.Point(205, 268);
            this.btnListExoTAEweb.Name = "btnListExoTAEweb";
            this.btnListExoTAEweb.Size = new System.Drawing.Size(88, 34);
            this.btnListExoTAEweb.TabIndex = 120;
            this.btnListExoTAEweb.Text = "LISTADO";
            this.btnListExoTAEweb.UseVisualStyleBackColor = true;
            this.btnListExoTAEweb.Click += new System.EventHandler(this.btnListExoTAEweb_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(259, 213);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 17);
            this.label9.TabIndex = 117;
            this.label9.Text = "Fecha Final :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(11, 213);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 17);
            this.label10.TabIndex = 116;
            this.label10.Text = "Fecha Inicial :";
            // 
            // ctlFecFin
            // 
            this.ctlFecFin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlFecFin.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.ctlFecFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecFin.Location = new System.Drawing.Point(366, 212);
            this.ctlFecFin.Name = "ctlFecFin";
            this.ctlFecFin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ctlFecFin.Size = new System.Drawing.Size(96, 20);
            this.ctlFecFin.TabIndex = 119;
            // 
            // ctlFecIni
            // 
            this.ctlFecIni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecIni.Location = new System.Drawing.Point(125, 212);
            this.ctlFecIni.Name = "ctlFecIni";
            this.ctlFecIni.Size = new System.Drawing.Size(99, 20);
            this.ctlFecIni.TabIndex = 118;
            // 
            // grBxListar
            // 
            this.grBxListar.Controls.Add(this.dtGListExoTaeWeb);
            this.grBxListar.Controls.Add(this.label9);
            this.grBxListar.Controls.Add(this.ctlVerA);
            this.grBxListar.Controls.Add(this.ctlImgA);
            this.grBxListar.Controls.Add(this.btnCargarImagenA);
            this.grBxListar.Controls.Add(this.label10);
            this.grBxListar.Controls.Add(this.ctlFecFin);
            this.grBxListar.Controls.Add(this.btnListExoTAEweb);
            this.grBxListar.Controls.Add(this.ctlFecIni);
            this.grBxListar.Location = new System.Drawing.Point(6, 73);
            this.grBxListar.Name = "grBxListar";
            this.grBxListar.Size = new System.Drawing.Size(480, 314);
            this.grBxListar.TabIndex = 120;
            this.grBxListar.TabStop = false;
            this.grBxListar.Text = "Listado de Trámites Web";
            // 
            // rdB1
            // 
            this.rdB1.AutoSize = true;
            this.rdB1.Checked = true;
            this.rdB1.Location = new System.Drawing.Point(34, 22);
            this.rdB1.Name = "rdB1";
            this.rdB1.Size = new System.Drawing.Size(175, 17);
            this.rdB1.TabIndex = 121;
            this.rdB1.TabStop = true;
            this.rdB1.Text = "LISTADO DE TRÁMITES WEB";
            this.rdB1.UseVisualStyleBackColor = true;
            this.rdB1.CheckedChanged += new System.EventHandler(this.rdB1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdB2);
            this.groupBox1.Controls.Add(this.rdB1);
            this.groupBox1.Location = new System.Drawing.Point(322, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 55);
            this.groupBox1.TabIndex = 122;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Elegir Busqueda";
            // 
            // rdB2
            // 
            this.rdB2.AutoSize = true;
            this.rdB2.Location = new System.Drawing.Point(263, 22);
            this.rdB2.Name = "rdB2";
            this.rdB2.Size = new System.Drawing.Size(161, 17);
            this.rdB2.TabIndex = 122;
            this.rdB2.Text = "BUSCAR POR N° TRÁMITE";
            this.rdB2.UseVisualStyleBackColor = true;
            this.rdB2.CheckedChanged += new System.EventHandler(this.rdB2_CheckedChanged);
            // 
            // muestraImagenOblevanDataGridViewCheckBoxColumn
            // 
            this.muestraImagenOblevanDataGridViewCheckBoxColumn.DataPropertyName = "MuestraImagenOblevan";
            this.muestraImagenOblevanDataGridViewCheckBoxColumn.HeaderText = "MuestraImagenOblevan";
            this.muestraImagenOblevanDataGridViewCheckBoxColumn.Name = "muestraImagenOblevanDataGridViewCheckBoxColumn";
            this.muestraImagenOblevanDataGridViewCheckBoxColumn.ReadOnly = true;
            this.muestraImagenOblevanDataGridViewCheckBoxColumn.Visible = false;
            this.muestraImagenOblevanDataGridViewCheckBoxColumn.Width = 120;
            // 
            // dFechaOblevanDataGridViewTextBoxColumn
            // 
            this.dFechaOblevanDataGridViewTextBoxColumn.DataPropertyName = "dFechaOblevan";
            this.dFechaOblevanDataGridViewTextBoxColumn.HeaderText = "dFechaOblevan";
            this.dFechaOblevanDataGridViewTextBoxColumn.Name = "dFechaOblevanDataGridViewTextBoxColumn";
            this.dFechaOblevanDataGridViewTextBoxColumn.ReadOnly = true;
            this.dFechaOblevanDataGridViewTextBoxColumn.Visible = false;
            this.dFechaOblevanDataGridViewTextBoxColumn.Width = 102;
            // 
            // bOblevanDataGridViewCheckBoxColumn
            // 
            this.bOblevanDataGridViewCheckBoxColumn.DataPropertyName = "bOblevan";
            this.bOblevanDataGridViewCheckBoxColumn.HeaderText = "bOblevan";
            this.bOblevanDataGridViewCheckBoxColumn.Name = "bOblevanDataGridViewCheckBoxColumn";
            this.bOblevanDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bOblevanDataGridViewCheckBoxColumn.Visible = false;
            this.bOblevanDataGridViewCheckBoxColumn.Width = 53;
            // 
            // busadoDataGridViewCheckBoxColumn
            // 
            this.busadoDataGridViewCheckBoxColumn.DataPropertyName = "busado";
            this.busadoDataGridViewCheckBoxColumn.HeaderText = "busado";
            this.busadoDataGridViewCheckBoxColumn.Name = "busadoDataGridViewCheckBoxColumn";
            this.busadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.busadoDataGridViewCheckBoxColumn.Visible = false;
            this.busadoDataGridViewCheckBoxColumn.Width = 48;
            // 
            // scodreciboDataGridViewTextBoxColumn
            // 
            this.scodreciboDataGridViewTextBoxColumn.DataPropertyName = "scodrecibo";
            this.scodreciboDataGridViewTextBoxColumn.HeaderText = "scodrecibo";
            this.scodreciboDataGridViewTextBoxColumn.Name = "scodreciboDataGridViewTextBoxColumn";
            this.scodreciboDataGridViewTextBoxColumn.ReadOnly = true;
            this.scodreciboDataGridViewTextBoxColumn.Visible = false;
            this.scodreciboDataGridViewTextBoxColumn.Width = 84;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "NumeroTramite";
            this.dataGridViewTextBoxColumn3.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 104;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.idDependenciaDataGridViewTextBoxColumn.Width = 105;
            // 
            // idPersonaDataGridViewTextBoxColumn
            // 
            this.idPersonaDataGridViewTextBoxColumn.DataPropertyName = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.HeaderText = "IdPersona";
            this.idPersonaDataGridViewTextBoxColumn.Name = "idPersonaDataGridViewTextBoxColumn";
            this.idPersonaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPersonaDataGridViewTextBoxColumn.Visible = false;
            this.idPersonaDataGridViewTextBoxColumn.Width = 80;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.Name = "idTipoTramiteDataGridViewTextBoxColumn";
            this.idTipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            this.idTipoTramiteDataGridViewTextBoxColumn.Width = 97;
            // 
            // idMotivoTramiteDataGridViewTextBoxColumn
            // 
            this.idMotivoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn.HeaderText = "IdMotivoTramite";
            this.idMotivoTramiteDataGridViewTextBoxColumn.Name = "idMotivoTramiteDataGridViewTextBoxColumn";
            this.idMotivoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMotivoTramiteDataGridViewTextBoxColumn.Visible = false;
            this.idMotivoTramiteDataGridViewTextBoxColumn.Width = 108;
            // 
            // idMotivoCancelacionDataGridViewTextBoxColumn
            // 
            this.idMotivoCancelacionDataGridViewTextBoxColumn.DataPropertyName = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.HeaderText = "IdMotivoCancelacion";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Name = "idMotivoCancelacionDataGridViewTextBoxColumn";
            this.idMotivoCancelacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Visible = false;
            this.idMotivoCancelacionDataGridViewTextBoxColumn.Width = 132;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.HeaderText = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.Name = "fechaHoraRegDataGridViewTextBoxColumn";
            this.fechaHoraRegDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraRegDataGridViewTextBoxColumn.Visible = false;
            this.fechaHoraRegDataGridViewTextBoxColumn.Width = 105;
            // 
            // culminadoDataGridViewCheckBoxColumn
            // 
            this.culminadoDataGridViewCheckBoxColumn.DataPropertyName = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.HeaderText = "Culminado";
            this.culminadoDataGridViewCheckBoxColumn.Name = "culminadoDataGridViewCheckBoxColumn";
            this.culminadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.culminadoDataGridViewCheckBoxColumn.Visible = false;
            this.culminadoDataGridViewCheckBoxColumn.Width = 62;
            // 
            // canceladoDataGridViewCheckBoxColumn
            // 
            this.canceladoDataGridViewCheckBoxColumn.DataPropertyName = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.HeaderText = "Cancelado";
            this.canceladoDataGridViewCheckBoxColumn.Name = "canceladoDataGridViewCheckBoxColumn";
            this.canceladoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.canceladoDataGridViewCheckBoxColumn.Visible = false;
            this.canceladoDataGridViewCheckBoxColumn.Width = 64;
            // 
            // gratuitoDataGridViewCheckBoxColumn
            // 
            this.gratuitoDataGridViewCheckBoxColumn.DataPropertyName = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.HeaderText = "Gratuito";
            this.gratuitoDataGridViewCheckBoxColumn.Name = "gratuitoDataGridViewCheckBoxColumn";
            this.gratuitoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.gratuitoDataGridViewCheckBoxColumn.Visible = false;
            this.gratuitoDataGridViewCheckBoxColumn.Width = 50;
            // 
            // automaticoDataGridViewCheckBoxColumn
            // 
            this.automaticoDataGridViewCheckBoxColumn.DataPropertyName = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.HeaderText = "Automatico";
            this.automaticoDataGridViewCheckBoxColumn.Name = "automaticoDataGridViewCheckBoxColumn";
            this.automaticoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.automaticoDataGridViewCheckBoxColumn.Visible = false;
            this.automaticoDataGridViewCheckBoxColumn.Width = 66;
            // 
            // numeroTramiteOrigenDataGridViewTextBoxColumn
            // 
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.HeaderText = "NumeroTramiteOrigen";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Name = "numeroTramiteOrigenDataGridViewTextBoxColumn";
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Visible = false;
            this.numeroTramiteOrigenDataGridViewTextBoxColumn.Width = 135;
            // 
            // erradoDataGridViewCheckBoxColumn
            // 
            this.erradoDataGridViewCheckBoxColumn.DataPropertyName = "Errado";
            this.erradoDataGridViewCheckBoxColumn.HeaderText = "Errado";
            this.erradoDataGridViewCheckBoxColumn.Name = "erradoDataGridViewCheckBoxColumn";
            this.erradoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.erradoDataGridViewCheckBoxColumn.Visible = false;
            this.erradoDataGridViewCheckBoxColumn.Width = 44;
            // 
            // torbetoDataGridViewCheckBoxColumn
            // 
            this.torbetoDataGridViewCheckBoxColumn.DataPropertyName = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn.HeaderText = "Torbeto";
            this.torbetoDataGridViewCheckBoxColumn.Name = "torbetoDataGridViewCheckBoxColumn";
            this.torbetoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.torbetoDataGridViewCheckBoxColumn.Visible = false;
            this.torbetoDataGridViewCheckBoxColumn.Width = 51;
            // 
            // codAnteriorDataGridViewTextBoxColumn
            // 
            this.codAnteriorDataGridViewTextBoxColumn.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.Name = "codAnteriorDataGridViewTextBoxColumn";
            this.codAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.codAnteriorDataGridViewTextBoxColumn.Visible = false;
            this.codAnteriorDataGridViewTextBoxColumn.Width = 87;
            // 
            // importadoProvDataGridViewCheckBoxColumn
            // 
            this.importadoProvDataGridViewCheckBoxColumn.DataPropertyName = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn.HeaderText = "ImportadoProv";
            this.importadoProvDataGridViewCheckBoxColumn.Name = "importadoProvDataGridViewCheckBoxColumn";
            this.importadoProvDataGridViewCheckBoxColumn.ReadOnly = true;
            this.importadoProvDataGridViewCheckBoxColumn.Visible = false;
            this.importadoProvDataGridViewCheckBoxColumn.Width = 82;
            // 
            // retenidoDataGridViewCheckBoxColumn
            // 
            this.retenidoDataGridViewCheckBoxColumn.DataPropertyName = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.HeaderText = "Retenido";
            this.retenidoDataGridViewCheckBoxColumn.Name = "retenidoDataGridViewCheckBoxColumn";
            this.retenidoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.retenidoDataGridViewCheckBoxColumn.Visible = false;
            this.retenidoDataGridViewCheckBoxColumn.Width = 56;
            // 
            // desconectadoDataGridViewCheckBoxColumn
            // 
            this.desconectadoDataGridViewCheckBoxColumn.DataPropertyName = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn.HeaderText = "Desconectado";
            this.desconectadoDataGridViewCheckBoxColumn.Name = "desconectadoDataGridViewCheckBoxColumn";
            this.desconectadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.desconectadoDataGridViewCheckBoxColumn.Visible = false;
            this.desconectadoDataGridViewCheckBoxColumn.Width = 83;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
            this.observacionesDataGridViewTextBoxColumn.Width = 103;
            // 
            // descPersonaDataGridViewTextBoxColumn
            // 
            this.descPersonaDataGridViewTextBoxColumn.DataPropertyName = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn.HeaderText = "DescPersona";
            this.descPersonaDataGridViewTextBoxColumn.Name = "descPersonaDataGridViewTextBoxColumn";
            this.descPersonaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descPersonaDataGridViewTextBoxColumn.Visible = false;
            this.descPersonaDataGridViewTextBoxColumn.Width = 96;
            // 
            // descTipoTramiteDataGridViewTextBoxColumn
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.HeaderText = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.Name = "descTipoTramiteDataGridViewTextBoxColumn";
            this.descTipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.descTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            this.descTipoTramiteDataGridViewTextBoxColumn.Width = 113;
            // 
            // descDependenciaDataGridViewTextBoxColumn
            // 
            this.descDependenciaDataGridViewTextBoxColumn.DataPropertyName = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.HeaderText = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.Name = "descDependenciaDataGridViewTextBoxColumn";
            this.descDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.descDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.descDependenciaDataGridViewTextBoxColumn.Width = 121;
            // 
            // tipoTramiteDataGridViewTextBoxColumn
            // 
            this.tipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "TipoTramite";
            this.tipoTramiteDataGridViewTextBoxColumn.HeaderText = "TipoTramite";
            this.tipoTramiteDataGridViewTextBoxColumn.Name = "tipoTramiteDataGridViewTextBoxColumn";
            this.tipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoTramiteDataGridViewTextBoxColumn.Visible = false;
            this.tipoTramiteDataGridViewTextBoxColumn.Width = 88;
            // 
            // idTramiteActualDataGridViewTextBoxColumn
            // 
            this.idTramiteActualDataGridViewTextBoxColumn.DataPropertyName = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.HeaderText = "IdTramiteActual";
            this.idTramiteActualDataGridViewTextBoxColumn.Name = "idTramiteActualDataGridViewTextBoxColumn";
            this.idTramiteActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTramiteActualDataGridViewTextBoxColumn.Visible = false;
            this.idTramiteActualDataGridViewTextBoxColumn.Width = 106;
            // 
            // estadoActualDataGridViewTextBoxColumn
            // 
            this.estadoActualDataGridViewTextBoxColumn.DataPropertyName = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.HeaderText = "EstadoActual";
            this.estadoActualDataGridViewTextBoxColumn.Name = "estadoActualDataGridViewTextBoxColumn";
            this.estadoActualDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoActualDataGridViewTextBoxColumn.Visible = false;
            this.estadoActualDataGridViewTextBoxColumn.Width = 95;
            // 
            // paternoDataGridViewTextBoxColumn
            // 
            this.paternoDataGridViewTextBoxColumn.DataPropertyName = "Paterno";
            this.paternoDataGridViewTextBoxColumn.HeaderText = "Paterno";
            this.paternoDataGridViewTextBoxColumn.Name = "paternoDataGridViewTextBoxColumn";
            this.paternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.paternoDataGridViewTextBoxColumn.Width = 69;
            // 
            // maternoDataGridViewTextBoxColumn
            // 
            this.maternoDataGridViewTextBoxColumn.DataPropertyName = "Materno";
            this.maternoDataGridViewTextBoxColumn.HeaderText = "Materno";
            this.maternoDataGridViewTextBoxColumn.Name = "maternoDataGridViewTextBoxColumn";
            this.maternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.maternoDataGridViewTextBoxColumn.Width = 71;
            // 
            // nombreDataGridViewTextBoxColumn
            // 
            this.nombreDataGridViewTextBoxColumn.DataPropertyName = "Nombre";
            this.nombreDataGridViewTextBoxColumn.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn.Name = "nombreDataGridViewTextBoxColumn";
            this.nombreDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDataGridViewTextBoxColumn.Width = 69;
            // 
            // fechaHoraDataGridViewTextBoxColumn
            // 
            this.fechaHoraDataGridViewTextBoxColumn.DataPropertyName = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.HeaderText = "FechaHora";
            this.fechaHoraDataGridViewTextBoxColumn.Name = "fechaHoraDataGridViewTextBoxColumn";
            this.fechaHoraDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraDataGridViewTextBoxColumn.Width = 85;
            // 
            // tramiteBindingSource
            // 
            this.tramiteBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Tramite);
            // 
            // nIdArchivoDataGridViewTextBoxColumn
            // 
            this.nIdArchivoDataGridViewTextBoxColumn.DataPropertyName = "nIdArchivo";
            this.nIdArchivoDataGridViewTextBoxColumn.HeaderText = "nIdArchivo";
            this.nIdArchivoDataGridViewTextBoxColumn.Name = "nIdArchivoDataGridViewTextBoxColumn";
            this.nIdArchivoDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdArchivoDataGridViewTextBoxColumn.Width = 83;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "NumeroTramite";
            this.dataGridViewTextBoxColumn1.HeaderText = "NumeroTramite";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 104;
            // 
            // fechaHoraAudDataGridViewTextBoxColumn
            // 
            this.fechaHoraAudDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraAud";
            this.fechaHoraAudDataGridViewTextBoxColumn.HeaderText = "FechaHoraAud";
            this.fechaHoraAudDataGridViewTextBoxColumn.Name = "fechaHoraAudDataGridViewTextBoxColumn";
            this.fechaHoraAudDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaHoraAudDataGridViewTextBoxColumn.Width = 104;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Estado";
            this.dataGridViewTextBoxColumn2.HeaderText = "Estado";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 65;
            // 
            // bsImagenArchivoPDF
            // 
            this.bsImagenArchivoPDF.DataSource = typeof(Torbeto.Sim.Entidad.ArchivoPDF);
            // 
            // ctlDescripcion
            // 
            this.ctlDescripcion.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDescripcion.Comment = "";
            this.ctlDescripcion.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDescripcion.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescripcion.ForeColor = System.Drawing.Color.Black;
            this.ctlDescripcion.Location = new System.Drawing.Point(5, 152);
            this.ctlDescripcion.MaxLength = 500;
            this.ctlDescripcion.Multiline = true;
            this.ctlDescripcion.Name = "ctlDescripcion";
            this.ctlDescripcion.ReadOnly = true;
            this.ctlDescripcion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlDescripcion.Size = new System.Drawing.Size(281, 102);
            this.ctlDescripcion.TabIndex = 133;
            // 
            // ctlNumExp
            // 
            this.ctlNumExp.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlNumExp.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumExp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumExp.Comment = "";
            this.ctlNumExp.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumExp.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumExp.Location = new System.Drawing.Point(76, 24);
            this.ctlNumExp.MaxLength = 11;
            this.ctlNumExp.Name = "ctlNumExp";
            this.ctlNumExp.Size = new System.Drawing.Size(95, 20);
            this.ctlNumExp.TabIndex = 19;
            // 
            // ctlFecNac
            // 
            this.ctlFecNac.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlFecNac.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecNac.Comment = "";
            this.ctlFecNac.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlFecNac.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlFecNac.Enabled = false;
            this.ctlFecNac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecNac.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecNac.Location = new System.Drawing.Point(76, 122);
            this.ctlFecNac.Name = "ctlFecNac";
            this.ctlFecNac.ReadOnly = true;
            this.ctlFecNac.Size = new System.Drawing.Size(79, 20);
            this.ctlFecNac.TabIndex = 16;
            this.ctlFecNac.TabStop = false;
            // 
            // ctlNombres
            // 
            this.ctlNombres.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlNombres.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNombres.Comment = "";
            this.ctlNombres.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNombres.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNombres.Enabled = false;
            this.ctlNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNombres.Location = new System.Drawing.Point(76, 89);
            this.ctlNombres.Name = "ctlNombres";
            this.ctlNombres.Size = new System.Drawing.Size(203, 20);
            this.ctlNombres.TabIndex = 7;
            // 
            // ctlApellidos
            // 
            this.ctlApellidos.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlApellidos.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidos.Comment = "";
            this.ctlApellidos.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidos.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidos.Enabled = false;
            this.ctlApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlApellidos.Location = new System.Drawing.Point(76, 57);
            this.ctlApellidos.Name = "ctlApellidos";
            this.ctlApellidos.Size = new System.Drawing.Size(203, 20);
            this.ctlApellidos.TabIndex = 2;
            // 
            // txtNumPag
            // 
            this.txtNumPag.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtNumPag.BackColorFocus = System.Drawing.Color.Empty;
            this.txtNumPag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumPag.Comment = "";
            this.txtNumPag.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtNumPag.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtNumPag.Location = new System.Drawing.Point(207, 161);
            this.txtNumPag.MaxLength = 4;
            this.txtNumPag.Name = "txtNumPag";
            this.txtNumPag.Size = new System.Drawing.Size(61, 20);
            this.txtNumPag.TabIndex = 26;
            this.txtNumPag.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numerico;
            this.txtNumPag.Visible = false;
            // 
            // ctlNumRG
            // 
            this.ctlNumRG.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlNumRG.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumRG.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumRG.Comment = "";
            this.ctlNumRG.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumRG.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumRG.Enabled = false;
            this.ctlNumRG.Location = new System.Drawing.Point(89, 161);
            this.ctlNumRG.MaxLength = 15;
            this.ctlNumRG.Name = "ctlNumRG";
            this.ctlNumRG.Size = new System.Drawing.Size(94, 20);
            this.ctlNumRG.TabIndex = 1;
            this.ctlNumRG.Visible = false;
            // 
            // FrmListExoTAEweb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 443);
            this.Controls.Add(this.btnLimpiar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grBxListar);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.grpDatos);
            this.Controls.Add(this.ctlImgR);
            this.Controls.Add(this.btnCargarImagenR);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.ctlVerR);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblNumPag);
            this.Controls.Add(this.lblPag);
            this.Controls.Add(this.lblIdImagen);
            this.Controls.Add(this.dtgDigRG);
            this.MaximumSize = new System.Drawing.Size(800, 650);
            this.MinimumSize = new System.Drawing.Size(550, 400);
            this.Name = "FrmListExoTAEweb";
            this.Text = "Listado de Trámites de Exoneración TAE vía WEB";
            this.Load += new System.EventHandler(this.FrmDigitalizarRG_Load);
            this.grpDatos.ResumeLayout(false);
            this.grpDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImgA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImgR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgDigRG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGListExoTaeWeb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListTramWeb)).EndInit();
            this.grBxListar.ResumeLayout(false);
            this.grBxListar.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tramiteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsImagenArchivoPDF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNumRG;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlApellidos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNombres;
        private System.Windows.Forms.Button btnBuscar;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlFecNac;
        private System.Windows.Forms.GroupBox grpDatos;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNumExp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnLimpiar;
        private System.Windows.Forms.Button btnCargarImagenA;
        private System.Windows.Forms.PictureBox ctlImgA;
        private System.Windows.Forms.PictureBox ctlImgR;
        private System.Windows.Forms.Button btnCargarImagenR;
        private System.Windows.Forms.Label lblPag;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button ctlVerA;
        private System.Windows.Forms.Button ctlVerR;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Button btnGrabar;
        private System.Windows.Forms.Label label8;
        private Torbeto.Sim.Interfaz.Comun.Texto txtNumPag;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Label lblNumPag;
        private System.Windows.Forms.Label lblIdImagen;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.BindingSource bsImagenArchivoPDF;
        private System.Windows.Forms.DataGridViewTextBoxColumn numPagDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroRGDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sAñoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn imagenDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ultimoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoImagenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idImagenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dtgDigRG;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdArchivoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn iArchivoPDFDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraAudDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridView dtGListExoTaeWeb;
        private System.Windows.Forms.Button btnListExoTAEweb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker ctlFecFin;
        private System.Windows.Forms.DateTimePicker ctlFecIni;
        private System.Windows.Forms.GroupBox grBxListar;
        private System.Windows.Forms.RadioButton rdB1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdB2;
        private System.Windows.Forms.Label lblEstaTram;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDescripcion;
        private System.Windows.Forms.BindingSource bsListTramWeb;
        private System.Windows.Forms.BindingSource tramiteBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn muestraImagenOblevanDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaOblevanDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bOblevanDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn busadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scodreciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMotivoCancelacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn culminadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn canceladoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gratuitoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn automaticoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteOrigenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn erradoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn torbetoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn importadoProvDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn retenidoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn desconectadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descPersonaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTramiteActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoActualDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maternoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraDataGridViewTextBoxColumn;
    }
}
