namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmMotivoActuaCE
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
            this.lblMotivo = new System.Windows.Forms.Label();
            this.ctlMotivo = new System.Windows.Forms.TextBox();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblMotivo.Location = new System.Drawing.Point(12, 12);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(360, 20);
            this.lblMotivo.Text = "Motivo:";
            this.ctlMotivo.Location = new System.Drawing.Point(12, 35);
            this.ctlMotivo.Name = "ctlMotivo";
            this.ctlMotivo.Size = new System.Drawing.Size(360, 100);
            this.ctlMotivo.Multiline = true;
            this.ctlMotivo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlMotivo.MaxLength = 500;
            this.cmdAceptar.Location = new System.Drawing.Point(206, 145);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(80, 25);
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.cmdCerrar.Location = new System.Drawing.Point(292, 145);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(384, 182);
            this.Controls.Add(this.lblMotivo);
            this.Controls.Add(this.ctlMotivo);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmMotivoActuaCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Motivo de Actualización del N° Pre-Impreso";
            this.Load += new System.EventHandler(this.FrmMotivoActuaCE_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.TextBox ctlMotivo;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
