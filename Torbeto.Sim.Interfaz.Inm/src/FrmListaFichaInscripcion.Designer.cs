namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListaFichaInscripcion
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
            this.ctlFichaDataGridView = new System.Windows.Forms.DataGridView();
            this.cmdVer = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlFichaDataGridView)).BeginInit();
            this.SuspendLayout();
            this.ctlFichaDataGridView.Location = new System.Drawing.Point(12, 12);
            this.ctlFichaDataGridView.Name = "ctlFichaDataGridView";
            this.ctlFichaDataGridView.Size = new System.Drawing.Size(600, 300);
            this.ctlFichaDataGridView.AllowUserToAddRows = false;
            this.ctlFichaDataGridView.ReadOnly = true;
            this.ctlFichaDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cmdVer.Location = new System.Drawing.Point(446, 322);
            this.cmdVer.Name = "cmdVer";
            this.cmdVer.Size = new System.Drawing.Size(80, 25);
            this.cmdVer.Text = "&Ver";
            this.cmdVer.Click += new System.EventHandler(this.cmdVer_Click);
            this.cmdCerrar.Location = new System.Drawing.Point(532, 322);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(624, 360);
            this.Controls.Add(this.ctlFichaDataGridView);
            this.Controls.Add(this.cmdVer);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmListaFichaInscripcion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fichas de Inscripción";
            this.Load += new System.EventHandler(this.FrmListaFichaInscripcion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlFichaDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView ctlFichaDataGridView;
        private System.Windows.Forms.Button cmdVer;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
