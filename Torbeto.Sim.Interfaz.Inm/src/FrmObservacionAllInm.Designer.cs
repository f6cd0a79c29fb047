namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmObservacionAllInm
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

        private void InitializeComponent()
        {
            this.btnAceptar = new System.Windows.Forms.Button();
            this.txtObser = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.lblTitulo2 = new System.Windows.Forms.Label();
            this.lblOperador = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlEvaluadores = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAceptar
            // 
            this.btnAceptar.Enabled = false;
            this.btnAceptar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.btnAceptar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAceptar.Location = new System.Drawing.Point(343, 208);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 32);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // txtObser
            // 
            this.txtObser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObser.Location = new System.Drawing.Point(0, 41);
            this.txtObser.Multiline = true;
            this.txtObser.Name = "txtObser";
            this.txtObser.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtObser.Size = new System.Drawing.Size(432, 155);
            this.txtObser.TabIndex = 2;
            this.txtObser.TextChanged += new System.EventHandler(this.txtObser_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 35);
            this.panel1.TabIndex = 3;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(5, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(27, 17);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "T1";
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdCerrar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new System.Drawing.Point(342, 287);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(85, 36);
            this.cmdCerrar.TabIndex = 90;
            this.cmdCerrar.Text = "CERRAR";
            this.cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCerrar.UseVisualStyleBackColor = false;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // lblTitulo2
            // 
            this.lblTitulo2.AutoSize = true;
            this.lblTitulo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo2.Location = new System.Drawing.Point(2, 201);
            this.lblTitulo2.Name = "lblTitulo2";
            this.lblTitulo2.Size = new System.Drawing.Size(23, 15);
            this.lblTitulo2.TabIndex = 91;
            this.lblTitulo2.Text = "T2";
            // 
            // lblOperador
            // 
            this.lblOperador.AutoSize = true;
            this.lblOperador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperador.Location = new System.Drawing.Point(3, 220);
            this.lblOperador.Name = "lblOperador";
            this.lblOperador.Size = new System.Drawing.Size(20, 13);
            this.lblOperador.TabIndex = 92;
            this.lblOperador.Text = "T3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 248);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 13);
            this.label1.TabIndex = 135;
            this.label1.Text = "HISTORIAL DE EVALUADORES DEL TRÁMITE:";
            // 
            // ctlEvaluadores
            // 
            this.ctlEvaluadores.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlEvaluadores.Comment = "";
            this.ctlEvaluadores.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlEvaluadores.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlEvaluadores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEvaluadores.ForeColor = System.Drawing.Color.Black;
            this.ctlEvaluadores.Location = new System.Drawing.Point(5, 265);
            this.ctlEvaluadores.MaxLength = 500;
            this.ctlEvaluadores.Multiline = true;
            this.ctlEvaluadores.Name = "ctlEvaluadores";
            this.ctlEvaluadores.ReadOnly = true;
            this.ctlEvaluadores.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlEvaluadores.Size = new System.Drawing.Size(325, 75);
            this.ctlEvaluadores.TabIndex = 134;
            // 
            // FrmObservacionAllInm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(432, 343);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctlEvaluadores);
            this.Controls.Add(this.lblOperador);
            this.Controls.Add(this.lblTitulo2);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtObser);
            this.Controls.Add(this.btnAceptar);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(440, 370);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 370);
            this.Name = "FrmObservacionAllInm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Observación";
            this.Load += new System.EventHandler(this.FrmObservacionAllInm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.TextBox txtObser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Label lblTitulo2;
        private System.Windows.Forms.Label lblOperador;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlEvaluadores;
        private System.Windows.Forms.Label label1;
    }
}
