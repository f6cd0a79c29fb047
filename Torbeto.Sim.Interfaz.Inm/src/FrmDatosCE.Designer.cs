namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmDatosCE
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
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.ctlDatosPropertyGrid.Location = new System.Drawing.Point(12, 12);
            this.ctlDatosPropertyGrid.Name = "ctlDatosPropertyGrid";
            this.ctlDatosPropertyGrid.Size = new System.Drawing.Size(460, 380);
            this.ctlDatosPropertyGrid.ToolbarVisible = false;
            this.cmdCerrar.Location = new System.Drawing.Point(392, 402);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(484, 440);
            this.Controls.Add(this.ctlDatosPropertyGrid);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmDatosCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datos del Carné de Extranjería";
            this.Load += new System.EventHandler(this.FrmDatosCE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PropertyGrid ctlDatosPropertyGrid;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
