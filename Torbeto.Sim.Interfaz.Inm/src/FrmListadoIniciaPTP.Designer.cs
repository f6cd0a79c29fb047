namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListadoIniciaPTP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListadoIniciaPTP));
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
            this.PanSuperior = new System.Windows.Forms.Panel();
            this.BtnLimpia = new System.Windows.Forms.Button();
            this.BtnBuscar = new System.Windows.Forms.Button();
            this.TxtMaterno = new System.Windows.Forms.TextBox();
            this.TxtNombre = new System.Windows.Forms.TextBox();
            this.TxtPaterno = new System.Windows.Forms.TextBox();
            this.TxtCodigoPre = new System.Windows.Forms.TextBox();
            this.RdNombres = new System.Windows.Forms.RadioButton();
            this.RdCodigo = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.PanPosibles = new System.Windows.Forms.Panel();
            this.DgBeneficiario = new System.Windows.Forms.DataGridView();
            this.nIdInfoComplementariaPTP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BenuIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTipoDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPaterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMaterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNacimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNacionalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColVisualizar = new System.Windows.Forms.DataGridViewLinkColumn();
            this.sIdDependenciaEntrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColVisualizaFicha = new System.Windows.Forms.DataGridViewLinkColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.PanResultados = new System.Windows.Forms.Panel();
            this.DgCoincidencias = new System.Windows.Forms.DataGridView();
            this.uIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTipoDocumentoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TolNroDocumentoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPaternoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMaternoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNombresC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNacimientoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNacionalidadC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSexoC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSelecciona = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.BtnBusquedaManual = new System.Windows.Forms.Button();
            this.BtnNuevaPersona = new System.Windows.Forms.Button();
            this.BtnActualizaDatos = new System.Windows.Forms.Button();
            this.BtnEvaluarTramite = new System.Windows.Forms.Button();
            this.PanSuperior.SuspendLayout();
            this.PanPosibles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgBeneficiario)).BeginInit();
            this.PanResultados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgCoincidencias)).BeginInit();
            this.SuspendLayout();
            // 
            // PanSuperior
            // 
            this.PanSuperior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanSuperior.Controls.Add(this.BtnLimpia);
            this.PanSuperior.Controls.Add(this.BtnBuscar);
            this.PanSuperior.Controls.Add(this.TxtMaterno);
            this.PanSuperior.Controls.Add(this.TxtNombre);
            this.PanSuperior.Controls.Add(this.TxtPaterno);
            this.PanSuperior.Controls.Add(this.TxtCodigoPre);
            this.PanSuperior.Controls.Add(this.RdNombres);
            this.PanSuperior.Controls.Add(this.RdCodigo);
            this.PanSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSuperior.Location = new System.Drawing.Point(0, 0);
            this.PanSuperior.Name = "PanSuperior";
            this.PanSuperior.Size = new System.Drawing.Size(1142, 73);
            this.PanSuperior.TabIndex = 0;
            // 
            // BtnLimpia
            // 
            this.BtnLimpia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnLimpia.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar;
            this.BtnLimpia.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnLimpia.Location = new System.Drawing.Point(581, 36);
            this.BtnLimpia.Name = "BtnLimpia";
            this.BtnLimpia.Size = new System.Drawing.Size(89, 26);
            this.BtnLimpia.TabIndex = 5;
            this.BtnLimpia.Text = "Limpiar";
            this.BtnLimpia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnLimpia.UseVisualStyleBackColor = true;
            this.BtnLimpia.Click += new System.EventHandler(this.BtnLimpia_Click);
            // 
            // BtnBuscar
            // 
            this.BtnBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBuscar.Image = ((System.Drawing.Image)(resources.GetObject("BtnBuscar.Image")));
            this.BtnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBuscar.Location = new System.Drawing.Point(581, 5);
            this.BtnBuscar.Name = "BtnBuscar";
            this.BtnBuscar.Size = new System.Drawing.Size(89, 26);
            this.BtnBuscar.TabIndex = 4;
            this.BtnBuscar.Text = "Buscar";
            this.BtnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnBuscar.UseVisualStyleBackColor = true;
            this.BtnBuscar.Click += new System.EventHandler(this.BtnBuscar_Click);
            // 
            // TxtMaterno
            // 
            this.TxtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtMaterno.Location = new System.Drawing.Point(235, 42);
            this.TxtMaterno.Name = "TxtMaterno";
            this.TxtMaterno.Size = new System.Drawing.Size(130, 21);
            this.TxtMaterno.TabIndex = 2;
            this.TxtMaterno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtMaterno_KeyDown);
            // 
            // TxtNombre
            // 
            this.TxtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNombre.Location = new System.Drawing.Point(371, 42);
            this.TxtNombre.Name = "TxtNombre";
            this.TxtNombre.Size = new System.Drawing.Size(130, 21);
            this.TxtNombre.TabIndex = 3;
            this.TxtNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtNombre_KeyDown);
            // 
            // TxtPaterno
            // 
            this.TxtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPaterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaterno.Location = new System.Drawing.Point(99, 42);
            this.TxtPaterno.Name = "TxtPaterno";
            this.TxtPaterno.Size = new System.Drawing.Size(130, 21);
            this.TxtPaterno.TabIndex = 1;
            this.TxtPaterno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPaterno_KeyDown);
            // 
            // TxtCodigoPre
            // 
            this.TxtCodigoPre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtCodigoPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCodigoPre.Location = new System.Drawing.Point(99, 10);
            this.TxtCodigoPre.MaxLength = 30;
            this.TxtCodigoPre.Name = "TxtCodigoPre";
            this.TxtCodigoPre.Size = new System.Drawing.Size(266, 21);
            this.TxtCodigoPre.TabIndex = 0;
            this.TxtCodigoPre.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtCodigoPre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodigoPre_KeyDown);
            // 
            // RdNombres
            // 
            this.RdNombres.AutoSize = true;
            this.RdNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdNombres.Location = new System.Drawing.Point(11, 44);
            this.RdNombres.Name = "RdNombres";
            this.RdNombres.Size = new System.Drawing.Size(83, 19);
            this.RdNombres.TabIndex = 0;
            this.RdNombres.Text = "Nombres";
            this.RdNombres.UseVisualStyleBackColor = true;
            this.RdNombres.CheckedChanged += new System.EventHandler(this.RdNombres_CheckedChanged);
            // 
            // RdCodigo
            // 
            this.RdCodigo.AutoSize = true;
            this.RdCodigo.Checked = true;
            this.RdCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdCodigo.Location = new System.Drawing.Point(11, 11);
            this.RdCodigo.Name = "RdCodigo";
            this.RdCodigo.Size = new System.Drawing.Size(70, 19);
            this.RdCodigo.TabIndex = 0;
            this.RdCodigo.TabStop = true;
            this.RdCodigo.Text = "Código";
            this.RdCodigo.UseVisualStyleBackColor = true;
            this.RdCodigo.CheckedChanged += new System.EventHandler(this.RdCodigo_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1142, 21);
            this.label1.TabIndex = 3;
            this.label1.Text = "DATOS GENERALES DE BENEFICIARIO EN PRE-INSCRIPCIÓN";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PanPosibles
            // 
            this.PanPosibles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanPosibles.Controls.Add(this.DgBeneficiario);
            this.PanPosibles.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanPosibles.Location = new System.Drawing.Point(0, 94);
            this.PanPosibles.Name = "PanPosibles";
            this.PanPosibles.Size = new System.Drawing.Size(1142, 214);
            this.PanPosibles.TabIndex = 4;
            // 
            // DgBeneficiario
            // 
            this.DgBeneficiario.AllowUserToAddRows = false;
            this.DgBeneficiario.AllowUserToDeleteRows = false;
            this.DgBeneficiario.AllowUserToResizeColumns = false;
            this.DgBeneficiario.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.DgBeneficiario.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgBeneficiario.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgBeneficiario.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgBeneficiario.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgBeneficiario.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgBeneficiario.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nIdInfoComplementariaPTP,
            this.BenuIdPersona,
            this.sCodigo,
            this.ColTipoDocumento,
            this.ColNroDocumento,
            this.ColPaterno,
            this.ColMaterno,
            this.ColNombre,
            this.ColNacimiento,
            this.ColNacionalidad,
            this.ColSexo,
            this.sNumeroTramite,
            this.ColVisualizar,
            this.sIdDependenciaEntrega,
            this.nIdCita,
            this.ColVisualizaFicha});
            this.DgBeneficiario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgBeneficiario.Location = new System.Drawing.Point(0, 0);
            this.DgBeneficiario.MultiSelect = false;
            this.DgBeneficiario.Name = "DgBeneficiario";
            this.DgBeneficiario.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgBeneficiario.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgBeneficiario.RowHeadersVisible = false;
            this.DgBeneficiario.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgBeneficiario.Size = new System.Drawing.Size(1140, 212);
            this.DgBeneficiario.TabIndex = 0;
            this.DgBeneficiario.SelectionChanged += new System.EventHandler(this.DgBeneficiario_SelectionChanged);
            this.DgBeneficiario.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgBeneficiario_CellContentClick);
            // 
            // nIdInfoComplementariaPTP
            // 
            this.nIdInfoComplementariaPTP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdInfoComplementariaPTP.DataPropertyName = "nIdInfoComplementariaPTP";
            this.nIdInfoComplementariaPTP.Frozen = true;
            this.nIdInfoComplementariaPTP.HeaderText = "nIdInfoComplementariaPTP";
            this.nIdInfoComplementariaPTP.Name = "nIdInfoComplementariaPTP";
            this.nIdInfoComplementariaPTP.ReadOnly = true;
            this.nIdInfoComplementariaPTP.Visible = false;
            // 
            // BenuIdPersona
            // 
            this.BenuIdPersona.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.BenuIdPersona.DataPropertyName = "uIdPersona";
            this.BenuIdPersona.Frozen = true;
            this.BenuIdPersona.HeaderText = "uIdPersona";
            this.BenuIdPersona.Name = "BenuIdPersona";
            this.BenuIdPersona.ReadOnly = true;
            this.BenuIdPersona.Visible = false;
            // 
            // sCodigo
            // 
            this.sCodigo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sCodigo.DataPropertyName = "sCodigo";
            this.sCodigo.Frozen = true;
            this.sCodigo.HeaderText = "sCodigo";
            this.sCodigo.Name = "sCodigo";
            this.sCodigo.ReadOnly = true;
            this.sCodigo.Visible = false;
            // 
            // ColTipoDocumento
            // 
            this.ColTipoDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColTipoDocumento.DataPropertyName = "sTipoDoc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColTipoDocumento.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColTipoDocumento.Frozen = true;
            this.ColTipoDocumento.HeaderText = "Tipo Doc.";
            this.ColTipoDocumento.Name = "ColTipoDocumento";
            this.ColTipoDocumento.ReadOnly = true;
            this.ColTipoDocumento.Width = 101;
            // 
            // ColNroDocumento
            // 
            this.ColNroDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNroDocumento.DataPropertyName = "sNumeroDoc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColNroDocumento.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColNroDocumento.Frozen = true;
            this.ColNroDocumento.HeaderText = "Documento";
            this.ColNroDocumento.Name = "ColNroDocumento";
            this.ColNroDocumento.ReadOnly = true;
            this.ColNroDocumento.Width = 111;
            // 
            // ColPaterno
            // 
            this.ColPaterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColPaterno.DataPropertyName = "sPaterno";
            this.ColPaterno.Frozen = true;
            this.ColPaterno.HeaderText = "Paterno";
            this.ColPaterno.Name = "ColPaterno";
            this.ColPaterno.ReadOnly = true;
            this.ColPaterno.Width = 87;
            // 
            // ColMaterno
            // 
            this.ColMaterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColMaterno.DataPropertyName = "sMaterno";
            this.ColMaterno.Frozen = true;
            this.ColMaterno.HeaderText = "Materno";
            this.ColMaterno.Name = "ColMaterno";
            this.ColMaterno.ReadOnly = true;
            this.ColMaterno.Width = 89;
            // 
            // ColNombre
            // 
            this.ColNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNombre.DataPropertyName = "sNombre";
            this.ColNombre.Frozen = true;
            this.ColNombre.HeaderText = "Nombres";
            this.ColNombre.Name = "ColNombre";
            this.ColNombre.ReadOnly = true;
            this.ColNombre.Width = 96;
            // 
            // ColNacimiento
            // 
            this.ColNacimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNacimiento.DataPropertyName = "dFechaNacimiento";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            this.ColNacimiento.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColNacimiento.HeaderText = "Nacimiento";
            this.ColNacimiento.Name = "ColNacimiento";
            this.ColNacimiento.ReadOnly = true;
            this.ColNacimiento.Width = 111;
            // 
            // ColNacionalidad
            // 
            this.ColNacionalidad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNacionalidad.DataPropertyName = "sPaisNacionalidad";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColNacionalidad.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColNacionalidad.HeaderText = "Nacionalidad";
            this.ColNacionalidad.Name = "ColNacionalidad";
            this.ColNacionalidad.ReadOnly = true;
            this.ColNacionalidad.Width = 126;
            // 
            // ColSexo
            // 
            this.ColSexo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColSexo.DataPropertyName = "sSexo";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColSexo.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColSexo.HeaderText = "Sexo";
            this.ColSexo.Name = "ColSexo";
            this.ColSexo.ReadOnly = true;
            this.ColSexo.Width = 68;
            // 
            // sNumeroTramite
            // 
            this.sNumeroTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroTramite.DataPropertyName = "sNumeroTramite";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sNumeroTramite.DefaultCellStyle = dataGridViewCellStyle9;
            this.sNumeroTramite.HeaderText = "NroTramite";
            this.sNumeroTramite.Name = "sNumeroTramite";
            this.sNumeroTramite.ReadOnly = true;
            this.sNumeroTramite.Width = 111;
            // 
            // ColVisualizar
            // 
            this.ColVisualizar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColVisualizar.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColVisualizar.HeaderText = "Visualizar";
            this.ColVisualizar.Name = "ColVisualizar";
            this.ColVisualizar.ReadOnly = true;
            this.ColVisualizar.Text = "Ver Documento(PDF)";
            this.ColVisualizar.ToolTipText = "Ver Documento";
            this.ColVisualizar.UseColumnTextForLinkValue = true;
            this.ColVisualizar.Width = 82;
            // 
            // sIdDependenciaEntrega
            // 
            this.sIdDependenciaEntrega.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdDependenciaEntrega.DataPropertyName = "sIdDependenciaEntrega";
            this.sIdDependenciaEntrega.HeaderText = "sIdDependenciaEntrega";
            this.sIdDependenciaEntrega.Name = "sIdDependenciaEntrega";
            this.sIdDependenciaEntrega.ReadOnly = true;
            this.sIdDependenciaEntrega.Visible = false;
            // 
            // nIdCita
            // 
            this.nIdCita.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdCita.DataPropertyName = "nIdCita";
            this.nIdCita.HeaderText = "nIdCita";
            this.nIdCita.Name = "nIdCita";
            this.nIdCita.ReadOnly = true;
            this.nIdCita.Visible = false;
            // 
            // ColVisualizaFicha
            // 
            this.ColVisualizaFicha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColVisualizaFicha.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColVisualizaFicha.HeaderText = "Ficha";
            this.ColVisualizaFicha.Name = "ColVisualizaFicha";
            this.ColVisualizaFicha.ReadOnly = true;
            this.ColVisualizaFicha.Text = "Ver Ficha";
            this.ColVisualizaFicha.ToolTipText = "Visualizar Ficha";
            this.ColVisualizaFicha.UseColumnTextForLinkValue = true;
            this.ColVisualizaFicha.Width = 52;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(0, 308);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1142, 21);
            this.label2.TabIndex = 5;
            this.label2.Text = "COINCIDENCIAS ENCONTRADAS";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PanResultados
            // 
            this.PanResultados.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanResultados.Controls.Add(this.DgCoincidencias);
            this.PanResultados.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanResultados.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanResultados.Location = new System.Drawing.Point(0, 329);
            this.PanResultados.Name = "PanResultados";
            this.PanResultados.Size = new System.Drawing.Size(1142, 286);
            this.PanResultados.TabIndex = 6;
            // 
            // DgCoincidencias
            // 
            this.DgCoincidencias.AllowUserToAddRows = false;
            this.DgCoincidencias.AllowUserToDeleteRows = false;
            this.DgCoincidencias.AllowUserToResizeColumns = false;
            this.DgCoincidencias.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            this.DgCoincidencias.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.DgCoincidencias.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgCoincidencias.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgCoincidencias.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.DgCoincidencias.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgCoincidencias.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIdPersona,
            this.ColTipoDocumentoC,
            this.TolNroDocumentoC,
            this.ColPaternoC,
            this.ColMaternoC,
            this.ColNombresC,
            this.ColNacimientoC,
            this.ColNacionalidadC,
            this.ColSexoC,
            this.ColSelecciona});
            this.DgCoincidencias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgCoincidencias.Location = new System.Drawing.Point(0, 0);
            this.DgCoincidencias.MultiSelect = false;
            this.DgCoincidencias.Name = "DgCoincidencias";
            this.DgCoincidencias.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgCoincidencias.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.DgCoincidencias.RowHeadersVisible = false;
            this.DgCoincidencias.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgCoincidencias.Size = new System.Drawing.Size(1140, 284);
            this.DgCoincidencias.TabIndex = 0;
            this.DgCoincidencias.SelectionChanged += new System.EventHandler(this.DgCoincidencias_SelectionChanged);
            this.DgCoincidencias.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgCoincidencias_CellContentClick);
            // 
            // uIdPersona
            // 
            this.uIdPersona.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.uIdPersona.DataPropertyName = "IdPersona";
            this.uIdPersona.HeaderText = "uIdPersona";
            this.uIdPersona.Name = "uIdPersona";
            this.uIdPersona.ReadOnly = true;
            this.uIdPersona.Visible = false;
            // 
            // ColTipoDocumentoC
            // 
            this.ColTipoDocumentoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColTipoDocumentoC.DataPropertyName = "IdDocIdentidad";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColTipoDocumentoC.DefaultCellStyle = dataGridViewCellStyle15;
            this.ColTipoDocumentoC.HeaderText = "Tipo Doc.";
            this.ColTipoDocumentoC.Name = "ColTipoDocumentoC";
            this.ColTipoDocumentoC.ReadOnly = true;
            this.ColTipoDocumentoC.Width = 101;
            // 
            // TolNroDocumentoC
            // 
            this.TolNroDocumentoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TolNroDocumentoC.DataPropertyName = "NumDocIdentidad";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TolNroDocumentoC.DefaultCellStyle = dataGridViewCellStyle16;
            this.TolNroDocumentoC.HeaderText = "Nro Documento";
            this.TolNroDocumentoC.Name = "TolNroDocumentoC";
            this.TolNroDocumentoC.ReadOnly = true;
            this.TolNroDocumentoC.Width = 140;
            // 
            // ColPaternoC
            // 
            this.ColPaternoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColPaternoC.DataPropertyName = "ApellidoPaterno";
            this.ColPaternoC.HeaderText = "Paterno";
            this.ColPaternoC.Name = "ColPaternoC";
            this.ColPaternoC.ReadOnly = true;
            this.ColPaternoC.Width = 87;
            // 
            // ColMaternoC
            // 
            this.ColMaternoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColMaternoC.DataPropertyName = "ApellidoMaterno";
            this.ColMaternoC.HeaderText = "Materno";
            this.ColMaternoC.Name = "ColMaternoC";
            this.ColMaternoC.ReadOnly = true;
            this.ColMaternoC.Width = 89;
            // 
            // ColNombresC
            // 
            this.ColNombresC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNombresC.DataPropertyName = "Nombre";
            this.ColNombresC.HeaderText = "Nombres";
            this.ColNombresC.Name = "ColNombresC";
            this.ColNombresC.ReadOnly = true;
            this.ColNombresC.Width = 96;
            // 
            // ColNacimientoC
            // 
            this.ColNacimientoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNacimientoC.DataPropertyName = "FechaNacimiento";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Format = "d";
            dataGridViewCellStyle17.NullValue = null;
            this.ColNacimientoC.DefaultCellStyle = dataGridViewCellStyle17;
            this.ColNacimientoC.HeaderText = "Nacimiento";
            this.ColNacimientoC.Name = "ColNacimientoC";
            this.ColNacimientoC.ReadOnly = true;
            this.ColNacimientoC.Width = 111;
            // 
            // ColNacionalidadC
            // 
            this.ColNacionalidadC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColNacionalidadC.DataPropertyName = "IdPaisNacionalidad";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColNacionalidadC.DefaultCellStyle = dataGridViewCellStyle18;
            this.ColNacionalidadC.HeaderText = "Nacionalidad";
            this.ColNacionalidadC.Name = "ColNacionalidadC";
            this.ColNacionalidadC.ReadOnly = true;
            this.ColNacionalidadC.Width = 126;
            // 
            // ColSexoC
            // 
            this.ColSexoC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColSexoC.DataPropertyName = "Sexo";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColSexoC.DefaultCellStyle = dataGridViewCellStyle19;
            this.ColSexoC.HeaderText = "Sexo";
            this.ColSexoC.Name = "ColSexoC";
            this.ColSexoC.ReadOnly = true;
            this.ColSexoC.Width = 68;
            // 
            // ColSelecciona
            // 
            this.ColSelecciona.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColSelecciona.HeaderText = "Seleccionar";
            this.ColSelecciona.Name = "ColSelecciona";
            this.ColSelecciona.ReadOnly = true;
            this.ColSelecciona.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSelecciona.Width = 97;
            // 
            // BtnBusquedaManual
            // 
            this.BtnBusquedaManual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBusquedaManual.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.BusquedaManual;
            this.BtnBusquedaManual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnBusquedaManual.Location = new System.Drawing.Point(503, 621);
            this.BtnBusquedaManual.Name = "BtnBusquedaManual";
            this.BtnBusquedaManual.Size = new System.Drawing.Size(159, 42);
            this.BtnBusquedaManual.TabIndex = 1;
            this.BtnBusquedaManual.Text = "Búsqueda Manual";
            this.BtnBusquedaManual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnBusquedaManual.UseVisualStyleBackColor = true;
            this.BtnBusquedaManual.Click += new System.EventHandler(this.BtnBusquedaManual_Click);
            // 
            // BtnNuevaPersona
            // 
            this.BtnNuevaPersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnNuevaPersona.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NuevaPersona;
            this.BtnNuevaPersona.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnNuevaPersona.Location = new System.Drawing.Point(668, 621);
            this.BtnNuevaPersona.Name = "BtnNuevaPersona";
            this.BtnNuevaPersona.Size = new System.Drawing.Size(150, 42);
            this.BtnNuevaPersona.TabIndex = 2;
            this.BtnNuevaPersona.Text = "Nueva Persona";
            this.BtnNuevaPersona.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNuevaPersona.UseVisualStyleBackColor = true;
            this.BtnNuevaPersona.Click += new System.EventHandler(this.BtnNuevaPersona_Click);
            // 
            // BtnActualizaDatos
            // 
            this.BtnActualizaDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnActualizaDatos.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Edit;
            this.BtnActualizaDatos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnActualizaDatos.Location = new System.Drawing.Point(824, 621);
            this.BtnActualizaDatos.Name = "BtnActualizaDatos";
            this.BtnActualizaDatos.Size = new System.Drawing.Size(150, 42);
            this.BtnActualizaDatos.TabIndex = 3;
            this.BtnActualizaDatos.Text = "Actualizar Datos";
            this.BtnActualizaDatos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnActualizaDatos.UseVisualStyleBackColor = true;
            this.BtnActualizaDatos.Click += new System.EventHandler(this.BtnActualizaDatos_Click);
            // 
            // BtnEvaluarTramite
            // 
            this.BtnEvaluarTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnEvaluarTramite.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.EvaluarTramite;
            this.BtnEvaluarTramite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnEvaluarTramite.Location = new System.Drawing.Point(980, 621);
            this.BtnEvaluarTramite.Name = "BtnEvaluarTramite";
            this.BtnEvaluarTramite.Size = new System.Drawing.Size(150, 42);
            this.BtnEvaluarTramite.TabIndex = 4;
            this.BtnEvaluarTramite.Text = "Evaluar Trámite";
            this.BtnEvaluarTramite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEvaluarTramite.UseVisualStyleBackColor = true;
            this.BtnEvaluarTramite.Click += new System.EventHandler(this.BtnEvaluarTramite_Click);
            // 
            // FrmListadoIniciaPTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1142, 669);
            this.Controls.Add(this.BtnEvaluarTramite);
            this.Controls.Add(this.BtnActualizaDatos);
            this.Controls.Add(this.BtnNuevaPersona);
            this.Controls.Add(this.BtnBusquedaManual);
            this.Controls.Add(this.PanResultados);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PanPosibles);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PanSuperior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListadoIniciaPTP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Permiso Temporal de Permanencia";
            this.Load += new System.EventHandler(this.FrmListadoIniciaPTP_Load);
            this.PanSuperior.ResumeLayout(false);
            this.PanSuperior.PerformLayout();
            this.PanPosibles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgBeneficiario)).EndInit();
            this.PanResultados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgCoincidencias)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanSuperior;
        private System.Windows.Forms.RadioButton RdNombres;
        private System.Windows.Forms.RadioButton RdCodigo;
        private System.Windows.Forms.TextBox TxtCodigoPre;
        private System.Windows.Forms.TextBox TxtMaterno;
        private System.Windows.Forms.TextBox TxtNombre;
        private System.Windows.Forms.TextBox TxtPaterno;
        private System.Windows.Forms.Button BtnBuscar;
        private System.Windows.Forms.Button BtnLimpia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel PanPosibles;
        internal System.Windows.Forms.DataGridView DgBeneficiario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel PanResultados;
        internal System.Windows.Forms.DataGridView DgCoincidencias;
        private System.Windows.Forms.Button BtnBusquedaManual;
        private System.Windows.Forms.Button BtnNuevaPersona;
        private System.Windows.Forms.Button BtnActualizaDatos;
        private System.Windows.Forms.Button BtnEvaluarTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdInfoComplementariaPTP;
        private System.Windows.Forms.DataGridViewTextBoxColumn BenuIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTipoDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNroDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPaterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMaterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNacimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNacionalidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSexo;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramite;
        private System.Windows.Forms.DataGridViewLinkColumn ColVisualizar;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependenciaEntrega;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCita;
        private System.Windows.Forms.DataGridViewLinkColumn ColVisualizaFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTipoDocumentoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TolNroDocumentoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPaternoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMaternoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNombresC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNacimientoC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNacionalidadC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSexoC;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColSelecciona;
    }
}
