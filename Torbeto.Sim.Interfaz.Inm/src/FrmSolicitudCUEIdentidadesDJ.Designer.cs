namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmSolicitudCUEIdentidadesDJ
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
            this.dgvIdentidades = new System.Windows.Forms.DataGridView();
            this.sTipoDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPrimerApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSegundoApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNacionalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdentidades)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvIdentidades
            // 
            this.dgvIdentidades.AllowUserToAddRows = false;
            this.dgvIdentidades.AllowUserToDeleteRows = false;
            this.dgvIdentidades.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sTipoDocumento,
            this.sNumeroDocumento,
            this.sNombres,
            this.sPrimerApellido,
            this.sSegundoApellido,
            this.sNacionalidad});
            this.dgvIdentidades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIdentidades.Location = new System.Drawing.Point(3, 16);
            this.dgvIdentidades.MultiSelect = false;
            this.dgvIdentidades.Name = "dgvIdentidades";
            this.dgvIdentidades.ReadOnly = true;
            this.dgvIdentidades.RowHeadersVisible = false;
            this.dgvIdentidades.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIdentidades.Size = new System.Drawing.Size(673, 175);
            this.dgvIdentidades.TabIndex = 0;
            // 
            // sTipoDocumento
            // 
            this.sTipoDocumento.HeaderText = "Tipo Documento";
            this.sTipoDocumento.Name = "sTipoDocumento";
            this.sTipoDocumento.ReadOnly = true;
            // 
            // sNumeroDocumento
            // 
            this.sNumeroDocumento.HeaderText = "N° Documento";
            this.sNumeroDocumento.Name = "sNumeroDocumento";
            this.sNumeroDocumento.ReadOnly = true;
            // 
            // sNombres
            // 
            this.sNombres.HeaderText = "Nombres";
            this.sNombres.Name = "sNombres";
            this.sNombres.ReadOnly = true;
            // 
            // sPrimerApellido
            // 
            this.sPrimerApellido.HeaderText = "Primer Apellido";
            this.sPrimerApellido.Name = "sPrimerApellido";
            this.sPrimerApellido.ReadOnly = true;
            // 
            // sSegundoApellido
            // 
            this.sSegundoApellido.HeaderText = "Segundo Apellido";
            this.sSegundoApellido.Name = "sSegundoApellido";
            this.sSegundoApellido.ReadOnly = true;
            // 
            // sNacionalidad
            // 
            this.sNacionalidad.HeaderText = "Nacionalidad";
            this.sNacionalidad.Name = "sNacionalidad";
            this.sNacionalidad.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Extranjero:";
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.Color.White;
            this.txtNombre.Location = new System.Drawing.Point(76, 17);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new System.Drawing.Size(607, 20);
            this.txtNombre.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvIdentidades);
            this.groupBox1.Location = new System.Drawing.Point(7, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(679, 194);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Identidades Declaradas";
            // 
            // FrmSolicitudCUEIdentidadesDJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 261);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSolicitudCUEIdentidadesDJ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Declaración Jurada de Identidades";
            this.Load += new System.EventHandler(this.FrmDJIdentidades_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdentidades)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvIdentidades;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTipoDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroDocumento;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNombres;
        private System.Windows.Forms.DataGridViewTextBoxColumn sPrimerApellido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sSegundoApellido;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNacionalidad;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
