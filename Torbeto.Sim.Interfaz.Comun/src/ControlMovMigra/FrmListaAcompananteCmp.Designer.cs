namespace Torbeto.Sim.Interfaz.Comun.ControlMovMigra
{
    partial class FrmListaAcompananteCmp
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListaAcompananteCmp));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.PanDatos = new System.Windows.Forms.Panel();
            this.label12_Peru_Extr = new System.Windows.Forms.Label();
            this.CmdNuevo = new System.Windows.Forms.Button();
            this.TxtViaTransporte = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtTipoMovimiento = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdFinalizar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.TabMovMigra = new System.Windows.Forms.TabPage();
            this.DgMovMigra = new System.Windows.Forms.DataGridView();
            this.sTipoMov = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaDigita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdModuloDigita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisMov = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdViaTransporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPaternoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaternoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimientoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabItinerario = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.lblAvisoRCM = new System.Windows.Forms.Label();
            this.lbl_TipoSimMod = new System.Windows.Forms.Label();
            this.ctlPersonaDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreCalMigratoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDocumentoDP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPasNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabDocumento = new System.Windows.Forms.TabPage();
            this.chkAproximadoDoc = new System.Windows.Forms.CheckBox();
            this.btnConsultaDoc = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTipoDocumento = new System.Windows.Forms.Label();
            this.ctlTipoDocumento = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlNumeroDocumento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TabDatos = new System.Windows.Forms.TabPage();
            this.CmdConsulta = new System.Windows.Forms.Button();
            this.ctlAproximadoNombres = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtPaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFechaNacimiento = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.TxtNombre = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TxtMaterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.TxtDescripcionVinculo = new System.Windows.Forms.TextBox();
            this.TxtCodigoVinculo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmdAgregar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TxtBusqueda = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DgPasajero = new System.Windows.Forms.DataGridView();
            this.sIdMovMigratorio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColuIdPersonaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sTipoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaControlB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaDigitacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisMovB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdViaTransporteB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdModuloDigitaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependenciaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreDependenciaB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDocumentoIti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroDocIti = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPaternoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaternoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimientoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidadB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCalidadC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabHistorial = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.DgHistorial = new System.Windows.Forms.DataGridView();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.ColuIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sPaterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdTipoVinculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vinculo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidadHisto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OblevanAcompPeru = new System.Windows.Forms.DataGridViewButtonColumn();
            this.MovMigra = new System.Windows.Forms.DataGridViewButtonColumn();
            this.sIdMovMigra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCalidadB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDocumentoB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroDocB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sListado_CompararDatosAcomp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Listado_OblevanMigra_btn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bListado_ConfirmarAcomp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PanDatos.SuspendLayout();
            this.TabMovMigra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgMovMigra)).BeginInit();
            this.TabItinerario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPersonaDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.TabDocumento.SuspendLayout();
            this.TabDatos.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgPasajero)).BeginInit();
            this.TabHistorial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgHistorial)).BeginInit();
            this.TabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanDatos
            // 
            this.PanDatos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanDatos.Controls.Add(this.label12_Peru_Extr);
            this.PanDatos.Controls.Add(this.CmdNuevo);
            this.PanDatos.Controls.Add(this.TxtViaTransporte);
            this.PanDatos.Controls.Add(this.label2);
            this.PanDatos.Controls.Add(this.TxtTipoMovimiento);
            this.PanDatos.Controls.Add(this.label1);
            this.PanDatos.Location = new System.Drawing.Point(12, 7);
            this.PanDatos.Name = "PanDatos";
            this.PanDatos.Size = new System.Drawing.Size(1316, 45);
            this.PanDatos.TabIndex = 0;
            // 
            // label12_Peru_Extr
            // 
            this.label12_Peru_Extr.AutoSize = true;
            this.label12_Peru_Extr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12_Peru_Extr.ForeColor = System.Drawing.Color.DarkRed;
            this.label12_Peru_Extr.Location = new System.Drawing.Point(826, 12);
            this.label12_Peru_Extr.Name = "label12_Peru_Extr";
            this.label12_Peru_Extr.Size = new System.Drawing.Size(163, 15);
            this.label12_Peru_Extr.TabIndex = 19;
            this.label12_Peru_Extr.Text = "Menor de Edad Peruano";
            // 
            // CmdNuevo
            // 
            this.CmdNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdNuevo.Image = ((System.Drawing.Image)(resources.GetObject("CmdNuevo.Image")));
            this.CmdNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdNuevo.Location = new System.Drawing.Point(1130, 4);
            this.CmdNuevo.Name = "CmdNuevo";
            this.CmdNuevo.Size = new System.Drawing.Size(165, 35);
            this.CmdNuevo.TabIndex = 5;
            this.CmdNuevo.Text = "&Nuevo Acompañante";
            this.CmdNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdNuevo.UseVisualStyleBackColor = true;
            this.CmdNuevo.Click += new System.EventHandler(this.CmdNuevo_Click);
            // 
            // TxtViaTransporte
            // 
            this.TxtViaTransporte.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtViaTransporte.Location = new System.Drawing.Point(465, 9);
            this.TxtViaTransporte.Name = "TxtViaTransporte";
            this.TxtViaTransporte.ReadOnly = true;
            this.TxtViaTransporte.Size = new System.Drawing.Size(329, 21);
            this.TxtViaTransporte.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(361, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Vía Transporte";
            // 
            // TxtTipoMovimiento
            // 
            this.TxtTipoMovimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTipoMovimiento.Location = new System.Drawing.Point(131, 9);
            this.TxtTipoMovimiento.Name = "TxtTipoMovimiento";
            this.TxtTipoMovimiento.ReadOnly = true;
            this.TxtTipoMovimiento.Size = new System.Drawing.Size(175, 21);
            this.TxtTipoMovimiento.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo Movimiento";
            // 
            // CmdFinalizar
            // 
            this.CmdFinalizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFinalizar.Image = ((System.Drawing.Image)(resources.GetObject("CmdFinalizar.Image")));
            this.CmdFinalizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdFinalizar.Location = new System.Drawing.Point(1110, 653);
            this.CmdFinalizar.Name = "CmdFinalizar";
            this.CmdFinalizar.Size = new System.Drawing.Size(98, 35);
            this.CmdFinalizar.TabIndex = 4;
            this.CmdFinalizar.Text = "&Finalizar";
            this.CmdFinalizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdFinalizar.UseVisualStyleBackColor = true;
            this.CmdFinalizar.Click += new System.EventHandler(this.CmdFinalizar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.salir;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(580, 653);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(98, 35);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // TabMovMigra
            // 
            this.TabMovMigra.Controls.Add(this.DgMovMigra);
            this.TabMovMigra.Location = new System.Drawing.Point(4, 22);
            this.TabMovMigra.Name = "TabMovMigra";
            this.TabMovMigra.Size = new System.Drawing.Size(1312, 561);
            this.TabMovMigra.TabIndex = 2;
            this.TabMovMigra.Tag = "MOV_MIG";
            this.TabMovMigra.Text = "Movimiento Migratorio";
            this.TabMovMigra.UseVisualStyleBackColor = true;
            // 
            // DgMovMigra
            // 
            this.DgMovMigra.AllowUserToAddRows = false;
            this.DgMovMigra.AllowUserToDeleteRows = false;
            this.DgMovMigra.AllowUserToResizeColumns = false;
            this.DgMovMigra.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.DgMovMigra.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgMovMigra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgMovMigra.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgMovMigra.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgMovMigra.ColumnHeadersHeight = 40;
            this.DgMovMigra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgMovMigra.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sTipoMov,
            this.dFechaControl,
            this.dFechaDigita,
            this.sIdModuloDigita,
            this.sIdPaisMov,
            this.sIdViaTransporte,
            this.sIdDependencia,
            this.nIdCalidad,
            this.sIdDocumento,
            this.sNumeroDoc,
            this.sPaternoC,
            this.sMaternoC,
            this.sNombreC,
            this.sIdPaisNacionalidad,
            this.sSexoB,
            this.dFechaNacimientoC});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgMovMigra.DefaultCellStyle = dataGridViewCellStyle3;
            this.DgMovMigra.Location = new System.Drawing.Point(22, 44);
            this.DgMovMigra.MultiSelect = false;
            this.DgMovMigra.Name = "DgMovMigra";
            this.DgMovMigra.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgMovMigra.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DgMovMigra.RowHeadersVisible = false;
            this.DgMovMigra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgMovMigra.Size = new System.Drawing.Size(1155, 405);
            this.DgMovMigra.TabIndex = 5;
            // 
            // sTipoMov
            // 
            this.sTipoMov.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sTipoMov.DataPropertyName = "sTipoMov";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sTipoMov.DefaultCellStyle = dataGridViewCellStyle5;
            this.sTipoMov.HeaderText = "TipoMov";
            this.sTipoMov.Name = "sTipoMov";
            this.sTipoMov.ReadOnly = true;
            this.sTipoMov.Width = 86;
            // 
            // dFechaControl
            // 
            this.dFechaControl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dFechaControl.DataPropertyName = "dFechaControl";
            dataGridViewCellStyle6.NullValue = null;
            this.dFechaControl.DefaultCellStyle = dataGridViewCellStyle6;
            this.dFechaControl.HeaderText = "Fecha Control";
            this.dFechaControl.Name = "dFechaControl";
            this.dFechaControl.ReadOnly = true;
            this.dFechaControl.Width = 130;
            // 
            // dFechaDigita
            // 
            this.dFechaDigita.DataPropertyName = "dFechaDigita";
            this.dFechaDigita.HeaderText = "Fecha Digitación";
            this.dFechaDigita.Name = "dFechaDigita";
            this.dFechaDigita.ReadOnly = true;
            this.dFechaDigita.Width = 128;
            // 
            // sIdModuloDigita
            // 
            this.sIdModuloDigita.DataPropertyName = "sIdModuloDigita";
            this.sIdModuloDigita.HeaderText = "Módulo Dig.";
            this.sIdModuloDigita.Name = "sIdModuloDigita";
            this.sIdModuloDigita.ReadOnly = true;
            this.sIdModuloDigita.Width = 101;
            // 
            // sIdPaisMov
            // 
            this.sIdPaisMov.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisMov.DataPropertyName = "sIdPaisMov";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdPaisMov.DefaultCellStyle = dataGridViewCellStyle7;
            this.sIdPaisMov.HeaderText = "Proc/Dest";
            this.sIdPaisMov.Name = "sIdPaisMov";
            this.sIdPaisMov.ReadOnly = true;
            this.sIdPaisMov.Width = 94;
            // 
            // sIdViaTransporte
            // 
            this.sIdViaTransporte.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdViaTransporte.DataPropertyName = "sIdViaTransporte";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdViaTransporte.DefaultCellStyle = dataGridViewCellStyle8;
            this.sIdViaTransporte.HeaderText = "Med. Transporte";
            this.sIdViaTransporte.Name = "sIdViaTransporte";
            this.sIdViaTransporte.ReadOnly = true;
            this.sIdViaTransporte.Width = 125;
            // 
            // sIdDependencia
            // 
            this.sIdDependencia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdDependencia.DataPropertyName = "sNombreDependencia";
            this.sIdDependencia.HeaderText = "Dependencia";
            this.sIdDependencia.Name = "sIdDependencia";
            this.sIdDependencia.ReadOnly = true;
            this.sIdDependencia.Width = 117;
            // 
            // nIdCalidad
            // 
            this.nIdCalidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdCalidad.DataPropertyName = "sNombreCalidad";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nIdCalidad.DefaultCellStyle = dataGridViewCellStyle9;
            this.nIdCalidad.HeaderText = "Calidad Migra.";
            this.nIdCalidad.Name = "nIdCalidad";
            this.nIdCalidad.ReadOnly = true;
            this.nIdCalidad.Width = 115;
            // 
            // sIdDocumento
            // 
            this.sIdDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdDocumento.DataPropertyName = "sIdDocumento";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdDocumento.DefaultCellStyle = dataGridViewCellStyle10;
            this.sIdDocumento.HeaderText = "Tipo Doc.";
            this.sIdDocumento.Name = "sIdDocumento";
            this.sIdDocumento.ReadOnly = true;
            this.sIdDocumento.Width = 86;
            // 
            // sNumeroDoc
            // 
            this.sNumeroDoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroDoc.DataPropertyName = "sNumeroDoc";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sNumeroDoc.DefaultCellStyle = dataGridViewCellStyle11;
            this.sNumeroDoc.HeaderText = "Nro. Doc.";
            this.sNumeroDoc.Name = "sNumeroDoc";
            this.sNumeroDoc.ReadOnly = true;
            this.sNumeroDoc.Width = 85;
            // 
            // sPaternoC
            // 
            this.sPaternoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaternoC.DataPropertyName = "sPaterno";
            this.sPaternoC.HeaderText = "Ape. Pat.";
            this.sPaternoC.Name = "sPaternoC";
            this.sPaternoC.ReadOnly = true;
            this.sPaternoC.Width = 60;
            // 
            // sMaternoC
            // 
            this.sMaternoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaternoC.DataPropertyName = "sMaterno";
            this.sMaternoC.HeaderText = "Ape. Mat.";
            this.sMaternoC.Name = "sMaternoC";
            this.sMaternoC.ReadOnly = true;
            this.sMaternoC.Width = 60;
            // 
            // sNombreC
            // 
            this.sNombreC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombreC.DataPropertyName = "sNombres";
            this.sNombreC.HeaderText = "Nombres";
            this.sNombreC.Name = "sNombreC";
            this.sNombreC.ReadOnly = true;
            this.sNombreC.Width = 90;
            // 
            // sIdPaisNacionalidad
            // 
            this.sIdPaisNacionalidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacionalidad.DataPropertyName = "sIdPaisNacionalidad";
            this.sIdPaisNacionalidad.HeaderText = "Nacionalidad";
            this.sIdPaisNacionalidad.Name = "sIdPaisNacionalidad";
            this.sIdPaisNacionalidad.ReadOnly = true;
            this.sIdPaisNacionalidad.Width = 117;
            // 
            // sSexoB
            // 
            this.sSexoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sSexoB.DataPropertyName = "sSexo";
            this.sSexoB.HeaderText = "Sexo";
            this.sSexoB.Name = "sSexoB";
            this.sSexoB.ReadOnly = true;
            this.sSexoB.Width = 64;
            // 
            // dFechaNacimientoC
            // 
            this.dFechaNacimientoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaNacimientoC.DataPropertyName = "dFechaNacimiento";
            this.dFechaNacimientoC.HeaderText = "Fech. Nac.";
            this.dFechaNacimientoC.Name = "dFechaNacimientoC";
            this.dFechaNacimientoC.ReadOnly = true;
            this.dFechaNacimientoC.Width = 92;
            // 
            // TabItinerario
            // 
            this.TabItinerario.Controls.Add(this.label11);
            this.TabItinerario.Controls.Add(this.lblAvisoRCM);
            this.TabItinerario.Controls.Add(this.lbl_TipoSimMod);
            this.TabItinerario.Controls.Add(this.ctlPersonaDataGridView);
            this.TabItinerario.Controls.Add(this.tabControl1);
            this.TabItinerario.Controls.Add(this.TxtDescripcionVinculo);
            this.TabItinerario.Controls.Add(this.TxtCodigoVinculo);
            this.TabItinerario.Controls.Add(this.label3);
            this.TabItinerario.Controls.Add(this.CmdAgregar);
            this.TabItinerario.Controls.Add(this.panel1);
            this.TabItinerario.Controls.Add(this.DgPasajero);
            this.TabItinerario.Location = new System.Drawing.Point(4, 22);
            this.TabItinerario.Name = "TabItinerario";
            this.TabItinerario.Padding = new System.Windows.Forms.Padding(3);
            this.TabItinerario.Size = new System.Drawing.Size(1312, 561);
            this.TabItinerario.TabIndex = 1;
            this.TabItinerario.Tag = "CONTROL_MIG";
            this.TabItinerario.Text = "Lista Controles Migratorios";
            this.TabItinerario.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(438, 546);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 12);
            this.label11.TabIndex = 46;
            this.label11.Text = "F12";
            // 
            // lblAvisoRCM
            // 
            this.lblAvisoRCM.AutoSize = true;
            this.lblAvisoRCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvisoRCM.ForeColor = System.Drawing.Color.Red;
            this.lblAvisoRCM.Location = new System.Drawing.Point(288, 272);
            this.lblAvisoRCM.Name = "lblAvisoRCM";
            this.lblAvisoRCM.Size = new System.Drawing.Size(560, 15);
            this.lblAvisoRCM.TabIndex = 14;
            this.lblAvisoRCM.Text = "* Seleccione la Fecha del Movimiento Migratorio del Acompañante del Menor de Edad" +
                "";
            // 
            // lbl_TipoSimMod
            // 
            this.lbl_TipoSimMod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TipoSimMod.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbl_TipoSimMod.Location = new System.Drawing.Point(325, 270);
            this.lbl_TipoSimMod.Name = "lbl_TipoSimMod";
            this.lbl_TipoSimMod.Size = new System.Drawing.Size(904, 22);
            this.lbl_TipoSimMod.TabIndex = 45;
            this.lbl_TipoSimMod.Text = "*";
            // 
            // ctlPersonaDataGridView
            // 
            this.ctlPersonaDataGridView.AllowUserToAddRows = false;
            this.ctlPersonaDataGridView.AllowUserToDeleteRows = false;
            this.ctlPersonaDataGridView.AllowUserToResizeRows = false;
            this.ctlPersonaDataGridView.AutoGenerateColumns = false;
            this.ctlPersonaDataGridView.BackgroundColor = System.Drawing.SystemColors.Info;
            this.ctlPersonaDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ctlPersonaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.IdPersona,
            this.nombreCalMigratoria,
            this.sIdDocumentoDP,
            this.sPasNumero});
            this.ctlPersonaDataGridView.DataSource = this.personaBindingSource;
            this.ctlPersonaDataGridView.Location = new System.Drawing.Point(286, 58);
            this.ctlPersonaDataGridView.MultiSelect = false;
            this.ctlPersonaDataGridView.Name = "ctlPersonaDataGridView";
            this.ctlPersonaDataGridView.ReadOnly = true;
            this.ctlPersonaDataGridView.RowHeadersVisible = false;
            this.ctlPersonaDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ctlPersonaDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlPersonaDataGridView.Size = new System.Drawing.Size(906, 207);
            this.ctlPersonaDataGridView.TabIndex = 44;
            this.ctlPersonaDataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlPersonaDataGridView_RowEnter);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ApellidoPaterno";
            this.dataGridViewTextBoxColumn1.HeaderText = "Apellido Paterno";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "ApellidoMaterno";
            this.dataGridViewTextBoxColumn2.HeaderText = "Apellido Materno";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Nombre";
            this.dataGridViewTextBoxColumn3.HeaderText = "Nombres";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FechaNacimiento";
            dataGridViewCellStyle12.Format = "d";
            dataGridViewCellStyle12.NullValue = null;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn4.HeaderText = "F. Nacimiento";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Sexo";
            this.dataGridViewTextBoxColumn5.HeaderText = "Sexo";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 40;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "IdPaisNacionalidad";
            this.dataGridViewTextBoxColumn6.HeaderText = "Nacionalidad";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 80;
            // 
            // IdPersona
            // 
            this.IdPersona.DataPropertyName = "IdPersona";
            this.IdPersona.HeaderText = "IdPersona";
            this.IdPersona.Name = "IdPersona";
            this.IdPersona.ReadOnly = true;
            this.IdPersona.Visible = false;
            // 
            // nombreCalMigratoria
            // 
            this.nombreCalMigratoria.DataPropertyName = "nombreCalMigratoria";
            this.nombreCalMigratoria.HeaderText = "Cal. Migratoria";
            this.nombreCalMigratoria.Name = "nombreCalMigratoria";
            this.nombreCalMigratoria.ReadOnly = true;
            this.nombreCalMigratoria.Width = 150;
            // 
            // sIdDocumentoDP
            // 
            this.sIdDocumentoDP.DataPropertyName = "sIdDocumentoDP";
            this.sIdDocumentoDP.HeaderText = "Tipo Doc.";
            this.sIdDocumentoDP.Name = "sIdDocumentoDP";
            this.sIdDocumentoDP.ReadOnly = true;
            // 
            // sPasNumero
            // 
            this.sPasNumero.DataPropertyName = "sPasNumero";
            this.sPasNumero.HeaderText = "N° Documento";
            this.sPasNumero.Name = "sPasNumero";
            this.sPasNumero.ReadOnly = true;
            this.sPasNumero.ToolTipText = "Documento utilizado en el último Movimiento Migratorio";
            // 
            // personaBindingSource
            // 
            this.personaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Peruano);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabDocumento);
            this.tabControl1.Controls.Add(this.TabDatos);
            this.tabControl1.Location = new System.Drawing.Point(15, 58);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(256, 227);
            this.tabControl1.TabIndex = 13;
            // 
            // TabDocumento
            // 
            this.TabDocumento.BackColor = System.Drawing.Color.AliceBlue;
            this.TabDocumento.Controls.Add(this.chkAproximadoDoc);
            this.TabDocumento.Controls.Add(this.btnConsultaDoc);
            this.TabDocumento.Controls.Add(this.label5);
            this.TabDocumento.Controls.Add(this.lblTipoDocumento);
            this.TabDocumento.Controls.Add(this.ctlTipoDocumento);
            this.TabDocumento.Controls.Add(this.ctlNumeroDocumento);
            this.TabDocumento.Location = new System.Drawing.Point(4, 22);
            this.TabDocumento.Name = "TabDocumento";
            this.TabDocumento.Padding = new System.Windows.Forms.Padding(3);
            this.TabDocumento.Size = new System.Drawing.Size(248, 201);
            this.TabDocumento.TabIndex = 0;
            this.TabDocumento.Text = "Documentos";
            this.TabDocumento.UseVisualStyleBackColor = true;
            // 
            // chkAproximadoDoc
            // 
            this.chkAproximadoDoc.AutoSize = true;
            this.chkAproximadoDoc.BackColor = System.Drawing.Color.Transparent;
            this.chkAproximadoDoc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAproximadoDoc.Location = new System.Drawing.Point(148, 160);
            this.chkAproximadoDoc.Name = "chkAproximadoDoc";
            this.chkAproximadoDoc.Size = new System.Drawing.Size(81, 17);
            this.chkAproximadoDoc.TabIndex = 17;
            this.chkAproximadoDoc.TabStop = false;
            this.chkAproximadoDoc.Text = "Apr&oximado";
            this.chkAproximadoDoc.UseVisualStyleBackColor = false;
            this.chkAproximadoDoc.Visible = false;
            // 
            // btnConsultaDoc
            // 
            this.btnConsultaDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsultaDoc.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.BuscaPersona;
            this.btnConsultaDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultaDoc.Location = new System.Drawing.Point(20, 147);
            this.btnConsultaDoc.Name = "btnConsultaDoc";
            this.btnConsultaDoc.Size = new System.Drawing.Size(108, 38);
            this.btnConsultaDoc.TabIndex = 14;
            this.btnConsultaDoc.Text = "Consultar";
            this.btnConsultaDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConsultaDoc.UseVisualStyleBackColor = true;
            this.btnConsultaDoc.Click += new System.EventHandler(this.btnConsultaDoc_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(17, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "&Número Documento:";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoDocumento.Location = new System.Drawing.Point(16, 14);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(89, 13);
            this.lblTipoDocumento.TabIndex = 9;
            this.lblTipoDocumento.Text = "&Tipo Documento:";
            // 
            // ctlTipoDocumento
            // 
            this.ctlTipoDocumento.BackColor = System.Drawing.SystemColors.Window;
            this.ctlTipoDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoDocumento.DisplayMember = "IdDocumento";
            this.ctlTipoDocumento.DisplayMember2 = "Descripcion";
            this.ctlTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTipoDocumento.ForeColor = System.Drawing.Color.Navy;
            this.ctlTipoDocumento.FormattingEnabled = true;
            this.ctlTipoDocumento.Location = new System.Drawing.Point(19, 32);
            this.ctlTipoDocumento.Name = "ctlTipoDocumento";
            this.ctlTipoDocumento.Size = new System.Drawing.Size(210, 24);
            this.ctlTipoDocumento.TabIndex = 10;
            this.ctlTipoDocumento.ValueMember = "IdDocumento";
            // 
            // ctlNumeroDocumento
            // 
            this.ctlNumeroDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Comment = "";
            this.ctlNumeroDocumento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ctlNumeroDocumento.Location = new System.Drawing.Point(19, 94);
            this.ctlNumeroDocumento.Margin = new System.Windows.Forms.Padding(4);
            this.ctlNumeroDocumento.Name = "ctlNumeroDocumento";
            this.ctlNumeroDocumento.Size = new System.Drawing.Size(210, 22);
            this.ctlNumeroDocumento.TabIndex = 12;
            // 
            // TabDatos
            // 
            this.TabDatos.BackColor = System.Drawing.Color.AliceBlue;
            this.TabDatos.Controls.Add(this.CmdConsulta);
            this.TabDatos.Controls.Add(this.ctlAproximadoNombres);
            this.TabDatos.Controls.Add(this.label6);
            this.TabDatos.Controls.Add(this.label10);
            this.TabDatos.Controls.Add(this.label7);
            this.TabDatos.Controls.Add(this.label8);
            this.TabDatos.Controls.Add(this.TxtPaterno);
            this.TabDatos.Controls.Add(this.ctlFechaNacimiento);
            this.TabDatos.Controls.Add(this.TxtNombre);
            this.TabDatos.Controls.Add(this.TxtMaterno);
            this.TabDatos.Location = new System.Drawing.Point(4, 22);
            this.TabDatos.Name = "TabDatos";
            this.TabDatos.Padding = new System.Windows.Forms.Padding(3);
            this.TabDatos.Size = new System.Drawing.Size(248, 201);
            this.TabDatos.TabIndex = 1;
            this.TabDatos.Text = "Nombres";
            this.TabDatos.UseVisualStyleBackColor = true;
            // 
            // CmdConsulta
            // 
            this.CmdConsulta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdConsulta.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.BuscaPersona;
            this.CmdConsulta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdConsulta.Location = new System.Drawing.Point(6, 152);
            this.CmdConsulta.Name = "CmdConsulta";
            this.CmdConsulta.Size = new System.Drawing.Size(108, 38);
            this.CmdConsulta.TabIndex = 13;
            this.CmdConsulta.Text = "Consultar";
            this.CmdConsulta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdConsulta.UseVisualStyleBackColor = true;
            this.CmdConsulta.Click += new System.EventHandler(this.CmdConsulta_Click);
            // 
            // ctlAproximadoNombres
            // 
            this.ctlAproximadoNombres.AutoSize = true;
            this.ctlAproximadoNombres.BackColor = System.Drawing.Color.Transparent;
            this.ctlAproximadoNombres.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlAproximadoNombres.Checked = true;
            this.ctlAproximadoNombres.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctlAproximadoNombres.Location = new System.Drawing.Point(155, 163);
            this.ctlAproximadoNombres.Name = "ctlAproximadoNombres";
            this.ctlAproximadoNombres.Size = new System.Drawing.Size(81, 17);
            this.ctlAproximadoNombres.TabIndex = 16;
            this.ctlAproximadoNombres.TabStop = false;
            this.ctlAproximadoNombres.Text = "Apr&oximado";
            this.ctlAproximadoNombres.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 15);
            this.label6.TabIndex = 15;
            this.label6.Tag = "0";
            this.label6.Text = "Nacimiento";
            this.label6.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(7, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 15);
            this.label10.TabIndex = 6;
            this.label10.Tag = "0";
            this.label10.Text = "Paterno";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(7, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 15);
            this.label7.TabIndex = 8;
            this.label7.Tag = "0";
            this.label7.Text = "Materno";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(7, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 15);
            this.label8.TabIndex = 10;
            this.label8.Tag = "0";
            this.label8.Text = "Nombres";
            // 
            // TxtPaterno
            // 
            this.TxtPaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPaterno.Comment = "";
            this.TxtPaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtPaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaterno.Location = new System.Drawing.Point(6, 26);
            this.TxtPaterno.MaxLength = 30;
            this.TxtPaterno.Name = "TxtPaterno";
            this.TxtPaterno.Size = new System.Drawing.Size(228, 21);
            this.TxtPaterno.TabIndex = 2;
            this.TxtPaterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            // 
            // ctlFechaNacimiento
            // 
            this.ctlFechaNacimiento.BackColor = System.Drawing.SystemColors.Window;
            this.ctlFechaNacimiento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaNacimiento.ForeColor = System.Drawing.Color.Black;
            this.ctlFechaNacimiento.Location = new System.Drawing.Point(6, 169);
            this.ctlFechaNacimiento.Mask = "00/00/0000";
            this.ctlFechaNacimiento.Name = "ctlFechaNacimiento";
            this.ctlFechaNacimiento.Size = new System.Drawing.Size(20, 21);
            this.ctlFechaNacimiento.TabIndex = 5;
            this.ctlFechaNacimiento.Visible = false;
            // 
            // TxtNombre
            // 
            this.TxtNombre.BackColor = System.Drawing.SystemColors.Window;
            this.TxtNombre.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNombre.Comment = "";
            this.TxtNombre.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtNombre.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombre.Location = new System.Drawing.Point(6, 118);
            this.TxtNombre.MaxLength = 30;
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(228, 21);
            this.TxtNombre.TabIndex = 4;
            this.TxtNombre.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            // 
            // TxtMaterno
            // 
            this.TxtMaterno.BackColor = System.Drawing.SystemColors.Window;
            this.TxtMaterno.BackColorFocus = System.Drawing.Color.Empty;
            this.TxtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMaterno.Comment = "";
            this.TxtMaterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.TxtMaterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.TxtMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMaterno.Location = new System.Drawing.Point(6, 73);
            this.TxtMaterno.MaxLength = 30;
            this.TxtMaterno.Name = "TxtMaterno";
            this.TxtMaterno.Size = new System.Drawing.Size(228, 21);
            this.TxtMaterno.TabIndex = 3;
            this.TxtMaterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            // 
            // TxtDescripcionVinculo
            // 
            this.TxtDescripcionVinculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtDescripcionVinculo.Location = new System.Drawing.Point(479, 522);
            this.TxtDescripcionVinculo.Name = "TxtDescripcionVinculo";
            this.TxtDescripcionVinculo.ReadOnly = true;
            this.TxtDescripcionVinculo.Size = new System.Drawing.Size(245, 21);
            this.TxtDescripcionVinculo.TabIndex = 11;
            // 
            // TxtCodigoVinculo
            // 
            this.TxtCodigoVinculo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtCodigoVinculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCodigoVinculo.Location = new System.Drawing.Point(428, 522);
            this.TxtCodigoVinculo.MaxLength = 3;
            this.TxtCodigoVinculo.Name = "TxtCodigoVinculo";
            this.TxtCodigoVinculo.Size = new System.Drawing.Size(45, 21);
            this.TxtCodigoVinculo.TabIndex = 10;
            this.TxtCodigoVinculo.TextChanged += new System.EventHandler(this.TxtCodigoVinculo_TextChanged);
            this.TxtCodigoVinculo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodigoVinculo_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(283, 525);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Vínculo con el Menor";
            // 
            // CmdAgregar
            // 
            this.CmdAgregar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAgregar.Image = ((System.Drawing.Image)(resources.GetObject("CmdAgregar.Image")));
            this.CmdAgregar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdAgregar.Location = new System.Drawing.Point(731, 519);
            this.CmdAgregar.Name = "CmdAgregar";
            this.CmdAgregar.Size = new System.Drawing.Size(98, 28);
            this.CmdAgregar.TabIndex = 7;
            this.CmdAgregar.Text = "&Agregar";
            this.CmdAgregar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdAgregar.UseVisualStyleBackColor = true;
            this.CmdAgregar.Click += new System.EventHandler(this.CmdAgregar_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.TxtBusqueda);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(15, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 40);
            this.panel1.TabIndex = 6;
            // 
            // TxtBusqueda
            // 
            this.TxtBusqueda.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtBusqueda.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBusqueda.Location = new System.Drawing.Point(261, 9);
            this.TxtBusqueda.Name = "TxtBusqueda";
            this.TxtBusqueda.Size = new System.Drawing.Size(701, 21);
            this.TxtBusqueda.TabIndex = 1;
            this.TxtBusqueda.TextChanged += new System.EventHandler(this.TxtBusqueda_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Apellidos Nombres / Nro Documento";
            // 
            // DgPasajero
            // 
            this.DgPasajero.AllowUserToAddRows = false;
            this.DgPasajero.AllowUserToDeleteRows = false;
            this.DgPasajero.AllowUserToResizeColumns = false;
            this.DgPasajero.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            this.DgPasajero.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.DgPasajero.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgPasajero.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgPasajero.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.DgPasajero.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgPasajero.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sIdMovMigratorio,
            this.ColuIdPersonaB,
            this.Sel,
            this.sTipoB,
            this.dFechaControlB,
            this.dFechaDigitacion,
            this.sIdPaisMovB,
            this.sIdViaTransporteB,
            this.sIdModuloDigitaB,
            this.sIdDependenciaB,
            this.sNombreDependenciaB,
            this.sIdDocumentoIti,
            this.sNumeroDocIti,
            this.sPaternoB,
            this.sMaternoB,
            this.sNombreB,
            this.sSexoC,
            this.dFechaNacimientoB,
            this.sIdPaisNacionalidadB,
            this.nIdCalidadC,
            this.sDescripcion});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgPasajero.DefaultCellStyle = dataGridViewCellStyle15;
            this.DgPasajero.Location = new System.Drawing.Point(286, 295);
            this.DgPasajero.MultiSelect = false;
            this.DgPasajero.Name = "DgPasajero";
            this.DgPasajero.ReadOnly = true;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgPasajero.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.DgPasajero.RowHeadersVisible = false;
            this.DgPasajero.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgPasajero.Size = new System.Drawing.Size(906, 213);
            this.DgPasajero.TabIndex = 5;
            this.DgPasajero.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgPasajero_CellContentClick);
            // 
            // sIdMovMigratorio
            // 
            this.sIdMovMigratorio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdMovMigratorio.DataPropertyName = "sIdMovMigratorio";
            this.sIdMovMigratorio.HeaderText = "sIdMovMigratorio";
            this.sIdMovMigratorio.Name = "sIdMovMigratorio";
            this.sIdMovMigratorio.ReadOnly = true;
            this.sIdMovMigratorio.Visible = false;
            // 
            // ColuIdPersonaB
            // 
            this.ColuIdPersonaB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColuIdPersonaB.DataPropertyName = "uIdPersona";
            this.ColuIdPersonaB.HeaderText = "ColuIdPersonaB";
            this.ColuIdPersonaB.Name = "ColuIdPersonaB";
            this.ColuIdPersonaB.ReadOnly = true;
            this.ColuIdPersonaB.Visible = false;
            // 
            // Sel
            // 
            this.Sel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Sel.HeaderText = "Sel";
            this.Sel.Name = "Sel";
            this.Sel.ReadOnly = true;
            this.Sel.Width = 34;
            // 
            // sTipoB
            // 
            this.sTipoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sTipoB.DataPropertyName = "sTipo";
            this.sTipoB.HeaderText = "Tipo Mov.";
            this.sTipoB.Name = "sTipoB";
            this.sTipoB.ReadOnly = true;
            this.sTipoB.Width = 94;
            // 
            // dFechaControlB
            // 
            this.dFechaControlB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaControlB.DataPropertyName = "dFechaControl";
            this.dFechaControlB.HeaderText = "Fecha MovMig";
            this.dFechaControlB.Name = "dFechaControlB";
            this.dFechaControlB.ReadOnly = true;
            this.dFechaControlB.Width = 125;
            // 
            // dFechaDigitacion
            // 
            this.dFechaDigitacion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dFechaDigitacion.DataPropertyName = "dFechaDigitacion";
            this.dFechaDigitacion.HeaderText = "Fecha Digitación";
            this.dFechaDigitacion.Name = "dFechaDigitacion";
            this.dFechaDigitacion.ReadOnly = true;
            this.dFechaDigitacion.Width = 125;
            // 
            // sIdPaisMovB
            // 
            this.sIdPaisMovB.DataPropertyName = "sIdPaisMov";
            this.sIdPaisMovB.HeaderText = "País Mov.";
            this.sIdPaisMovB.Name = "sIdPaisMovB";
            this.sIdPaisMovB.ReadOnly = true;
            this.sIdPaisMovB.Width = 94;
            // 
            // sIdViaTransporteB
            // 
            this.sIdViaTransporteB.DataPropertyName = "sIdViaTransporte";
            this.sIdViaTransporteB.HeaderText = "Vía Transp.";
            this.sIdViaTransporteB.Name = "sIdViaTransporteB";
            this.sIdViaTransporteB.ReadOnly = true;
            this.sIdViaTransporteB.Width = 104;
            // 
            // sIdModuloDigitaB
            // 
            this.sIdModuloDigitaB.DataPropertyName = "sIdModuloDigita";
            this.sIdModuloDigitaB.HeaderText = "Módulo Dig.";
            this.sIdModuloDigitaB.Name = "sIdModuloDigitaB";
            this.sIdModuloDigitaB.ReadOnly = true;
            this.sIdModuloDigitaB.Width = 110;
            // 
            // sIdDependenciaB
            // 
            this.sIdDependenciaB.DataPropertyName = "sIdDependencia";
            this.sIdDependenciaB.HeaderText = "DependenciaID";
            this.sIdDependenciaB.Name = "sIdDependenciaB";
            this.sIdDependenciaB.ReadOnly = true;
            this.sIdDependenciaB.Visible = false;
            this.sIdDependenciaB.Width = 131;
            // 
            // sNombreDependenciaB
            // 
            this.sNombreDependenciaB.DataPropertyName = "sNombreDependencia";
            this.sNombreDependenciaB.HeaderText = "Dependencia";
            this.sNombreDependenciaB.Name = "sNombreDependenciaB";
            this.sNombreDependenciaB.ReadOnly = true;
            this.sNombreDependenciaB.Width = 117;
            // 
            // sIdDocumentoIti
            // 
            this.sIdDocumentoIti.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdDocumentoIti.DataPropertyName = "sIdDocumento";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdDocumentoIti.DefaultCellStyle = dataGridViewCellStyle17;
            this.sIdDocumentoIti.HeaderText = "Tip. Doc.";
            this.sIdDocumentoIti.Name = "sIdDocumentoIti";
            this.sIdDocumentoIti.ReadOnly = true;
            this.sIdDocumentoIti.Width = 89;
            // 
            // sNumeroDocIti
            // 
            this.sNumeroDocIti.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroDocIti.DataPropertyName = "sNumeroDoc";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sNumeroDocIti.DefaultCellStyle = dataGridViewCellStyle18;
            this.sNumeroDocIti.HeaderText = "Número Doc.";
            this.sNumeroDocIti.Name = "sNumeroDocIti";
            this.sNumeroDocIti.ReadOnly = true;
            this.sNumeroDocIti.Width = 116;
            // 
            // sPaternoB
            // 
            this.sPaternoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaternoB.DataPropertyName = "sPaterno";
            this.sPaternoB.HeaderText = "Paterno";
            this.sPaternoB.Name = "sPaternoB";
            this.sPaternoB.ReadOnly = true;
            this.sPaternoB.Width = 82;
            // 
            // sMaternoB
            // 
            this.sMaternoB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaternoB.DataPropertyName = "sMaterno";
            this.sMaternoB.HeaderText = "Materno";
            this.sMaternoB.Name = "sMaternoB";
            this.sMaternoB.ReadOnly = true;
            this.sMaternoB.Width = 85;
            // 
            // sNombreB
            // 
            this.sNombreB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombreB.DataPropertyName = "sNombres";
            this.sNombreB.HeaderText = "Nombre";
            this.sNombreB.Name = "sNombreB";
            this.sNombreB.ReadOnly = true;
            this.sNombreB.Width = 83;
            // 
            // sSexoC
            // 
            this.sSexoC.DataPropertyName = "sSexo";
            this.sSexoC.HeaderText = "Sexo";
            this.sSexoC.Name = "sSexoC";
            this.sSexoC.ReadOnly = true;
            this.sSexoC.Width = 64;
            // 
            // dFechaNacimientoB
            // 
            this.dFechaNacimientoB.DataPropertyName = "dFechaNacimiento";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Format = "d";
            dataGridViewCellStyle19.NullValue = null;
            this.dFechaNacimientoB.DefaultCellStyle = dataGridViewCellStyle19;
            this.dFechaNacimientoB.HeaderText = "FechaNacimiento";
            this.dFechaNacimientoB.Name = "dFechaNacimientoB";
            this.dFechaNacimientoB.ReadOnly = true;
            this.dFechaNacimientoB.Width = 144;
            // 
            // sIdPaisNacionalidadB
            // 
            this.sIdPaisNacionalidadB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacionalidadB.DataPropertyName = "sIdPaisNacionalidad";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sIdPaisNacionalidadB.DefaultCellStyle = dataGridViewCellStyle20;
            this.sIdPaisNacionalidadB.HeaderText = "Nacionalidad";
            this.sIdPaisNacionalidadB.Name = "sIdPaisNacionalidadB";
            this.sIdPaisNacionalidadB.ReadOnly = true;
            this.sIdPaisNacionalidadB.Width = 117;
            // 
            // nIdCalidadC
            // 
            this.nIdCalidadC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdCalidadC.DataPropertyName = "nIdCalidad";
            this.nIdCalidadC.HeaderText = "Calidad Mig.";
            this.nIdCalidadC.Name = "nIdCalidadC";
            this.nIdCalidadC.ReadOnly = true;
            this.nIdCalidadC.Visible = false;
            // 
            // sDescripcion
            // 
            this.sDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sDescripcion.DataPropertyName = "sDescripcion";
            this.sDescripcion.HeaderText = "Calidad Migra.";
            this.sDescripcion.Name = "sDescripcion";
            this.sDescripcion.ReadOnly = true;
            this.sDescripcion.Width = 126;
            // 
            // TabHistorial
            // 
            this.TabHistorial.Controls.Add(this.label9);
            this.TabHistorial.Controls.Add(this.DgHistorial);
            this.TabHistorial.Location = new System.Drawing.Point(4, 22);
            this.TabHistorial.Name = "TabHistorial";
            this.TabHistorial.Padding = new System.Windows.Forms.Padding(3);
            this.TabHistorial.Size = new System.Drawing.Size(1312, 561);
            this.TabHistorial.TabIndex = 0;
            this.TabHistorial.Tag = "HISTORIAL_ACOM";
            this.TabHistorial.Text = "Historial Acompañantes";
            this.TabHistorial.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(23, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(406, 15);
            this.label9.TabIndex = 15;
            this.label9.Text = "* Visualizar los Movimientos Migratorios de los Acompañantes";
            // 
            // DgHistorial
            // 
            this.DgHistorial.AllowUserToAddRows = false;
            this.DgHistorial.AllowUserToResizeRows = false;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            this.DgHistorial.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.DgHistorial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgHistorial.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgHistorial.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.DgHistorial.ColumnHeadersHeight = 40;
            this.DgHistorial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColuIdPersona,
            this.Seleccionar,
            this.sPaterno,
            this.sMaterno,
            this.sNombre,
            this.nIdTipoVinculo,
            this.Vinculo,
            this.sIdPaisNacionalidadHisto,
            this.OblevanAcompPeru,
            this.MovMigra,
            this.sIdMovMigra,
            this.sSexo,
            this.dFechaNacimiento,
            this.nIdCalidadB,
            this.sIdDocumentoB,
            this.sNumeroDocB,
            this.sListado_CompararDatosAcomp,
            this.Listado_OblevanMigra_btn,
            this.bListado_ConfirmarAcomp});
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgHistorial.DefaultCellStyle = dataGridViewCellStyle23;
            this.DgHistorial.Location = new System.Drawing.Point(6, 44);
            this.DgHistorial.MultiSelect = false;
            this.DgHistorial.Name = "DgHistorial";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgHistorial.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.DgHistorial.RowHeadersVisible = false;
            this.DgHistorial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgHistorial.Size = new System.Drawing.Size(1300, 400);
            this.DgHistorial.TabIndex = 4;
            this.DgHistorial.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgHistorial_CellContentClick);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabHistorial);
            this.TabControl.Controls.Add(this.TabMovMigra);
            this.TabControl.Controls.Add(this.TabItinerario);
            this.TabControl.Location = new System.Drawing.Point(12, 60);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(1320, 587);
            this.TabControl.TabIndex = 5;
            this.TabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            // 
            // ColuIdPersona
            // 
            this.ColuIdPersona.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColuIdPersona.HeaderText = "ColuIdPersona";
            this.ColuIdPersona.Name = "ColuIdPersona";
            this.ColuIdPersona.ReadOnly = true;
            this.ColuIdPersona.Visible = false;
            this.ColuIdPersona.Width = 126;
            // 
            // Seleccionar
            // 
            this.Seleccionar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Seleccionar.DataPropertyName = "bSelecciona";
            this.Seleccionar.HeaderText = "Sel";
            this.Seleccionar.Name = "Seleccionar";
            this.Seleccionar.ReadOnly = true;
            this.Seleccionar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Seleccionar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Seleccionar.Width = 53;
            // 
            // sPaterno
            // 
            this.sPaterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaterno.DataPropertyName = "sPaterno";
            this.sPaterno.HeaderText = "Paterno";
            this.sPaterno.Name = "sPaterno";
            this.sPaterno.ReadOnly = true;
            this.sPaterno.Width = 82;
            // 
            // sMaterno
            // 
            this.sMaterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaterno.DataPropertyName = "sMaterno";
            this.sMaterno.HeaderText = "Materno";
            this.sMaterno.Name = "sMaterno";
            this.sMaterno.ReadOnly = true;
            this.sMaterno.Width = 85;
            // 
            // sNombre
            // 
            this.sNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombre.DataPropertyName = "sNombres";
            this.sNombre.HeaderText = "Nombre";
            this.sNombre.Name = "sNombre";
            this.sNombre.ReadOnly = true;
            this.sNombre.Width = 83;
            // 
            // nIdTipoVinculo
            // 
            this.nIdTipoVinculo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdTipoVinculo.DataPropertyName = "nIdTipoVinculo";
            this.nIdTipoVinculo.HeaderText = "nIdTipoVinculo";
            this.nIdTipoVinculo.Name = "nIdTipoVinculo";
            this.nIdTipoVinculo.ReadOnly = true;
            this.nIdTipoVinculo.Visible = false;
            this.nIdTipoVinculo.Width = 127;
            // 
            // Vinculo
            // 
            this.Vinculo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Vinculo.DataPropertyName = "sVinculo";
            this.Vinculo.HeaderText = "Vínculo";
            this.Vinculo.Name = "Vinculo";
            this.Vinculo.ReadOnly = true;
            this.Vinculo.Width = 79;
            // 
            // sIdPaisNacionalidadHisto
            // 
            this.sIdPaisNacionalidadHisto.HeaderText = "Nacionalidad";
            this.sIdPaisNacionalidadHisto.Name = "sIdPaisNacionalidadHisto";
            this.sIdPaisNacionalidadHisto.ReadOnly = true;
            // 
            // OblevanAcompPeru
            // 
            this.OblevanAcompPeru.HeaderText = "OBLEVAN Peruano Acompañante";
            this.OblevanAcompPeru.Name = "OblevanAcompPeru";
            this.OblevanAcompPeru.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.OblevanAcompPeru.Width = 130;
            // 
            // MovMigra
            // 
            this.MovMigra.HeaderText = "Mov. Migratorio Acompañante";
            this.MovMigra.Name = "MovMigra";
            this.MovMigra.ReadOnly = true;
            this.MovMigra.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MovMigra.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.MovMigra.Width = 130;
            // 
            // sIdMovMigra
            // 
            this.sIdMovMigra.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdMovMigra.HeaderText = "sIdMovMigra";
            this.sIdMovMigra.Name = "sIdMovMigra";
            this.sIdMovMigra.ReadOnly = true;
            this.sIdMovMigra.Visible = false;
            this.sIdMovMigra.Width = 114;
            // 
            // sSexo
            // 
            this.sSexo.HeaderText = "Sexo";
            this.sSexo.Name = "sSexo";
            this.sSexo.ReadOnly = true;
            this.sSexo.Visible = false;
            this.sSexo.Width = 64;
            // 
            // dFechaNacimiento
            // 
            this.dFechaNacimiento.HeaderText = "Fecha Nac.";
            this.dFechaNacimiento.Name = "dFechaNacimiento";
            this.dFechaNacimiento.ReadOnly = true;
            this.dFechaNacimiento.Visible = false;
            this.dFechaNacimiento.Width = 104;
            // 
            // nIdCalidadB
            // 
            this.nIdCalidadB.HeaderText = "Calidad Mig.";
            this.nIdCalidadB.Name = "nIdCalidadB";
            this.nIdCalidadB.ReadOnly = true;
            this.nIdCalidadB.Visible = false;
            this.nIdCalidadB.Width = 113;
            // 
            // sIdDocumentoB
            // 
            this.sIdDocumentoB.HeaderText = "Tipo Doc.";
            this.sIdDocumentoB.Name = "sIdDocumentoB";
            this.sIdDocumentoB.ReadOnly = true;
            this.sIdDocumentoB.Visible = false;
            this.sIdDocumentoB.Width = 93;
            // 
            // sNumeroDocB
            // 
            this.sNumeroDocB.HeaderText = "N° Doc.";
            this.sNumeroDocB.Name = "sNumeroDocB";
            this.sNumeroDocB.ReadOnly = true;
            this.sNumeroDocB.Visible = false;
            this.sNumeroDocB.Width = 81;
            // 
            // sListado_CompararDatosAcomp
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sListado_CompararDatosAcomp.DefaultCellStyle = dataGridViewCellStyle25;
            this.sListado_CompararDatosAcomp.HeaderText = "Comparación:                                 Datos Padre / Madre = OBLEVAN";
            this.sListado_CompararDatosAcomp.Name = "sListado_CompararDatosAcomp";
            this.sListado_CompararDatosAcomp.ReadOnly = true;
            this.sListado_CompararDatosAcomp.Width = 270;
            // 
            // Listado_OblevanMigra_btn
            // 
            this.Listado_OblevanMigra_btn.HeaderText = "Comparar OBLEVAN - Migraciones";
            this.Listado_OblevanMigra_btn.Name = "Listado_OblevanMigra_btn";
            this.Listado_OblevanMigra_btn.ReadOnly = true;
            this.Listado_OblevanMigra_btn.Width = 135;
            // 
            // bListado_ConfirmarAcomp
            // 
            this.bListado_ConfirmarAcomp.HeaderText = "Aprobar Padre o Madre";
            this.bListado_ConfirmarAcomp.Name = "bListado_ConfirmarAcomp";
            this.bListado_ConfirmarAcomp.ReadOnly = true;
            this.bListado_ConfirmarAcomp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.bListado_ConfirmarAcomp.Width = 120;
            // 
            // FrmListaAcompananteCmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1344, 696);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.CmdFinalizar);
            this.Controls.Add(this.PanDatos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListaAcompananteCmp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acompañante de Menor de Edad en Movimiento Migratorio";
            this.Load += new System.EventHandler(this.FrmListaAcompananteCmp_Load);
            this.PanDatos.ResumeLayout(false);
            this.PanDatos.PerformLayout();
            this.TabMovMigra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgMovMigra)).EndInit();
            this.TabItinerario.ResumeLayout(false);
            this.TabItinerario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPersonaDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.TabDocumento.ResumeLayout(false);
            this.TabDocumento.PerformLayout();
            this.TabDatos.ResumeLayout(false);
            this.TabDatos.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgPasajero)).EndInit();
            this.TabHistorial.ResumeLayout(false);
            this.TabHistorial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgHistorial)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanDatos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtViaTransporte;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtTipoMovimiento;
        private System.Windows.Forms.Button CmdNuevo;
        private System.Windows.Forms.Button CmdFinalizar;
        private System.Windows.Forms.TabPage TabMovMigra;
        private System.Windows.Forms.DataGridView DgMovMigra;
        private System.Windows.Forms.TabPage TabItinerario;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox TxtBusqueda;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView DgPasajero;
        private System.Windows.Forms.TabPage TabHistorial;
        private System.Windows.Forms.DataGridView DgHistorial;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CmdAgregar;
        private System.Windows.Forms.TextBox TxtDescripcionVinculo;
        private System.Windows.Forms.TextBox TxtCodigoVinculo;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblTipoDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoMov;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaDigita;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdModuloDigita;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisMov;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdViaTransporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCalidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPaternoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMaternoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreC;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacionalidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimientoC;
        private System.Windows.Forms.DataGridView ctlPersonaDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPaterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMaterno;
        private System.Windows.Forms.BindingSource personaBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreCalMigratoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumentoDP;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPasNumero;
        private System.Windows.Forms.Label lblAvisoRCM;
        private System.Windows.Forms.Label lbl_TipoSimMod;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TabDocumento;
        private Combox ctlTipoDocumento;
        private Texto ctlNumeroDocumento;
        private System.Windows.Forms.TabPage TabDatos;
        private System.Windows.Forms.Button CmdConsulta;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Torbeto.Sim.Interfaz.Comun.Texto TxtPaterno;
        private MaskedTexto ctlFechaNacimiento;
        private Texto TxtNombre;
        private Texto TxtMaterno;
        private System.Windows.Forms.CheckBox ctlAproximadoNombres;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnConsultaDoc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdMovMigratorio;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColuIdPersonaB;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaControlB;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaDigitacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisMovB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdViaTransporteB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdModuloDigitaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependenciaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreDependenciaB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumentoIti;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDocIti;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPaternoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMaternoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombreB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimientoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacionalidadB;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCalidadC;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColuIdPersona;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Seleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTipoVinculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vinculo;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdPaisNacionalidadHisto;
        private System.Windows.Forms.DataGridViewButtonColumn OblevanAcompPeru;
        private System.Windows.Forms.DataGridViewButtonColumn MovMigra;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdMovMigra;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSexo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaNacimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCalidadB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDocumentoB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDocB;
        private System.Windows.Forms.DataGridViewTextBoxColumn sListado_CompararDatosAcomp;
        private System.Windows.Forms.DataGridViewButtonColumn Listado_OblevanMigra_btn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bListado_ConfirmarAcomp;
        private System.Windows.Forms.CheckBox chkAproximadoDoc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12_Peru_Extr;
    }
}
