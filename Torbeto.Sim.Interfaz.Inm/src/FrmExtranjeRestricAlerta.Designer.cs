namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmExtranjeRestricAlerta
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
            this.ctlExtranjeroDataGridView = new System.Windows.Forms.DataGridView();
            this.cmdCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlExtranjeroDataGridView)).BeginInit();
            this.SuspendLayout();
            this.ctlExtranjeroDataGridView.Location = new System.Drawing.Point(12, 12);
            this.ctlExtranjeroDataGridView.Name = "ctlExtranjeroDataGridView";
            this.ctlExtranjeroDataGridView.Size = new System.Drawing.Size(600, 300);
            this.ctlExtranjeroDataGridView.AllowUserToAddRows = false;
            this.ctlExtranjeroDataGridView.ReadOnly = true;
            this.ctlExtranjeroDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cmdCerrar.Location = new System.Drawing.Point(532, 322);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(624, 360);
            this.Controls.Add(this.ctlExtranjeroDataGridView);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmExtranjeRestricAlerta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extranjero con Restricción / Alerta";
            this.Load += new System.EventHandler(this.FrmExtranjeRestricAlerta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlExtranjeroDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView ctlExtranjeroDataGridView;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
