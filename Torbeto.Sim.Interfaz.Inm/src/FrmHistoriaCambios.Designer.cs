namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmHistoriaCambios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlDescripcionExp = new System.Windows.Forms.Label();
            this.ctlNumExpediente = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.gridAuditoria = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAuditoria)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ctlDescripcionExp);
            this.panel1.Controls.Add(this.ctlNumExpediente);
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(485, 54);
            this.panel1.TabIndex = 36;
            // 
            // ctlDescripcionExp
            // 
            this.ctlDescripcionExp.AutoSize = true;
            this.ctlDescripcionExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescripcionExp.Location = new System.Drawing.Point(134, 29);
            this.ctlDescripcionExp.Name = "ctlDescripcionExp";
            this.ctlDescripcionExp.Size = new System.Drawing.Size(41, 13);
            this.ctlDescripcionExp.TabIndex = 6;
            this.ctlDescripcionExp.Text = "label1";
            // 
            // ctlNumExpediente
            // 
            this.ctlNumExpediente.AutoSize = true;
            this.ctlNumExpediente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumExpediente.Location = new System.Drawing.Point(389, 29);
            this.ctlNumExpediente.Name = "ctlNumExpediente";
            this.ctlNumExpediente.Size = new System.Drawing.Size(79, 13);
            this.ctlNumExpediente.TabIndex = 5;
            this.ctlNumExpediente.Text = "#########";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(77, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(391, 13);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Lista de Cambio de Fecha de Vencimiento de Estadia en el Tramite:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources._7817_ZeDudeMan_BlocNotes;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(71, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // gridAuditoria
            // 
            this.gridAuditoria.AllowUserToAddRows = false;
            this.gridAuditoria.AllowUserToDeleteRows = false;
            this.gridAuditoria.AllowUserToResizeRows = false;
            this.gridAuditoria.BackgroundColor = System.Drawing.Color.Ivory;
            this.gridAuditoria.ColumnaSalto = null;
            this.gridAuditoria.ColumnHeadersHeight = 28;
            this.gridAuditoria.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column2,
            this.Column4});
            this.gridAuditoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAuditoria.EstadoRowValidating = false;
            this.gridAuditoria.Location = new System.Drawing.Point(0, 54);
            this.gridAuditoria.Name = "gridAuditoria";
            this.gridAuditoria.RowHeadersVisible = false;
            this.gridAuditoria.Size = new System.Drawing.Size(485, 218);
            this.gridAuditoria.TabIndex = 37;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Fecha";
            this.Column1.Name = "Column1";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Fecha Venc Anterior";
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            this.Column3.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Fecha Venc. Modificado";
            this.Column2.Name = "Column2";
            this.Column2.Width = 250;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Referencia";
            this.Column4.Name = "Column4";
            this.Column4.Width = 150;
            // 
            // FrmHistoriaCambios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 272);
            this.Controls.Add(this.gridAuditoria);
            this.Controls.Add(this.panel1);
            this.Name = "FrmHistoriaCambios";
            this.Text = "Historial de Cambios de Fecha de Vencimineto Estadia";
            this.Load += new System.EventHandler(this.FrmHistoriaCambios_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAuditoria)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label ctlDescripcionExp;
        private System.Windows.Forms.Label ctlNumExpediente;
        public System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Comun.UserControls.Grid gridAuditoria;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;







    }
}
