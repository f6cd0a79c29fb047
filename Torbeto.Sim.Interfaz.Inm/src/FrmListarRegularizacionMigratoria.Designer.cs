namespace Torbeto.Sim.Interfaz.Inm {
    partial class FrmListarRegularizacionMigratoria {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    
        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcReguMigra = new System.Windows.Forms.TabControl();
            this.tbpIdentificar = new System.Windows.Forms.TabPage();
            this.pnlIdentificar = new System.Windows.Forms.Panel();
            this.btnEvalTra = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.btnBsqManual = new System.Windows.Forms.Button();
            this.dgvCoicidenPersonasExtranjeras = new System.Windows.Forms.DataGridView();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkSelCoincidencia = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.dgvPersonaReguMov = new System.Windows.Forms.DataGridView();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCodCitaWeb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDocAdjunto = new System.Windows.Forms.DataGridViewLinkColumn();
            this.btnActDatos = new System.Windows.Forms.Button();
            this.btnNuevaPersona = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbBuscarNombres = new System.Windows.Forms.RadioButton();
            this.rdbBuscarCodigo = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.btnLimpiarBsqAdm = new System.Windows.Forms.Button();
            this.lblMaterno = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblPaterno = new System.Windows.Forms.Label();
            this.txtMaterno = new System.Windows.Forms.TextBox();
            this.txtCodigoPre = new System.Windows.Forms.TextBox();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.lblCodigoPre = new System.Windows.Forms.Label();
            this.txtPaterno = new System.Windows.Forms.TextBox();
            this.tbcReguMigra.SuspendLayout();
            this.tbpIdentificar.SuspendLayout();
            this.pnlIdentificar.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoicidenPersonasExtranjeras)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaReguMov)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcReguMigra
            // 
            this.tbcReguMigra.Controls.Add(this.tbpIdentificar);
            this.tbcReguMigra.Location = new System.Drawing.Point(12, 12);
            this.tbcReguMigra.Name = "tbcReguMigra";
            this.tbcReguMigra.SelectedIndex = 0;
            this.tbcReguMigra.Size = new System.Drawing.Size(750, 608);
            this.tbcReguMigra.TabIndex = 0;
            // 
            // tbpIdentificar
            // 
            this.tbpIdentificar.Controls.Add(this.pnlIdentificar);
            this.tbpIdentificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpIdentificar.Location = new System.Drawing.Point(4, 22);
            this.tbpIdentificar.Name = "tbpIdentificar";
            this.tbpIdentificar.Padding = new System.Windows.Forms.Padding(3);
            this.tbpIdentificar.Size = new System.Drawing.Size(742, 582);
            this.tbpIdentificar.TabIndex = 0;
            this.tbpIdentificar.Text = "Identificar Administrado";
            this.tbpIdentificar.UseVisualStyleBackColor = true;
            // 
            // pnlIdentificar
            // 
            this.pnlIdentificar.Controls.Add(this.btnEvalTra);
            this.pnlIdentificar.Controls.Add(this.groupBox13);
            this.pnlIdentificar.Controls.Add(this.groupBox12);
            this.pnlIdentificar.Controls.Add(this.btnActDatos);
            this.pnlIdentificar.Controls.Add(this.btnNuevaPersona);
            this.pnlIdentificar.Controls.Add(this.groupBox1);
            this.pnlIdentificar.Controls.Add(this.groupBox2);
            this.pnlIdentificar.Location = new System.Drawing.Point(3, 6);
            this.pnlIdentificar.Name = "pnlIdentificar";
            this.pnlIdentificar.Size = new System.Drawing.Size(735, 570);
            this.pnlIdentificar.TabIndex = 9;
            // 
            // btnEvalTra
            // 
            this.btnEvalTra.Enabled = false;
            this.btnEvalTra.Location = new System.Drawing.Point(618, 523);
            this.btnEvalTra.Name = "btnEvalTra";
            this.btnEvalTra.Size = new System.Drawing.Size(107, 35);
            this.btnEvalTra.TabIndex = 11;
            this.btnEvalTra.Text = "Evaluar Tramite";
            this.btnEvalTra.UseVisualStyleBackColor = true;
            this.btnEvalTra.Click += new System.EventHandler(this.btnEvalTra_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.btnBsqManual);
            this.groupBox13.Controls.Add(this.dgvCoicidenPersonasExtranjeras);
            this.groupBox13.Location = new System.Drawing.Point(7, 295);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(722, 222);
            this.groupBox13.TabIndex = 8;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Coincidencias Encontradas";
            // 
            // btnBsqManual
            // 
            this.btnBsqManual.Location = new System.Drawing.Point(6, 19);
            this.btnBsqManual.Name = "btnBsqManual";
            this.btnBsqManual.Size = new System.Drawing.Size(75, 35);
            this.btnBsqManual.TabIndex = 8;
            this.btnBsqManual.Text = "Búsqueda Manual";
            this.btnBsqManual.UseVisualStyleBackColor = true;
            this.btnBsqManual.Click += new System.EventHandler(this.btnBsqManual_Click);
            // 
            // dgvCoicidenPersonasExtranjeras
            // 
            this.dgvCoicidenPersonasExtranjeras.AllowUserToAddRows = false;
            this.dgvCoicidenPersonasExtranjeras.AllowUserToDeleteRows = false;
            this.dgvCoicidenPersonasExtranjeras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCoicidenPersonasExtranjeras.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column14,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.chkSelCoincidencia});
            this.dgvCoicidenPersonasExtranjeras.Location = new System.Drawing.Point(6, 60);
            this.dgvCoicidenPersonasExtranjeras.MultiSelect = false;
            this.dgvCoicidenPersonasExtranjeras.Name = "dgvCoicidenPersonasExtranjeras";
            this.dgvCoicidenPersonasExtranjeras.RowHeadersVisible = false;
            this.dgvCoicidenPersonasExtranjeras.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCoicidenPersonasExtranjeras.Size = new System.Drawing.Size(712, 156);
            this.dgvCoicidenPersonasExtranjeras.TabIndex = 0;
            this.dgvCoicidenPersonasExtranjeras.SelectionChanged += new System.EventHandler(this.dgvCoicidenPersonasExtranjeras_SelectionChanged);
            this.dgvCoicidenPersonasExtranjeras.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCoicidenPersonasExtranjeras_CellContentClick);
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "IdPersona";
            this.Column14.HeaderText = "IdPersona";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Visible = false;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "IdDocIdentidad";
            this.dataGridViewTextBoxColumn22.HeaderText = "Tipo Doc.";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Width = 50;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn23.DataPropertyName = "NumDocIdentidad";
            this.dataGridViewTextBoxColumn23.HeaderText = "N° Doc";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 68;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn24.DataPropertyName = "ApellidoPaterno";
            this.dataGridViewTextBoxColumn24.HeaderText = "Ap. Paterno";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 91;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn25.DataPropertyName = "ApellidoMaterno";
            this.dataGridViewTextBoxColumn25.HeaderText = "Ap. Materno";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.ReadOnly = true;
            this.dataGridViewTextBoxColumn25.Width = 93;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn26.DataPropertyName = "Nombre";
            this.dataGridViewTextBoxColumn26.HeaderText = "Nombres";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Width = 81;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn27.DataPropertyName = "IdPaisNacionalidad";
            this.dataGridViewTextBoxColumn27.HeaderText = "Nacionalidad";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            this.dataGridViewTextBoxColumn27.Width = 106;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "FechaNacimiento";
            this.dataGridViewTextBoxColumn28.HeaderText = "Fecha. Nacimiento";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Width = 80;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "Sexo";
            this.dataGridViewTextBoxColumn29.HeaderText = "Sexo";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Width = 40;
            // 
            // chkSelCoincidencia
            // 
            this.chkSelCoincidencia.HeaderText = "Seleccionar";
            this.chkSelCoincidencia.Name = "chkSelCoincidencia";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.dgvPersonaReguMov);
            this.groupBox12.Location = new System.Drawing.Point(7, 132);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(722, 157);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Datos Generales de Beneficiario en pre inscripción";
            // 
            // dgvPersonaReguMov
            // 
            this.dgvPersonaReguMov.AllowUserToAddRows = false;
            this.dgvPersonaReguMov.AllowUserToDeleteRows = false;
            this.dgvPersonaReguMov.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPersonaReguMov.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column13,
            this.nIdCita,
            this.sCodCitaWeb,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.Column8,
            this.xDocAdjunto});
            this.dgvPersonaReguMov.Location = new System.Drawing.Point(2, 19);
            this.dgvPersonaReguMov.MultiSelect = false;
            this.dgvPersonaReguMov.Name = "dgvPersonaReguMov";
            this.dgvPersonaReguMov.ReadOnly = true;
            this.dgvPersonaReguMov.RowHeadersVisible = false;
            this.dgvPersonaReguMov.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPersonaReguMov.Size = new System.Drawing.Size(716, 132);
            this.dgvPersonaReguMov.TabIndex = 0;
            this.dgvPersonaReguMov.SelectionChanged += new System.EventHandler(this.dgvPersonaReguMov_SelectionChanged);
            this.dgvPersonaReguMov.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPersonaReguMov_CellContentClick);
            // 
            // Column13
            // 
            this.Column13.DataPropertyName = "uIdPersona";
            this.Column13.HeaderText = "IdPersona";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Visible = false;
            // 
            // nIdCita
            // 
            this.nIdCita.DataPropertyName = "nIdCita";
            this.nIdCita.HeaderText = "nIdCita";
            this.nIdCita.Name = "nIdCita";
            this.nIdCita.ReadOnly = true;
            this.nIdCita.Visible = false;
            // 
            // sCodCitaWeb
            // 
            this.sCodCitaWeb.DataPropertyName = "sCodCitaWeb";
            this.sCodCitaWeb.HeaderText = "sCodCitaWeb";
            this.sCodCitaWeb.Name = "sCodCitaWeb";
            this.sCodCitaWeb.ReadOnly = true;
            this.sCodCitaWeb.Visible = false;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn15.DataPropertyName = "sIdDocBeneficiario";
            this.dataGridViewTextBoxColumn15.HeaderText = "Tipo Doc.";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 50;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn16.DataPropertyName = "sNumDocBeneficiario";
            this.dataGridViewTextBoxColumn16.HeaderText = "N° Doc";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 68;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "sPriApeBeneficiario";
            this.dataGridViewTextBoxColumn17.HeaderText = "Ap. Paterno";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 91;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn18.DataPropertyName = "sSegApeBeneficiario";
            this.dataGridViewTextBoxColumn18.HeaderText = "Ap. Materno";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 93;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn19.DataPropertyName = "sNomBeneficiario";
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
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "dFecNacBeneficiario";
            this.dataGridViewTextBoxColumn21.HeaderText = "Fecha. Nacimiento";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 80;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "sSexo";
            this.Column8.HeaderText = "Sexo";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 40;
            // 
            // xDocAdjunto
            // 
            this.xDocAdjunto.HeaderText = "Ver Docum. de Identidad";
            this.xDocAdjunto.Name = "xDocAdjunto";
            this.xDocAdjunto.ReadOnly = true;
            this.xDocAdjunto.Text = "Ver Documento(PDF)";
            this.xDocAdjunto.UseColumnTextForLinkValue = true;
            // 
            // btnActDatos
            // 
            this.btnActDatos.Enabled = false;
            this.btnActDatos.Location = new System.Drawing.Point(505, 523);
            this.btnActDatos.Name = "btnActDatos";
            this.btnActDatos.Size = new System.Drawing.Size(107, 35);
            this.btnActDatos.TabIndex = 10;
            this.btnActDatos.Text = "Actualizar Datos";
            this.btnActDatos.UseVisualStyleBackColor = true;
            this.btnActDatos.Click += new System.EventHandler(this.btnActDatos_Click);
            // 
            // btnNuevaPersona
            // 
            this.btnNuevaPersona.Enabled = false;
            this.btnNuevaPersona.Location = new System.Drawing.Point(424, 523);
            this.btnNuevaPersona.Name = "btnNuevaPersona";
            this.btnNuevaPersona.Size = new System.Drawing.Size(75, 35);
            this.btnNuevaPersona.TabIndex = 9;
            this.btnNuevaPersona.Text = "Nueva Persona";
            this.btnNuevaPersona.UseVisualStyleBackColor = true;
            this.btnNuevaPersona.Click += new System.EventHandler(this.btnNuevaPersona_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbBuscarNombres);
            this.groupBox1.Controls.Add(this.rdbBuscarCodigo);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(723, 43);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Criterios de Busqueda";
            // 
            // rdbBuscarNombres
            // 
            this.rdbBuscarNombres.AutoSize = true;
            this.rdbBuscarNombres.Location = new System.Drawing.Point(296, 16);
            this.rdbBuscarNombres.Name = "rdbBuscarNombres";
            this.rdbBuscarNombres.Size = new System.Drawing.Size(74, 17);
            this.rdbBuscarNombres.TabIndex = 1;
            this.rdbBuscarNombres.Text = "Nombres";
            this.rdbBuscarNombres.UseVisualStyleBackColor = true;
            this.rdbBuscarNombres.CheckedChanged += new System.EventHandler(this.rdbBuscarNombres_CheckedChanged);
            // 
            // rdbBuscarCodigo
            // 
            this.rdbBuscarCodigo.AutoSize = true;
            this.rdbBuscarCodigo.Checked = true;
            this.rdbBuscarCodigo.Location = new System.Drawing.Point(182, 16);
            this.rdbBuscarCodigo.Name = "rdbBuscarCodigo";
            this.rdbBuscarCodigo.Size = new System.Drawing.Size(64, 17);
            this.rdbBuscarCodigo.TabIndex = 0;
            this.rdbBuscarCodigo.TabStop = true;
            this.rdbBuscarCodigo.Text = "Código";
            this.rdbBuscarCodigo.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblNombre);
            this.groupBox2.Controls.Add(this.btnLimpiarBsqAdm);
            this.groupBox2.Controls.Add(this.lblMaterno);
            this.groupBox2.Controls.Add(this.btnBuscar);
            this.groupBox2.Controls.Add(this.lblPaterno);
            this.groupBox2.Controls.Add(this.txtMaterno);
            this.groupBox2.Controls.Add(this.txtCodigoPre);
            this.groupBox2.Controls.Add(this.txtNombres);
            this.groupBox2.Controls.Add(this.lblCodigoPre);
            this.groupBox2.Controls.Add(this.txtPaterno);
            this.groupBox2.Location = new System.Drawing.Point(7, 52);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(722, 72);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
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
            // btnLimpiarBsqAdm
            // 
            this.btnLimpiarBsqAdm.Location = new System.Drawing.Point(605, 25);
            this.btnLimpiarBsqAdm.Name = "btnLimpiarBsqAdm";
            this.btnLimpiarBsqAdm.Size = new System.Drawing.Size(75, 35);
            this.btnLimpiarBsqAdm.TabIndex = 7;
            this.btnLimpiarBsqAdm.Text = "Limpiar";
            this.btnLimpiarBsqAdm.UseVisualStyleBackColor = true;
            this.btnLimpiarBsqAdm.Click += new System.EventHandler(this.btnLimpiarBsqAdm_Click);
            // 
            // lblMaterno
            // 
            this.lblMaterno.AutoSize = true;
            this.lblMaterno.Location = new System.Drawing.Point(207, 20);
            this.lblMaterno.Name = "lblMaterno";
            this.lblMaterno.Size = new System.Drawing.Size(76, 13);
            this.lblMaterno.TabIndex = 7;
            this.lblMaterno.Text = "Ap. Materno";
            this.lblMaterno.Visible = false;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(525, 25);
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
            this.lblPaterno.Location = new System.Drawing.Point(72, 20);
            this.lblPaterno.Name = "lblPaterno";
            this.lblPaterno.Size = new System.Drawing.Size(74, 13);
            this.lblPaterno.TabIndex = 4;
            this.lblPaterno.Text = "Ap. Paterno";
            this.lblPaterno.Visible = false;
            // 
            // txtMaterno
            // 
            this.txtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaterno.Location = new System.Drawing.Point(209, 36);
            this.txtMaterno.Name = "txtMaterno";
            this.txtMaterno.Size = new System.Drawing.Size(130, 20);
            this.txtMaterno.TabIndex = 4;
            this.txtMaterno.Visible = false;
            // 
            // txtCodigoPre
            // 
            this.txtCodigoPre.Location = new System.Drawing.Point(116, 36);
            this.txtCodigoPre.Name = "txtCodigoPre";
            this.txtCodigoPre.Size = new System.Drawing.Size(257, 20);
            this.txtCodigoPre.TabIndex = 2;
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(345, 36);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(130, 20);
            this.txtNombres.TabIndex = 5;
            this.txtNombres.Visible = false;
            // 
            // lblCodigoPre
            // 
            this.lblCodigoPre.AutoSize = true;
            this.lblCodigoPre.Location = new System.Drawing.Point(116, 18);
            this.lblCodigoPre.Name = "lblCodigoPre";
            this.lblCodigoPre.Size = new System.Drawing.Size(148, 13);
            this.lblCodigoPre.TabIndex = 0;
            this.lblCodigoPre.Text = "Código de Preinscripción";
            // 
            // txtPaterno
            // 
            this.txtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaterno.Location = new System.Drawing.Point(73, 36);
            this.txtPaterno.Name = "txtPaterno";
            this.txtPaterno.Size = new System.Drawing.Size(130, 20);
            this.txtPaterno.TabIndex = 3;
            this.txtPaterno.Visible = false;
            // 
            // FrmListarRegularizacionMigratoria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 632);
            this.Controls.Add(this.tbcReguMigra);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListarRegularizacionMigratoria";
            this.Text = "Regularizacion de Extranjeros";
            this.Load += new System.EventHandler(this.FrmListarRegularizacionMigratoria_Load);
            this.tbcReguMigra.ResumeLayout(false);
            this.tbpIdentificar.ResumeLayout(false);
            this.pnlIdentificar.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoicidenPersonasExtranjeras)).EndInit();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaReguMov)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcReguMigra;
        private System.Windows.Forms.TabPage tbpIdentificar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbBuscarNombres;
        private System.Windows.Forms.RadioButton rdbBuscarCodigo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtCodigoPre;
        private System.Windows.Forms.Label lblCodigoPre;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Button btnLimpiarBsqAdm;
        private System.Windows.Forms.TextBox txtMaterno;
        private System.Windows.Forms.TextBox txtNombres;
        private System.Windows.Forms.TextBox txtPaterno;
        private System.Windows.Forms.Label lblPaterno;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Label lblMaterno;
        private System.Windows.Forms.Panel pnlIdentificar;
        private System.Windows.Forms.Button btnActDatos;
        private System.Windows.Forms.Button btnNuevaPersona;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.DataGridView dgvCoicidenPersonasExtranjeras;
        private System.Windows.Forms.Button btnEvalTra;
        private System.Windows.Forms.DataGridView dgvPersonaReguMov;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelCoincidencia;
        private System.Windows.Forms.Button btnBsqManual;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodCitaWeb;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewLinkColumn xDocAdjunto;

    }
}
