namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmContratosMTPE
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
            this.lblNumeroDoc = new System.Windows.Forms.Label();
            this.ctlNumeroDoc = new System.Windows.Forms.TextBox();
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.ctlContratosDataGridView = new System.Windows.Forms.DataGridView();
            this.cmdCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlContratosDataGridView)).BeginInit();
            this.SuspendLayout();
            this.lblNumeroDoc.Location = new System.Drawing.Point(12, 15);
            this.lblNumeroDoc.Name = "lblNumeroDoc";
            this.lblNumeroDoc.Size = new System.Drawing.Size(85, 20);
            this.lblNumeroDoc.Text = "N° Documento:";
            this.ctlNumeroDoc.Location = new System.Drawing.Point(100, 12);
            this.ctlNumeroDoc.Name = "ctlNumeroDoc";
            this.ctlNumeroDoc.Size = new System.Drawing.Size(200, 20);
            this.cmdBuscar.Location = new System.Drawing.Point(310, 10);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(80, 25);
            this.cmdBuscar.Text = "&Buscar";
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            this.ctlContratosDataGridView.Location = new System.Drawing.Point(12, 42);
            this.ctlContratosDataGridView.Name = "ctlContratosDataGridView";
            this.ctlContratosDataGridView.Size = new System.Drawing.Size(600, 290);
            this.ctlContratosDataGridView.AllowUserToAddRows = false;
            this.ctlContratosDataGridView.ReadOnly = true;
            this.ctlContratosDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cmdCerrar.Location = new System.Drawing.Point(532, 342);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(624, 380);
            this.Controls.Add(this.lblNumeroDoc);
            this.Controls.Add(this.ctlNumeroDoc);
            this.Controls.Add(this.cmdBuscar);
            this.Controls.Add(this.ctlContratosDataGridView);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmContratosMTPE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ministerio de Trabajo - Contratos";
            this.Load += new System.EventHandler(this.FrmContratosMTPE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlContratosDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNumeroDoc;
        private System.Windows.Forms.TextBox ctlNumeroDoc;
        private System.Windows.Forms.Button cmdBuscar;
        private System.Windows.Forms.DataGridView ctlContratosDataGridView;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
