namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmSustentoResol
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
            this.components = new System.ComponentModel.Container();
            this.Informe = new System.Windows.Forms.Panel();
            this.lblResultado = new System.Windows.Forms.Label();
            this.ctlSustento = new System.Windows.Forms.TextBox();
            this.grupoDatos = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNumeroTramite = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.NumrResolucion = new System.Windows.Forms.Label();
            this.grupoBeneficiario = new System.Windows.Forms.GroupBox();
            this.lblCodCalNueva = new System.Windows.Forms.Label();
            this.lblCodCalActual = new System.Windows.Forms.Label();
            this.lblDescCalNueva = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.lblNacionalidad = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblFecNac = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblDescCalActual = new System.Windows.Forms.Label();
            this.lblNombres = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdGuardar = new System.Windows.Forms.Button();
            this.cmdSalir = new System.Windows.Forms.Button();
            this.ctlNroInterno = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFechaEnvio = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecEmision = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlNroResolucion = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.documentoAdjuntoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Informe.SuspendLayout();
            this.grupoDatos.SuspendLayout();
            this.grupoBeneficiario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentoAdjuntoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Informe
            // 
            this.Informe.BackColor = System.Drawing.SystemColors.Control;
            this.Informe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Informe.Controls.Add(this.lblResultado);
            this.Informe.Controls.Add(this.ctlSustento);
            this.Informe.Controls.Add(this.grupoDatos);
            this.Informe.Controls.Add(this.grupoBeneficiario);
            this.Informe.Controls.Add(this.label2);
            this.Informe.Controls.Add(this.cmdGuardar);
            this.Informe.Controls.Add(this.cmdSalir);
            this.Informe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Informe.Location = new System.Drawing.Point(3, 2);
            this.Informe.Name = "Informe";
            this.Informe.Size = new System.Drawing.Size(667, 555);
            this.Informe.TabIndex = 0;
            // 
            // lblResultado
            // 
            this.lblResultado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultado.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResultado.Location = new System.Drawing.Point(19, 517);
            this.lblResultado.Name = "lblResultado";
            this.lblResultado.Size = new System.Drawing.Size(249, 26);
            this.lblResultado.TabIndex = 59;
            this.lblResultado.Click += new System.EventHandler(this.lblResultado_Click);
            // 
            // ctlSustento
            // 
            this.ctlSustento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlSustento.Location = new System.Drawing.Point(7, 191);
            this.ctlSustento.MaxLength = 13970;
            this.ctlSustento.Multiline = true;
            this.ctlSustento.Name = "ctlSustento";
            this.ctlSustento.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlSustento.Size = new System.Drawing.Size(649, 318);
            this.ctlSustento.TabIndex = 5;
            // 
            // grupoDatos
            // 
            this.grupoDatos.Controls.Add(this.ctlNroInterno);
            this.grupoDatos.Controls.Add(this.label5);
            this.grupoDatos.Controls.Add(this.lblNumeroTramite);
            this.grupoDatos.Controls.Add(this.ctlFechaEnvio);
            this.grupoDatos.Controls.Add(this.ctlFecEmision);
            this.grupoDatos.Controls.Add(this.ctlNroResolucion);
            this.grupoDatos.Controls.Add(this.label4);
            this.grupoDatos.Controls.Add(this.label8);
            this.grupoDatos.Controls.Add(this.label11);
            this.grupoDatos.Controls.Add(this.NumrResolucion);
            this.grupoDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoDatos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoDatos.Location = new System.Drawing.Point(60, 6);
            this.grupoDatos.Name = "grupoDatos";
            this.grupoDatos.Size = new System.Drawing.Size(218, 152);
            this.grupoDatos.TabIndex = 10;
            this.grupoDatos.TabStop = false;
            this.grupoDatos.Text = "Datos Generales";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(5, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 80;
            this.label5.Text = "Nº Expediente";
            // 
            // lblNumeroTramite
            // 
            this.lblNumeroTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNumeroTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNumeroTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroTramite.ForeColor = System.Drawing.Color.DimGray;
            this.lblNumeroTramite.Location = new System.Drawing.Point(87, 42);
            this.lblNumeroTramite.Name = "lblNumeroTramite";
            this.lblNumeroTramite.Size = new System.Drawing.Size(100, 18);
            this.lblNumeroTramite.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(5, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 51;
            this.label4.Text = "Fecha Envio";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(5, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 50;
            this.label8.Text = "Fecha Emisión";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(5, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 13);
            this.label11.TabIndex = 47;
            this.label11.Text = "Nº de Tram.:";
            // 
            // NumrResolucion
            // 
            this.NumrResolucion.AutoSize = true;
            this.NumrResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumrResolucion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.NumrResolucion.Location = new System.Drawing.Point(5, 22);
            this.NumrResolucion.Name = "NumrResolucion";
            this.NumrResolucion.Size = new System.Drawing.Size(78, 13);
            this.NumrResolucion.TabIndex = 10;
            this.NumrResolucion.Text = "Nº Resolución:";
            // 
            // grupoBeneficiario
            // 
            this.grupoBeneficiario.Controls.Add(this.lblCodCalNueva);
            this.grupoBeneficiario.Controls.Add(this.lblCodCalActual);
            this.grupoBeneficiario.Controls.Add(this.lblDescCalNueva);
            this.grupoBeneficiario.Controls.Add(this.label);
            this.grupoBeneficiario.Controls.Add(this.lblNacionalidad);
            this.grupoBeneficiario.Controls.Add(this.label20);
            this.grupoBeneficiario.Controls.Add(this.lblFecNac);
            this.grupoBeneficiario.Controls.Add(this.label17);
            this.grupoBeneficiario.Controls.Add(this.lblDescCalActual);
            this.grupoBeneficiario.Controls.Add(this.lblNombres);
            this.grupoBeneficiario.Controls.Add(this.label9);
            this.grupoBeneficiario.Controls.Add(this.label1);
            this.grupoBeneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoBeneficiario.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoBeneficiario.Location = new System.Drawing.Point(323, 6);
            this.grupoBeneficiario.Name = "grupoBeneficiario";
            this.grupoBeneficiario.Size = new System.Drawing.Size(299, 152);
            this.grupoBeneficiario.TabIndex = 2;
            this.grupoBeneficiario.TabStop = false;
            this.grupoBeneficiario.Text = "Datos del Beneficiario";
            // 
            // lblCodCalNueva
            // 
            this.lblCodCalNueva.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCodCalNueva.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCodCalNueva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodCalNueva.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodCalNueva.Location = new System.Drawing.Point(89, 112);
            this.lblCodCalNueva.Name = "lblCodCalNueva";
            this.lblCodCalNueva.Size = new System.Drawing.Size(56, 20);
            this.lblCodCalNueva.TabIndex = 4;
            this.lblCodCalNueva.Text = "WWWW";
            // 
            // lblCodCalActual
            // 
            this.lblCodCalActual.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCodCalActual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCodCalActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodCalActual.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodCalActual.Location = new System.Drawing.Point(89, 80);
            this.lblCodCalActual.Name = "lblCodCalActual";
            this.lblCodCalActual.Size = new System.Drawing.Size(57, 20);
            this.lblCodCalActual.TabIndex = 3;
            // 
            // lblDescCalNueva
            // 
            this.lblDescCalNueva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescCalNueva.ForeColor = System.Drawing.Color.Navy;
            this.lblDescCalNueva.Location = new System.Drawing.Point(151, 111);
            this.lblDescCalNueva.Name = "lblDescCalNueva";
            this.lblDescCalNueva.Size = new System.Drawing.Size(138, 28);
            this.lblDescCalNueva.TabIndex = 76;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label.Location = new System.Drawing.Point(6, 114);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(80, 13);
            this.label.TabIndex = 74;
            this.label.Text = "Cal. Mig. Nuev.";
            // 
            // lblNacionalidad
            // 
            this.lblNacionalidad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNacionalidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNacionalidad.ForeColor = System.Drawing.Color.DimGray;
            this.lblNacionalidad.Location = new System.Drawing.Point(89, 36);
            this.lblNacionalidad.Name = "lblNacionalidad";
            this.lblNacionalidad.Size = new System.Drawing.Size(201, 18);
            this.lblNacionalidad.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label20.Location = new System.Drawing.Point(6, 37);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 13);
            this.label20.TabIndex = 64;
            this.label20.Text = "Nacionalidad:";
            // 
            // lblFecNac
            // 
            this.lblFecNac.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFecNac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFecNac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecNac.ForeColor = System.Drawing.Color.DimGray;
            this.lblFecNac.Location = new System.Drawing.Point(89, 58);
            this.lblFecNac.Name = "lblFecNac";
            this.lblFecNac.Size = new System.Drawing.Size(103, 18);
            this.lblFecNac.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(6, 59);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(57, 13);
            this.label17.TabIndex = 62;
            this.label17.Text = "Fec. Nac.:";
            // 
            // lblDescCalActual
            // 
            this.lblDescCalActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescCalActual.ForeColor = System.Drawing.Color.Navy;
            this.lblDescCalActual.Location = new System.Drawing.Point(151, 79);
            this.lblDescCalActual.Name = "lblDescCalActual";
            this.lblDescCalActual.Size = new System.Drawing.Size(138, 28);
            this.lblDescCalActual.TabIndex = 61;
            // 
            // lblNombres
            // 
            this.lblNombres.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNombres.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombres.ForeColor = System.Drawing.Color.DimGray;
            this.lblNombres.Location = new System.Drawing.Point(89, 15);
            this.lblNombres.Name = "lblNombres";
            this.lblNombres.Size = new System.Drawing.Size(201, 18);
            this.lblNombres.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(5, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 55;
            this.label9.Text = "Cal. Mig. Actual";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Beneficiario";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(12, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(233, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "ESCRIBIR SUSTENTO CORRESPONDIENTE:";
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGuardar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGuardar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGuardar.Location = new System.Drawing.Point(452, 518);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(88, 26);
            this.cmdGuardar.TabIndex = 8;
            this.cmdGuardar.Text = "GRABAR";
            this.cmdGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdGuardar.UseVisualStyleBackColor = false;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSalir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSalir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSalir.Location = new System.Drawing.Point(566, 517);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(90, 26);
            this.cmdSalir.TabIndex = 9;
            this.cmdSalir.Text = "SALIR";
            this.cmdSalir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdSalir.UseVisualStyleBackColor = false;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // ctlNroInterno
            // 
            this.ctlNroInterno.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroInterno.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlNroInterno.Comment = "";
            this.ctlNroInterno.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroInterno.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNroInterno.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNroInterno.Location = new System.Drawing.Point(87, 63);
            this.ctlNroInterno.Name = "ctlNroInterno";
            this.ctlNroInterno.Size = new System.Drawing.Size(100, 20);
            this.ctlNroInterno.TabIndex = 2;
            this.ctlNroInterno.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Alfanumerico;
            // 
            // ctlFechaEnvio
            // 
            this.ctlFechaEnvio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFechaEnvio.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlFechaEnvio.Enabled = false;
            this.ctlFechaEnvio.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFechaEnvio.Location = new System.Drawing.Point(87, 108);
            this.ctlFechaEnvio.Mask = "00/00/0000";
            this.ctlFechaEnvio.Name = "ctlFechaEnvio";
            this.ctlFechaEnvio.Size = new System.Drawing.Size(76, 20);
            this.ctlFechaEnvio.TabIndex = 4;
            this.ctlFechaEnvio.ValidatingType = typeof(System.DateTime);
            this.ctlFechaEnvio.Validating += new System.ComponentModel.CancelEventHandler(this.ctlFechaEnvio_Validating);
            // 
            // ctlFecEmision
            // 
            this.ctlFecEmision.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecEmision.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlFecEmision.Enabled = false;
            this.ctlFecEmision.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecEmision.Location = new System.Drawing.Point(87, 85);
            this.ctlFecEmision.Mask = "00/00/0000";
            this.ctlFecEmision.Name = "ctlFecEmision";
            this.ctlFecEmision.ReadOnly = true;
            this.ctlFecEmision.Size = new System.Drawing.Size(76, 20);
            this.ctlFecEmision.TabIndex = 3;
            this.ctlFecEmision.ValidatingType = typeof(System.DateTime);
            // 
            // ctlNroResolucion
            // 
            this.ctlNroResolucion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroResolucion.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlNroResolucion.Comment = "";
            this.ctlNroResolucion.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroResolucion.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroResolucion.Enabled = false;
            this.ctlNroResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNroResolucion.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNroResolucion.Location = new System.Drawing.Point(87, 19);
            this.ctlNroResolucion.Name = "ctlNroResolucion";
            this.ctlNroResolucion.ReadOnly = true;
            this.ctlNroResolucion.Size = new System.Drawing.Size(100, 20);
            this.ctlNroResolucion.TabIndex = 0;
            this.ctlNroResolucion.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Alfanumerico;
            this.ctlNroResolucion.Validating += new System.ComponentModel.CancelEventHandler(this.ctlNroInforme_Validating);
            // 
            // documentoAdjuntoBindingSource
            // 
            this.documentoAdjuntoBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.DocumentoAdjunto);
            // 
            // personaBindingSource
            // 
            this.personaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Persona);
            // 
            // FrmSustentoResol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(673, 561);
            this.Controls.Add(this.Informe);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmSustentoResol";
            this.ShowInTaskbar = false;
            this.Text = "Sustento Resolución";
            this.Load += new System.EventHandler(this.FrmInforme_Load);
            this.Informe.ResumeLayout(false);
            this.Informe.PerformLayout();
            this.grupoDatos.ResumeLayout(false);
            this.grupoDatos.PerformLayout();
            this.grupoBeneficiario.ResumeLayout(false);
            this.grupoBeneficiario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentoAdjuntoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel Informe;
        private System.Windows.Forms.GroupBox grupoBeneficiario;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblFecNac;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblDescCalActual;
        private System.Windows.Forms.Label lblNombres;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grupoDatos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label NumrResolucion;
        private System.Windows.Forms.Label lblNacionalidad;
        private System.Windows.Forms.Label lblDescCalNueva;
        private System.Windows.Forms.Label label;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroResolucion;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecEmision;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaEnvio;
        private System.Windows.Forms.Label lblNumeroTramite;
        private System.Windows.Forms.Label lblCodCalNueva;
        private System.Windows.Forms.Label lblCodCalActual;
        private System.Windows.Forms.BindingSource documentoAdjuntoBindingSource;
        private System.Windows.Forms.Label label5;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroInterno;
        private System.Windows.Forms.Button cmdSalir;
        private System.Windows.Forms.Button cmdGuardar;
        private System.Windows.Forms.TextBox ctlSustento;
        private System.Windows.Forms.BindingSource personaBindingSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblResultado;
    }
}
