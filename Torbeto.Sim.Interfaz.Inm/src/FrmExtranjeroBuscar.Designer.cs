namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmExtranjeroBuscar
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlApellidoPaterno = new System.Windows.Forms.TextBox();
            this.ctlApellidoMaterno = new System.Windows.Forms.TextBox();
            this.ctlNombre = new System.Windows.Forms.TextBox();
            this.ctlNumeroDoc = new System.Windows.Forms.TextBox();
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.ctlPersonaDataGridView = new System.Windows.Forms.DataGridView();
            this.PaternoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaternoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NombreColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SexoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaNacColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NacionalidadColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocViajeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActivoColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.cmdBloqueo = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlPersonaDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Ap. Paterno:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Ap. Materno:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 42);
            this.label3.Name = "label3";
            this.label3.Text = "Nombres:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(250, 42);
            this.label4.Name = "label4";
            this.label4.Text = "Nº Documento:";
            // 
            // text boxes
            // 
            this.ctlApellidoPaterno.Location = new System.Drawing.Point(95, 12);
            this.ctlApellidoPaterno.Name = "ctlApellidoPaterno";
            this.ctlApellidoPaterno.Size = new System.Drawing.Size(145, 20);
            this.ctlApellidoPaterno.TabIndex = 0;
            this.ctlApellidoMaterno.Location = new System.Drawing.Point(335, 12);
            this.ctlApellidoMaterno.Name = "ctlApellidoMaterno";
            this.ctlApellidoMaterno.Size = new System.Drawing.Size(145, 20);
            this.ctlApellidoMaterno.TabIndex = 1;
            this.ctlNombre.Location = new System.Drawing.Point(95, 39);
            this.ctlNombre.Name = "ctlNombre";
            this.ctlNombre.Size = new System.Drawing.Size(145, 20);
            this.ctlNombre.TabIndex = 2;
            this.ctlNumeroDoc.Location = new System.Drawing.Point(335, 39);
            this.ctlNumeroDoc.Name = "ctlNumeroDoc";
            this.ctlNumeroDoc.Size = new System.Drawing.Size(145, 20);
            this.ctlNumeroDoc.TabIndex = 3;
            // 
            // cmdBuscar
            // 
            this.cmdBuscar.Location = new System.Drawing.Point(497, 36);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(75, 25);
            this.cmdBuscar.TabIndex = 4;
            this.cmdBuscar.Text = "&Buscar";
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // ctlPersonaDataGridView
            // 
            this.ctlPersonaDataGridView.AllowUserToAddRows = false;
            this.ctlPersonaDataGridView.AllowUserToDeleteRows = false;
            this.ctlPersonaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PaternoColumn, this.MaternoColumn, this.NombreColumn, this.SexoColumn, this.FechaNacColumn,
            this.NacionalidadColumn, this.DocViajeColumn, this.ActivoColumn});
            this.ctlPersonaDataGridView.Location = new System.Drawing.Point(12, 70);
            this.ctlPersonaDataGridView.MultiSelect = false;
            this.ctlPersonaDataGridView.Name = "ctlPersonaDataGridView";
            this.ctlPersonaDataGridView.ReadOnly = true;
            this.ctlPersonaDataGridView.RowHeadersVisible = false;
            this.ctlPersonaDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlPersonaDataGridView.Size = new System.Drawing.Size(760, 300);
            this.ctlPersonaDataGridView.TabIndex = 5;
            this.ctlPersonaDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ctlPersonaDataGridView_CellDoubleClick);
            // 
            // columns
            // 
            this.PaternoColumn.DataPropertyName = "ApellidoPaterno";
            this.PaternoColumn.HeaderText = "Ap. Paterno";
            this.PaternoColumn.Name = "PaternoColumn";
            this.MaternoColumn.DataPropertyName = "ApellidoMaterno";
            this.MaternoColumn.HeaderText = "Ap. Materno";
            this.MaternoColumn.Name = "MaternoColumn";
            this.NombreColumn.DataPropertyName = "Nombre";
            this.NombreColumn.HeaderText = "Nombres";
            this.NombreColumn.Name = "NombreColumn";
            this.NombreColumn.Width = 140;
            this.SexoColumn.DataPropertyName = "Sexo";
            this.SexoColumn.HeaderText = "Sexo";
            this.SexoColumn.Name = "SexoColumn";
            this.SexoColumn.Width = 40;
            this.FechaNacColumn.DataPropertyName = "FechaNacimiento";
            this.FechaNacColumn.HeaderText = "F. Nacimiento";
            this.FechaNacColumn.Name = "FechaNacColumn";
            this.FechaNacColumn.Width = 90;
            this.NacionalidadColumn.DataPropertyName = "IdPaisNacionalidad";
            this.NacionalidadColumn.HeaderText = "Nac.";
            this.NacionalidadColumn.Name = "NacionalidadColumn";
            this.NacionalidadColumn.Width = 50;
            this.DocViajeColumn.DataPropertyName = "NumDocViaje";
            this.DocViajeColumn.HeaderText = "Doc. Viaje";
            this.DocViajeColumn.Name = "DocViajeColumn";
            this.ActivoColumn.DataPropertyName = "Activo";
            this.ActivoColumn.HeaderText = "Activo";
            this.ActivoColumn.Name = "ActivoColumn";
            this.ActivoColumn.Width = 45;
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Location = new System.Drawing.Point(616, 380);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(75, 25);
            this.cmdAceptar.TabIndex = 6;
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // cmdBloqueo
            // 
            this.cmdBloqueo.Location = new System.Drawing.Point(496, 380);
            this.cmdBloqueo.Name = "cmdBloqueo";
            this.cmdBloqueo.Size = new System.Drawing.Size(195, 25);
            this.cmdBloqueo.TabIndex = 7;
            this.cmdBloqueo.Text = "Bloquear / &Desbloquear";
            this.cmdBloqueo.Click += new System.EventHandler(this.cmdBloqueo_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Location = new System.Drawing.Point(697, 380);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 25);
            this.cmdCancelar.TabIndex = 8;
            this.cmdCancelar.Text = "&Cerrar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // FrmExtranjeroBuscar
            // 
            this.AcceptButton = this.cmdBuscar;
            this.CancelButton = this.cmdCancelar;
            this.ClientSize = new System.Drawing.Size(784, 417);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ctlApellidoPaterno);
            this.Controls.Add(this.ctlApellidoMaterno);
            this.Controls.Add(this.ctlNombre);
            this.Controls.Add(this.ctlNumeroDoc);
            this.Controls.Add(this.cmdBuscar);
            this.Controls.Add(this.ctlPersonaDataGridView);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdBloqueo);
            this.Controls.Add(this.cmdCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExtranjeroBuscar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buscar Extranjero";
            this.Load += new System.EventHandler(this.FrmExtranjeroBuscar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlPersonaDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ctlApellidoPaterno;
        private System.Windows.Forms.TextBox ctlApellidoMaterno;
        private System.Windows.Forms.TextBox ctlNombre;
        private System.Windows.Forms.TextBox ctlNumeroDoc;
        private System.Windows.Forms.Button cmdBuscar;
        private System.Windows.Forms.DataGridView ctlPersonaDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaternoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaternoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NombreColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SexoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaNacColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NacionalidadColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocViajeColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ActivoColumn;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.Button cmdBloqueo;
        private System.Windows.Forms.Button cmdCancelar;
    }
}
