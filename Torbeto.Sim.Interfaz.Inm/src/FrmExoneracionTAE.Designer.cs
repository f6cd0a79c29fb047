namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmExoneracionTAE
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabExoTAE = new System.Windows.Forms.TabControl();
            this.PageRegistro = new System.Windows.Forms.TabPage();
            this.grupoHolograma = new System.Windows.Forms.GroupBox();
            this.chkConstanciaPTA = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlAnoExo = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlNroHolograma = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label7 = new System.Windows.Forms.Label();
            this.grupoDatosGenerales = new System.Windows.Forms.GroupBox();
            this.cmbMotivoExo = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label12 = new System.Windows.Forms.Label();
            this.grupoCE = new System.Windows.Forms.GroupBox();
            this.ctlNumCE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label10 = new System.Windows.Forms.Label();
            this.ctlFecExp = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecInscrip = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecVctoRes = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFecCad = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.label86 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.UT = new Torbeto.Sim.Interfaz.Inm.UserTramite();
            this.PageEtapa = new System.Windows.Forms.TabPage();
            this.UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.PagePago = new System.Windows.Forms.TabPage();
            this.girdPagosETA = new System.Windows.Forms.DataGridView();
            this.numeroCarnetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.anoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exoneradoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nroHologramaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMonedaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCarnetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PagosOldETAbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.UB = new Torbeto.Sim.Interfaz.Inm.UserBeneficiario();
            this.UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabExoTAE.SuspendLayout();
            this.PageRegistro.SuspendLayout();
            this.grupoHolograma.SuspendLayout();
            this.grupoDatosGenerales.SuspendLayout();
            this.grupoCE.SuspendLayout();
            this.PageEtapa.SuspendLayout();
            this.PagePago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.girdPagosETA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosOldETAbindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.cmdDocumentosAdjuntos);
            this.panel1.Controls.Add(this.cmdHojaRuta);
            this.panel1.Location = new System.Drawing.Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(782, 529);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tabExoTAE);
            this.panel2.Location = new System.Drawing.Point(-1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 489);
            this.panel2.TabIndex = 56;
            // 
            // tabExoTAE
            // 
            this.tabExoTAE.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabExoTAE.Controls.Add(this.PageRegistro);
            this.tabExoTAE.Controls.Add(this.PageEtapa);
            this.tabExoTAE.Controls.Add(this.PagePago);
            this.tabExoTAE.Location = new System.Drawing.Point(2, 0);
            this.tabExoTAE.Name = "tabExoTAE";
            this.tabExoTAE.SelectedIndex = 0;
            this.tabExoTAE.Size = new System.Drawing.Size(777, 488);
            this.tabExoTAE.TabIndex = 2;
            this.tabExoTAE.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabExoTAE_Selecting);
            // 
            // PageRegistro
            // 
            this.PageRegistro.BackColor = System.Drawing.SystemColors.Control;
            this.PageRegistro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageRegistro.Controls.Add(this.UB);
            this.PageRegistro.Controls.Add(this.grupoHolograma);
            this.PageRegistro.Controls.Add(this.grupoDatosGenerales);
            this.PageRegistro.Controls.Add(this.grupoCE);
            this.PageRegistro.Controls.Add(this.UT);
            this.PageRegistro.Location = new System.Drawing.Point(4, 25);
            this.PageRegistro.Name = "PageRegistro";
            this.PageRegistro.Padding = new System.Windows.Forms.Padding(3);
            this.PageRegistro.Size = new System.Drawing.Size(769, 459);
            this.PageRegistro.TabIndex = 3;
            this.PageRegistro.Text = "Exoneración TAE";
            // 
            // grupoHolograma
            // 
            this.grupoHolograma.BackColor = System.Drawing.SystemColors.Control;
            this.grupoHolograma.Controls.Add(this.chkConstanciaPTA);
            this.grupoHolograma.Controls.Add(this.label3);
            this.grupoHolograma.Controls.Add(this.label2);
            this.grupoHolograma.Controls.Add(this.ctlAnoExo);
            this.grupoHolograma.Controls.Add(this.label1);
            this.grupoHolograma.Controls.Add(this.ctlNroHolograma);
            this.grupoHolograma.Controls.Add(this.label7);
            this.grupoHolograma.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoHolograma.Location = new System.Drawing.Point(372, 153);
            this.grupoHolograma.Name = "grupoHolograma";
            this.grupoHolograma.Size = new System.Drawing.Size(390, 90);
            this.grupoHolograma.TabIndex = 94;
            this.grupoHolograma.TabStop = false;
            this.grupoHolograma.Text = "Constancia";
            // 
            // chkConstanciaPTA
            // 
            this.chkConstanciaPTA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConstanciaPTA.ForeColor = System.Drawing.Color.Maroon;
            this.chkConstanciaPTA.Location = new System.Drawing.Point(233, 56);
            this.chkConstanciaPTA.Name = "chkConstanciaPTA";
            this.chkConstanciaPTA.Size = new System.Drawing.Size(152, 24);
            this.chkConstanciaPTA.TabIndex = 36;
            this.chkConstanciaPTA.Text = "EMITIR CONSTANCIA";
            this.chkConstanciaPTA.UseVisualStyleBackColor = true;
            this.chkConstanciaPTA.CheckedChanged += new System.EventHandler(this.chkConstanciaPTA_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "Ejemplo:";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(70, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 18);
            this.label2.TabIndex = 34;
            this.label2.Text = "Nº de Holograma - Año";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ctlAnoExo
            // 
            this.ctlAnoExo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlAnoExo.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlAnoExo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlAnoExo.Comment = "";
            this.ctlAnoExo.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlAnoExo.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlAnoExo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlAnoExo.ForeColor = System.Drawing.Color.DimGray;
            this.ctlAnoExo.Location = new System.Drawing.Point(325, 20);
            this.ctlAnoExo.MaxLength = 4;
            this.ctlAnoExo.Name = "ctlAnoExo";
            this.ctlAnoExo.Size = new System.Drawing.Size(42, 21);
            this.ctlAnoExo.TabIndex = 33;
            this.ctlAnoExo.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numericos;
            this.ctlAnoExo.Validating += new System.ComponentModel.CancelEventHandler(this.ctlAnoExo_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(215, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Año de Exoneración :";
            // 
            // ctlNroHolograma
            // 
            this.ctlNroHolograma.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNroHolograma.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNroHolograma.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNroHolograma.Comment = "";
            this.ctlNroHolograma.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroHolograma.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroHolograma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNroHolograma.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNroHolograma.Location = new System.Drawing.Point(92, 20);
            this.ctlNroHolograma.MaxLength = 12;
            this.ctlNroHolograma.Name = "ctlNroHolograma";
            this.ctlNroHolograma.ReadOnly = true;
            this.ctlNroHolograma.Size = new System.Drawing.Size(112, 21);
            this.ctlNroHolograma.TabIndex = 31;
            this.ctlNroHolograma.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(9, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Nº. Holograma :";
            // 
            // grupoDatosGenerales
            // 
            this.grupoDatosGenerales.BackColor = System.Drawing.SystemColors.Control;
            this.grupoDatosGenerales.Controls.Add(this.cmbMotivoExo);
            this.grupoDatosGenerales.Controls.Add(this.label12);
            this.grupoDatosGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoDatosGenerales.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoDatosGenerales.Location = new System.Drawing.Point(372, 69);
            this.grupoDatosGenerales.Name = "grupoDatosGenerales";
            this.grupoDatosGenerales.Size = new System.Drawing.Size(390, 78);
            this.grupoDatosGenerales.TabIndex = 77;
            this.grupoDatosGenerales.TabStop = false;
            this.grupoDatosGenerales.Text = "Datos Generales";
            // 
            // cmbMotivoExo
            // 
            this.cmbMotivoExo.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbMotivoExo.DisplayMember2 = null;
            this.cmbMotivoExo.Enabled = false;
            this.cmbMotivoExo.FormattingEnabled = true;
            this.cmbMotivoExo.Location = new System.Drawing.Point(92, 37);
            this.cmbMotivoExo.Name = "cmbMotivoExo";
            this.cmbMotivoExo.Size = new System.Drawing.Size(180, 21);
            this.cmbMotivoExo.TabIndex = 74;
            this.cmbMotivoExo.Validating += new System.ComponentModel.CancelEventHandler(this.cmbMotivoExo_Validating);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.Location = new System.Drawing.Point(41, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 13);
            this.label12.TabIndex = 61;
            this.label12.Text = "Motivo :";
            // 
            // grupoCE
            // 
            this.grupoCE.BackColor = System.Drawing.SystemColors.Control;
            this.grupoCE.Controls.Add(this.ctlNumCE);
            this.grupoCE.Controls.Add(this.label10);
            this.grupoCE.Controls.Add(this.ctlFecExp);
            this.grupoCE.Controls.Add(this.ctlFecInscrip);
            this.grupoCE.Controls.Add(this.ctlFecVctoRes);
            this.grupoCE.Controls.Add(this.ctlFecCad);
            this.grupoCE.Controls.Add(this.label86);
            this.grupoCE.Controls.Add(this.label80);
            this.grupoCE.Controls.Add(this.label);
            this.grupoCE.Controls.Add(this.label83);
            this.grupoCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grupoCE.Location = new System.Drawing.Point(7, 230);
            this.grupoCE.Name = "grupoCE";
            this.grupoCE.Size = new System.Drawing.Size(355, 149);
            this.grupoCE.TabIndex = 76;
            this.grupoCE.TabStop = false;
            this.grupoCE.Text = "Datos Generales CE";
            // 
            // ctlNumCE
            // 
            this.ctlNumCE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNumCE.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumCE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumCE.Comment = "";
            this.ctlNumCE.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumCE.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumCE.ForeColor = System.Drawing.Color.DimGray;
            this.ctlNumCE.Location = new System.Drawing.Point(138, 16);
            this.ctlNumCE.MaxLength = 11;
            this.ctlNumCE.Name = "ctlNumCE";
            this.ctlNumCE.ReadOnly = true;
            this.ctlNumCE.Size = new System.Drawing.Size(83, 21);
            this.ctlNumCE.TabIndex = 102;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(38, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 101;
            this.label10.Text = "Número de C.E. :";
            // 
            // ctlFecExp
            // 
            this.ctlFecExp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecExp.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecExp.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecExp.Location = new System.Drawing.Point(138, 42);
            this.ctlFecExp.Mask = "00/00/0000";
            this.ctlFecExp.Name = "ctlFecExp";
            this.ctlFecExp.ReadOnly = true;
            this.ctlFecExp.Size = new System.Drawing.Size(83, 21);
            this.ctlFecExp.TabIndex = 100;
            this.ctlFecExp.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecInscrip
            // 
            this.ctlFecInscrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecInscrip.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecInscrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecInscrip.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecInscrip.Location = new System.Drawing.Point(138, 94);
            this.ctlFecInscrip.Mask = "00/00/0000";
            this.ctlFecInscrip.Name = "ctlFecInscrip";
            this.ctlFecInscrip.ReadOnly = true;
            this.ctlFecInscrip.Size = new System.Drawing.Size(83, 21);
            this.ctlFecInscrip.TabIndex = 99;
            this.ctlFecInscrip.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecVctoRes
            // 
            this.ctlFecVctoRes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecVctoRes.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecVctoRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecVctoRes.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecVctoRes.Location = new System.Drawing.Point(138, 68);
            this.ctlFecVctoRes.Mask = "00/00/0000";
            this.ctlFecVctoRes.Name = "ctlFecVctoRes";
            this.ctlFecVctoRes.ReadOnly = true;
            this.ctlFecVctoRes.Size = new System.Drawing.Size(83, 21);
            this.ctlFecVctoRes.TabIndex = 98;
            this.ctlFecVctoRes.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFecCad
            // 
            this.ctlFecCad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlFecCad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFecCad.ForeColor = System.Drawing.Color.DimGray;
            this.ctlFecCad.Location = new System.Drawing.Point(138, 120);
            this.ctlFecCad.Mask = "00/00/0000";
            this.ctlFecCad.Name = "ctlFecCad";
            this.ctlFecCad.ReadOnly = true;
            this.ctlFecCad.Size = new System.Drawing.Size(83, 21);
            this.ctlFecCad.TabIndex = 97;
            this.ctlFecCad.ValidatingType = typeof(System.DateTime);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(14, 124);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(112, 13);
            this.label86.TabIndex = 90;
            this.label86.Text = "Fecha de Caducidad :";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(14, 99);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(112, 13);
            this.label80.TabIndex = 86;
            this.label80.Text = "Fecha de Inscripción :";
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label.Location = new System.Drawing.Point(14, 72);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(112, 13);
            this.label.TabIndex = 84;
            this.label.Text = " Vcto. de Residencia :";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(28, 46);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(98, 13);
            this.label83.TabIndex = 74;
            this.label83.Text = "Fecha Expedición :";
            // 
            // UT
            // 
            this.UT.Garante = null;
            this.UT.Location = new System.Drawing.Point(7, 3);
            this.UT.MinimumSize = new System.Drawing.Size(743, 397);
            this.UT.MostrarAbandono = true;
            this.UT.MostrarDenegar = true;
            this.UT.MostrarDesestimiento = true;
            this.UT.MostrarNoPresentada = true;
            this.UT.Name = "UT";
            this.UT.Representante = null;
            this.UT.Size = new System.Drawing.Size(760, 452);
            this.UT.TabIndex = 96;
            this.UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE;
            this.UT.TramiteInm = null;
            this.UT.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
            this.UT.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
            this.UT.LimpiarControles += new Torbeto.Sim.Interfaz.Inm.UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
            this.UT.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
            // 
            // PageEtapa
            // 
            this.PageEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.PageEtapa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PageEtapa.Controls.Add(this.UE);
            this.PageEtapa.Location = new System.Drawing.Point(4, 25);
            this.PageEtapa.Name = "PageEtapa";
            this.PageEtapa.Padding = new System.Windows.Forms.Padding(3);
            this.PageEtapa.Size = new System.Drawing.Size(769, 459);
            this.PageEtapa.TabIndex = 4;
            this.PageEtapa.Text = "Etapas del Trámite";
            // 
            // UE
            // 
            this.UE.Agregado = null;
            this.UE.EtapaTramiteInm = null;
            this.UE.Garante = null;
            this.UE.GaranteTemp = null;
            this.UE.HabilitarGrabarEtapa = true;
            this.UE.HeightGrilla = 170;
            this.UE.IdCalidad = 0;
            this.UE.ListaEtapaTramite = null;
            this.UE.Location = new System.Drawing.Point(12, 6);
            this.UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.UE.MinimumSize = new System.Drawing.Size(743, 397);
            this.UE.MostrarGarante = false;
            this.UE.MostrarMensaje = false;
            this.UE.Name = "UE";
            this.UE.RepresentanteTemp = null;
            this.UE.Size = new System.Drawing.Size(743, 397);
            this.UE.TabIndex = 0;
            this.UE.TipoCalida = 0;
            this.UE.TipoTramite = 0;
            this.UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE;
            this.UE.TramiteInm = null;
            this.UE.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
            this.UE.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
            this.UE.TramiteInmDatos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.DatosTramiteInm(this.UE_TramiteInmDatos);
            this.UE.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
            this.UE.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
            this.UE.ValidarPagos += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.ValidarPagosRegistrados(this.UE_ValidarPagos);
            // 
            // PagePago
            // 
            this.PagePago.BackColor = System.Drawing.SystemColors.Control;
            this.PagePago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PagePago.Controls.Add(this.girdPagosETA);
            this.PagePago.Controls.Add(this.label18);
            this.PagePago.Controls.Add(this.label20);
            this.PagePago.Controls.Add(this.label28);
            this.PagePago.Controls.Add(this.UP);
            this.PagePago.Location = new System.Drawing.Point(4, 25);
            this.PagePago.Name = "PagePago";
            this.PagePago.Padding = new System.Windows.Forms.Padding(3);
            this.PagePago.Size = new System.Drawing.Size(769, 459);
            this.PagePago.TabIndex = 5;
            this.PagePago.Text = "Pagos";
            // 
            // girdPagosETA
            // 
            this.girdPagosETA.AllowUserToAddRows = false;
            this.girdPagosETA.AllowUserToDeleteRows = false;
            this.girdPagosETA.AllowUserToResizeRows = false;
            this.girdPagosETA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.girdPagosETA.AutoGenerateColumns = false;
            this.girdPagosETA.BackgroundColor = System.Drawing.SystemColors.Control;
            this.girdPagosETA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.girdPagosETA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numeroCarnetDataGridViewTextBoxColumn,
            this.anoPagoDataGridViewTextBoxColumn,
            this.exoneradoDataGridViewCheckBoxColumn,
            this.nroHologramaDataGridViewTextBoxColumn,
            this.importeDataGridViewTextBoxColumn1,
            this.numeroTramiteDataGridViewTextBoxColumn2,
            this.activoDataGridViewCheckBoxColumn1,
            this.idPagoDataGridViewTextBoxColumn,
            this.idMonedaDataGridViewTextBoxColumn1,
            this.idCarnetDataGridViewTextBoxColumn});
            this.girdPagosETA.DataSource = this.PagosOldETAbindingSource;
            this.girdPagosETA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.girdPagosETA.Location = new System.Drawing.Point(35, 251);
            this.girdPagosETA.MultiSelect = false;
            this.girdPagosETA.Name = "girdPagosETA";
            this.girdPagosETA.ReadOnly = true;
            this.girdPagosETA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.girdPagosETA.Size = new System.Drawing.Size(683, 141);
            this.girdPagosETA.TabIndex = 164;
            // 
            // numeroCarnetDataGridViewTextBoxColumn
            // 
            this.numeroCarnetDataGridViewTextBoxColumn.DataPropertyName = "NumeroCarnet";
            this.numeroCarnetDataGridViewTextBoxColumn.HeaderText = "N° de Carnet";
            this.numeroCarnetDataGridViewTextBoxColumn.Name = "numeroCarnetDataGridViewTextBoxColumn";
            this.numeroCarnetDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // anoPagoDataGridViewTextBoxColumn
            // 
            this.anoPagoDataGridViewTextBoxColumn.DataPropertyName = "AnoPago";
            this.anoPagoDataGridViewTextBoxColumn.HeaderText = " Pago Año";
            this.anoPagoDataGridViewTextBoxColumn.Name = "anoPagoDataGridViewTextBoxColumn";
            this.anoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // exoneradoDataGridViewCheckBoxColumn
            // 
            this.exoneradoDataGridViewCheckBoxColumn.DataPropertyName = "Exonerado";
            this.exoneradoDataGridViewCheckBoxColumn.HeaderText = "Exonerado";
            this.exoneradoDataGridViewCheckBoxColumn.Name = "exoneradoDataGridViewCheckBoxColumn";
            this.exoneradoDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // nroHologramaDataGridViewTextBoxColumn
            // 
            this.nroHologramaDataGridViewTextBoxColumn.DataPropertyName = "NroHolograma";
            this.nroHologramaDataGridViewTextBoxColumn.HeaderText = "N° Holograma";
            this.nroHologramaDataGridViewTextBoxColumn.Name = "nroHologramaDataGridViewTextBoxColumn";
            this.nroHologramaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // importeDataGridViewTextBoxColumn1
            // 
            this.importeDataGridViewTextBoxColumn1.DataPropertyName = "Importe";
            this.importeDataGridViewTextBoxColumn1.HeaderText = "Importe";
            this.importeDataGridViewTextBoxColumn1.Name = "importeDataGridViewTextBoxColumn1";
            this.importeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.importeDataGridViewTextBoxColumn1.Width = 70;
            // 
            // numeroTramiteDataGridViewTextBoxColumn2
            // 
            this.numeroTramiteDataGridViewTextBoxColumn2.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn2.Name = "numeroTramiteDataGridViewTextBoxColumn2";
            this.numeroTramiteDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // activoDataGridViewCheckBoxColumn1
            // 
            this.activoDataGridViewCheckBoxColumn1.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn1.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn1.Name = "activoDataGridViewCheckBoxColumn1";
            this.activoDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn1.Width = 70;
            // 
            // idPagoDataGridViewTextBoxColumn
            // 
            this.idPagoDataGridViewTextBoxColumn.DataPropertyName = "IdPago";
            this.idPagoDataGridViewTextBoxColumn.HeaderText = "IdPago";
            this.idPagoDataGridViewTextBoxColumn.Name = "idPagoDataGridViewTextBoxColumn";
            this.idPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPagoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idMonedaDataGridViewTextBoxColumn1
            // 
            this.idMonedaDataGridViewTextBoxColumn1.DataPropertyName = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn1.HeaderText = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn1.Name = "idMonedaDataGridViewTextBoxColumn1";
            this.idMonedaDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idMonedaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // idCarnetDataGridViewTextBoxColumn
            // 
            this.idCarnetDataGridViewTextBoxColumn.DataPropertyName = "IdCarnet";
            this.idCarnetDataGridViewTextBoxColumn.HeaderText = "IdCarnet";
            this.idCarnetDataGridViewTextBoxColumn.Name = "idCarnetDataGridViewTextBoxColumn";
            this.idCarnetDataGridViewTextBoxColumn.ReadOnly = true;
            this.idCarnetDataGridViewTextBoxColumn.Visible = false;
            // 
            // PagosOldETAbindingSource
            // 
            this.PagosOldETAbindingSource.DataSource = typeof(Torbeto.Sim.Entidad.PagoTasaAnual);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.SystemColors.Desktop;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label18.Location = new System.Drawing.Point(153, 208);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(455, 25);
            this.label18.TabIndex = 163;
            this.label18.Text = "Pagos Anteriores - Tasa Anual Extranjeria";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.SystemColors.Desktop;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(13, 205);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(740, 36);
            this.label20.TabIndex = 162;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.SystemColors.Desktop;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label28.Location = new System.Drawing.Point(153, 12);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(499, 25);
            this.label28.TabIndex = 43;
            this.label28.Text = "Pago - Exoneración de Tasa Anual Extranjeria";
            // 
            // UB
            // 
            this.UB.BackColor = System.Drawing.SystemColors.Control;
            this.UB.Location = new System.Drawing.Point(1, 66);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(368, 161);
            this.UB.TabIndex = 95;
            this.UB.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CambiarUsuario(this.UB_UsuarioCambiado);
            this.UB.TramiteCargado += new Torbeto.Sim.Interfaz.Inm.UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // UP
            // 
            this.UP.DiasMulta = 0;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = true;
            this.UP.Location = new System.Drawing.Point(12, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(148, 79);
            this.UP.MostrarExonerar = false;
            this.UP.MostrarGrabar = false;
            this.UP.MostrarOrdenCobranza = false;
            this.UP.Multa = false;
            this.UP.Name = "UP";
            this.UP.NombreFormulario = null;
            this.UP.Size = new System.Drawing.Size(740, 196);
            this.UP.SoloLecturaGrilla = false;
            this.UP.TabIndex = 165;
            this.UP.TipoCalidad = null;
            this.UP.TipoTramite = 0;
            this.UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE;
            this.UP.TramiteInm = null;
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(6, 496);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(235, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 55;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(670, 496);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(89, 27);
            this.cmdHojaRuta.TabIndex = 54;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // FrmExoneracionTAE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(788, 533);
            this.Controls.Add(this.panel1);
            this.Name = "FrmExoneracionTAE";
            this.Text = "Exoneración de Tasa Anual";
            this.Load += new System.EventHandler(this.FrmExoneracionTAE_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabExoTAE.ResumeLayout(false);
            this.PageRegistro.ResumeLayout(false);
            this.grupoHolograma.ResumeLayout(false);
            this.grupoHolograma.PerformLayout();
            this.grupoDatosGenerales.ResumeLayout(false);
            this.grupoDatosGenerales.PerformLayout();
            this.grupoCE.ResumeLayout(false);
            this.grupoCE.PerformLayout();
            this.PageEtapa.ResumeLayout(false);
            this.PagePago.ResumeLayout(false);
            this.PagePago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.girdPagosETA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosOldETAbindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdDocumentosAdjuntos;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.BindingSource PagosOldETAbindingSource;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabExoTAE;
        private System.Windows.Forms.TabPage PageRegistro;
        private UserBeneficiario UB;
        private System.Windows.Forms.GroupBox grupoDatosGenerales;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbMotivoExo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox grupoCE;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNumCE;
        private System.Windows.Forms.Label label10;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecExp;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecInscrip;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecVctoRes;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecCad;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TabPage PageEtapa;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas UE;
        private System.Windows.Forms.TabPage PagePago;
        private System.Windows.Forms.DataGridView girdPagosETA;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label28;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos UP;
        private UserTramite UT;
        private System.Windows.Forms.GroupBox grupoHolograma;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroHolograma;
        private System.Windows.Forms.Label label7;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroCarnetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn anoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exoneradoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroHologramaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMonedaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCarnetDataGridViewTextBoxColumn;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlAnoExo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkConstanciaPTA;

    }
}
