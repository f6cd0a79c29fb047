namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPagosExoneracion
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
            this.lblTipoPago = new System.Windows.Forms.Label();
            this.ctlTipoPago = new System.Windows.Forms.ComboBox();
            this.lblMotivo = new System.Windows.Forms.Label();
            this.ctlMotivo = new System.Windows.Forms.ComboBox();
            this.lblMonto = new System.Windows.Forms.Label();
            this.ctlMonto = new System.Windows.Forms.TextBox();
            this.lblObservacion = new System.Windows.Forms.Label();
            this.ctlObservacion = new System.Windows.Forms.TextBox();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTipoPago.Location = new System.Drawing.Point(12, 15);
            this.lblTipoPago.Name = "lblTipoPago";
            this.lblTipoPago.Size = new System.Drawing.Size(90, 20);
            this.lblTipoPago.Text = "Pago:";
            this.ctlTipoPago.Location = new System.Drawing.Point(105, 12);
            this.ctlTipoPago.Name = "ctlTipoPago";
            this.ctlTipoPago.Size = new System.Drawing.Size(365, 21);
            this.ctlTipoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblMotivo.Location = new System.Drawing.Point(12, 45);
            this.lblMotivo.Name = "lblMotivo";
            this.lblMotivo.Size = new System.Drawing.Size(90, 20);
            this.lblMotivo.Text = "Motivo:";
            this.ctlMotivo.Location = new System.Drawing.Point(105, 42);
            this.ctlMotivo.Name = "ctlMotivo";
            this.ctlMotivo.Size = new System.Drawing.Size(365, 21);
            this.ctlMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblMonto.Location = new System.Drawing.Point(12, 75);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(90, 20);
            this.lblMonto.Text = "Monto:";
            this.ctlMonto.Location = new System.Drawing.Point(105, 72);
            this.ctlMonto.Name = "ctlMonto";
            this.ctlMonto.Size = new System.Drawing.Size(120, 20);
            this.lblObservacion.Location = new System.Drawing.Point(12, 105);
            this.lblObservacion.Name = "lblObservacion";
            this.lblObservacion.Size = new System.Drawing.Size(90, 20);
            this.lblObservacion.Text = "Observación:";
            this.ctlObservacion.Location = new System.Drawing.Point(105, 102);
            this.ctlObservacion.Name = "ctlObservacion";
            this.ctlObservacion.Size = new System.Drawing.Size(365, 140);
            this.ctlObservacion.Multiline = true;
            this.ctlObservacion.MaxLength = 500;
            this.cmdGrabar.Location = new System.Drawing.Point(304, 255);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(80, 25);
            this.cmdGrabar.Text = "&Grabar";
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            this.cmdCerrar.Location = new System.Drawing.Point(390, 255);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(484, 300);
            this.Controls.Add(this.lblTipoPago);
            this.Controls.Add(this.ctlTipoPago);
            this.Controls.Add(this.lblMotivo);
            this.Controls.Add(this.ctlMotivo);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.ctlMonto);
            this.Controls.Add(this.lblObservacion);
            this.Controls.Add(this.ctlObservacion);
            this.Controls.Add(this.cmdGrabar);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmPagosExoneracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exoneración de Pagos";
            this.Load += new System.EventHandler(this.FrmPagosExoneracion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTipoPago;
        private System.Windows.Forms.ComboBox ctlTipoPago;
        private System.Windows.Forms.Label lblMotivo;
        private System.Windows.Forms.ComboBox ctlMotivo;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.TextBox ctlMonto;
        private System.Windows.Forms.Label lblObservacion;
        private System.Windows.Forms.TextBox ctlObservacion;
        private System.Windows.Forms.Button cmdGrabar;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
