namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmVerPasaporte
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.visorPasaporte = new Torbeto.Sim.Interfaz.Comun.UserControls.VisorPasaporte();
            this.ctlCerrar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(0, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(493, 2);
            this.label5.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.visorPasaporte);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(493, 249);
            this.panel1.TabIndex = 6;
            // 
            // visorPasaporte
            // 
            this.visorPasaporte.BackColor = System.Drawing.SystemColors.Window;
            this.visorPasaporte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.visorPasaporte.CadenaOCRB = null;
            this.visorPasaporte.CantidadDeSaltos = 0;
            this.visorPasaporte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visorPasaporte.ExeGenerarCB2D = false;
            this.visorPasaporte.Location = new System.Drawing.Point(0, 0);
            this.visorPasaporte.MostrarImagenCB2D = false;
            this.visorPasaporte.MostrarImgVisor = false;
            this.visorPasaporte.MostrarOCRB1 = false;
            this.visorPasaporte.MostrarOCRB2 = false;
            this.visorPasaporte.Name = "visorPasaporte";
            this.visorPasaporte.NumeroTramite = null;
            this.visorPasaporte.Pasaporte = null;
            this.visorPasaporte.PasNumero = null;
            this.visorPasaporte.Size = new System.Drawing.Size(493, 249);
            this.visorPasaporte.TabIndex = 1;
            this.visorPasaporte.TramitePas = null;
            // 
            // ctlCerrar
            // 
            this.ctlCerrar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ctlCerrar.Location = new System.Drawing.Point(418, 257);
            this.ctlCerrar.Name = "ctlCerrar";
            this.ctlCerrar.Size = new System.Drawing.Size(75, 25);
            this.ctlCerrar.TabIndex = 7;
            this.ctlCerrar.Text = "&Cerrar";
            this.ctlCerrar.UseVisualStyleBackColor = true;
            this.ctlCerrar.Click += new System.EventHandler(this.ctlCerrar_Click);
            // 
            // FrmVerPasaporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ctlCerrar;
            this.ClientSize = new System.Drawing.Size(495, 285);
            this.Controls.Add(this.ctlCerrar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVerPasaporte";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pasaporte";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private Torbeto.Sim.Interfaz.Comun.UserControls.VisorPasaporte visorPasaporte;
        private System.Windows.Forms.Button ctlCerrar;



    }
}
