using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Torbeto.Sim.Interfaz.Comun.XPExplorerBar;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Properties;

namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmAgregadoBuscar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.taskPane1 = new Torbeto.Sim.Interfaz.Comun.XPExplorerBar.TaskPane();
            this.ctlExpandoBuscarDocumento = new Torbeto.Sim.Interfaz.Comun.XPExplorerBar.Expando();
            this.lblTipoDocumento = new System.Windows.Forms.Label();
            this.ctlTipoDocumento = new System.Windows.Forms.ComboBox();
            this.lblNumeroDocumento = new System.Windows.Forms.Label();
            this.ctlNumeroDocumento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdBuscarDocumento = new System.Windows.Forms.Button();
            this.ctlComboSelBuscarDocumento = new System.Windows.Forms.ComboBox();
            this.ctlExpandoBuscarNombre = new Torbeto.Sim.Interfaz.Comun.XPExplorerBar.Expando();
            this.lblNumeroExpediente = new System.Windows.Forms.Label();
            this.ctlNombre = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdBuscarNombre = new System.Windows.Forms.Button();
            this.ctlAprox = new System.Windows.Forms.CheckBox();
            this.ctlComboSelBuscarNombre = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctlAgregados = new System.Windows.Forms.DataGridView();
            this.nombreRazonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sexoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idNacionalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idUbigeoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.direccionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroDocDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idAgregadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telefonoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agregadoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCounter = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.nuevoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taskPane1)).BeginInit();
            this.taskPane1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlExpandoBuscarDocumento)).BeginInit();
            this.ctlExpandoBuscarDocumento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlExpandoBuscarNombre)).BeginInit();
            this.ctlExpandoBuscarNombre.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlAgregados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agregadoBindingSource)).BeginInit();
            this.panel3.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.taskPane1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 378);
            this.panel1.TabIndex = 0;
            // 
            // taskPane1
            // 
            this.taskPane1.AutoScroll = true;
            this.taskPane1.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.taskPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskPane1.Expandos.AddRange(new Torbeto.Sim.Interfaz.Comun.XPExplorerBar.Expando[] {
            this.ctlExpandoBuscarDocumento,
            this.ctlExpandoBuscarNombre});
            this.taskPane1.Location = new System.Drawing.Point(0, 0);
            this.taskPane1.MinimumSize = new System.Drawing.Size(120, 0);
            this.taskPane1.Name = "taskPane1";
            this.taskPane1.Size = new System.Drawing.Size(220, 378);
            this.taskPane1.TabIndex = 1;
            this.taskPane1.Text = "taskPane1";
            // 
            // ctlExpandoBuscarDocumento
            // 
            this.ctlExpandoBuscarDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlExpandoBuscarDocumento.CanCollapse = false;
            this.ctlExpandoBuscarDocumento.ExpandedHeight = 165;
            this.ctlExpandoBuscarDocumento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlExpandoBuscarDocumento.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lblTipoDocumento,
            this.ctlTipoDocumento,
            this.lblNumeroDocumento,
            this.ctlNumeroDocumento,
            this.cmdBuscarDocumento,
            this.ctlComboSelBuscarDocumento});
            this.ctlExpandoBuscarDocumento.Location = new System.Drawing.Point(12, 12);
            this.ctlExpandoBuscarDocumento.Name = "ctlExpandoBuscarDocumento";
            this.ctlExpandoBuscarDocumento.Size = new System.Drawing.Size(196, 165);
            this.ctlExpandoBuscarDocumento.TabIndex = 0;
            this.ctlExpandoBuscarDocumento.Text = "Buscar por Documento";
            // 
            // lblTipoDocumento
            // 
            this.lblTipoDocumento.AutoSize = true;
            this.lblTipoDocumento.Location = new System.Drawing.Point(12, 36);
            this.lblTipoDocumento.Name = "lblTipoDocumento";
            this.lblTipoDocumento.Size = new System.Drawing.Size(103, 13);
            this.lblTipoDocumento.TabIndex = 3;
            this.lblTipoDocumento.Text = "&Tipo de Documento:";
            // 
            // ctlTipoDocumento
            // 
            this.ctlTipoDocumento.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctlTipoDocumento.DisplayMember = "IdDocumento";
            this.ctlTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoDocumento.FormattingEnabled = true;
            this.ctlTipoDocumento.Location = new System.Drawing.Point(24, 56);
            this.ctlTipoDocumento.Name = "ctlTipoDocumento";
            this.ctlTipoDocumento.Size = new System.Drawing.Size(135, 21);
            this.ctlTipoDocumento.TabIndex = 4;
            this.ctlTipoDocumento.TabStop = false;
            this.ctlTipoDocumento.ValueMember = "IdDocumento";
            // 
            // lblNumeroDocumento
            // 
            this.lblNumeroDocumento.AutoSize = true;
            this.lblNumeroDocumento.Location = new System.Drawing.Point(12, 84);
            this.lblNumeroDocumento.Name = "lblNumeroDocumento";
            this.lblNumeroDocumento.Size = new System.Drawing.Size(120, 13);
            this.lblNumeroDocumento.TabIndex = 5;
            this.lblNumeroDocumento.Text = "&Número de Documento:";
            // 
            // ctlNumeroDocumento
            // 
            this.ctlNumeroDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlNumeroDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Comment = "";
            this.ctlNumeroDocumento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Location = new System.Drawing.Point(24, 104);
            this.ctlNumeroDocumento.MaxLength = 25;
            this.ctlNumeroDocumento.Name = "ctlNumeroDocumento";
            this.ctlNumeroDocumento.Size = new System.Drawing.Size(135, 21);
            this.ctlNumeroDocumento.TabIndex = 6;
            // 
            // cmdBuscarDocumento
            // 
            this.cmdBuscarDocumento.Location = new System.Drawing.Point(75, 135);
            this.cmdBuscarDocumento.Name = "cmdBuscarDocumento";
            this.cmdBuscarDocumento.Size = new System.Drawing.Size(75, 23);
            this.cmdBuscarDocumento.TabIndex = 7;
            this.cmdBuscarDocumento.Text = "&Buscar";
            this.cmdBuscarDocumento.UseVisualStyleBackColor = true;
            this.cmdBuscarDocumento.Click += new System.EventHandler(this.cmdBuscarDocumento_Click);
            // 
            // ctlComboSelBuscarDocumento
            // 
            this.ctlComboSelBuscarDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlComboSelBuscarDocumento.BackColor = System.Drawing.SystemColors.Menu;
            this.ctlComboSelBuscarDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlComboSelBuscarDocumento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctlComboSelBuscarDocumento.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ctlComboSelBuscarDocumento.ForeColor = System.Drawing.Color.Navy;
            this.ctlComboSelBuscarDocumento.FormattingEnabled = true;
            this.ctlComboSelBuscarDocumento.Location = new System.Drawing.Point(0, 0);
            this.ctlComboSelBuscarDocumento.Name = "ctlComboSelBuscarDocumento";
            this.ctlComboSelBuscarDocumento.Size = new System.Drawing.Size(195, 24);
            this.ctlComboSelBuscarDocumento.TabIndex = 0;
            this.ctlComboSelBuscarDocumento.TabStop = false;
            this.ctlComboSelBuscarDocumento.Tag = "0";
            this.ctlComboSelBuscarDocumento.SelectedIndexChanged += new System.EventHandler(this.ctlComboSelBuscarDocumento_SelectedIndexChanged);
            // 
            // ctlExpandoBuscarNombre
            // 
            this.ctlExpandoBuscarNombre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlExpandoBuscarNombre.CanCollapse = false;
            this.ctlExpandoBuscarNombre.ExpandedHeight = 165;
            this.ctlExpandoBuscarNombre.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.ctlExpandoBuscarNombre.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lblNumeroExpediente,
            this.ctlNombre,
            this.cmdBuscarNombre,
            this.ctlAprox,
            this.ctlComboSelBuscarNombre});
            this.ctlExpandoBuscarNombre.Location = new System.Drawing.Point(12, 189);
            this.ctlExpandoBuscarNombre.Name = "ctlExpandoBuscarNombre";
            this.ctlExpandoBuscarNombre.Size = new System.Drawing.Size(196, 165);
            this.ctlExpandoBuscarNombre.TabIndex = 1;
            this.ctlExpandoBuscarNombre.Text = "Buscar por Expediente";
            this.ctlExpandoBuscarNombre.Visible = false;
            // 
            // lblNumeroExpediente
            // 
            this.lblNumeroExpediente.AutoSize = true;
            this.lblNumeroExpediente.Location = new System.Drawing.Point(12, 56);
            this.lblNumeroExpediente.Name = "lblNumeroExpediente";
            this.lblNumeroExpediente.Size = new System.Drawing.Size(48, 13);
            this.lblNumeroExpediente.TabIndex = 2;
            this.lblNumeroExpediente.Text = "&Nombre:";
            // 
            // ctlNombre
            // 
            this.ctlNombre.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctlNombre.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNombre.Comment = "";
            this.ctlNombre.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNombre.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNombre.Location = new System.Drawing.Point(24, 81);
            this.ctlNombre.MaxLength = 80;
            this.ctlNombre.Name = "ctlNombre";
            this.ctlNombre.Size = new System.Drawing.Size(135, 21);
            this.ctlNombre.TabIndex = 3;
            // 
            // cmdBuscarNombre
            // 
            this.cmdBuscarNombre.Location = new System.Drawing.Point(75, 116);
            this.cmdBuscarNombre.Name = "cmdBuscarNombre";
            this.cmdBuscarNombre.Size = new System.Drawing.Size(75, 23);
            this.cmdBuscarNombre.TabIndex = 4;
            this.cmdBuscarNombre.Text = "&Buscar";
            this.cmdBuscarNombre.UseVisualStyleBackColor = true;
            this.cmdBuscarNombre.Click += new System.EventHandler(this.cmdBuscarNombre_Click);
            // 
            // ctlAprox
            // 
            this.ctlAprox.AutoSize = true;
            this.ctlAprox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctlAprox.Checked = true;
            this.ctlAprox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctlAprox.Location = new System.Drawing.Point(67, 35);
            this.ctlAprox.Name = "ctlAprox";
            this.ctlAprox.Size = new System.Drawing.Size(83, 17);
            this.ctlAprox.TabIndex = 1;
            this.ctlAprox.TabStop = false;
            this.ctlAprox.Text = "Apr&oximado";
            this.ctlAprox.UseVisualStyleBackColor = true;
            // 
            // ctlComboSelBuscarNombre
            // 
            this.ctlComboSelBuscarNombre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlComboSelBuscarNombre.BackColor = System.Drawing.SystemColors.Menu;
            this.ctlComboSelBuscarNombre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlComboSelBuscarNombre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctlComboSelBuscarNombre.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ctlComboSelBuscarNombre.ForeColor = System.Drawing.Color.Navy;
            this.ctlComboSelBuscarNombre.FormattingEnabled = true;
            this.ctlComboSelBuscarNombre.Location = new System.Drawing.Point(0, 0);
            this.ctlComboSelBuscarNombre.Name = "ctlComboSelBuscarNombre";
            this.ctlComboSelBuscarNombre.Size = new System.Drawing.Size(195, 24);
            this.ctlComboSelBuscarNombre.TabIndex = 0;
            this.ctlComboSelBuscarNombre.TabStop = false;
            this.ctlComboSelBuscarNombre.Tag = "1";
            this.ctlComboSelBuscarNombre.SelectedIndexChanged += new System.EventHandler(this.ctlComboSelBuscarNombre_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ctlAgregados);
            this.panel2.Location = new System.Drawing.Point(221, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(452, 346);
            this.panel2.TabIndex = 1;
            // 
            // ctlAgregados
            // 
            this.ctlAgregados.AllowUserToAddRows = false;
            this.ctlAgregados.AllowUserToDeleteRows = false;
            this.ctlAgregados.AllowUserToResizeRows = false;
            this.ctlAgregados.AutoGenerateColumns = false;
            this.ctlAgregados.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ctlAgregados.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctlAgregados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nombreRazonDataGridViewTextBoxColumn,
            this.fechaNacimientoDataGridViewTextBoxColumn,
            this.sexoDataGridViewTextBoxColumn,
            this.idNacionalidadDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.idUbigeoDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.direccionDataGridViewTextBoxColumn,
            this.idDocumentoDataGridViewTextBoxColumn,
            this.numeroDocDataGridViewTextBoxColumn,
            this.idAgregadoDataGridViewTextBoxColumn,
            this.telefonoDataGridViewTextBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.tipoDataGridViewTextBoxColumn});
            this.ctlAgregados.DataSource = this.agregadoBindingSource;
            this.ctlAgregados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlAgregados.Location = new System.Drawing.Point(0, 0);
            this.ctlAgregados.MultiSelect = false;
            this.ctlAgregados.Name = "ctlAgregados";
            this.ctlAgregados.ReadOnly = true;
            this.ctlAgregados.RowHeadersVisible = false;
            this.ctlAgregados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ctlAgregados.RowTemplate.Height = 20;
            this.ctlAgregados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlAgregados.Size = new System.Drawing.Size(452, 346);
            this.ctlAgregados.TabIndex = 1;
            this.ctlAgregados.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlAgregados_CellDoubleClick);
            this.ctlAgregados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlAgregados_KeyDown);
            // 
            // nombreRazonDataGridViewTextBoxColumn
            // 
            this.nombreRazonDataGridViewTextBoxColumn.DataPropertyName = "NombreRazon";
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.nombreRazonDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.nombreRazonDataGridViewTextBoxColumn.Frozen = true;
            this.nombreRazonDataGridViewTextBoxColumn.HeaderText = "Nombre";
            this.nombreRazonDataGridViewTextBoxColumn.Name = "nombreRazonDataGridViewTextBoxColumn";
            this.nombreRazonDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreRazonDataGridViewTextBoxColumn.Width = 280;
            // 
            // fechaNacimientoDataGridViewTextBoxColumn
            // 
            this.fechaNacimientoDataGridViewTextBoxColumn.DataPropertyName = "FechaNacimiento";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.fechaNacimientoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.fechaNacimientoDataGridViewTextBoxColumn.HeaderText = "Fec. Nac.";
            this.fechaNacimientoDataGridViewTextBoxColumn.Name = "fechaNacimientoDataGridViewTextBoxColumn";
            this.fechaNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaNacimientoDataGridViewTextBoxColumn.Width = 75;
            // 
            // sexoDataGridViewTextBoxColumn
            // 
            this.sexoDataGridViewTextBoxColumn.DataPropertyName = "Sexo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sexoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.sexoDataGridViewTextBoxColumn.HeaderText = "Sexo";
            this.sexoDataGridViewTextBoxColumn.Name = "sexoDataGridViewTextBoxColumn";
            this.sexoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sexoDataGridViewTextBoxColumn.Width = 40;
            // 
            // idNacionalidadDataGridViewTextBoxColumn
            // 
            this.idNacionalidadDataGridViewTextBoxColumn.DataPropertyName = "IdNacionalidad";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.idNacionalidadDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.idNacionalidadDataGridViewTextBoxColumn.HeaderText = "Nac.";
            this.idNacionalidadDataGridViewTextBoxColumn.Name = "idNacionalidadDataGridViewTextBoxColumn";
            this.idNacionalidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.idNacionalidadDataGridViewTextBoxColumn.Width = 40;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // idUbigeoDataGridViewTextBoxColumn
            // 
            this.idUbigeoDataGridViewTextBoxColumn.DataPropertyName = "IdUbigeo";
            this.idUbigeoDataGridViewTextBoxColumn.HeaderText = "IdUbigeo";
            this.idUbigeoDataGridViewTextBoxColumn.Name = "idUbigeoDataGridViewTextBoxColumn";
            this.idUbigeoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idUbigeoDataGridViewTextBoxColumn.Visible = false;
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "Email";
            this.emailDataGridViewTextBoxColumn.HeaderText = "Email";
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            this.emailDataGridViewTextBoxColumn.ReadOnly = true;
            this.emailDataGridViewTextBoxColumn.Visible = false;
            // 
            // direccionDataGridViewTextBoxColumn
            // 
            this.direccionDataGridViewTextBoxColumn.DataPropertyName = "Direccion";
            this.direccionDataGridViewTextBoxColumn.HeaderText = "Dirección";
            this.direccionDataGridViewTextBoxColumn.Name = "direccionDataGridViewTextBoxColumn";
            this.direccionDataGridViewTextBoxColumn.ReadOnly = true;
            this.direccionDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDocumentoDataGridViewTextBoxColumn
            // 
            this.idDocumentoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.HeaderText = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.Name = "idDocumentoDataGridViewTextBoxColumn";
            this.idDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroDocDataGridViewTextBoxColumn
            // 
            this.numeroDocDataGridViewTextBoxColumn.DataPropertyName = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.HeaderText = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.Name = "numeroDocDataGridViewTextBoxColumn";
            this.numeroDocDataGridViewTextBoxColumn.ReadOnly = true;
            this.numeroDocDataGridViewTextBoxColumn.Visible = false;
            // 
            // idAgregadoDataGridViewTextBoxColumn
            // 
            this.idAgregadoDataGridViewTextBoxColumn.DataPropertyName = "IdAgregado";
            this.idAgregadoDataGridViewTextBoxColumn.HeaderText = "IdAgregado";
            this.idAgregadoDataGridViewTextBoxColumn.Name = "idAgregadoDataGridViewTextBoxColumn";
            this.idAgregadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idAgregadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // telefonoDataGridViewTextBoxColumn
            // 
            this.telefonoDataGridViewTextBoxColumn.DataPropertyName = "Telefono";
            this.telefonoDataGridViewTextBoxColumn.HeaderText = "Telefono";
            this.telefonoDataGridViewTextBoxColumn.Name = "telefonoDataGridViewTextBoxColumn";
            this.telefonoDataGridViewTextBoxColumn.ReadOnly = true;
            this.telefonoDataGridViewTextBoxColumn.Visible = false;
            // 
            // estadoDataGridViewTextBoxColumn
            // 
            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // tipoDataGridViewTextBoxColumn
            // 
            this.tipoDataGridViewTextBoxColumn.DataPropertyName = "Tipo";
            this.tipoDataGridViewTextBoxColumn.HeaderText = "Tipo";
            this.tipoDataGridViewTextBoxColumn.Name = "tipoDataGridViewTextBoxColumn";
            this.tipoDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoDataGridViewTextBoxColumn.Visible = false;
            // 
            // agregadoBindingSource
            // 
            this.agregadoBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Agregado);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.Controls.Add(this.lblCounter);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.cmdCancelar);
            this.panel3.Controls.Add(this.cmdAceptar);
            this.panel3.Location = new System.Drawing.Point(221, 348);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(450, 30);
            this.panel3.TabIndex = 2;
            // 
            // lblCounter
            // 
            this.lblCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); ;
            this.lblCounter.Location = new System.Drawing.Point(3, 6);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(78, 17);
            this.lblCounter.TabIndex = 0;
            this.lblCounter.Text = "0";
            this.lblCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(84, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Registro(s)";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Location = new System.Drawing.Point(372, 3);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 23);
            this.cmdCancelar.TabIndex = 3;
            this.cmdCancelar.Text = "&Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = true;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdAceptar.Location = new System.Drawing.Point(291, 4);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(75, 23);
            this.cmdAceptar.TabIndex = 2;
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.UseVisualStyleBackColor = true;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevoToolStripMenuItem,
            this.editarToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(129, 48);
            // 
            // nuevoToolStripMenuItem
            // 
            this.nuevoToolStripMenuItem.Image = ((System.Drawing.Image)(Properties.Resources.NewDocumentHS));
            this.nuevoToolStripMenuItem.Name = "nuevoToolStripMenuItem";
            this.nuevoToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.nuevoToolStripMenuItem.Text = "Nuevo...";
            this.nuevoToolStripMenuItem.Click += new System.EventHandler(this.nuevoToolStripMenuItem_Click);
            // 
            // editarToolStripMenuItem
            // 
            this.editarToolStripMenuItem.Image = ((System.Drawing.Image)(Properties.Resources.EditTableHS));
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.editarToolStripMenuItem.Text = "Editar...";
            this.editarToolStripMenuItem.Click += new System.EventHandler(this.editarToolStripMenuItem_Click);
            // 
            // FrmAgregadoBuscar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancelar;
            this.ClientSize = new System.Drawing.Size(671, 378);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAgregadoBuscar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar Representantes y/o Garantes";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.taskPane1)).EndInit();
            this.taskPane1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlExpandoBuscarDocumento)).EndInit();
            this.ctlExpandoBuscarDocumento.ResumeLayout(false);
            this.ctlExpandoBuscarDocumento.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlExpandoBuscarNombre)).EndInit();
            this.ctlExpandoBuscarNombre.ResumeLayout(false);
            this.ctlExpandoBuscarNombre.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlAgregados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agregadoBindingSource)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Panel panel1;
        private Panel panel3;
        private Panel panel2;

        public TaskPane taskPane1;

        public Expando ctlExpandoBuscarDocumento;

        private Label lblTipoDocumento;
        public ComboBox ctlTipoDocumento;
        private Label lblNumeroDocumento;
        public Texto ctlNumeroDocumento;
        private Button cmdBuscarDocumento;
        public ComboBox ctlComboSelBuscarDocumento;

        public Expando ctlExpandoBuscarNombre;
        private Label lblNumeroExpediente;
        public Texto ctlNombre;
        private Button cmdBuscarNombre;
        private CheckBox ctlAprox;
        private ComboBox ctlComboSelBuscarNombre;
        private DataGridView ctlAgregados;
        private Label lblCounter;
        private Label label2;
        private Button cmdCancelar;
        private Button cmdAceptar;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem nuevoToolStripMenuItem;
        private ToolStripMenuItem editarToolStripMenuItem;
        private BindingSource agregadoBindingSource;
        private DataGridViewTextBoxColumn nombreRazonDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn idUbigeoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn direccionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idAgregadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn telefonoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tipoDataGridViewTextBoxColumn;
    }
}
