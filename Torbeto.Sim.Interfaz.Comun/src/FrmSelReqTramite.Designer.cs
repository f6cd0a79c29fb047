namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmSelReqTramite
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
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
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.ctlMensaje = new System.Windows.Forms.Label();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlCancelar = new System.Windows.Forms.Button();
            this.ctlAceptar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlReq = new System.Windows.Forms.DataGridView();
            this.descripcionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRequisitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colObligatorio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSeleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.seleccionarTodosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limpiarSeleccionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reqBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctlBusquedaRapida = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlReq)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reqBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.ctlMensaje);
            this.panelTop.Controls.Add(this.cmdBusquedaRapida);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.ctlBusquedaRapida);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(545, 26);
            this.panelTop.TabIndex = 0;
            // 
            // ctlMensaje
            // 
            this.ctlMensaje.AutoSize = true;
            this.ctlMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlMensaje.Location = new System.Drawing.Point(12, 5);
            this.ctlMensaje.Name = "ctlMensaje";
            this.ctlMensaje.Size = new System.Drawing.Size(0, 13);
            this.ctlMensaje.TabIndex = 0;
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.search;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(404, 5);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 7;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(353, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Buscar:";
            // 
            // ctlCancelar
            // 
            this.ctlCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlCancelar.Location = new System.Drawing.Point(458, 360);
            this.ctlCancelar.Name = "ctlCancelar";
            this.ctlCancelar.Size = new System.Drawing.Size(75, 25);
            this.ctlCancelar.TabIndex = 2;
            this.ctlCancelar.Text = "&Cancelar";
            this.ctlCancelar.UseVisualStyleBackColor = true;
            this.ctlCancelar.Click += new System.EventHandler(this.ctlCancelar_Click);
            // 
            // ctlAceptar
            // 
            this.ctlAceptar.Location = new System.Drawing.Point(377, 360);
            this.ctlAceptar.Name = "ctlAceptar";
            this.ctlAceptar.Size = new System.Drawing.Size(75, 25);
            this.ctlAceptar.TabIndex = 1;
            this.ctlAceptar.Text = "&Aceptar";
            this.ctlAceptar.UseVisualStyleBackColor = true;
            this.ctlAceptar.Click += new System.EventHandler(this.ctlAceptar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctlReq);
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 322);
            this.panel1.TabIndex = 7;
            // 
            // ctlReq
            // 
            this.ctlReq.AllowUserToAddRows = false;
            this.ctlReq.AllowUserToDeleteRows = false;
            this.ctlReq.AllowUserToOrderColumns = true;
            this.ctlReq.AllowUserToResizeRows = false;
            this.ctlReq.AutoGenerateColumns = false;
            this.ctlReq.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ctlReq.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctlReq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.descripcionDataGridViewTextBoxColumn,
            this.idRequisitoDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.colObligatorio,
            this.colSeleccionar});
            this.ctlReq.ContextMenuStrip = this.contextMenuStrip;
            this.ctlReq.DataSource = this.reqBindingSource;
            this.ctlReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlReq.Location = new System.Drawing.Point(0, 0);
            this.ctlReq.MultiSelect = false;
            this.ctlReq.Name = "ctlReq";
            this.ctlReq.RowHeadersVisible = false;
            this.ctlReq.RowTemplate.Height = 19;
            this.ctlReq.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlReq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlReq.Size = new System.Drawing.Size(544, 322);
            this.ctlReq.TabIndex = 0;
            this.ctlReq.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctlReq_RowsAdded);
            this.ctlReq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlReq_KeyDown);
            // 
            // descripcionDataGridViewTextBoxColumn
            // 
            this.descripcionDataGridViewTextBoxColumn.DataPropertyName = "Descripcion";
            this.descripcionDataGridViewTextBoxColumn.HeaderText = "Descripción";
            this.descripcionDataGridViewTextBoxColumn.Name = "descripcionDataGridViewTextBoxColumn";
            this.descripcionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descripcionDataGridViewTextBoxColumn.Width = 380;
            // 
            // idRequisitoDataGridViewTextBoxColumn
            // 
            this.idRequisitoDataGridViewTextBoxColumn.DataPropertyName = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn.HeaderText = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn.Name = "idRequisitoDataGridViewTextBoxColumn";
            this.idRequisitoDataGridViewTextBoxColumn.Visible = false;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // colObligatorio
            // 
            this.colObligatorio.FalseValue = "0";
            this.colObligatorio.HeaderText = "Obligatorio";
            this.colObligatorio.IndeterminateValue = "0";
            this.colObligatorio.Name = "colObligatorio";
            this.colObligatorio.TrueValue = "1";
            this.colObligatorio.Width = 70;
            // 
            // colSeleccionar
            // 
            this.colSeleccionar.FalseValue = "0";
            this.colSeleccionar.HeaderText = "Sel.";
            this.colSeleccionar.IndeterminateValue = "0";
            this.colSeleccionar.Name = "colSeleccionar";
            this.colSeleccionar.TrueValue = "1";
            this.colSeleccionar.Width = 70;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seleccionarTodosToolStripMenuItem,
            this.limpiarSeleccionToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // seleccionarTodosToolStripMenuItem
            // 
            this.seleccionarTodosToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.Redo;
            this.seleccionarTodosToolStripMenuItem.Name = "seleccionarTodosToolStripMenuItem";
            this.seleccionarTodosToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.seleccionarTodosToolStripMenuItem.Text = "Seleccionar Todos";
            this.seleccionarTodosToolStripMenuItem.Click += new System.EventHandler(this.seleccionarTodosToolStripMenuItem_Click);
            // 
            // limpiarSeleccionToolStripMenuItem
            // 
            this.limpiarSeleccionToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.Undo;
            this.limpiarSeleccionToolStripMenuItem.Name = "limpiarSeleccionToolStripMenuItem";
            this.limpiarSeleccionToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.limpiarSeleccionToolStripMenuItem.Text = "Limpiar Selección";
            this.limpiarSeleccionToolStripMenuItem.Click += new System.EventHandler(this.limpiarSeleccionToolStripMenuItem_Click);
            // 
            // reqBindingSource
            // 
            this.reqBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Requisito);
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(402, 3);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.MaxLength = 50;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.SelectOnEntry = false;
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(140, 20);
            this.ctlBusquedaRapida.TabIndex = 2;
            this.ctlBusquedaRapida.TabStop = false;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            // 
            // FrmSelReqTramite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ctlCancelar;
            this.ClientSize = new System.Drawing.Size(545, 400);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ctlCancelar);
            this.Controls.Add(this.ctlAceptar);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelReqTramite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccionar Requisitos para Trámite";
            this.Load += new System.EventHandler(this.FrmSelReqTramite_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlReq)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reqBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        public System.Windows.Forms.Label ctlMensaje;
        private System.Windows.Forms.PictureBox cmdBusquedaRapida;
        private System.Windows.Forms.Label label1;
        private Texto ctlBusquedaRapida;
        private System.Windows.Forms.Button ctlCancelar;
        private System.Windows.Forms.Button ctlAceptar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView ctlReq;
        private System.Windows.Forms.BindingSource reqBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn descripcionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colObligatorio;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSeleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem seleccionarTodosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limpiarSeleccionToolStripMenuItem;

    }
}
