using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmPagoTramiteMant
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
            this.cmdBusTip = new System.Windows.Forms.Button();
            this.ctlDesTipoPago = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctlComentario = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ctlTitulo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlInicial = new System.Windows.Forms.CheckBox();
            this.ctlResidencia = new Combox();
            this.ctlImporte = new Texto();
            this.ctlMoneda = new Combox();
            this.ctlIdTipoPago = new Texto();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdBusTip
            // 
            this.cmdBusTip.Location = new System.Drawing.Point(27, 65);
            this.cmdBusTip.Name = "cmdBusTip";
            this.cmdBusTip.Size = new System.Drawing.Size(79, 22);
            this.cmdBusTip.TabIndex = 2;
            this.cmdBusTip.TabStop = false;
            this.cmdBusTip.Text = "Tipo Pago...";
            this.cmdBusTip.UseVisualStyleBackColor = true;
            this.cmdBusTip.Click += new System.EventHandler(this.cmdBusTip_Click);
            // 
            // ctlDesTipoPago
            // 
            this.ctlDesTipoPago.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDesTipoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDesTipoPago.ForeColor = System.Drawing.Color.Black;
            this.ctlDesTipoPago.Location = new System.Drawing.Point(183, 67);
            this.ctlDesTipoPago.Name = "ctlDesTipoPago";
            this.ctlDesTipoPago.Size = new System.Drawing.Size(232, 21);
            this.ctlDesTipoPago.TabIndex = 4;
            this.ctlDesTipoPago.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.ctlComentario);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.ctlTitulo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(430, 40);
            this.panel3.TabIndex = 0;
            // 
            // ctlComentario
            // 
            this.ctlComentario.AutoSize = true;
            this.ctlComentario.Location = new System.Drawing.Point(44, 20);
            this.ctlComentario.Name = "ctlComentario";
            this.ctlComentario.Size = new System.Drawing.Size(290, 13);
            this.ctlComentario.TabIndex = 1;
            this.ctlComentario.Text = "Ingrese los Datos y Registre un Nuevo Pago para el Trámite";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.MONEY09D;
            this.pictureBox3.Location = new System.Drawing.Point(12, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(26, 25);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // ctlTitulo
            // 
            this.ctlTitulo.AutoSize = true;
            this.ctlTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTitulo.Location = new System.Drawing.Point(44, 7);
            this.ctlTitulo.Name = "ctlTitulo";
            this.ctlTitulo.Size = new System.Drawing.Size(180, 13);
            this.ctlTitulo.TabIndex = 0;
            this.ctlTitulo.Text = "<Registrar Pago para Trámite>";
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(0, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(448, 2);
            this.label5.TabIndex = 1;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Location = new System.Drawing.Point(340, 248);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 23);
            this.cmdCerrar.TabIndex = 14;
            this.cmdCerrar.Text = "Cancelar";
            this.cmdCerrar.UseVisualStyleBackColor = true;
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGrabar.Location = new System.Drawing.Point(259, 248);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(75, 23);
            this.cmdGrabar.TabIndex = 13;
            this.cmdGrabar.Text = "Aceptar";
            this.cmdGrabar.UseVisualStyleBackColor = true;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(-2, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(448, 2);
            this.label1.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 99);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Moneda :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Importe :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Tipo Residencia :";
            // 
            // ctlInicial
            // 
            this.ctlInicial.AutoSize = true;
            this.ctlInicial.Location = new System.Drawing.Point(129, 189);
            this.ctlInicial.Name = "ctlInicial";
            this.ctlInicial.Size = new System.Drawing.Size(136, 17);
            this.ctlInicial.TabIndex = 11;
            this.ctlInicial.Text = "Pago Inicial del Trámite";
            this.ctlInicial.UseVisualStyleBackColor = true;
            this.ctlInicial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlInicial_KeyDown);
            // 
            // ctlResidencia
            // 
            this.ctlResidencia.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlResidencia.DisplayMember2 = null;
            this.ctlResidencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlResidencia.FormattingEnabled = true;
            this.ctlResidencia.Items.AddRange(new object[] {
            "R - Residente",
            "T - Temporal",
            "I - Inmigrante",
            "G - General (Todos)"});
            this.ctlResidencia.Location = new System.Drawing.Point(129, 154);
            this.ctlResidencia.Name = "ctlResidencia";
            this.ctlResidencia.Size = new System.Drawing.Size(110, 21);
            this.ctlResidencia.TabIndex = 10;
            // 
            // ctlImporte
            // 
            this.ctlImporte.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlImporte.Comment = "";
            this.ctlImporte.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlImporte.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlImporte.Location = new System.Drawing.Point(129, 126);
            this.ctlImporte.MaxLength = 10;
            this.ctlImporte.Name = "ctlImporte";
            this.ctlImporte.Size = new System.Drawing.Size(110, 20);
            this.ctlImporte.TabIndex = 8;
            this.ctlImporte.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctlImporte.TipoContenido = TipoContenidoEmum.Numeros;
            // 
            // ctlMoneda
            // 
            this.ctlMoneda.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlMoneda.DisplayMember2 = null;
            this.ctlMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlMoneda.FormattingEnabled = true;
            this.ctlMoneda.Location = new System.Drawing.Point(129, 96);
            this.ctlMoneda.Name = "ctlMoneda";
            this.ctlMoneda.Size = new System.Drawing.Size(110, 21);
            this.ctlMoneda.TabIndex = 6;
            // 
            // ctlIdTipoPago
            // 
            this.ctlIdTipoPago.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlIdTipoPago.Comment = "";
            this.ctlIdTipoPago.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlIdTipoPago.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlIdTipoPago.Location = new System.Drawing.Point(129, 67);
            this.ctlIdTipoPago.MaxLength = 4;
            this.ctlIdTipoPago.Name = "ctlIdTipoPago";
            this.ctlIdTipoPago.Size = new System.Drawing.Size(52, 20);
            this.ctlIdTipoPago.TabIndex = 3;
            this.ctlIdTipoPago.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ctlIdTipoPago.TipoContenido = TipoContenidoEmum.SoloNumeros;
            this.ctlIdTipoPago.TextChanged += new System.EventHandler(this.ctlIdTipoPago_TextChanged);
            // 
            // FrmPagoTramiteMant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCerrar;
            this.ClientSize = new System.Drawing.Size(430, 289);
            this.Controls.Add(this.ctlInicial);
            this.Controls.Add(this.ctlResidencia);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ctlImporte);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ctlMoneda);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.cmdGrabar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ctlDesTipoPago);
            this.Controls.Add(this.ctlIdTipoPago);
            this.Controls.Add(this.cmdBusTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPagoTramiteMant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registrar Pago para Trámite";
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button cmdBusTip;
        private Texto ctlIdTipoPago;
        public System.Windows.Forms.Label ctlDesTipoPago;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label ctlComentario;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Label ctlTitulo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button cmdGrabar;
        private System.Windows.Forms.Label label1;
        private Combox ctlMoneda;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Texto ctlImporte;
        private System.Windows.Forms.Label label4;
        private Combox ctlResidencia;
        private System.Windows.Forms.CheckBox ctlInicial;
    }
}
