namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmFichaInterpol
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
            this.label2 = new System.Windows.Forms.Label();
            this.ctlCodigoRecepcion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlFechaInterpol = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlEstado = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlObservaciones = new System.Windows.Forms.TextBox();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Nº Trámite:";
            this.ctlNumeroTramite.AutoSize = true;
            this.ctlNumeroTramite.Location = new System.Drawing.Point(120, 15);
            this.ctlNumeroTramite.Name = "ctlNumeroTramite";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "Nº Ficha Interpol:";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "Fecha:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Text = "Estado:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Text = "Observaciones:";
            // 
            // ctlCodigoRecepcion
            // 
            this.ctlCodigoRecepcion.Location = new System.Drawing.Point(120, 39);
            this.ctlCodigoRecepcion.MaxLength = 30;
            this.ctlCodigoRecepcion.Name = "ctlCodigoRecepcion";
            this.ctlCodigoRecepcion.Size = new System.Drawing.Size(150, 20);
            this.ctlCodigoRecepcion.TabIndex = 0;
            // 
            // ctlFechaInterpol
            // 
            this.ctlFechaInterpol.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFechaInterpol.Location = new System.Drawing.Point(120, 66);
            this.ctlFechaInterpol.Name = "ctlFechaInterpol";
            this.ctlFechaInterpol.Size = new System.Drawing.Size(100, 20);
            this.ctlFechaInterpol.TabIndex = 1;
            // 
            // ctlEstado
            // 
            this.ctlEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlEstado.Location = new System.Drawing.Point(120, 93);
            this.ctlEstado.Name = "ctlEstado";
            this.ctlEstado.Size = new System.Drawing.Size(150, 21);
            this.ctlEstado.TabIndex = 2;
            // 
            // ctlObservaciones
            // 
            this.ctlObservaciones.Location = new System.Drawing.Point(120, 120);
            this.ctlObservaciones.MaxLength = 200;
            this.ctlObservaciones.Multiline = true;
            this.ctlObservaciones.Name = "ctlObservaciones";
            this.ctlObservaciones.Size = new System.Drawing.Size(250, 50);
            this.ctlObservaciones.TabIndex = 3;
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.Location = new System.Drawing.Point(214, 180);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(75, 25);
            this.cmdGrabar.TabIndex = 4;
            this.cmdGrabar.Text = "&Grabar";
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Location = new System.Drawing.Point(295, 180);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 25);
            this.cmdCancelar.TabIndex = 5;
            this.cmdCancelar.Text = "&Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // FrmFichaInterpol
            // 
            this.CancelButton = this.cmdCancelar;
            this.ClientSize = new System.Drawing.Size(384, 217);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctlNumeroTramite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ctlCodigoRecepcion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ctlFechaInterpol);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ctlEstado);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ctlObservaciones);
            this.Controls.Add(this.cmdGrabar);
            this.Controls.Add(this.cmdCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFichaInterpol";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ficha Interpol";
            this.Load += new System.EventHandler(this.FrmFichaInterpol_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ctlNumeroTramite;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ctlCodigoRecepcion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker ctlFechaInterpol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ctlEstado;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ctlObservaciones;
        private System.Windows.Forms.Button cmdGrabar;
        private System.Windows.Forms.Button cmdCancelar;
    }
}
