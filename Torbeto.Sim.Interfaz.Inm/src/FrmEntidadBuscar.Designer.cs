namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmEntidadBuscar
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
            this.lblNombre = new System.Windows.Forms.Label();
            this.ctlNombre = new System.Windows.Forms.TextBox();
            this.cmdBuscar = new System.Windows.Forms.Button();
            this.ctlEntidadDataGridView = new System.Windows.Forms.DataGridView();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlEntidadDataGridView)).BeginInit();
            this.SuspendLayout();
            this.lblNombre.Location = new System.Drawing.Point(12, 15);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(85, 20);
            this.lblNombre.Text = "Nombre / RUC:";
            this.ctlNombre.Location = new System.Drawing.Point(100, 12);
            this.ctlNombre.Name = "ctlNombre";
            this.ctlNombre.Size = new System.Drawing.Size(300, 20);
            this.cmdBuscar.Location = new System.Drawing.Point(410, 10);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(80, 25);
            this.cmdBuscar.Text = "&Buscar";
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            this.ctlEntidadDataGridView.Location = new System.Drawing.Point(12, 42);
            this.ctlEntidadDataGridView.Name = "ctlEntidadDataGridView";
            this.ctlEntidadDataGridView.Size = new System.Drawing.Size(600, 290);
            this.ctlEntidadDataGridView.AllowUserToAddRows = false;
            this.ctlEntidadDataGridView.ReadOnly = true;
            this.ctlEntidadDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cmdAceptar.Location = new System.Drawing.Point(446, 342);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(80, 25);
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.cmdCerrar.Location = new System.Drawing.Point(532, 342);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 25);
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.ClientSize = new System.Drawing.Size(624, 380);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.ctlNombre);
            this.Controls.Add(this.cmdBuscar);
            this.Controls.Add(this.ctlEntidadDataGridView);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmEntidadBuscar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buscar Entidad";
            this.Load += new System.EventHandler(this.FrmEntidadBuscar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ctlEntidadDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox ctlNombre;
        private System.Windows.Forms.Button cmdBuscar;
        private System.Windows.Forms.DataGridView ctlEntidadDataGridView;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.Button cmdCerrar;
    }
}
