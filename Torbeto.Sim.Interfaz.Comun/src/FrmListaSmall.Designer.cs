namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmListaSmall<T>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem seleccionarToolStripMenuItem;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.PictureBox cmdBusquedaRapida;
        private Texto ctlBusquedaRapida;
        private System.Windows.Forms.DataGridView ctlDataGridView;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label ctlMensaje;
        private System.Windows.Forms.StatusStrip sstStatus;
        private System.Windows.Forms.ToolStripStatusLabel tssStatus;
    

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.seleccionarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTop = new System.Windows.Forms.Panel();
            this.ctlMensaje = new System.Windows.Forms.Label();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlBusquedaRapida = new Texto();
            this.ctlDataGridView = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.sstStatus = new System.Windows.Forms.StatusStrip();
            this.tssStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlDataGridView)).BeginInit();
            this.sstStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seleccionarToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(140, 26);
            // 
            // seleccionarToolStripMenuItem
            // 
            this.seleccionarToolStripMenuItem.Name = "seleccionarToolStripMenuItem";
            this.seleccionarToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.seleccionarToolStripMenuItem.Text = "&Seleccionar";
            this.seleccionarToolStripMenuItem.Click += new System.EventHandler(this.seleccionarToolStripMenuItem_Click);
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
            this.panelTop.Size = new System.Drawing.Size(271, 26);
            this.panelTop.TabIndex = 0;
            this.panelTop.Visible = false;
            // 
            // ctlMensaje
            // 
            this.ctlMensaje.AutoSize = true;
            this.ctlMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlMensaje.Location = new System.Drawing.Point(12, 5);
            this.ctlMensaje.Name = "ctlMensaje";
            this.ctlMensaje.Size = new System.Drawing.Size(0, 13);
            this.ctlMensaje.TabIndex = 8;
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.search;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(130, 5);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 7;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(79, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Buscar:";
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(128, 3);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.MaxLength = 50;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.SelectOnEntry = false;
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(140, 20);
            this.ctlBusquedaRapida.TabIndex = 1;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            this.ctlBusquedaRapida.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlBusquedaRapida_KeyDown);
            // 
            // ctlDataGridView
            // 
            this.ctlDataGridView.AllowUserToAddRows = false;
            this.ctlDataGridView.AllowUserToDeleteRows = false;
            this.ctlDataGridView.AllowUserToResizeRows = false;
            this.ctlDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ctlDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctlDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ctlDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctlDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlDataGridView.Location = new System.Drawing.Point(0, 26);
            this.ctlDataGridView.MultiSelect = false;
            this.ctlDataGridView.Name = "ctlDataGridView";
            this.ctlDataGridView.ReadOnly = true;
            this.ctlDataGridView.RowHeadersVisible = false;
            this.ctlDataGridView.RowTemplate.ContextMenuStrip = this.contextMenuStrip;
            this.ctlDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlDataGridView.Size = new System.Drawing.Size(271, 180);
            this.ctlDataGridView.TabIndex = 1;
            this.ctlDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlDataGridView_KeyDown);
            this.ctlDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlDataGridView_CellDoubleClick);
            this.ctlDataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctlDataGridView_KeyPress);
            // 
            // panelBottom
            // 
            this.panelBottom.AutoSize = true;
            this.panelBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBottom.Location = new System.Drawing.Point(0, 237);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(0, 0);
            this.panelBottom.TabIndex = 2;
            // 
            // sstStatus
            // 
            this.sstStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssStatus});
            this.sstStatus.Location = new System.Drawing.Point(0, 206);
            this.sstStatus.Name = "sstStatus";
            this.sstStatus.Size = new System.Drawing.Size(271, 22);
            this.sstStatus.TabIndex = 2;
            this.sstStatus.Text = "statusStrip1";
            // 
            // tssStatus
            // 
            this.tssStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tssStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssStatus.Name = "tssStatus";
            this.tssStatus.Size = new System.Drawing.Size(256, 17);
            this.tssStatus.Spring = true;
            this.tssStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmListaSmall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 228);
            this.Controls.Add(this.ctlDataGridView);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.sstStatus);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListaSmall";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmListaSmall_KeyDown);
            this.contextMenuStrip.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlDataGridView)).EndInit();
            this.sstStatus.ResumeLayout(false);
            this.sstStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
