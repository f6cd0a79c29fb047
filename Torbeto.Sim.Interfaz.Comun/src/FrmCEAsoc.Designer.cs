namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmCEAsoc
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ctlCodCalMig = new System.Windows.Forms.TextBox();
            this.ctlNumExp = new System.Windows.Forms.TextBox();
            this.ctlDescCalMig = new System.Windows.Forms.Label();
            this.ctlGrabar = new System.Windows.Forms.Button();
            this.ctlCancelar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ctlNumAntCE = new System.Windows.Forms.TextBox();
            this.ctlFecEmision = new MaskedTexto();
            this.ctlFecCaducidad = new MaskedTexto();
            this.ctlFecVenRes = new MaskedTexto();
            this.ctlFecIns = new MaskedTexto();
            this.ctlNumCE = new Texto();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nº C. E. :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tipo Resid. :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Fec. Inscripción :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Venc. Residencia :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Fec. Emisión :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 205);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "CE anterior :";
            this.label6.Visible = false;
            // 
            // ctlCodCalMig
            // 
            this.ctlCodCalMig.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlCodCalMig.Location = new System.Drawing.Point(109, 57);
            this.ctlCodCalMig.Name = "ctlCodCalMig";
            this.ctlCodCalMig.Size = new System.Drawing.Size(29, 20);
            this.ctlCodCalMig.TabIndex = 7;
            this.ctlCodCalMig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodCalMig_KeyDown);
            // 
            // ctlNumExp
            // 
            this.ctlNumExp.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlNumExp.Location = new System.Drawing.Point(221, 188);
            this.ctlNumExp.Name = "ctlNumExp";
            this.ctlNumExp.ReadOnly = true;
            this.ctlNumExp.Size = new System.Drawing.Size(100, 20);
            this.ctlNumExp.TabIndex = 9;
            this.ctlNumExp.Visible = false;
            // 
            // ctlDescCalMig
            // 
            this.ctlDescCalMig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDescCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescCalMig.ForeColor = System.Drawing.Color.Maroon;
            this.ctlDescCalMig.Location = new System.Drawing.Point(141, 57);
            this.ctlDescCalMig.Name = "ctlDescCalMig";
            this.ctlDescCalMig.Size = new System.Drawing.Size(225, 23);
            this.ctlDescCalMig.TabIndex = 13;
            this.ctlDescCalMig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlGrabar
            // 
            this.ctlGrabar.Location = new System.Drawing.Point(107, 239);
            this.ctlGrabar.Name = "ctlGrabar";
            this.ctlGrabar.Size = new System.Drawing.Size(75, 23);
            this.ctlGrabar.TabIndex = 7;
            this.ctlGrabar.Text = "Grabar";
            this.ctlGrabar.UseVisualStyleBackColor = true;
            this.ctlGrabar.Click += new System.EventHandler(this.ctlGrabar_Click);
            // 
            // ctlCancelar
            // 
            this.ctlCancelar.Location = new System.Drawing.Point(208, 14);
            this.ctlCancelar.Name = "ctlCancelar";
            this.ctlCancelar.Size = new System.Drawing.Size(75, 23);
            this.ctlCancelar.TabIndex = 8;
            this.ctlCancelar.Text = "Cerrar";
            this.ctlCancelar.UseVisualStyleBackColor = true;
            this.ctlCancelar.Click += new System.EventHandler(this.ctlCancelar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlCancelar);
            this.groupBox1.Location = new System.Drawing.Point(0, 224);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 45);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Fec. Caducidad :";
            // 
            // ctlNumAntCE
            // 
            this.ctlNumAntCE.Location = new System.Drawing.Point(110, 206);
            this.ctlNumAntCE.MaxLength = 8;
            this.ctlNumAntCE.Name = "ctlNumAntCE";
            this.ctlNumAntCE.Size = new System.Drawing.Size(100, 20);
            this.ctlNumAntCE.TabIndex = 6;
            this.ctlNumAntCE.Visible = false;
            // 
            // ctlFecEmision
            // 
            this.ctlFecEmision.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecEmision.Location = new System.Drawing.Point(110, 123);
            this.ctlFecEmision.Mask = "00/00/0000";
            this.ctlFecEmision.Name = "ctlFecEmision";
            this.ctlFecEmision.Size = new System.Drawing.Size(100, 20);
            this.ctlFecEmision.TabIndex = 3;
            this.ctlFecEmision.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecCaducidad
            // 
            this.ctlFecCaducidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecCaducidad.Location = new System.Drawing.Point(110, 184);
            this.ctlFecCaducidad.Mask = "00/00/0000";
            this.ctlFecCaducidad.Name = "ctlFecCaducidad";
            this.ctlFecCaducidad.Size = new System.Drawing.Size(100, 20);
            this.ctlFecCaducidad.TabIndex = 5;
            this.ctlFecCaducidad.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecVenRes
            // 
            this.ctlFecVenRes.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecVenRes.Location = new System.Drawing.Point(110, 154);
            this.ctlFecVenRes.Mask = "00/00/0000";
            this.ctlFecVenRes.Name = "ctlFecVenRes";
            this.ctlFecVenRes.Size = new System.Drawing.Size(100, 20);
            this.ctlFecVenRes.TabIndex = 4;
            this.ctlFecVenRes.Tag = "";
            this.ctlFecVenRes.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecIns
            // 
            this.ctlFecIns.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecIns.Location = new System.Drawing.Point(110, 92);
            this.ctlFecIns.Mask = "00/00/0000";
            this.ctlFecIns.Name = "ctlFecIns";
            this.ctlFecIns.Size = new System.Drawing.Size(100, 20);
            this.ctlFecIns.TabIndex = 2;
            this.ctlFecIns.Tag = "";
            this.ctlFecIns.ValidatingType = typeof(System.DateTime);
            // 
            // ctlNumCE
            // 
            this.ctlNumCE.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumCE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumCE.Comment = "";
            this.ctlNumCE.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumCE.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumCE.Location = new System.Drawing.Point(108, 21);
            this.ctlNumCE.MaxLength = 8;
            this.ctlNumCE.Name = "ctlNumCE";
            this.ctlNumCE.ProcesarTeclaEnter = true;
            this.ctlNumCE.Size = new System.Drawing.Size(100, 20);
            this.ctlNumCE.TabIndex = 1;
            // 
            // FrmCEAsoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 270);
            this.Controls.Add(this.ctlFecEmision);
            this.Controls.Add(this.ctlFecCaducidad);
            this.Controls.Add(this.ctlFecVenRes);
            this.Controls.Add(this.ctlFecIns);
            this.Controls.Add(this.ctlNumCE);
            this.Controls.Add(this.ctlNumAntCE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ctlGrabar);
            this.Controls.Add(this.ctlDescCalMig);
            this.Controls.Add(this.ctlNumExp);
            this.Controls.Add(this.ctlCodCalMig);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmCEAsoc";
            this.Text = "Asociar Carnet de Extranjeria";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ctlCodCalMig;
        private System.Windows.Forms.TextBox ctlNumExp;
        private System.Windows.Forms.Label ctlDescCalMig;
        private System.Windows.Forms.Button ctlGrabar;
        private System.Windows.Forms.Button ctlCancelar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ctlNumAntCE;
        private Texto ctlNumCE;
        private MaskedTexto ctlFecIns;
        private MaskedTexto ctlFecVenRes;
        private MaskedTexto ctlFecCaducidad;
        private MaskedTexto ctlFecEmision;
    }
}
