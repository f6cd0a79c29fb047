namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListaResolucionDirectoral
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListaResolucionDirectoral));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nuevoRDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaRDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verRDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlFecIni = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlFecFin = new System.Windows.Forms.DateTimePicker();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlBusquedaRapida = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ctlTabla = new System.Windows.Forms.DataGridView();
            this.DocumentosOficialesbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sumillaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaEnvioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDocRefDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroDocDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocOficialDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocRefDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.destinatarioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nroDocRefDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.anoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaEmisionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descIdDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descIdDocRefDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTabla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentosOficialesbindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoRDToolStripMenuItem,
            this.modificaRDToolStripMenuItem,
            this.verRDToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 70);
            // 
            // nuevoRDToolStripMenuItem
            // 
            this.nuevoRDToolStripMenuItem.Name = "nuevoRDToolStripMenuItem";
            this.nuevoRDToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.nuevoRDToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.nuevoRDToolStripMenuItem.Text = "&Nueva RD";
            this.nuevoRDToolStripMenuItem.Click += new System.EventHandler(this.nuevoRDToolStripMenuItem_Click);
            // 
            // modificaRDToolStripMenuItem
            // 
            this.modificaRDToolStripMenuItem.Name = "modificaRDToolStripMenuItem";
            this.modificaRDToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.modificaRDToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.modificaRDToolStripMenuItem.Text = "&Modificar RD";
            this.modificaRDToolStripMenuItem.Click += new System.EventHandler(this.modificaRDToolStripMenuItem_Click_1);
            // 
            // verRDToolStripMenuItem
            // 
            this.verRDToolStripMenuItem.Name = "verRDToolStripMenuItem";
            this.verRDToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.verRDToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.verRDToolStripMenuItem.Text = "&Ver RD";
            this.verRDToolStripMenuItem.Click += new System.EventHandler(this.verRDToolStripMenuItem_Click);
            // 
            // nuevoToolStripMenuItem
            // 
            this.nuevoToolStripMenuItem.Name = "nuevoToolStripMenuItem";
            this.nuevoToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.nuevoToolStripMenuItem.Text = "&Nueva RD";
            // 
            // modificaToolStripMenuItem
            // 
            this.modificaToolStripMenuItem.Name = "modificaToolStripMenuItem";
            this.modificaToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.modificaToolStripMenuItem.Text = "&Modificar RD";
            // 
            // verToolStripMenuItem
            // 
            this.verToolStripMenuItem.Name = "verToolStripMenuItem";
            this.verToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.verToolStripMenuItem.Text = "&Ver Detalle RD";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.cmdImprimir);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 88);
            this.panel1.TabIndex = 50;
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdImprimir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdImprimir.Location = new System.Drawing.Point(426, 52);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(93, 23);
            this.cmdImprimir.TabIndex = 75;
            this.cmdImprimir.Text = "&IMPRIMIR";
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlFecIni);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ctlFecFin);
            this.groupBox1.Controls.Add(this.cmdBusquedaRapida);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ctlBusquedaRapida);
            this.groupBox1.Location = new System.Drawing.Point(525, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(239, 66);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            // 
            // ctlFecIni
            // 
            this.ctlFecIni.CustomFormat = "dd/mm/yyyy";
            this.ctlFecIni.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecIni.Location = new System.Drawing.Point(28, 11);
            this.ctlFecIni.Name = "ctlFecIni";
            this.ctlFecIni.Size = new System.Drawing.Size(89, 20);
            this.ctlFecIni.TabIndex = 6;
            this.ctlFecIni.TabStop = false;
            this.ctlFecIni.ValueChanged += new System.EventHandler(this.ctlFecIni_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Del";
            // 
            // ctlFecFin
            // 
            this.ctlFecFin.CustomFormat = "dd/mm/yyyy";
            this.ctlFecFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFecFin.Location = new System.Drawing.Point(136, 11);
            this.ctlFecFin.Name = "ctlFecFin";
            this.ctlFecFin.Size = new System.Drawing.Size(89, 20);
            this.ctlFecFin.TabIndex = 7;
            this.ctlFecFin.TabStop = false;
            this.ctlFecFin.ValueChanged += new System.EventHandler(this.ctlFecFin_ValueChanged);
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(36, 37);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 20);
            this.cmdBusquedaRapida.TabIndex = 2;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(117, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "al";
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(36, 37);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.MaxLength = 100;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(175, 20);
            this.ctlBusquedaRapida.TabIndex = 1;
            this.ctlBusquedaRapida.TabStop = false;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(90, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(417, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Seleccione un Registro de la Lista y haciendo click derecho realize la tarea que " +
    "desea.";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTitulo.Location = new System.Drawing.Point(90, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(429, 15);
            this.lblTitulo.TabIndex = 72;
            this.lblTitulo.Text = "Administración de Resolución Directoral emitidas por Inmigración";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(84, 88);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // ctlTabla
            // 
            this.ctlTabla.AllowUserToAddRows = false;
            this.ctlTabla.AllowUserToDeleteRows = false;
            this.ctlTabla.AllowUserToOrderColumns = true;
            this.ctlTabla.AllowUserToResizeRows = false;
            this.ctlTabla.AutoGenerateColumns = false;
            this.ctlTabla.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            this.ctlTabla.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctlTabla.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ctlTabla.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctlTabla.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.activoDataGridViewCheckBoxColumn,
            this.sumillaDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.idDocumentoDataGridViewTextBoxColumn,
            this.fechaEnvioDataGridViewTextBoxColumn,
            this.fechaDocRefDataGridViewTextBoxColumn,
            this.numeroDocDataGridViewTextBoxColumn,
            this.idDocOficialDataGridViewTextBoxColumn,
            this.idDocRefDataGridViewTextBoxColumn,
            this.destinatarioDataGridViewTextBoxColumn,
            this.nroDocRefDataGridViewTextBoxColumn,
            this.descDependenciaDataGridViewTextBoxColumn,
            this.anoDataGridViewTextBoxColumn,
            this.fechaEmisionDataGridViewTextBoxColumn,
            this.descIdDocumentoDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.descIdDocRefDataGridViewTextBoxColumn});
            this.ctlTabla.ContextMenuStrip = this.contextMenuStrip1;
            this.ctlTabla.DataSource = this.DocumentosOficialesbindingSource;
            this.ctlTabla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlTabla.Location = new System.Drawing.Point(0, 86);
            this.ctlTabla.MultiSelect = false;
            this.ctlTabla.Name = "ctlTabla";
            this.ctlTabla.ReadOnly = true;
            this.ctlTabla.RowHeadersVisible = false;
            this.ctlTabla.RowTemplate.Height = 19;
            this.ctlTabla.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlTabla.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlTabla.Size = new System.Drawing.Size(792, 318);
            this.ctlTabla.TabIndex = 49;
            // 
            // DocumentosOficialesbindingSource
            // 
            this.DocumentosOficialesbindingSource.DataSource = typeof(Torbeto.Sim.Entidad.DocumentoOficial);
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // sumillaDataGridViewTextBoxColumn
            // 
            this.sumillaDataGridViewTextBoxColumn.DataPropertyName = "Sumilla";
            this.sumillaDataGridViewTextBoxColumn.HeaderText = "Sumilla";
            this.sumillaDataGridViewTextBoxColumn.Name = "sumillaDataGridViewTextBoxColumn";
            this.sumillaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.ReadOnly = true;
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocumentoDataGridViewTextBoxColumn
            // 
            this.idDocumentoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.HeaderText = "Doc";
            this.idDocumentoDataGridViewTextBoxColumn.Name = "idDocumentoDataGridViewTextBoxColumn";
            this.idDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocumentoDataGridViewTextBoxColumn.Width = 60;
            // 
            // fechaEnvioDataGridViewTextBoxColumn
            // 
            this.fechaEnvioDataGridViewTextBoxColumn.DataPropertyName = "FechaEnvio";
            this.fechaEnvioDataGridViewTextBoxColumn.HeaderText = "Fecha Envio";
            this.fechaEnvioDataGridViewTextBoxColumn.Name = "fechaEnvioDataGridViewTextBoxColumn";
            this.fechaEnvioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fechaDocRefDataGridViewTextBoxColumn
            // 
            this.fechaDocRefDataGridViewTextBoxColumn.DataPropertyName = "FechaDocRef";
            this.fechaDocRefDataGridViewTextBoxColumn.HeaderText = "Fecha DocRef";
            this.fechaDocRefDataGridViewTextBoxColumn.Name = "fechaDocRefDataGridViewTextBoxColumn";
            this.fechaDocRefDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // numeroDocDataGridViewTextBoxColumn
            // 
            this.numeroDocDataGridViewTextBoxColumn.DataPropertyName = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.HeaderText = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.Name = "numeroDocDataGridViewTextBoxColumn";
            this.numeroDocDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroDocDataGridViewTextBoxColumn.Width = 80;
            // 
            // idDocOficialDataGridViewTextBoxColumn
            // 
            this.idDocOficialDataGridViewTextBoxColumn.DataPropertyName = "IdDocOficial";
            this.idDocOficialDataGridViewTextBoxColumn.HeaderText = "DocOficial";
            this.idDocOficialDataGridViewTextBoxColumn.Name = "idDocOficialDataGridViewTextBoxColumn";
            this.idDocOficialDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idDocRefDataGridViewTextBoxColumn
            // 
            this.idDocRefDataGridViewTextBoxColumn.DataPropertyName = "IdDocRef";
            this.idDocRefDataGridViewTextBoxColumn.HeaderText = "IdDocRef";
            this.idDocRefDataGridViewTextBoxColumn.Name = "idDocRefDataGridViewTextBoxColumn";
            this.idDocRefDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // destinatarioDataGridViewTextBoxColumn
            // 
            this.destinatarioDataGridViewTextBoxColumn.DataPropertyName = "Destinatario";
            this.destinatarioDataGridViewTextBoxColumn.HeaderText = "Destinatario";
            this.destinatarioDataGridViewTextBoxColumn.Name = "destinatarioDataGridViewTextBoxColumn";
            this.destinatarioDataGridViewTextBoxColumn.ReadOnly = true;
            this.destinatarioDataGridViewTextBoxColumn.Visible = false;
            // 
            // nroDocRefDataGridViewTextBoxColumn
            // 
            this.nroDocRefDataGridViewTextBoxColumn.DataPropertyName = "NroDocRef";
            this.nroDocRefDataGridViewTextBoxColumn.HeaderText = "NroDocRef";
            this.nroDocRefDataGridViewTextBoxColumn.Name = "nroDocRefDataGridViewTextBoxColumn";
            this.nroDocRefDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descDependenciaDataGridViewTextBoxColumn
            // 
            this.descDependenciaDataGridViewTextBoxColumn.DataPropertyName = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.HeaderText = "DescDependencia";
            this.descDependenciaDataGridViewTextBoxColumn.Name = "descDependenciaDataGridViewTextBoxColumn";
            this.descDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // anoDataGridViewTextBoxColumn
            // 
            this.anoDataGridViewTextBoxColumn.DataPropertyName = "Ano";
            this.anoDataGridViewTextBoxColumn.HeaderText = "Año";
            this.anoDataGridViewTextBoxColumn.Name = "anoDataGridViewTextBoxColumn";
            this.anoDataGridViewTextBoxColumn.ReadOnly = true;
            this.anoDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaEmisionDataGridViewTextBoxColumn
            // 
            this.fechaEmisionDataGridViewTextBoxColumn.DataPropertyName = "FechaEmision";
            this.fechaEmisionDataGridViewTextBoxColumn.HeaderText = "Fecha Emision";
            this.fechaEmisionDataGridViewTextBoxColumn.Name = "fechaEmisionDataGridViewTextBoxColumn";
            this.fechaEmisionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descIdDocumentoDataGridViewTextBoxColumn
            // 
            this.descIdDocumentoDataGridViewTextBoxColumn.DataPropertyName = "DescIdDocumento";
            this.descIdDocumentoDataGridViewTextBoxColumn.HeaderText = "DescIdDocumento";
            this.descIdDocumentoDataGridViewTextBoxColumn.Name = "descIdDocumentoDataGridViewTextBoxColumn";
            this.descIdDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.descIdDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // descIdDocRefDataGridViewTextBoxColumn
            // 
            this.descIdDocRefDataGridViewTextBoxColumn.DataPropertyName = "DescIdDocRef";
            this.descIdDocRefDataGridViewTextBoxColumn.HeaderText = "DescIdDocRef";
            this.descIdDocRefDataGridViewTextBoxColumn.Name = "descIdDocRefDataGridViewTextBoxColumn";
            this.descIdDocRefDataGridViewTextBoxColumn.ReadOnly = true;
            this.descIdDocRefDataGridViewTextBoxColumn.Visible = false;
            // 
            // FrmListaResolucionDirectoral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 404);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctlTabla);
            this.MaximizeBox = false;
            this.Name = "FrmListaResolucionDirectoral";
            this.Text = "FrmListaResolucionDirectoral";
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTabla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentosOficialesbindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblTitulo;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlBusquedaRapida;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem nuevoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker ctlFecIni;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker ctlFecFin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem verToolStripMenuItem;
        private System.Windows.Forms.DataGridView ctlTabla;
        private System.Windows.Forms.ToolStripMenuItem nuevoRDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modificaRDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verRDToolStripMenuItem;
        private System.Windows.Forms.PictureBox cmdBusquedaRapida;
        private System.Windows.Forms.BindingSource DocumentosOficialesbindingSource;
        private System.Windows.Forms.Button cmdImprimir;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sumillaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaEnvioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDocRefDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocOficialDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocRefDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn destinatarioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroDocRefDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn anoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaEmisionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descIdDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descIdDocRefDataGridViewTextBoxColumn;
    }
}
