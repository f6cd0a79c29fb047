namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmTestinOblevan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.ctlNumeroDocumento = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.button1 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label32 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblpaternoreniec = new System.Windows.Forms.Label();
            this.lblnombrereniec = new System.Windows.Forms.Label();
            this.lblmaternoreniec = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlNumeroDocumento
            // 
            this.ctlNumeroDocumento.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ctlNumeroDocumento.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Comment = "";
            this.ctlNumeroDocumento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumeroDocumento.Location = new System.Drawing.Point(12, 44);
            this.ctlNumeroDocumento.MaxLength = 8;
            this.ctlNumeroDocumento.Name = "ctlNumeroDocumento";
            this.ctlNumeroDocumento.ReadOnly = true;
            this.ctlNumeroDocumento.Size = new System.Drawing.Size(173, 20);
            this.ctlNumeroDocumento.TabIndex = 7;
            this.ctlNumeroDocumento.Text = "12345678";
            this.ctlNumeroDocumento.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numeros;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(200, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(116, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Consultar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.SystemColors.Desktop;
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(12, 77);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(46, 21);
            this.label34.TabIndex = 85;
            this.label34.Text = "Paterno";
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.SystemColors.Desktop;
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(12, 100);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(46, 21);
            this.label33.TabIndex = 86;
            this.label33.Text = "Materno";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(20, 365);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(297, 85);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 94;
            this.pictureBox1.TabStop = false;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.SystemColors.Desktop;
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(12, 123);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 21);
            this.label32.TabIndex = 87;
            this.label32.Text = "Nombre";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(20, 155);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(297, 206);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 93;
            this.pictureBox2.TabStop = false;
            // 
            // lblpaternoreniec
            // 
            this.lblpaternoreniec.BackColor = System.Drawing.Color.White;
            this.lblpaternoreniec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblpaternoreniec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblpaternoreniec.ForeColor = System.Drawing.Color.Black;
            this.lblpaternoreniec.Location = new System.Drawing.Point(60, 77);
            this.lblpaternoreniec.Name = "lblpaternoreniec";
            this.lblpaternoreniec.Size = new System.Drawing.Size(257, 20);
            this.lblpaternoreniec.TabIndex = 89;
            // 
            // lblnombrereniec
            // 
            this.lblnombrereniec.BackColor = System.Drawing.Color.White;
            this.lblnombrereniec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblnombrereniec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnombrereniec.ForeColor = System.Drawing.Color.Black;
            this.lblnombrereniec.Location = new System.Drawing.Point(60, 123);
            this.lblnombrereniec.Name = "lblnombrereniec";
            this.lblnombrereniec.Size = new System.Drawing.Size(257, 22);
            this.lblnombrereniec.TabIndex = 91;
            // 
            // lblmaternoreniec
            // 
            this.lblmaternoreniec.BackColor = System.Drawing.Color.White;
            this.lblmaternoreniec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblmaternoreniec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmaternoreniec.ForeColor = System.Drawing.Color.Black;
            this.lblmaternoreniec.Location = new System.Drawing.Point(60, 99);
            this.lblmaternoreniec.Name = "lblmaternoreniec";
            this.lblmaternoreniec.Size = new System.Drawing.Size(257, 22);
            this.lblmaternoreniec.TabIndex = 90;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Desktop;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 21);
            this.label1.TabIndex = 95;
            this.label1.Text = "Nro DNI";
            // 
            // FrmTestinOblevan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 456);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblpaternoreniec);
            this.Controls.Add(this.lblnombrereniec);
            this.Controls.Add(this.lblmaternoreniec);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ctlNumeroDocumento);
            this.Name = "FrmTestinOblevan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Testear Conexion OBLEVAN";
            this.Load += new System.EventHandler(this.FrmTestinOblevan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public Texto ctlNumeroDocumento;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label32;
        public System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblpaternoreniec;
        private System.Windows.Forms.Label lblnombrereniec;
        private System.Windows.Forms.Label lblmaternoreniec;
        private System.Windows.Forms.Label label1;
    }
}
