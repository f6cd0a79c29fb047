namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmOrdenCobranza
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlFechaOrden = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlTP2 = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlAtencion = new System.Windows.Forms.Label();
            this.ctlfechPerma = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label14 = new System.Windows.Forms.Label();
            this.cmdVistaPrevia = new System.Windows.Forms.Button();
            this.lblOrdCobr = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlCodTipoPago = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.chkActivo = new System.Windows.Forms.CheckBox();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.ctlApellidos = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ctlImporte = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNacionalidad = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlNombres = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ctlMotivo = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlTipoMoneda = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label43 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.ctlFechaOrden);
            this.panel1.Controls.Add(this.ctlTP2);
            this.panel1.Controls.Add(this.ctlAtencion);
            this.panel1.Controls.Add(this.ctlfechPerma);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cmdVistaPrevia);
            this.panel1.Controls.Add(this.lblOrdCobr);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ctlCodTipoPago);
            this.panel1.Controls.Add(this.chkActivo);
            this.panel1.Controls.Add(this.cmdGrabar);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.ctlApellidos);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ctlImporte);
            this.panel1.Controls.Add(this.ctlNacionalidad);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.ctlNombres);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.ctlMotivo);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.ctlTipoMoneda);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmdCancelar);
            this.panel1.Controls.Add(this.cmdImprimir);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ctlTramite);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ForeColor = System.Drawing.Color.DarkBlue;
            this.panel1.Location = new System.Drawing.Point(-1, -4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 321);
            this.panel1.TabIndex = 0;
            // 
            // ctlFechaOrden
            // 
            this.ctlFechaOrden.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaOrden.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaOrden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaOrden.Location = new System.Drawing.Point(140, 249);
            this.ctlFechaOrden.Mask = "00/00/0000";
            this.ctlFechaOrden.Name = "ctlFechaOrden";
            this.ctlFechaOrden.Size = new System.Drawing.Size(81, 22);
            this.ctlFechaOrden.TabIndex = 133;
            this.ctlFechaOrden.ValidatingType = typeof(System.DateTime);
            this.ctlFechaOrden.Leave += new System.EventHandler(this.ctlFechaOrden_Leave);
            this.ctlFechaOrden.TextChanged += new System.EventHandler(this.ctlFechaOrden_TextChanged);
            // 
            // ctlTP2
            // 
            this.ctlTP2.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTP2.DisplayMember2 = null;
            this.ctlTP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTP2.ForeColor = System.Drawing.Color.DarkBlue;
            this.ctlTP2.FormattingEnabled = true;
            this.ctlTP2.Location = new System.Drawing.Point(141, 218);
            this.ctlTP2.Name = "ctlTP2";
            this.ctlTP2.Size = new System.Drawing.Size(206, 21);
            this.ctlTP2.TabIndex = 132;
            this.ctlTP2.SelectedIndexChanged += new System.EventHandler(this.ctlTP2_SelectedIndexChanged);
            // 
            // ctlAtencion
            // 
            this.ctlAtencion.AutoSize = true;
            this.ctlAtencion.ForeColor = System.Drawing.Color.Red;
            this.ctlAtencion.Location = new System.Drawing.Point(237, 254);
            this.ctlAtencion.Name = "ctlAtencion";
            this.ctlAtencion.Size = new System.Drawing.Size(257, 26);
            this.ctlAtencion.TabIndex = 131;
            this.ctlAtencion.Text = "NO PUEDE TENER ORDEN DE COBRANZA\r\nSIN  UNA PERSONA  PRE-SELECCIONADA";
            this.ctlAtencion.Visible = false;
            // 
            // ctlfechPerma
            // 
            this.ctlfechPerma.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlfechPerma.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlfechPerma.Location = new System.Drawing.Point(142, 285);
            this.ctlfechPerma.Mask = "00/00/0000";
            this.ctlfechPerma.Name = "ctlfechPerma";
            this.ctlfechPerma.ReadOnly = true;
            this.ctlfechPerma.Size = new System.Drawing.Size(79, 20);
            this.ctlfechPerma.TabIndex = 130;
            this.ctlfechPerma.ValidatingType = typeof(System.DateTime);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 289);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(122, 13);
            this.label14.TabIndex = 129;
            this.label14.Text = "Vcto. Permanencia :";
            // 
            // cmdVistaPrevia
            // 
            this.cmdVistaPrevia.BackColor = System.Drawing.SystemColors.Control;
            this.cmdVistaPrevia.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVistaPrevia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdVistaPrevia.Location = new System.Drawing.Point(518, 248);
            this.cmdVistaPrevia.Name = "cmdVistaPrevia";
            this.cmdVistaPrevia.Size = new System.Drawing.Size(98, 23);
            this.cmdVistaPrevia.TabIndex = 128;
            this.cmdVistaPrevia.Text = "Vista Previa";
            this.cmdVistaPrevia.UseVisualStyleBackColor = false;
            this.cmdVistaPrevia.Click += new System.EventHandler(this.cmdVistaPrevia_Click);
            // 
            // lblOrdCobr
            // 
            this.lblOrdCobr.AutoSize = true;
            this.lblOrdCobr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrdCobr.Location = new System.Drawing.Point(588, 36);
            this.lblOrdCobr.Name = "lblOrdCobr";
            this.lblOrdCobr.Size = new System.Drawing.Size(21, 13);
            this.lblOrdCobr.TabIndex = 127;
            this.lblOrdCobr.Text = "<>";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(557, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 126;
            this.label13.Text = "Nº :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 222);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 125;
            this.label3.Text = "Tipo de Pago :";
            // 
            // ctlCodTipoPago
            // 
            this.ctlCodTipoPago.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodTipoPago.DisplayMember2 = null;
            this.ctlCodTipoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodTipoPago.ForeColor = System.Drawing.Color.DarkBlue;
            this.ctlCodTipoPago.FormattingEnabled = true;
            this.ctlCodTipoPago.Location = new System.Drawing.Point(141, 218);
            this.ctlCodTipoPago.Name = "ctlCodTipoPago";
            this.ctlCodTipoPago.Size = new System.Drawing.Size(101, 21);
            this.ctlCodTipoPago.TabIndex = 124;
            this.ctlCodTipoPago.Visible = false;
            this.ctlCodTipoPago.SelectedIndexChanged += new System.EventHandler(this.ctlCodTipoPago_SelectedIndexChanged);
            this.ctlCodTipoPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodTipoPago_KeyDown);
            // 
            // chkActivo
            // 
            this.chkActivo.AutoSize = true;
            this.chkActivo.Checked = true;
            this.chkActivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkActivo.Location = new System.Drawing.Point(540, 153);
            this.chkActivo.Name = "chkActivo";
            this.chkActivo.Size = new System.Drawing.Size(71, 17);
            this.chkActivo.TabIndex = 123;
            this.chkActivo.Text = "ACTIVO";
            this.chkActivo.UseVisualStyleBackColor = true;
            this.chkActivo.Visible = false;
            this.chkActivo.CheckedChanged += new System.EventHandler(this.chkActivo_CheckedChanged);
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabar.Location = new System.Drawing.Point(518, 286);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(98, 23);
            this.cmdGrabar.TabIndex = 122;
            this.cmdGrabar.Text = "Grabar";
            this.cmdGrabar.UseVisualStyleBackColor = false;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 13);
            this.label12.TabIndex = 121;
            this.label12.Text = "Apellidos :";
            // 
            // ctlApellidos
            // 
            this.ctlApellidos.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlApellidos.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlApellidos.Comment = "";
            this.ctlApellidos.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlApellidos.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlApellidos.Location = new System.Drawing.Point(142, 100);
            this.ctlApellidos.Name = "ctlApellidos";
            this.ctlApellidos.ReadOnly = true;
            this.ctlApellidos.Size = new System.Drawing.Size(361, 20);
            this.ctlApellidos.TabIndex = 120;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(533, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(205, 17);
            this.label11.TabIndex = 119;
            this.label11.Text = "- ORDEN DE COBRANZA  -";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(-2, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(749, 13);
            this.label6.TabIndex = 118;
            this.label6.Text = "__________________________________________________________________________________________________________";
            // 
            // ctlImporte
            // 
            this.ctlImporte.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlImporte.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlImporte.Comment = "";
            this.ctlImporte.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlImporte.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlImporte.Location = new System.Drawing.Point(604, 74);
            this.ctlImporte.Name = "ctlImporte";
            this.ctlImporte.ReadOnly = true;
            this.ctlImporte.Size = new System.Drawing.Size(118, 20);
            this.ctlImporte.TabIndex = 117;
            this.ctlImporte.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Decimal;
            // 
            // ctlNacionalidad
            // 
            this.ctlNacionalidad.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlNacionalidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNacionalidad.Comment = "";
            this.ctlNacionalidad.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNacionalidad.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNacionalidad.Location = new System.Drawing.Point(143, 129);
            this.ctlNacionalidad.Name = "ctlNacionalidad";
            this.ctlNacionalidad.ReadOnly = true;
            this.ctlNacionalidad.Size = new System.Drawing.Size(161, 20);
            this.ctlNacionalidad.TabIndex = 116;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 132);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 13);
            this.label10.TabIndex = 115;
            this.label10.Text = "Nacionalidad :";
            // 
            // ctlNombres
            // 
            this.ctlNombres.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlNombres.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNombres.Comment = "";
            this.ctlNombres.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNombres.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNombres.Location = new System.Drawing.Point(144, 72);
            this.ctlNombres.Name = "ctlNombres";
            this.ctlNombres.ReadOnly = true;
            this.ctlNombres.Size = new System.Drawing.Size(361, 20);
            this.ctlNombres.TabIndex = 114;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 113;
            this.label9.Text = "Nombres :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(13, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(372, 13);
            this.label8.TabIndex = 112;
            this.label8.Text = "OFICINA NACIONAL EJEMPLO";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(44, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(306, 25);
            this.label7.TabIndex = 111;
            this.label7.Text = "ENTIDAD GUBERNAMENTAL EJEMPLO";
            // 
            // ctlMotivo
            // 
            this.ctlMotivo.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlMotivo.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlMotivo.Comment = "";
            this.ctlMotivo.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlMotivo.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlMotivo.Location = new System.Drawing.Point(143, 189);
            this.ctlMotivo.Name = "ctlMotivo";
            this.ctlMotivo.ReadOnly = true;
            this.ctlMotivo.Size = new System.Drawing.Size(360, 20);
            this.ctlMotivo.TabIndex = 109;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 13);
            this.label5.TabIndex = 108;
            this.label5.Text = "Nombre de Trámite :";
            // 
            // ctlTipoMoneda
            // 
            this.ctlTipoMoneda.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoMoneda.DisplayMember2 = null;
            this.ctlTipoMoneda.FormattingEnabled = true;
            this.ctlTipoMoneda.Items.AddRange(new object[] {
            "DOLARES",
            "SOLES   "});
            this.ctlTipoMoneda.Location = new System.Drawing.Point(604, 112);
            this.ctlTipoMoneda.Name = "ctlTipoMoneda";
            this.ctlTipoMoneda.Size = new System.Drawing.Size(89, 21);
            this.ctlTipoMoneda.TabIndex = 107;
            this.ctlTipoMoneda.Text = "DOLARES";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(537, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "Moneda :";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancelar.Location = new System.Drawing.Point(634, 286);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(86, 23);
            this.cmdCancelar.TabIndex = 103;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = false;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdImprimir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdImprimir.Location = new System.Drawing.Point(634, 248);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(86, 23);
            this.cmdImprimir.TabIndex = 102;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 254);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 76;
            this.label2.Text = "Fecha:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(539, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 75;
            this.label1.Text = "MONTO:";
            // 
            // ctlTramite
            // 
            this.ctlTramite.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTramite.Comment = "";
            this.ctlTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTramite.Location = new System.Drawing.Point(143, 159);
            this.ctlTramite.Name = "ctlTramite";
            this.ctlTramite.ReadOnly = true;
            this.ctlTramite.Size = new System.Drawing.Size(161, 20);
            this.ctlTramite.TabIndex = 64;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(13, 162);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(75, 13);
            this.label43.TabIndex = 63;
            this.label43.Text = "Nº Trámite :";
            // 
            // FrmOrdenCobranza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.ClientSize = new System.Drawing.Size(743, 316);
            this.Controls.Add(this.panel1);
            this.Name = "FrmOrdenCobranza";
            this.Text = "Orden de Cobranza";
            this.Load += new System.EventHandler(this.FrmOrdenCobranza_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Comun.Texto ctlTramite;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdCancelar;
        private System.Windows.Forms.Button cmdImprimir;
        private Comun.Combox ctlTipoMoneda;
        private System.Windows.Forms.Label label4;
        private Comun.Texto ctlMotivo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Comun.Texto ctlImporte;
        private Comun.Texto ctlNacionalidad;
        private System.Windows.Forms.Label label10;
        private Comun.Texto ctlNombres;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Comun.Texto ctlApellidos;
        private System.Windows.Forms.Button cmdGrabar;
        private System.Windows.Forms.CheckBox chkActivo;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlCodTipoPago;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblOrdCobr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button cmdVistaPrevia;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlfechPerma;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label ctlAtencion;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlTP2;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaOrden;
    }
}
