namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmDocumentosAdjuntos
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
            this.lblNroTramite = new System.Windows.Forms.Label();
            this.ctlNroTramite = new System.Windows.Forms.TextBox();
            this.ctlDocumentosDataGridView = new System.Windows.Forms.DataGridView();
            this.cmdVer = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlDocumentosDataGridView)).BeginInit();
            this.SuspendLayout();
            this.lblNroTramite.Location = new System.Drawing.Point(12, 15);
            this.lblNroTramite.Size = new System.Drawing.Size(80, 20);
            this.lblNroTramite.Text = "N° Trámite:";
            this.ctlNroTramite.Location = new System.Drawing.Point(95, 12);
            this.ctlNroTramite.Name = "ctlNroTramite";
            this.ctlNroTramite.ReadOnly = true;
            this.ctlNroTramite.Size = new System.Drawing.Size(150, 20);
            this.ctlDocumentosDataGridView.AllowUserToAddRows = false;
            this.ctlDocumentosDataGridView.AllowUserToDeleteRows = false;
            this.ctlDocumentosDataGridView.Location = new System.Drawing.Point(12, 42);
            this.ctlDocumentosDataGridView.Name = "ctlDocumentosDataGridView";
            this.ctlDocumentosDataGridView.ReadOnly = true;
            this.ctlDocumentosDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctlDocumentosDataGridView.Size = new System.Drawing.Size(600, 260);
            this.cmdVer.Location = new System.Drawing.Point(456, 310);
            this.cmdVer.Name = "cmdVer";
            this.cmdVer.Size = new System.Drawing.Size(75, 25);
            this.cmdVer.Text = "&Ver";
            this.cmdVer.Click += new System.EventHandler(this.cmdVer_Click);
            this.cmdCerrar.Location = new System.Drawing.Point(537, 310);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(624, 345);
            this.Controls.Add(this.lblNroTramite);
            this.Controls.Add(this.ctlNroTramite);
            this.Controls.Add(this.ctlDocumentosDataGridView);
            this.Controls.Add(this.cmdVer);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmDocumentosAdjuntos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documentos Adjuntos";
            this.Load += new System.EventHandler(this.FrmDocumentosAdjuntos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlDocumentosDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNroTramite;
        private System.Windows.Forms.TextBox ctlNroTramite;
        private System.Windows.Forms.DataGridView ctlDocumentosDataGridView;
        private System.Windows.Forms.Button cmdVer;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
