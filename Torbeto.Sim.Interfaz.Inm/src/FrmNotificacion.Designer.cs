namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmNotificacion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctlDatosPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.ctlDatosPropertyGrid.Location = new System.Drawing.Point(12, 12);
            this.ctlDatosPropertyGrid.Name = "ctlDatosPropertyGrid";
            this.ctlDatosPropertyGrid.Size = new System.Drawing.Size(460, 380);
            this.ctlDatosPropertyGrid.ToolbarVisible = false;
            this.cmdGrabar.Location = new System.Drawing.Point(306, 402);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(80, 25);
            this.cmdGrabar.Text = "&Grabar";
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            this.cmdCerrar.Location = new System.Drawing.Point(392, 402);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(484, 440);
            this.Controls.Add(this.ctlDatosPropertyGrid);
            this.Controls.Add(this.cmdGrabar);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmNotificacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notificación";
            this.Load += new System.EventHandler(this.FrmNotificacion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PropertyGrid ctlDatosPropertyGrid;
        private System.Windows.Forms.Button cmdGrabar;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
