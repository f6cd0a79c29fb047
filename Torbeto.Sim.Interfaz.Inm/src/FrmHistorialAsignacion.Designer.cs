namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmHistorialAsignacion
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
            this.ctlNumeroTramite = new System.Windows.Forms.Label();
            this.ctlTablaHistorial = new System.Windows.Forms.DataGridView();
            this.EtapaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DependenciaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InicioColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsuarioColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObservacionesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaHistorial)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Nº Trámite:";
            // 
            // ctlNumeroTramite
            // 
            this.ctlNumeroTramite.AutoSize = true;
            this.ctlNumeroTramite.Location = new System.Drawing.Point(90, 12);
            this.ctlNumeroTramite.Name = "ctlNumeroTramite";
            // 
            // ctlTablaHistorial
            // 
            this.ctlTablaHistorial.AllowUserToAddRows = false;
            this.ctlTablaHistorial.AllowUserToDeleteRows = false;
            this.ctlTablaHistorial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EtapaColumn, this.DependenciaColumn, this.InicioColumn, this.FinColumn, this.UsuarioColumn, this.ObservacionesColumn});
            this.ctlTablaHistorial.Location = new System.Drawing.Point(12, 36);
            this.ctlTablaHistorial.Name = "ctlTablaHistorial";
            this.ctlTablaHistorial.ReadOnly = true;
            this.ctlTablaHistorial.RowHeadersVisible = false;
            this.ctlTablaHistorial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlTablaHistorial.Size = new System.Drawing.Size(760, 300);
            this.ctlTablaHistorial.TabIndex = 0;
            // 
            // columns
            // 
            this.EtapaColumn.DataPropertyName = "NombreEtapa";
            this.EtapaColumn.HeaderText = "Etapa";
            this.EtapaColumn.Name = "EtapaColumn";
            this.EtapaColumn.Width = 150;
            this.DependenciaColumn.DataPropertyName = "NombreDependencia";
            this.DependenciaColumn.HeaderText = "Dependencia";
            this.DependenciaColumn.Name = "DependenciaColumn";
            this.DependenciaColumn.Width = 120;
            this.InicioColumn.DataPropertyName = "FechaHoraInicio";
            this.InicioColumn.HeaderText = "Inicio";
            this.InicioColumn.Name = "InicioColumn";
            this.InicioColumn.Width = 110;
            this.FinColumn.DataPropertyName = "FechaHoraFin";
            this.FinColumn.HeaderText = "Fin";
            this.FinColumn.Name = "FinColumn";
            this.FinColumn.Width = 110;
            this.UsuarioColumn.DataPropertyName = "NombreUsrInicia";
            this.UsuarioColumn.HeaderText = "Asignado a";
            this.UsuarioColumn.Name = "UsuarioColumn";
            this.UsuarioColumn.Width = 150;
            this.ObservacionesColumn.DataPropertyName = "Observaciones";
            this.ObservacionesColumn.HeaderText = "Observaciones";
            this.ObservacionesColumn.Name = "ObservacionesColumn";
            this.ObservacionesColumn.Width = 200;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Location = new System.Drawing.Point(697, 345);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 25);
            this.cmdCerrar.TabIndex = 1;
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // FrmHistorialAsignacion
            // 
            this.CancelButton = this.cmdCerrar;
            this.ClientSize = new System.Drawing.Size(784, 381);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctlNumeroTramite);
            this.Controls.Add(this.ctlTablaHistorial);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHistorialAsignacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historial de Asignación";
            this.Load += new System.EventHandler(this.FrmHistorialAsignacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlTablaHistorial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ctlNumeroTramite;
        private System.Windows.Forms.DataGridView ctlTablaHistorial;
        private System.Windows.Forms.DataGridViewTextBoxColumn EtapaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DependenciaColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn InicioColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UsuarioColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObservacionesColumn;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
