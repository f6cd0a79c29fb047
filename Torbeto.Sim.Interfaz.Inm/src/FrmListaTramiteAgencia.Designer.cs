namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListaTramiteAgencia
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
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
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListaTramiteAgencia));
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
            this.PanSuperior = new System.Windows.Forms.Panel();
            this.cmbCerrar = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.TxtNumeroTramite = new System.Windows.Forms.TextBox();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.PanFecha = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpDesde = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHasta = new System.Windows.Forms.DateTimePicker();
            this.PanCantidad = new System.Windows.Forms.Panel();
            this.LblTotal = new System.Windows.Forms.Label();
            this.DgTramite = new System.Windows.Forms.DataGridView();
            this.NumeroTramite = new System.Windows.Forms.DataGridViewLinkColumn();
            this.FechaTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sede = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescCalidadMigratoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroCarne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sexo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Paterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Materno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstadoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaRecepcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanTodo = new System.Windows.Forms.Panel();
            this.PanSuperior.SuspendLayout();
            this.PanFecha.SuspendLayout();
            this.PanCantidad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgTramite)).BeginInit();
            this.PanTodo.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanSuperior
            // 
            this.PanSuperior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanSuperior.Controls.Add(this.cmbCerrar);
            this.PanSuperior.Controls.Add(this.label3);
            this.PanSuperior.Controls.Add(this.cmdBuscar);
            this.PanSuperior.Controls.Add(this.TxtNumeroTramite);
            this.PanSuperior.Controls.Add(this.ctlDependencia);
            this.PanSuperior.Controls.Add(this.PanFecha);
            this.PanSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSuperior.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanSuperior.Location = new System.Drawing.Point(0, 0);
            this.PanSuperior.Name = "PanSuperior";
            this.PanSuperior.Size = new System.Drawing.Size(863, 47);
            this.PanSuperior.TabIndex = 1;
            // 
            // cmbCerrar
            // 
            this.cmbCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmbCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCerrar.ForeColor = System.Drawing.Color.Black;
            this.cmbCerrar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmbCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbCerrar.Location = new System.Drawing.Point(722, 5);
            this.cmbCerrar.Name = "cmbCerrar";
            this.cmbCerrar.Size = new System.Drawing.Size(82, 33);
            this.cmbCerrar.TabIndex = 69;
            this.cmbCerrar.Text = "Cerrar";
            this.cmbCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmbCerrar.UseVisualStyleBackColor = false;
            this.cmbCerrar.Click += new System.EventHandler(this.cmbCerrar_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 15);
            this.label3.TabIndex = 22;
            this.label3.Text = "Número Trámite:";
            // 
            // cmdBuscar
            // 
            this.cmdBuscar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdBuscar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBuscar.Image = ((System.Drawing.Image)(resources.GetObject("cmdBuscar.Image")));
            this.cmdBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscar.Location = new System.Drawing.Point(627, 8);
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
            this.TxtNumeroTramite.Location = new System.Drawing.Point(115, 10);
            this.TxtNumeroTramite.MaxLength = 11;
            this.TxtNumeroTramite.Name = "TxtNumeroTramite";
            this.TxtNumeroTramite.Size = new System.Drawing.Size(122, 21);
            this.TxtNumeroTramite.TabIndex = 2;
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
            // PanFecha
            // 
            this.PanFecha.Controls.Add(this.label1);
            this.PanFecha.Controls.Add(this.dtpDesde);
            this.PanFecha.Controls.Add(this.label2);
            this.PanFecha.Controls.Add(this.dtpHasta);
            this.PanFecha.Location = new System.Drawing.Point(244, 7);
            this.PanFecha.Name = "PanFecha";
            this.PanFecha.Size = new System.Drawing.Size(377, 31);
            this.PanFecha.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "Fecha de Recepción:";
            // 
            // dtpDesde
            // 
            this.dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDesde.Location = new System.Drawing.Point(148, 6);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(98, 21);
            this.dtpDesde.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(246, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "---";
            // 
            // dtpHasta
            // 
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHasta.Location = new System.Drawing.Point(268, 6);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(104, 21);
            this.dtpHasta.TabIndex = 1;
            // 
            // PanCantidad
            // 
            this.PanCantidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanCantidad.Controls.Add(this.LblTotal);
            this.PanCantidad.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanCantidad.Location = new System.Drawing.Point(0, 47);
            this.PanCantidad.Name = "PanCantidad";
            this.PanCantidad.Size = new System.Drawing.Size(863, 21);
            this.PanCantidad.TabIndex = 3;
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
            // DgTramite
            // 
            this.DgTramite.AllowUserToAddRows = false;
            this.DgTramite.AllowUserToDeleteRows = false;
            this.DgTramite.AllowUserToResizeColumns = false;
            this.DgTramite.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.DgTramite.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgTramite.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DgTramite.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgTramite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgTramite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgTramite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NumeroTramite,
            this.FechaTramite,
            this.Sede,
            this.DescCalidadMigratoria,
            this.NumeroCarne,
            this.Sexo,
            this.Paterno,
            this.Materno,
            this.Nombres,
            this.EstadoTramite,
            this.FechaRecepcion});
            this.DgTramite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgTramite.Location = new System.Drawing.Point(0, 0);
            this.DgTramite.MultiSelect = false;
            this.DgTramite.Name = "DgTramite";
            this.DgTramite.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Aquamarine;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgTramite.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgTramite.RowHeadersVisible = false;
            this.DgTramite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgTramite.Size = new System.Drawing.Size(861, 273);
            this.DgTramite.TabIndex = 73;
            this.DgTramite.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgTramite_CellClick);
            // 
            // NumeroTramite
            // 
            this.NumeroTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NumeroTramite.DataPropertyName = "NumeroTramite";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumeroTramite.DefaultCellStyle = dataGridViewCellStyle4;
            this.NumeroTramite.HeaderText = "Número Trámite";
            this.NumeroTramite.Name = "NumeroTramite";
            this.NumeroTramite.ReadOnly = true;
            this.NumeroTramite.Width = 103;
            // 
            // FechaTramite
            // 
            this.FechaTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FechaTramite.DataPropertyName = "FechaHora";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.FechaTramite.DefaultCellStyle = dataGridViewCellStyle5;
            this.FechaTramite.HeaderText = "Fecha de Trámite";
            this.FechaTramite.Name = "FechaTramite";
            this.FechaTramite.ReadOnly = true;
            this.FechaTramite.Width = 128;
            // 
            // Sede
            // 
            this.Sede.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Sede.DataPropertyName = "DescDependencia";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Sede.DefaultCellStyle = dataGridViewCellStyle6;
            this.Sede.HeaderText = "Sede";
            this.Sede.Name = "Sede";
            this.Sede.ReadOnly = true;
            this.Sede.Width = 61;
            // 
            // DescCalidadMigratoria
            // 
            this.DescCalidadMigratoria.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DescCalidadMigratoria.DataPropertyName = "DescCalidadMigratoria";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DescCalidadMigratoria.DefaultCellStyle = dataGridViewCellStyle7;
            this.DescCalidadMigratoria.HeaderText = "Cal. Migratoria";
            this.DescCalidadMigratoria.Name = "DescCalidadMigratoria";
            this.DescCalidadMigratoria.ReadOnly = true;
            this.DescCalidadMigratoria.Width = 112;
            // 
            // NumeroCarne
            // 
            this.NumeroCarne.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.NumeroCarne.DataPropertyName = "NumeroCarne";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumeroCarne.DefaultCellStyle = dataGridViewCellStyle8;
            this.NumeroCarne.HeaderText = "Nro Carné";
            this.NumeroCarne.Name = "NumeroCarne";
            this.NumeroCarne.ReadOnly = true;
            this.NumeroCarne.Width = 88;
            // 
            // Sexo
            // 
            this.Sexo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Sexo.DataPropertyName = "sSexo";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Sexo.DefaultCellStyle = dataGridViewCellStyle9;
            this.Sexo.HeaderText = "Sexo";
            this.Sexo.Name = "Sexo";
            this.Sexo.ReadOnly = true;
            this.Sexo.Width = 60;
            // 
            // Paterno
            // 
            this.Paterno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Paterno.DataPropertyName = "Paterno";
            this.Paterno.HeaderText = "Paterno";
            this.Paterno.Name = "Paterno";
            this.Paterno.ReadOnly = true;
            this.Paterno.Width = 75;
            // 
            // Materno
            // 
            this.Materno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Materno.DataPropertyName = "Materno";
            this.Materno.HeaderText = "Materno";
            this.Materno.Name = "Materno";
            this.Materno.ReadOnly = true;
            this.Materno.Width = 78;
            // 
            // Nombres
            // 
            this.Nombres.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Nombres.DataPropertyName = "Nombre";
            this.Nombres.HeaderText = "Nombres";
            this.Nombres.Name = "Nombres";
            this.Nombres.ReadOnly = true;
            this.Nombres.Width = 83;
            // 
            // EstadoTramite
            // 
            this.EstadoTramite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.EstadoTramite.DataPropertyName = "EstadoActual";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EstadoTramite.DefaultCellStyle = dataGridViewCellStyle10;
            this.EstadoTramite.HeaderText = "Estado Trámite";
            this.EstadoTramite.Name = "EstadoTramite";
            this.EstadoTramite.ReadOnly = true;
            this.EstadoTramite.Width = 115;
            // 
            // FechaRecepcion
            // 
            this.FechaRecepcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.FechaRecepcion.DataPropertyName = "FechaHoraReg";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "d";
            dataGridViewCellStyle11.NullValue = null;
            this.FechaRecepcion.DefaultCellStyle = dataGridViewCellStyle11;
            this.FechaRecepcion.HeaderText = "Fecha de Recepcion";
            this.FechaRecepcion.Name = "FechaRecepcion";
            this.FechaRecepcion.ReadOnly = true;
            this.FechaRecepcion.Width = 145;
            // 
            // PanTodo
            // 
            this.PanTodo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanTodo.Controls.Add(this.DgTramite);
            this.PanTodo.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanTodo.Location = new System.Drawing.Point(0, 68);
            this.PanTodo.Name = "PanTodo";
            this.PanTodo.Size = new System.Drawing.Size(863, 275);
            this.PanTodo.TabIndex = 4;
            // 
            // FrmListaTramiteAgencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(863, 354);
            this.ControlBox = false;
            this.Controls.Add(this.PanTodo);
            this.Controls.Add(this.PanCantidad);
            this.Controls.Add(this.PanSuperior);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListaTramiteAgencia";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de Traslado de Sello en Linea";
            this.Load += new System.EventHandler(this.FrmListaTramiteAgencia_Load);
            this.PanSuperior.ResumeLayout(false);
            this.PanSuperior.PerformLayout();
            this.PanFecha.ResumeLayout(false);
            this.PanFecha.PerformLayout();
            this.PanCantidad.ResumeLayout(false);
            this.PanCantidad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgTramite)).EndInit();
            this.PanTodo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel PanSuperior;
        protected System.Windows.Forms.Button cmdBuscar;
        private System.Windows.Forms.TextBox TxtNumeroTramite;
        private System.Windows.Forms.Label ctlDependencia;
        private System.Windows.Forms.Panel PanFecha;
        private System.Windows.Forms.DateTimePicker dtpDesde;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private System.Windows.Forms.Panel PanCantidad;
        private System.Windows.Forms.Label LblTotal;
        internal System.Windows.Forms.DataGridView DgTramite;
        private System.Windows.Forms.Panel PanTodo;
        private System.Windows.Forms.Button cmbCerrar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewLinkColumn NumeroTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sede;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescCalidadMigratoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroCarne;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sexo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Paterno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Materno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nombres;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaRecepcion;

    }
}
