namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListarFichaInterpol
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListarFichaInterpol));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpDesde = new System.Windows.Forms.DateTimePicker();
            this.ChkDependencia = new System.Windows.Forms.CheckBox();
            this.ctlCodDependencia = new System.Windows.Forms.TextBox();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.cmd_ExportarExcel = new System.Windows.Forms.Button();
            this.PanSuperior = new System.Windows.Forms.Panel();
            this.RdNumero = new System.Windows.Forms.RadioButton();
            this.RdFecha = new System.Windows.Forms.RadioButton();
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.TxtNumeroTramite = new System.Windows.Forms.TextBox();
            this.PanFecha = new System.Windows.Forms.Panel();
            this.PanCantidad = new System.Windows.Forms.Panel();
            this.LblTotal = new System.Windows.Forms.Label();
            this.PanTodo = new System.Windows.Forms.Panel();
            this.DgFicha = new System.Windows.Forms.DataGridView();
            this.Ver = new System.Windows.Forms.DataGridViewImageColumn();
            this.Activar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sNumeroTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstadoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sEtapaTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sEstadoEtapa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaRecepcionFicha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaFichaInterpol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstadoFicha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdTramiteDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdFichaInterpol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMotivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanSuperior.SuspendLayout();
            this.PanFecha.SuspendLayout();
            this.PanCantidad.SuspendLayout();
            this.PanTodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgFicha)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(109, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "---";
            // 
            // dtpHasta
            // 
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHasta.Location = new System.Drawing.Point(134, 5);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(104, 21);
            this.dtpHasta.TabIndex = 1;
            // 
            // dtpDesde
            // 
            this.dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDesde.Location = new System.Drawing.Point(8, 5);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(98, 21);
            this.dtpDesde.TabIndex = 0;
            // 
            // ChkDependencia
            // 
            this.ChkDependencia.AutoSize = true;
            this.ChkDependencia.Location = new System.Drawing.Point(247, 6);
            this.ChkDependencia.Name = "ChkDependencia";
            this.ChkDependencia.Size = new System.Drawing.Size(111, 19);
            this.ChkDependencia.TabIndex = 5;
            this.ChkDependencia.Text = "Dependencia";
            this.ChkDependencia.UseVisualStyleBackColor = true;
            this.ChkDependencia.CheckedChanged += new System.EventHandler(this.ChkDependencia_CheckedChanged);
            // 
            // ctlCodDependencia
            // 
            this.ctlCodDependencia.Location = new System.Drawing.Point(361, 5);
            this.ctlCodDependencia.Name = "ctlCodDependencia";
            this.ctlCodDependencia.ReadOnly = true;
            this.ctlCodDependencia.Size = new System.Drawing.Size(98, 21);
            this.ctlCodDependencia.TabIndex = 3;
            this.ctlCodDependencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependencia_KeyDown);
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.AutoSize = true;
            this.ctlDependencia.Location = new System.Drawing.Point(386, 37);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(11, 15);
            this.ctlDependencia.TabIndex = 20;
            this.ctlDependencia.Text = " ";
            // 
            // cmd_ExportarExcel
            // 
            this.cmd_ExportarExcel.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OpenFolder;
            this.cmd_ExportarExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmd_ExportarExcel.Location = new System.Drawing.Point(813, 39);
            this.cmd_ExportarExcel.Name = "cmd_ExportarExcel";
            this.cmd_ExportarExcel.Size = new System.Drawing.Size(89, 28);
            this.cmd_ExportarExcel.TabIndex = 5;
            this.cmd_ExportarExcel.Text = "Reporte";
            this.cmd_ExportarExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmd_ExportarExcel.UseVisualStyleBackColor = true;
            this.cmd_ExportarExcel.Click += new System.EventHandler(this.cmd_ExportarExcel_Click);
            // 
            // PanSuperior
            // 
            this.PanSuperior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanSuperior.Controls.Add(this.RdNumero);
            this.PanSuperior.Controls.Add(this.RdFecha);
            this.PanSuperior.Controls.Add(this.cmdBuscar);
            this.PanSuperior.Controls.Add(this.TxtNumeroTramite);
            this.PanSuperior.Controls.Add(this.cmd_ExportarExcel);
            this.PanSuperior.Controls.Add(this.ctlDependencia);
            this.PanSuperior.Controls.Add(this.PanFecha);
            this.PanSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSuperior.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanSuperior.Location = new System.Drawing.Point(0, 0);
            this.PanSuperior.Name = "PanSuperior";
            this.PanSuperior.Size = new System.Drawing.Size(917, 75);
            this.PanSuperior.TabIndex = 0;
            // 
            // RdNumero
            // 
            this.RdNumero.AutoSize = true;
            this.RdNumero.Location = new System.Drawing.Point(11, 39);
            this.RdNumero.Name = "RdNumero";
            this.RdNumero.Size = new System.Drawing.Size(129, 19);
            this.RdNumero.TabIndex = 25;
            this.RdNumero.Text = "Número Trámite";
            this.RdNumero.UseVisualStyleBackColor = true;
            this.RdNumero.CheckedChanged += new System.EventHandler(this.RdNumero_CheckedChanged);
            // 
            // RdFecha
            // 
            this.RdFecha.AutoSize = true;
            this.RdFecha.Checked = true;
            this.RdFecha.Location = new System.Drawing.Point(11, 11);
            this.RdFecha.Name = "RdFecha";
            this.RdFecha.Size = new System.Drawing.Size(136, 19);
            this.RdFecha.TabIndex = 24;
            this.RdFecha.TabStop = true;
            this.RdFecha.Text = "Fecha Recepción";
            this.RdFecha.UseVisualStyleBackColor = true;
            this.RdFecha.CheckedChanged += new System.EventHandler(this.RdFecha_CheckedChanged);
            // 
            // cmdBuscar
            // 
            this.cmdBuscar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBuscar.Image = ((System.Drawing.Image)(resources.GetObject("cmdBuscar.Image")));
            this.cmdBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscar.Location = new System.Drawing.Point(813, 5);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(89, 28);
            this.cmdBuscar.TabIndex = 4;
            this.cmdBuscar.Text = "&Buscar";
            this.cmdBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBuscar.UseVisualStyleBackColor = true;
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // TxtNumeroTramite
            // 
            this.TxtNumeroTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtNumeroTramite.Location = new System.Drawing.Point(150, 38);
            this.TxtNumeroTramite.MaxLength = 11;
            this.TxtNumeroTramite.Name = "TxtNumeroTramite";
            this.TxtNumeroTramite.Size = new System.Drawing.Size(122, 21);
            this.TxtNumeroTramite.TabIndex = 2;
            // 
            // PanFecha
            // 
            this.PanFecha.Controls.Add(this.dtpDesde);
            this.PanFecha.Controls.Add(this.ChkDependencia);
            this.PanFecha.Controls.Add(this.ctlCodDependencia);
            this.PanFecha.Controls.Add(this.label2);
            this.PanFecha.Controls.Add(this.dtpHasta);
            this.PanFecha.Location = new System.Drawing.Point(142, 5);
            this.PanFecha.Name = "PanFecha";
            this.PanFecha.Size = new System.Drawing.Size(496, 29);
            this.PanFecha.TabIndex = 0;
            // 
            // PanCantidad
            // 
            this.PanCantidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanCantidad.Controls.Add(this.LblTotal);
            this.PanCantidad.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanCantidad.Location = new System.Drawing.Point(0, 75);
            this.PanCantidad.Name = "PanCantidad";
            this.PanCantidad.Size = new System.Drawing.Size(917, 21);
            this.PanCantidad.TabIndex = 2;
            // 
            // LblTotal
            // 
            this.LblTotal.AutoSize = true;
            this.LblTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotal.ForeColor = System.Drawing.Color.Blue;
            this.LblTotal.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.LblTotal.Location = new System.Drawing.Point(0, 0);
            this.LblTotal.Name = "LblTotal";
            this.LblTotal.Size = new System.Drawing.Size(198, 16);
            this.LblTotal.TabIndex = 0;
            this.LblTotal.Text = "Se encontraron 00 registros";
            // 
            // PanTodo
            // 
            this.PanTodo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanTodo.Controls.Add(this.DgFicha);
            this.PanTodo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanTodo.Location = new System.Drawing.Point(0, 96);
            this.PanTodo.Name = "PanTodo";
            this.PanTodo.Size = new System.Drawing.Size(917, 414);
            this.PanTodo.TabIndex = 1;
            // 
            // DgFicha
            // 
            this.DgFicha.AllowUserToAddRows = false;
            this.DgFicha.AllowUserToDeleteRows = false;
            this.DgFicha.AllowUserToResizeColumns = false;
            this.DgFicha.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.DgFicha.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgFicha.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgFicha.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgFicha.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgFicha.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgFicha.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ver,
            this.Activar,
            this.sNumeroTramite,
            this.FechaTramite,
            this.EstadoTramite,
            this.sEtapaTramite,
            this.sEstadoEtapa,
            this.FechaRecepcionFicha,
            this.dFechaFichaInterpol,
            this.EstadoFicha,
            this.nIdTramiteDocumento,
            this.nIdFichaInterpol,
            this.sMotivo});
            this.DgFicha.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgFicha.Location = new System.Drawing.Point(0, 0);
            this.DgFicha.MultiSelect = false;
            this.DgFicha.Name = "DgFicha";
            this.DgFicha.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgFicha.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgFicha.RowHeadersVisible = false;
            this.DgFicha.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgFicha.Size = new System.Drawing.Size(915, 412);
            this.DgFicha.TabIndex = 73;
            this.DgFicha.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgFicha_CellMouseMove);
            this.DgFicha.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgFicha_CellMouseDoubleClick);
            // 
            // Ver
            // 
            this.Ver.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Ver.Frozen = true;
            this.Ver.HeaderText = "Ver";
            this.Ver.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.Ver.Name = "Ver";
            this.Ver.ReadOnly = true;
            this.Ver.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Ver.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Ver.Visible = false;
            // 
            // Activar
            // 
            this.Activar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Activar.DataPropertyName = "bActivo";
            this.Activar.Frozen = true;
            this.Activar.HeaderText = "Activar";
            this.Activar.Name = "Activar";
            this.Activar.ReadOnly = true;
            this.Activar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Activar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Activar.Visible = false;
            // 
            // sNumeroTramite
            // 
            this.sNumeroTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroTramite.DataPropertyName = "NumeroTramite";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sNumeroTramite.DefaultCellStyle = dataGridViewCellStyle4;
            this.sNumeroTramite.Frozen = true;
            this.sNumeroTramite.HeaderText = "Número Trámite";
            this.sNumeroTramite.Name = "sNumeroTramite";
            this.sNumeroTramite.ReadOnly = true;
            this.sNumeroTramite.Width = 121;
            // 
            // FechaTramite
            // 
            this.FechaTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FechaTramite.DataPropertyName = "FechaTramite";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.FechaTramite.DefaultCellStyle = dataGridViewCellStyle5;
            this.FechaTramite.HeaderText = "Fecha Trámite";
            this.FechaTramite.Name = "FechaTramite";
            this.FechaTramite.ReadOnly = true;
            this.FechaTramite.Width = 113;
            // 
            // EstadoTramite
            // 
            this.EstadoTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EstadoTramite.DataPropertyName = "EstadoTramite";
            this.EstadoTramite.HeaderText = "Estado Trámite";
            this.EstadoTramite.Name = "EstadoTramite";
            this.EstadoTramite.ReadOnly = true;
            this.EstadoTramite.Width = 117;
            // 
            // sEtapaTramite
            // 
            this.sEtapaTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sEtapaTramite.DataPropertyName = "Descripcion";
            this.sEtapaTramite.HeaderText = "Etapa Trámite";
            this.sEtapaTramite.Name = "sEtapaTramite";
            this.sEtapaTramite.ReadOnly = true;
            this.sEtapaTramite.Width = 111;
            // 
            // sEstadoEtapa
            // 
            this.sEstadoEtapa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sEstadoEtapa.DataPropertyName = "EstadoEtapa";
            this.sEstadoEtapa.HeaderText = "Estado Etapa";
            this.sEstadoEtapa.Name = "sEstadoEtapa";
            this.sEstadoEtapa.ReadOnly = true;
            this.sEstadoEtapa.Width = 108;
            // 
            // FechaRecepcionFicha
            // 
            this.FechaRecepcionFicha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FechaRecepcionFicha.DataPropertyName = "HoraRecepcionFicha";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "g";
            dataGridViewCellStyle6.NullValue = null;
            this.FechaRecepcionFicha.DefaultCellStyle = dataGridViewCellStyle6;
            this.FechaRecepcionFicha.HeaderText = "Fecha Recepción";
            this.FechaRecepcionFicha.Name = "FechaRecepcionFicha";
            this.FechaRecepcionFicha.ReadOnly = true;
            this.FechaRecepcionFicha.Width = 132;
            // 
            // dFechaFichaInterpol
            // 
            this.dFechaFichaInterpol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaFichaInterpol.DataPropertyName = "FechaFichaInterpol";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "d";
            dataGridViewCellStyle7.NullValue = null;
            this.dFechaFichaInterpol.DefaultCellStyle = dataGridViewCellStyle7;
            this.dFechaFichaInterpol.HeaderText = "Fecha Interpol";
            this.dFechaFichaInterpol.Name = "dFechaFichaInterpol";
            this.dFechaFichaInterpol.ReadOnly = true;
            this.dFechaFichaInterpol.Width = 114;
            // 
            // EstadoFicha
            // 
            this.EstadoFicha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EstadoFicha.DataPropertyName = "EstadoFicha";
            this.EstadoFicha.HeaderText = "Estado Ficha";
            this.EstadoFicha.Name = "EstadoFicha";
            this.EstadoFicha.ReadOnly = true;
            this.EstadoFicha.Width = 106;
            // 
            // nIdTramiteDocumento
            // 
            this.nIdTramiteDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdTramiteDocumento.DataPropertyName = "nIdTramiteDocumento";
            this.nIdTramiteDocumento.HeaderText = "nIdTramiteDocumento";
            this.nIdTramiteDocumento.Name = "nIdTramiteDocumento";
            this.nIdTramiteDocumento.ReadOnly = true;
            this.nIdTramiteDocumento.Visible = false;
            // 
            // nIdFichaInterpol
            // 
            this.nIdFichaInterpol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdFichaInterpol.DataPropertyName = "nIdFichaInterpol";
            this.nIdFichaInterpol.HeaderText = "nIdFichaInterpol";
            this.nIdFichaInterpol.Name = "nIdFichaInterpol";
            this.nIdFichaInterpol.ReadOnly = true;
            this.nIdFichaInterpol.Visible = false;
            // 
            // sMotivo
            // 
            this.sMotivo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMotivo.DataPropertyName = "sMotivo";
            this.sMotivo.HeaderText = "sMotivo";
            this.sMotivo.Name = "sMotivo";
            this.sMotivo.ReadOnly = true;
            this.sMotivo.Visible = false;
            // 
            // FrmListarFichaInterpol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(917, 510);
            this.Controls.Add(this.PanTodo);
            this.Controls.Add(this.PanCantidad);
            this.Controls.Add(this.PanSuperior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmListarFichaInterpol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listar Fichas Interpol";
            this.Load += new System.EventHandler(this.FrmListarFichaInterpol_Load);
            this.PanSuperior.ResumeLayout(false);
            this.PanSuperior.PerformLayout();
            this.PanFecha.ResumeLayout(false);
            this.PanFecha.PerformLayout();
            this.PanCantidad.ResumeLayout(false);
            this.PanCantidad.PerformLayout();
            this.PanTodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgFicha)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private System.Windows.Forms.DateTimePicker dtpDesde;
        private System.Windows.Forms.CheckBox ChkDependencia;
        private System.Windows.Forms.TextBox ctlCodDependencia;
        private System.Windows.Forms.Label ctlDependencia;
        private System.Windows.Forms.Button cmd_ExportarExcel;
        private System.Windows.Forms.Panel PanSuperior;
        private System.Windows.Forms.Panel PanCantidad;
        private System.Windows.Forms.Panel PanTodo;
        private System.Windows.Forms.Label LblTotal;
        private System.Windows.Forms.TextBox TxtNumeroTramite;
        protected System.Windows.Forms.Button cmdBuscar;
        internal System.Windows.Forms.DataGridView DgFicha;
        private System.Windows.Forms.RadioButton RdNumero;
        private System.Windows.Forms.RadioButton RdFecha;
        private System.Windows.Forms.Panel PanFecha;
        private System.Windows.Forms.DataGridViewImageColumn Ver;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Activar;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn sEtapaTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn sEstadoEtapa;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaRecepcionFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaFichaInterpol;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoFicha;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTramiteDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdFichaInterpol;
        private System.Windows.Forms.DataGridViewTextBoxColumn sMotivo;
    }
}
