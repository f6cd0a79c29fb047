namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTramModDatosRCE
    {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabModRCE = new System.Windows.Forms.TabControl();
            this.PageRegistro = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDetallesRCE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.grupoDatosGenerales = new System.Windows.Forms.GroupBox();
            this.UB = new Torbeto.Sim.Interfaz.Inm.UserBeneficiario();
            this.lblF12 = new System.Windows.Forms.Label();
            this.cmdVerEntidad = new System.Windows.Forms.Button();
            this.cmbAgregar = new System.Windows.Forms.Button();
            this.cmbQuitar = new System.Windows.Forms.Button();
            this.dgvDatosMod = new System.Windows.Forms.DataGridView();
            this.descDatoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datoNuevoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datoAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDatoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreTablaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreCampoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Visualizar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DatosModbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctlDetNuevo = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbDatoMod = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmdUbigeo = new System.Windows.Forms.Button();
            this.cmdEntidad = new System.Windows.Forms.Button();
            this.ctlNuevaNac = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNuevoValor = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmbEstadoCivil = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.rdbSexFem = new System.Windows.Forms.RadioButton();
            this.ctlNuevaFecNac = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.rdbSexMas = new System.Windows.Forms.RadioButton();
            this.grupoDatosCE = new System.Windows.Forms.GroupBox();
            this.ctlNumCE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFecVctoRes = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label14 = new System.Windows.Forms.Label();
            this.ctlFecInscrip = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecCad = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecExp = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.UT = new Torbeto.Sim.Interfaz.Inm.UserTramite();
            this.PageEtapa = new System.Windows.Forms.TabPage();
            this.label73 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.PagePago = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabModRCE.SuspendLayout();
            this.PageRegistro.SuspendLayout();
            this.grupoDatosGenerales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatosModbindingSource)).BeginInit();
            this.grupoDatosCE.SuspendLayout();
            this.PageEtapa.SuspendLayout();
            this.PagePago.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.cmdHojaRuta);
            this.panel1.Controls.Add(this.cmdDocumentosAdjuntos);
            this.panel1.Location = new System.Drawing.Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 524);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tabModRCE);
            this.panel2.Location = new System.Drawing.Point(-1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 485);
            this.panel2.TabIndex = 22;
            // 
            // tabModRCE
            // 
            this.tabModRCE.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabModRCE.Controls.Add(this.PageRegistro);
            this.tabModRCE.Controls.Add(this.PageEtapa);
            this.tabModRCE.Controls.Add(this.PagePago);
            this.tabModRCE.Location = new System.Drawing.Point(2, 0);
            this.tabModRCE.Name = "tabModRCE";
            this.tabModRCE.SelectedIndex = 0;
            this.tabModRCE.Size = new System.Drawing.Size(777, 484);
            this.tabModRCE.TabIndex = 2;
            this.tabModRCE.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabModRCE_Selecting);
            // 
            // PageRegistro
            // 
            this.PageRegistro.BackColor = System.Drawing.SystemColors.Control;
            this.PageRegistro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageRegistro.Controls.Add(this.label3);
            this.PageRegistro.Controls.Add(this.lblDetallesRCE);
            this.PageRegistro.Controls.Add(this.grupoDatosGenerales);
            this.PageRegistro.Controls.Add(this.UB);
            this.PageRegistro.Controls.Add(this.grupoDatosCE);
            this.PageRegistro.Controls.Add(this.UT);
            this.PageRegistro.Location = new System.Drawing.Point(4, 25);
            this.PageRegistro.Name = "PageRegistro";
            this.PageRegistro.Padding = new System.Windows.Forms.Padding(3);
            this.PageRegistro.Size = new System.Drawing.Size(769, 455);
            this.PageRegistro.TabIndex = 3;
            this.PageRegistro.Text = "Mod. Datos RCE";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(19, 276);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 13);
            this.label3.TabIndex = 135;
            this.label3.Text = "Datos Antiguos de Modificación de Datos RCE";
            // 
            // lblDetallesRCE
            // 
            this.lblDetallesRCE.BackColorFocus = System.Drawing.Color.Empty;
            this.lblDetallesRCE.Comment = "";
            this.lblDetallesRCE.DisabledBackColor = System.Drawing.Color.Empty;
            this.lblDetallesRCE.DisabledForeColor = System.Drawing.Color.Empty;
            this.lblDetallesRCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lblDetallesRCE.ForeColor = System.Drawing.Color.Black;
            this.lblDetallesRCE.Location = new System.Drawing.Point(7, 294);
            this.lblDetallesRCE.MaxLength = 500;
            this.lblDetallesRCE.Multiline = true;
            this.lblDetallesRCE.Name = "lblDetallesRCE";
            this.lblDetallesRCE.ReadOnly = true;
            this.lblDetallesRCE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblDetallesRCE.Size = new System.Drawing.Size(355, 112);
            this.lblDetallesRCE.TabIndex = 134;
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(-1, 60);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(366, 166);
            this.UB.TabIndex = 20;
            this.UB.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_RCE;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
            this.UB.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // grupoDatosGenerales
            // 
            this.grupoDatosGenerales.BackColor = System.Drawing.SystemColors.Control;
            this.grupoDatosGenerales.Controls.Add(this.lblF12);
            this.grupoDatosGenerales.Controls.Add(this.cmdVerEntidad);
            this.grupoDatosGenerales.Controls.Add(this.cmbAgregar);
            this.grupoDatosGenerales.Controls.Add(this.cmbQuitar);
            this.grupoDatosGenerales.Controls.Add(this.dgvDatosMod);
            this.grupoDatosGenerales.Controls.Add(this.ctlDetNuevo);
            this.grupoDatosGenerales.Controls.Add(this.label12);
            this.grupoDatosGenerales.Controls.Add(this.label20);
            this.grupoDatosGenerales.Controls.Add(this.cmbDatoMod);
            this.grupoDatosGenerales.Controls.Add(this.cmdUbigeo);
            this.grupoDatosGenerales.Controls.Add(this.cmdEntidad);
            this.grupoDatosGenerales.Controls.Add(this.ctlNuevaNac);
            this.grupoDatosGenerales.Controls.Add(this.ctlNuevoValor);
            this.grupoDatosGenerales.Controls.Add(this.cmbEstadoCivil);
            this.grupoDatosGenerales.Controls.Add(this.rdbSexFem);
            this.grupoDatosGenerales.Controls.Add(this.ctlNuevaFecNac);
            this.grupoDatosGenerales.Controls.Add(this.rdbSexMas);
            this.grupoDatosGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grupoDatosGenerales.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoDatosGenerales.Location = new System.Drawing.Point(372, 62);
            this.grupoDatosGenerales.Name = "grupoDatosGenerales";
            this.grupoDatosGenerales.Size = new System.Drawing.Size(389, 185);
            this.grupoDatosGenerales.TabIndex = 19;
            this.grupoDatosGenerales.TabStop = false;
            this.grupoDatosGenerales.Text = "Datos Generales";
            // 
            // lblF12
            // 
            this.lblF12.AutoSize = true;
            this.lblF12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblF12.Location = new System.Drawing.Point(272, 41);
            this.lblF12.Name = "lblF12";
            this.lblF12.Size = new System.Drawing.Size(37, 13);
            this.lblF12.TabIndex = 123;
            this.lblF12.Text = "F<12>";
            this.lblF12.Visible = false;
            // 
            // cmdVerEntidad
            // 
            this.cmdVerEntidad.BackColor = System.Drawing.SystemColors.Control;
            this.cmdVerEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVerEntidad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdVerEntidad.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.cmdVerEntidad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdVerEntidad.Location = new System.Drawing.Point(57, 59);
            this.cmdVerEntidad.Name = "cmdVerEntidad";
            this.cmdVerEntidad.Size = new System.Drawing.Size(49, 24);
            this.cmdVerEntidad.TabIndex = 112;
            this.cmdVerEntidad.Text = "Ver";
            this.cmdVerEntidad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdVerEntidad.UseVisualStyleBackColor = false;
            this.cmdVerEntidad.Click += new System.EventHandler(this.cmdVerEntidad_Click);
            // 
            // cmbAgregar
            // 
            this.cmbAgregar.BackColor = System.Drawing.SystemColors.Control;
            this.cmbAgregar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAgregar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbAgregar.Location = new System.Drawing.Point(309, 9);
            this.cmbAgregar.Name = "cmbAgregar";
            this.cmbAgregar.Size = new System.Drawing.Size(66, 27);
            this.cmbAgregar.TabIndex = 81;
            this.cmbAgregar.Text = "Agregar ";
            this.cmbAgregar.UseVisualStyleBackColor = false;
            this.cmbAgregar.Click += new System.EventHandler(this.cmbAgregar_Click);
            // 
            // cmbQuitar
            // 
            this.cmbQuitar.BackColor = System.Drawing.SystemColors.Control;
            this.cmbQuitar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbQuitar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbQuitar.Location = new System.Drawing.Point(309, 37);
            this.cmbQuitar.Name = "cmbQuitar";
            this.cmbQuitar.Size = new System.Drawing.Size(66, 27);
            this.cmbQuitar.TabIndex = 122;
            this.cmbQuitar.Text = "Quitar";
            this.cmbQuitar.UseVisualStyleBackColor = false;
            this.cmbQuitar.Click += new System.EventHandler(this.cmbQuitar_Click);
            // 
            // dgvDatosMod
            // 
            this.dgvDatosMod.AllowUserToAddRows = false;
            this.dgvDatosMod.AllowUserToDeleteRows = false;
            this.dgvDatosMod.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDatosMod.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDatosMod.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDatosMod.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descDatoDataGridViewTextBoxColumn,
            this.datoNuevoDataGridViewTextBoxColumn,
            this.datoAnteriorDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn2,
            this.idDatoDataGridViewTextBoxColumn,
            this.nombreTablaDataGridViewTextBoxColumn,
            this.nombreCampoDataGridViewTextBoxColumn,
            this.Visualizar});
            this.dgvDatosMod.DataSource = this.DatosModbindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDatosMod.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDatosMod.Location = new System.Drawing.Point(6, 85);
            this.dgvDatosMod.Name = "dgvDatosMod";
            this.dgvDatosMod.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDatosMod.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDatosMod.RowHeadersVisible = false;
            this.dgvDatosMod.Size = new System.Drawing.Size(377, 94);
            this.dgvDatosMod.TabIndex = 116;
            this.dgvDatosMod.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatosMod_RowEnter);
            this.dgvDatosMod.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatosMod_CellContentClick);
            // 
            // descDatoDataGridViewTextBoxColumn
            // 
            this.descDatoDataGridViewTextBoxColumn.DataPropertyName = "DescDato";
            this.descDatoDataGridViewTextBoxColumn.HeaderText = "Dato";
            this.descDatoDataGridViewTextBoxColumn.Name = "descDatoDataGridViewTextBoxColumn";
            this.descDatoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descDatoDataGridViewTextBoxColumn.Width = 85;
            // 
            // datoNuevoDataGridViewTextBoxColumn
            // 
            this.datoNuevoDataGridViewTextBoxColumn.DataPropertyName = "DatoNuevo";
            this.datoNuevoDataGridViewTextBoxColumn.HeaderText = "Dato Nuevo";
            this.datoNuevoDataGridViewTextBoxColumn.Name = "datoNuevoDataGridViewTextBoxColumn";
            this.datoNuevoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // datoAnteriorDataGridViewTextBoxColumn
            // 
            this.datoAnteriorDataGridViewTextBoxColumn.DataPropertyName = "DatoAnterior";
            this.datoAnteriorDataGridViewTextBoxColumn.HeaderText = "Dato Anterior";
            this.datoAnteriorDataGridViewTextBoxColumn.Name = "datoAnteriorDataGridViewTextBoxColumn";
            this.datoAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numeroTramiteDataGridViewTextBoxColumn2
            // 
            this.numeroTramiteDataGridViewTextBoxColumn2.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.Name = "numeroTramiteDataGridViewTextBoxColumn2";
            this.numeroTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // idDatoDataGridViewTextBoxColumn
            // 
            this.idDatoDataGridViewTextBoxColumn.DataPropertyName = "IdDato";
            this.idDatoDataGridViewTextBoxColumn.HeaderText = "IdDato";
            this.idDatoDataGridViewTextBoxColumn.Name = "idDatoDataGridViewTextBoxColumn";
            this.idDatoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDatoDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreTablaDataGridViewTextBoxColumn
            // 
            this.nombreTablaDataGridViewTextBoxColumn.DataPropertyName = "NombreTabla";
            this.nombreTablaDataGridViewTextBoxColumn.HeaderText = "NombreTabla";
            this.nombreTablaDataGridViewTextBoxColumn.Name = "nombreTablaDataGridViewTextBoxColumn";
            this.nombreTablaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreTablaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreCampoDataGridViewTextBoxColumn
            // 
            this.nombreCampoDataGridViewTextBoxColumn.DataPropertyName = "NombreCampo";
            this.nombreCampoDataGridViewTextBoxColumn.HeaderText = "NombreCampo";
            this.nombreCampoDataGridViewTextBoxColumn.Name = "nombreCampoDataGridViewTextBoxColumn";
            this.nombreCampoDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreCampoDataGridViewTextBoxColumn.Visible = false;
            // 
            // DatosModbindingSource
            // 
            this.DatosModbindingSource.DataSource = typeof(Torbeto.Sim.Entidad.ModificacionRce);
            // 
            // ctlDetNuevo
            // 
            this.ctlDetNuevo.AutoSize = true;
            this.ctlDetNuevo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDetNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDetNuevo.ForeColor = System.Drawing.Color.Maroon;
            this.ctlDetNuevo.Location = new System.Drawing.Point(107, 65);
            this.ctlDetNuevo.Name = "ctlDetNuevo";
            this.ctlDetNuevo.Size = new System.Drawing.Size(2, 15);
            this.ctlDetNuevo.TabIndex = 113;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label12.Location = new System.Drawing.Point(4, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 13);
            this.label12.TabIndex = 81;
            this.label12.Text = "Nuevo Valor ";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.Location = new System.Drawing.Point(3, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 13);
            this.label20.TabIndex = 61;
            this.label20.Text = "Dato a Modificar";
            // 
            // cmbDatoMod
            // 
            this.cmbDatoMod.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbDatoMod.DisplayMember = "IdDato";
            this.cmbDatoMod.DisplayMember2 = null;
            this.cmbDatoMod.FormattingEnabled = true;
            this.cmbDatoMod.Location = new System.Drawing.Point(106, 12);
            this.cmbDatoMod.Name = "cmbDatoMod";
            this.cmbDatoMod.Size = new System.Drawing.Size(163, 21);
            this.cmbDatoMod.TabIndex = 79;
            this.cmbDatoMod.ValueMember = "IdDato";
            this.cmbDatoMod.Validating += new System.ComponentModel.CancelEventHandler(this.cmbDatoMod_Validating);
            this.cmbDatoMod.SelectedIndexChanged += new System.EventHandler(this.cmbDatoMod_SelectedIndexChanged);
            // 
            // cmdUbigeo
            // 
            this.cmdUbigeo.BackColor = System.Drawing.SystemColors.Control;
            this.cmdUbigeo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmdUbigeo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdUbigeo.Location = new System.Drawing.Point(4, 59);
            this.cmdUbigeo.Name = "cmdUbigeo";
            this.cmdUbigeo.Size = new System.Drawing.Size(53, 23);
            this.cmdUbigeo.TabIndex = 80;
            this.cmdUbigeo.Text = "Ubigeo";
            this.cmdUbigeo.UseVisualStyleBackColor = false;
            this.cmdUbigeo.Click += new System.EventHandler(this.cmdUbigeo_Click);
            // 
            // cmdEntidad
            // 
            this.cmdEntidad.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEntidad.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmdEntidad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdEntidad.Location = new System.Drawing.Point(4, 59);
            this.cmdEntidad.Name = "cmdEntidad";
            this.cmdEntidad.Size = new System.Drawing.Size(53, 23);
            this.cmdEntidad.TabIndex = 93;
            this.cmdEntidad.Text = "Entidad";
            this.cmdEntidad.UseVisualStyleBackColor = false;
            this.cmdEntidad.Click += new System.EventHandler(this.cmdEntidad_Click);
            // 
            // ctlNuevaNac
            // 
            this.ctlNuevaNac.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNuevaNac.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNuevaNac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNuevaNac.Comment = "";
            this.ctlNuevaNac.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNuevaNac.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNuevaNac.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNuevaNac.Location = new System.Drawing.Point(106, 37);
            this.ctlNuevaNac.MaxLength = 3;
            this.ctlNuevaNac.Name = "ctlNuevaNac";
            this.ctlNuevaNac.Size = new System.Drawing.Size(163, 20);
            this.ctlNuevaNac.TabIndex = 117;
            this.ctlNuevaNac.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Full;
            this.ctlNuevaNac.TextChanged += new System.EventHandler(this.ctlNuevaNac_TextChanged);
            this.ctlNuevaNac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlNuevaNac_KeyDown);
            // 
            // ctlNuevoValor
            // 
            this.ctlNuevoValor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNuevoValor.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNuevoValor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNuevoValor.Comment = "";
            this.ctlNuevoValor.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNuevoValor.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNuevoValor.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNuevoValor.Location = new System.Drawing.Point(106, 37);
            this.ctlNuevoValor.Name = "ctlNuevoValor";
            this.ctlNuevoValor.ProcesarTeclaEnter = true;
            this.ctlNuevoValor.Size = new System.Drawing.Size(163, 20);
            this.ctlNuevoValor.TabIndex = 80;
            this.ctlNuevoValor.TextChanged += new System.EventHandler(this.ctlNuevoValor_TextChanged);
            // 
            // cmbEstadoCivil
            // 
            this.cmbEstadoCivil.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstadoCivil.DisplayMember2 = null;
            this.cmbEstadoCivil.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbEstadoCivil.FormattingEnabled = true;
            this.cmbEstadoCivil.Location = new System.Drawing.Point(107, 37);
            this.cmbEstadoCivil.Name = "cmbEstadoCivil";
            this.cmbEstadoCivil.Size = new System.Drawing.Size(136, 21);
            this.cmbEstadoCivil.TabIndex = 80;
            this.cmbEstadoCivil.Validating += new System.ComponentModel.CancelEventHandler(this.cmbEstadoCivil_Validating);
            // 
            // rdbSexFem
            // 
            this.rdbSexFem.AutoSize = true;
            this.rdbSexFem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rdbSexFem.Location = new System.Drawing.Point(190, 40);
            this.rdbSexFem.Name = "rdbSexFem";
            this.rdbSexFem.Size = new System.Drawing.Size(71, 17);
            this.rdbSexFem.TabIndex = 80;
            this.rdbSexFem.TabStop = true;
            this.rdbSexFem.Text = "Femenino";
            this.rdbSexFem.UseVisualStyleBackColor = true;
            // 
            // ctlNuevaFecNac
            // 
            this.ctlNuevaFecNac.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNuevaFecNac.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNuevaFecNac.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNuevaFecNac.Location = new System.Drawing.Point(108, 37);
            this.ctlNuevaFecNac.Mask = "00/00/0000";
            this.ctlNuevaFecNac.Name = "ctlNuevaFecNac";
            this.ctlNuevaFecNac.Size = new System.Drawing.Size(74, 20);
            this.ctlNuevaFecNac.TabIndex = 80;
            this.ctlNuevaFecNac.ValidatingType = typeof(System.DateTime);
            // 
            // rdbSexMas
            // 
            this.rdbSexMas.AutoSize = true;
            this.rdbSexMas.Checked = true;
            this.rdbSexMas.Location = new System.Drawing.Point(106, 41);
            this.rdbSexMas.Name = "rdbSexMas";
            this.rdbSexMas.Size = new System.Drawing.Size(73, 17);
            this.rdbSexMas.TabIndex = 80;
            this.rdbSexMas.TabStop = true;
            this.rdbSexMas.Text = "Masculino";
            this.rdbSexMas.UseVisualStyleBackColor = true;
            // 
            // grupoDatosCE
            // 
            this.grupoDatosCE.BackColor = System.Drawing.SystemColors.Control;
            this.grupoDatosCE.Controls.Add(this.ctlNumCE);
            this.grupoDatosCE.Controls.Add(this.ctlFecVctoRes);
            this.grupoDatosCE.Controls.Add(this.label14);
            this.grupoDatosCE.Controls.Add(this.ctlFecInscrip);
            this.grupoDatosCE.Controls.Add(this.ctlFecCad);
            this.grupoDatosCE.Controls.Add(this.ctlFecExp);
            this.grupoDatosCE.Controls.Add(this.label16);
            this.grupoDatosCE.Controls.Add(this.label17);
            this.grupoDatosCE.Controls.Add(this.label18);
            this.grupoDatosCE.Controls.Add(this.label19);
            this.grupoDatosCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grupoDatosCE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoDatosCE.Location = new System.Drawing.Point(7, 230);
            this.grupoDatosCE.Name = "grupoDatosCE";
            this.grupoDatosCE.Size = new System.Drawing.Size(355, 42);
            this.grupoDatosCE.TabIndex = 18;
            this.grupoDatosCE.TabStop = false;
            this.grupoDatosCE.Text = "Datos Generales CE";
            // 
            // ctlNumCE
            // 
            this.ctlNumCE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNumCE.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumCE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumCE.Comment = "";
            this.ctlNumCE.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumCE.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumCE.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNumCE.Location = new System.Drawing.Point(67, 16);
            this.ctlNumCE.MaxLength = 11;
            this.ctlNumCE.Name = "ctlNumCE";
            this.ctlNumCE.ReadOnly = true;
            this.ctlNumCE.Size = new System.Drawing.Size(83, 20);
            this.ctlNumCE.TabIndex = 104;
            // 
            // ctlFecVctoRes
            // 
            this.ctlFecVctoRes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecVctoRes.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecVctoRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecVctoRes.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecVctoRes.Location = new System.Drawing.Point(258, 16);
            this.ctlFecVctoRes.Mask = "00/00/0000";
            this.ctlFecVctoRes.Name = "ctlFecVctoRes";
            this.ctlFecVctoRes.ReadOnly = true;
            this.ctlFecVctoRes.Size = new System.Drawing.Size(83, 20);
            this.ctlFecVctoRes.TabIndex = 106;
            this.ctlFecVctoRes.ValidatingType = typeof(System.DateTime);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label14.Location = new System.Drawing.Point(16, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 103;
            this.label14.Text = "N° C.E. :";
            // 
            // ctlFecInscrip
            // 
            this.ctlFecInscrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecInscrip.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecInscrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecInscrip.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecInscrip.Location = new System.Drawing.Point(138, 94);
            this.ctlFecInscrip.Mask = "00/00/0000";
            this.ctlFecInscrip.Name = "ctlFecInscrip";
            this.ctlFecInscrip.ReadOnly = true;
            this.ctlFecInscrip.Size = new System.Drawing.Size(83, 20);
            this.ctlFecInscrip.TabIndex = 105;
            this.ctlFecInscrip.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecCad
            // 
            this.ctlFecCad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecCad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecCad.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecCad.Location = new System.Drawing.Point(138, 120);
            this.ctlFecCad.Mask = "00/00/0000";
            this.ctlFecCad.Name = "ctlFecCad";
            this.ctlFecCad.ReadOnly = true;
            this.ctlFecCad.Size = new System.Drawing.Size(83, 20);
            this.ctlFecCad.TabIndex = 104;
            this.ctlFecCad.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecExp
            // 
            this.ctlFecExp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecExp.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecExp.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecExp.Location = new System.Drawing.Point(138, 42);
            this.ctlFecExp.Mask = "00/00/0000";
            this.ctlFecExp.Name = "ctlFecExp";
            this.ctlFecExp.ReadOnly = true;
            this.ctlFecExp.Size = new System.Drawing.Size(83, 20);
            this.ctlFecExp.TabIndex = 103;
            this.ctlFecExp.ValidatingType = typeof(System.DateTime);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label16.Location = new System.Drawing.Point(14, 124);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 13);
            this.label16.TabIndex = 90;
            this.label16.Text = "Fecha de Caducidad :";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label17.Location = new System.Drawing.Point(14, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 13);
            this.label17.TabIndex = 86;
            this.label17.Text = "Fecha de Inscripción :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label18.Location = new System.Drawing.Point(171, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 84;
            this.label18.Text = "Vcto. de Resid :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label19.Location = new System.Drawing.Point(28, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(98, 13);
            this.label19.TabIndex = 74;
            this.label19.Text = "Fecha Expedición :";
            // 
            // UT
            // 
            this.UT.Garante = null;
            this.UT.Location = new System.Drawing.Point(7, 3);
            this.UT.MinimumSize = new System.Drawing.Size(743, 397);
            this.UT.MostrarAbandono = true;
            this.UT.MostrarDenegar = true;
            this.UT.MostrarDesestimiento = true;
            this.UT.MostrarNoPresentada = true;
            this.UT.Name = "UT";
            this.UT.Representante = null;
            this.UT.Size = new System.Drawing.Size(760, 444);
            this.UT.TabIndex = 21;
            this.UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_RCE;
            this.UT.TramiteInm = null;
            this.UT.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
            this.UT.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
            this.UT.LimpiarControles += new Torbeto.Sim.Interfaz.Inm.UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
            this.UT.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
            // 
            // PageEtapa
            // 
            this.PageEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.PageEtapa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageEtapa.Controls.Add(this.label73);
            this.PageEtapa.Controls.Add(this.label2);
            this.PageEtapa.Controls.Add(this.label59);
            this.PageEtapa.Controls.Add(this.UE);
            this.PageEtapa.Location = new System.Drawing.Point(4, 25);
            this.PageEtapa.Name = "PageEtapa";
            this.PageEtapa.Padding = new System.Windows.Forms.Padding(3);
            this.PageEtapa.Size = new System.Drawing.Size(769, 430);
            this.PageEtapa.TabIndex = 4;
            this.PageEtapa.Text = "Etapas del Trámite";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.SystemColors.Desktop;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Location = new System.Drawing.Point(533, 166);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(95, 13);
            this.label73.TabIndex = 192;
            this.label73.Text = "Datos de Etapa";
            this.label73.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Desktop;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(463, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 191;
            this.label2.Text = "Observaciones";
            this.label2.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.SystemColors.Desktop;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Location = new System.Drawing.Point(477, 152);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 13);
            this.label59.TabIndex = 178;
            this.label59.Text = "Representante";
            this.label59.Visible = false;
            // 
            // UE
            // 
            this.UE.Agregado = null;
            this.UE.EtapaTramiteInm = null;
            this.UE.Garante = null;
            this.UE.GaranteTemp = null;
            this.UE.HabilitarGrabarEtapa = true;
            this.UE.HeightGrilla = 170;
            this.UE.IdCalidad = 0;
            this.UE.ListaEtapaTramite = null;
            this.UE.Location = new System.Drawing.Point(12, 6);
            this.UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.UE.MinimumSize = new System.Drawing.Size(743, 397);
            this.UE.MostrarGarante = false;
            this.UE.MostrarMensaje = true;
            this.UE.Name = "UE";
            this.UE.RepresentanteTemp = null;
            this.UE.Size = new System.Drawing.Size(743, 397);
            this.UE.TabIndex = 0;
            this.UE.TipoCalida = 0;
            this.UE.TipoTramite = 0;
            this.UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_RCE;
            this.UE.TramiteInm = null;
            this.UE.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
            this.UE.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
            this.UE.TramiteInmDatos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.DatosTramiteInm(this.UE_TramiteInmDatos);
            this.UE.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
            this.UE.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
            this.UE.ValidarPagos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.ValidarPagosRegistrados(this.UE_ValidarPagos);
            // 
            // PagePago
            // 
            this.PagePago.BackColor = System.Drawing.SystemColors.Control;
            this.PagePago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PagePago.Controls.Add(this.label28);
            this.PagePago.Controls.Add(this.label1);
            this.PagePago.Controls.Add(this.UP);
            this.PagePago.Location = new System.Drawing.Point(4, 25);
            this.PagePago.Name = "PagePago";
            this.PagePago.Padding = new System.Windows.Forms.Padding(3);
            this.PagePago.Size = new System.Drawing.Size(769, 430);
            this.PagePago.TabIndex = 5;
            this.PagePago.Text = "Pagos";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.SystemColors.Desktop;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label28.Location = new System.Drawing.Point(203, 10);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(376, 25);
            this.label28.TabIndex = 43;
            this.label28.Text = "Pago - Modificación de Datos RCE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Desktop;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label1.Location = new System.Drawing.Point(214, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 25);
            this.label1.TabIndex = 40;
            // 
            // UP
            // 
            this.UP.DiasMulta = 0;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = true;
            this.UP.Location = new System.Drawing.Point(12, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(148, 79);
            this.UP.MostrarExonerar = false;
            this.UP.MostrarGrabar = false;
            this.UP.MostrarOrdenCobranza = false;
            this.UP.Multa = false;
            this.UP.Name = "UP";
            this.UP.NombreFormulario = null;
            this.UP.Size = new System.Drawing.Size(740, 381);
            this.UP.SoloLecturaGrilla = true;
            this.UP.TabIndex = 44;
            this.UP.TipoCalidad = null;
            this.UP.TipoTramite = 0;
            this.UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_RCE;
            this.UP.TramiteInm = null;
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(685, 492);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(89, 27);
            this.cmdHojaRuta.TabIndex = 54;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(3, 492);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(245, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 55;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // Visualizar
            // 
            this.Visualizar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Visualizar.HeaderText = "Opciones";
            this.Visualizar.Name = "Visualizar";
            this.Visualizar.Text = "Visualizar";
            this.Visualizar.HeaderCell.Value = "Visualizar";
            this.Visualizar.ReadOnly = true;
            this.Visualizar.Width = 57;
            this.Visualizar.UseColumnTextForButtonValue = true;
            // 
            // FrmTramModDatosRCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(788, 528);
            this.Controls.Add(this.panel1);
            this.Name = "FrmTramModDatosRCE";
            this.Text = "Modificación de Datos del RCE";
            this.Load += new System.EventHandler(this.FrmTramModDatosRCE_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabModRCE.ResumeLayout(false);
            this.PageRegistro.ResumeLayout(false);
            this.PageRegistro.PerformLayout();
            this.grupoDatosGenerales.ResumeLayout(false);
            this.grupoDatosGenerales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosMod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatosModbindingSource)).EndInit();
            this.grupoDatosCE.ResumeLayout(false);
            this.grupoDatosCE.PerformLayout();
            this.PageEtapa.ResumeLayout(false);
            this.PageEtapa.PerformLayout();
            this.PagePago.ResumeLayout(false);
            this.PagePago.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Torbeto.Sim.Entidad.TramiteInm tramiteInmActual;
         private Torbeto.Sim.Entidad.CarnetExtranjeria v_carnetExtranjeria;
         private Torbeto.Sim.Entidad.Persona Beneficiario;
         private Torbeto.Sim.Entidad.EtapaTramiteInm m_etapaActual;
         private Torbeto.Sim.Entidad.Organizacion m_organizacion;
         private System.Collections.Generic.List<Torbeto.Sim.Entidad.Pais> ListpaisBen = new System.Collections.Generic.List<Torbeto.Sim.Entidad.Pais>(Torbeto.Sim.Interfaz.Comun.Globales.PaisMaestro.Values);
         private int m_tipoTramite = 36;
         private Torbeto.Sim.Entidad.Agregado garanteNew = new Torbeto.Sim.Entidad.Agregado();
         private Torbeto.Sim.Entidad.Agregado representanteNew = new Torbeto.Sim.Entidad.Agregado();
         private Torbeto.Sim.Entidad.ModificacionRce DatoEliminar = new Torbeto.Sim.Entidad.ModificacionRce();
         private System.Collections.Generic.List<Torbeto.Sim.Entidad.DatoRce> colDatoMod;
         private System.Collections.Generic.List<Torbeto.Sim.Entidad.EstadoCivil> colEstadoCivil;
         private System.Collections.Generic.List<Torbeto.Sim.Entidad.Pais> m_colPaises;
         private bool indexChanged;
         private bool validating;
         private string numTramite = "";


        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdDocumentosAdjuntos;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.BindingSource DatosModbindingSource;
        private System.Windows.Forms.TabControl tabModRCE;
        private System.Windows.Forms.TabPage PageRegistro;
        private System.Windows.Forms.TabPage PageEtapa;
        private UserBeneficiario UB;
        private System.Windows.Forms.GroupBox grupoDatosGenerales;
        private System.Windows.Forms.GroupBox grupoDatosCE;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNumCE;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecVctoRes;
        private System.Windows.Forms.Label label14;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecInscrip;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecCad;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecExp;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage PagePago;
        private System.Windows.Forms.Label label1;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos UP;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas UE;
        private UserTramite UT;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblF12;
		private System.Windows.Forms.Button cmbQuitar;
        private System.Windows.Forms.Button cmdVerEntidad;
        private System.Windows.Forms.DataGridView dgvDatosMod;
        private System.Windows.Forms.Label ctlDetNuevo;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbDatoMod;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button cmbAgregar;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button cmdUbigeo;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNuevoValor;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEstadoCivil;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlNuevaFecNac;
        private System.Windows.Forms.RadioButton rdbSexMas;
        private System.Windows.Forms.RadioButton rdbSexFem;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNuevaNac;
        private System.Windows.Forms.Button cmdEntidad;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label3;
        private Torbeto.Sim.Interfaz.Comun.Texto lblDetallesRCE;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDatoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn datoNuevoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn datoAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDatoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreTablaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreCampoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn Visualizar;
    }
}
