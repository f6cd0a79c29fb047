namespace Torbeto.Sim.Interfaz.Inm
{
	partial class FrmDuplicadoCE
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			TabDuplicadoCE = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			btnEntregaCE = new System.Windows.Forms.Button();
			cmdTomaImag = new System.Windows.Forms.Button();
			grupoRepresentante = new System.Windows.Forms.GroupBox();
			cmdEntidadAsociar = new System.Windows.Forms.Button();
			cmdQuitarEntidad = new System.Windows.Forms.Button();
			ctlCodEntidad = new Torbeto.Sim.Interfaz.Comun.Texto();
			ctlEntidad = new System.Windows.Forms.Label();
			cmdVerEntidad = new System.Windows.Forms.Button();
			cmdActDatExt = new System.Windows.Forms.Button();
			grupoCE = new System.Windows.Forms.GroupBox();
			ctlIdDependenciaCE = new System.Windows.Forms.Label();
			ctlDependenciaCE = new System.Windows.Forms.Label();
			ctlTipoCarnet = new System.Windows.Forms.Label();
			ctlNumCarnet = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			ctlCodDependenciaCE = new System.Windows.Forms.Label();
			label86 = new System.Windows.Forms.Label();
			label80 = new System.Windows.Forms.Label();
			label79 = new System.Windows.Forms.Label();
			label83 = new System.Windows.Forms.Label();
			ctlFechaInscripcion = new System.Windows.Forms.MaskedTextBox();
			ctlFechaVctoResidencia = new System.Windows.Forms.MaskedTextBox();
			ctlFechaCad = new System.Windows.Forms.MaskedTextBox();
			ctlFechaExpe = new System.Windows.Forms.MaskedTextBox();
			grupoGenerales = new System.Windows.Forms.GroupBox();
			ctlIdMotivoTramite3 = new Torbeto.Sim.Interfaz.Comun.Combox();
			motivoTramiteBindingSource = new System.Windows.Forms.BindingSource(components);
			ctlIdMotivoTramite2 = new Torbeto.Sim.Interfaz.Comun.Combox();
			ctltram2 = new Torbeto.Sim.Interfaz.Comun.Texto();
			cmdMotivoTramite = new System.Windows.Forms.Button();
			ctlMotivoTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
			ctlIdMotivoTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
			label12 = new System.Windows.Forms.Label();
			ctlObservacionTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
			label10 = new System.Windows.Forms.Label();
			UB = new UserBeneficiario();
			UT = new UserTramite();
			cmdPasarImag = new System.Windows.Forms.Button();
			tabPage2 = new System.Windows.Forms.TabPage();
			chkTomarDatos = new System.Windows.Forms.CheckBox();
			lblInformacion2 = new System.Windows.Forms.Label();
			lblInformacion = new System.Windows.Forms.Label();
			UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
			cmdMandBiomt = new System.Windows.Forms.Button();
			cmdMandPreImp = new System.Windows.Forms.Button();
			tabPage3 = new System.Windows.Forms.TabPage();
			label28 = new System.Windows.Forms.Label();
			UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
			cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
			CmdDocumentoAdjuntoAgencia = new System.Windows.Forms.Button();
			cmdHojaRuta = new System.Windows.Forms.Button();
			EtapasBindingSource = new System.Windows.Forms.BindingSource(components);
			PagosBindingSource = new System.Windows.Forms.BindingSource(components);
			label1 = new System.Windows.Forms.Label();
			txtNumPreImpresoCE = new Torbeto.Sim.Interfaz.Comun.Texto();
			btnNumPreImpresoCE = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			rbtSubsanado = new System.Windows.Forms.RadioButton();
			rbtObservado = new System.Windows.Forms.RadioButton();
			TabDuplicadoCE.SuspendLayout();
			tabPage1.SuspendLayout();
			grupoRepresentante.SuspendLayout();
			grupoCE.SuspendLayout();
			grupoGenerales.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(motivoTramiteBindingSource)).BeginInit();
			tabPage2.SuspendLayout();
			tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(EtapasBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(PagosBindingSource)).BeginInit();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabDuplicadoCE
			// 
			TabDuplicadoCE.Controls.Add(tabPage1);
			TabDuplicadoCE.Controls.Add(tabPage2);
			TabDuplicadoCE.Controls.Add(tabPage3);
			TabDuplicadoCE.Location = new System.Drawing.Point(5, 2);
			TabDuplicadoCE.Name = "TabDuplicadoCE";
			TabDuplicadoCE.SelectedIndex = 0;
			TabDuplicadoCE.Size = new System.Drawing.Size(765, 484);
			TabDuplicadoCE.TabIndex = 0;
			TabDuplicadoCE.TabStop = false;
			TabDuplicadoCE.Selecting += TabDuplicadoCE_Selecting;
			// 
			// tabPage1
			// 
			tabPage1.Controls.Add(groupBox1);
			tabPage1.Controls.Add(btnNumPreImpresoCE);
			tabPage1.Controls.Add(txtNumPreImpresoCE);
			tabPage1.Controls.Add(label1);
			tabPage1.Controls.Add(btnEntregaCE);
			tabPage1.Controls.Add(cmdTomaImag);
			tabPage1.Controls.Add(grupoRepresentante);
			tabPage1.Controls.Add(cmdActDatExt);
			tabPage1.Controls.Add(grupoCE);
			tabPage1.Controls.Add(grupoGenerales);
			tabPage1.Controls.Add(UB);
			tabPage1.Controls.Add(UT);
			tabPage1.Controls.Add(cmdPasarImag);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(757, 458);
			tabPage1.TabIndex = 3;
			tabPage1.Text = "Expediente";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// btnEntregaCE
			// 
			btnEntregaCE.BackColor = System.Drawing.SystemColors.Control;
			btnEntregaCE.Enabled = false;
			btnEntregaCE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnEntregaCE.ForeColor = System.Drawing.SystemColors.InfoText;
			btnEntregaCE.Location = new System.Drawing.Point(156, 414);
			btnEntregaCE.Name = "btnEntregaCE";
			btnEntregaCE.Size = new System.Drawing.Size(82, 28);
			btnEntregaCE.TabIndex = 127;
			btnEntregaCE.Text = "Entrega CE";
			btnEntregaCE.UseVisualStyleBackColor = false;
			btnEntregaCE.Click += btnEntregaCE_Click;
			// 
			// cmdTomaImag
			// 
			cmdTomaImag.BackColor = System.Drawing.SystemColors.Control;
			cmdTomaImag.Enabled = false;
			cmdTomaImag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdTomaImag.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdTomaImag.Location = new System.Drawing.Point(244, 414);
			cmdTomaImag.Name = "cmdTomaImag";
			cmdTomaImag.Size = new System.Drawing.Size(122, 28);
			cmdTomaImag.TabIndex = 125;
			cmdTomaImag.Text = "Toma de Imágenes";
			cmdTomaImag.UseVisualStyleBackColor = false;
			cmdTomaImag.Click += cmdTomaImag_Click;
			// 
			// grupoRepresentante
			// 
			grupoRepresentante.Controls.Add(cmdEntidadAsociar);
			grupoRepresentante.Controls.Add(cmdQuitarEntidad);
			grupoRepresentante.Controls.Add(ctlCodEntidad);
			grupoRepresentante.Controls.Add(ctlEntidad);
			grupoRepresentante.Controls.Add(cmdVerEntidad);
			grupoRepresentante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			grupoRepresentante.ForeColor = System.Drawing.SystemColors.ControlText;
			grupoRepresentante.Location = new System.Drawing.Point(12, 283);
			grupoRepresentante.Name = "grupoRepresentante";
			grupoRepresentante.Size = new System.Drawing.Size(355, 79);
			grupoRepresentante.TabIndex = 124;
			grupoRepresentante.TabStop = false;
			grupoRepresentante.Text = "Entidad";
			// 
			// cmdEntidadAsociar
			// 
			cmdEntidadAsociar.BackColor = System.Drawing.SystemColors.Control;
			cmdEntidadAsociar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdEntidadAsociar.ForeColor = System.Drawing.SystemColors.InfoText;
			cmdEntidadAsociar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			cmdEntidadAsociar.Location = new System.Drawing.Point(6, 26);
			cmdEntidadAsociar.Name = "cmdEntidadAsociar";
			cmdEntidadAsociar.Size = new System.Drawing.Size(65, 25);
			cmdEntidadAsociar.TabIndex = 114;
			cmdEntidadAsociar.Text = "Entidad...";
			cmdEntidadAsociar.UseVisualStyleBackColor = false;
			cmdEntidadAsociar.Click += cmdEntidadAsociar_Click;
			// 
			// cmdQuitarEntidad
			// 
			cmdQuitarEntidad.BackColor = System.Drawing.SystemColors.Control;
			cmdQuitarEntidad.Enabled = false;
			cmdQuitarEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdQuitarEntidad.ForeColor = System.Drawing.SystemColors.InfoText;
			cmdQuitarEntidad.Location = new System.Drawing.Point(299, 46);
			cmdQuitarEntidad.Name = "cmdQuitarEntidad";
			cmdQuitarEntidad.Size = new System.Drawing.Size(45, 23);
			cmdQuitarEntidad.TabIndex = 123;
			cmdQuitarEntidad.Text = "Quitar";
			cmdQuitarEntidad.UseVisualStyleBackColor = false;
			cmdQuitarEntidad.Click += cmdQuitarEntidad_Click;
			// 
			// ctlCodEntidad
			// 
			ctlCodEntidad.BackColor = System.Drawing.Color.White;
			ctlCodEntidad.BackColorFocus = System.Drawing.Color.Empty;
			ctlCodEntidad.Comment = "";
			ctlCodEntidad.DisabledBackColor = System.Drawing.Color.Empty;
			ctlCodEntidad.DisabledForeColor = System.Drawing.Color.Empty;
			ctlCodEntidad.ForeColor = System.Drawing.Color.Black;
			ctlCodEntidad.Location = new System.Drawing.Point(77, 28);
			ctlCodEntidad.Name = "ctlCodEntidad";
			ctlCodEntidad.ReadOnly = true;
			ctlCodEntidad.Size = new System.Drawing.Size(49, 20);
			ctlCodEntidad.TabIndex = 115;
			// 
			// ctlEntidad
			// 
			ctlEntidad.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlEntidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			ctlEntidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlEntidad.ForeColor = System.Drawing.Color.Black;
			ctlEntidad.Location = new System.Drawing.Point(132, 29);
			ctlEntidad.Name = "ctlEntidad";
			ctlEntidad.Size = new System.Drawing.Size(153, 17);
			ctlEntidad.TabIndex = 116;
			// 
			// cmdVerEntidad
			// 
			cmdVerEntidad.BackColor = System.Drawing.SystemColors.Control;
			cmdVerEntidad.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdVerEntidad.ForeColor = System.Drawing.SystemColors.InfoText;
			cmdVerEntidad.Location = new System.Drawing.Point(299, 15);
			cmdVerEntidad.Name = "cmdVerEntidad";
			cmdVerEntidad.Size = new System.Drawing.Size(45, 22);
			cmdVerEntidad.TabIndex = 117;
			cmdVerEntidad.Text = "Ver...";
			cmdVerEntidad.UseVisualStyleBackColor = false;
			cmdVerEntidad.Click += cmdVerEntidad_Click;
			// 
			// cmdActDatExt
			// 
			cmdActDatExt.BackColor = System.Drawing.SystemColors.Control;
			cmdActDatExt.Enabled = false;
			cmdActDatExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdActDatExt.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdActDatExt.Location = new System.Drawing.Point(10, 414);
			cmdActDatExt.Name = "cmdActDatExt";
			cmdActDatExt.Size = new System.Drawing.Size(139, 28);
			cmdActDatExt.TabIndex = 120;
			cmdActDatExt.Text = "ACTUALIZAR DATOS";
			cmdActDatExt.UseVisualStyleBackColor = false;
			cmdActDatExt.Click += cmdActDatExt_Click;
			// 
			// grupoCE
			// 
			grupoCE.Controls.Add(ctlIdDependenciaCE);
			grupoCE.Controls.Add(ctlDependenciaCE);
			grupoCE.Controls.Add(ctlTipoCarnet);
			grupoCE.Controls.Add(ctlNumCarnet);
			grupoCE.Controls.Add(label6);
			grupoCE.Controls.Add(label5);
			grupoCE.Controls.Add(ctlCodDependenciaCE);
			grupoCE.Controls.Add(label86);
			grupoCE.Controls.Add(label80);
			grupoCE.Controls.Add(label79);
			grupoCE.Controls.Add(label83);
			grupoCE.Controls.Add(ctlFechaInscripcion);
			grupoCE.Controls.Add(ctlFechaVctoResidencia);
			grupoCE.Controls.Add(ctlFechaCad);
			grupoCE.Controls.Add(ctlFechaExpe);
			grupoCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			grupoCE.ForeColor = System.Drawing.SystemColors.InfoText;
			grupoCE.Location = new System.Drawing.Point(376, 67);
			grupoCE.Name = "grupoCE";
			grupoCE.Size = new System.Drawing.Size(375, 158);
			grupoCE.TabIndex = 119;
			grupoCE.TabStop = false;
			grupoCE.Text = "Datos Generales CE";
			// 
			// ctlIdDependenciaCE
			// 
			ctlIdDependenciaCE.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlIdDependenciaCE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			ctlIdDependenciaCE.Location = new System.Drawing.Point(84, 54);
			ctlIdDependenciaCE.Name = "ctlIdDependenciaCE";
			ctlIdDependenciaCE.Size = new System.Drawing.Size(40, 18);
			ctlIdDependenciaCE.TabIndex = 11;
			// 
			// ctlDependenciaCE
			// 
			ctlDependenciaCE.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlDependenciaCE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			ctlDependenciaCE.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ctlDependenciaCE.Location = new System.Drawing.Point(131, 54);
			ctlDependenciaCE.Name = "ctlDependenciaCE";
			ctlDependenciaCE.Size = new System.Drawing.Size(223, 18);
			ctlDependenciaCE.TabIndex = 12;
			// 
			// ctlTipoCarnet
			// 
			ctlTipoCarnet.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlTipoCarnet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			ctlTipoCarnet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ctlTipoCarnet.Location = new System.Drawing.Point(239, 19);
			ctlTipoCarnet.Name = "ctlTipoCarnet";
			ctlTipoCarnet.Size = new System.Drawing.Size(113, 18);
			ctlTipoCarnet.TabIndex = 10;
			// 
			// ctlNumCarnet
			// 
			ctlNumCarnet.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlNumCarnet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			ctlNumCarnet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ctlNumCarnet.Location = new System.Drawing.Point(84, 21);
			ctlNumCarnet.Name = "ctlNumCarnet";
			ctlNumCarnet.Size = new System.Drawing.Size(91, 18);
			ctlNumCarnet.TabIndex = 10;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label6.ForeColor = System.Drawing.SystemColors.InfoText;
			label6.Location = new System.Drawing.Point(198, 21);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(34, 13);
			label6.TabIndex = 2;
			label6.Text = "Tipo :";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label5.ForeColor = System.Drawing.SystemColors.InfoText;
			label5.Location = new System.Drawing.Point(3, 24);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(70, 13);
			label5.TabIndex = 2;
			label5.Text = "Numero C. E.";
			// 
			// ctlCodDependenciaCE
			// 
			ctlCodDependenciaCE.AutoSize = true;
			ctlCodDependenciaCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ctlCodDependenciaCE.ForeColor = System.Drawing.SystemColors.InfoText;
			ctlCodDependenciaCE.Location = new System.Drawing.Point(6, 54);
			ctlCodDependenciaCE.Name = "ctlCodDependenciaCE";
			ctlCodDependenciaCE.Size = new System.Drawing.Size(77, 13);
			ctlCodDependenciaCE.TabIndex = 2;
			ctlCodDependenciaCE.Text = "Dependencia :";
			// 
			// label86
			// 
			label86.AutoSize = true;
			label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label86.ForeColor = System.Drawing.SystemColors.InfoText;
			label86.Location = new System.Drawing.Point(189, 90);
			label86.Name = "label86";
			label86.Size = new System.Drawing.Size(76, 13);
			label86.TabIndex = 3;
			label86.Text = "F. Caducidad :";
			// 
			// label80
			// 
			label80.AutoSize = true;
			label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label80.ForeColor = System.Drawing.SystemColors.InfoText;
			label80.Location = new System.Drawing.Point(6, 128);
			label80.Name = "label80";
			label80.Size = new System.Drawing.Size(76, 13);
			label80.TabIndex = 8;
			label80.Text = "F. Inscripción :";
			// 
			// label79
			// 
			label79.AutoSize = true;
			label79.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label79.ForeColor = System.Drawing.SystemColors.InfoText;
			label79.Location = new System.Drawing.Point(191, 127);
			label79.Name = "label79";
			label79.Size = new System.Drawing.Size(75, 14);
			label79.TabIndex = 6;
			label79.Text = "F. Vcto. Res. :";
			// 
			// label83
			// 
			label83.AutoSize = true;
			label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label83.ForeColor = System.Drawing.SystemColors.InfoText;
			label83.Location = new System.Drawing.Point(7, 91);
			label83.Name = "label83";
			label83.Size = new System.Drawing.Size(77, 13);
			label83.TabIndex = 0;
			label83.Text = "F. Expedición :";
			// 
			// ctlFechaInscripcion
			// 
			ctlFechaInscripcion.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlFechaInscripcion.Enabled = false;
			ctlFechaInscripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlFechaInscripcion.Location = new System.Drawing.Point(87, 124);
			ctlFechaInscripcion.Mask = "00/00/0000";
			ctlFechaInscripcion.Name = "ctlFechaInscripcion";
			ctlFechaInscripcion.Size = new System.Drawing.Size(83, 20);
			ctlFechaInscripcion.TabIndex = 9;
			ctlFechaInscripcion.ValidatingType = typeof(System.DateTime);
			// 
			// ctlFechaVctoResidencia
			// 
			ctlFechaVctoResidencia.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlFechaVctoResidencia.Enabled = false;
			ctlFechaVctoResidencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlFechaVctoResidencia.Location = new System.Drawing.Point(269, 124);
			ctlFechaVctoResidencia.Mask = "00/00/0000";
			ctlFechaVctoResidencia.Name = "ctlFechaVctoResidencia";
			ctlFechaVctoResidencia.Size = new System.Drawing.Size(83, 20);
			ctlFechaVctoResidencia.TabIndex = 7;
			ctlFechaVctoResidencia.ValidatingType = typeof(System.DateTime);
			// 
			// ctlFechaCad
			// 
			ctlFechaCad.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlFechaCad.Enabled = false;
			ctlFechaCad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlFechaCad.Location = new System.Drawing.Point(269, 86);
			ctlFechaCad.Mask = "00/00/0000";
			ctlFechaCad.Name = "ctlFechaCad";
			ctlFechaCad.Size = new System.Drawing.Size(83, 20);
			ctlFechaCad.TabIndex = 4;
			ctlFechaCad.ValidatingType = typeof(System.DateTime);
			// 
			// ctlFechaExpe
			// 
			ctlFechaExpe.BackColor = System.Drawing.Color.WhiteSmoke;
			ctlFechaExpe.Enabled = false;
			ctlFechaExpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlFechaExpe.Location = new System.Drawing.Point(88, 87);
			ctlFechaExpe.Mask = "00/00/0000";
			ctlFechaExpe.Name = "ctlFechaExpe";
			ctlFechaExpe.Size = new System.Drawing.Size(83, 20);
			ctlFechaExpe.TabIndex = 1;
			ctlFechaExpe.ValidatingType = typeof(System.DateTime);
			// 
			// grupoGenerales
			// 
			grupoGenerales.Controls.Add(ctlIdMotivoTramite3);
			grupoGenerales.Controls.Add(ctlIdMotivoTramite2);
			grupoGenerales.Controls.Add(ctltram2);
			grupoGenerales.Controls.Add(cmdMotivoTramite);
			grupoGenerales.Controls.Add(ctlMotivoTramite);
			grupoGenerales.Controls.Add(ctlIdMotivoTramite);
			grupoGenerales.Controls.Add(label12);
			grupoGenerales.Controls.Add(ctlObservacionTramite);
			grupoGenerales.Controls.Add(label10);
			grupoGenerales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			grupoGenerales.ForeColor = System.Drawing.SystemColors.InfoText;
			grupoGenerales.Location = new System.Drawing.Point(12, 227);
			grupoGenerales.Name = "grupoGenerales";
			grupoGenerales.Size = new System.Drawing.Size(354, 50);
			grupoGenerales.TabIndex = 118;
			grupoGenerales.TabStop = false;
			grupoGenerales.Text = "Datos Generales";
			// 
			// ctlIdMotivoTramite3
			// 
			ctlIdMotivoTramite3.BackColorFocus = System.Drawing.Color.Empty;
			ctlIdMotivoTramite3.DataSource = motivoTramiteBindingSource;
			ctlIdMotivoTramite3.DisplayMember = "Descripcion";
			ctlIdMotivoTramite3.DisplayMember2 = null;
			ctlIdMotivoTramite3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlIdMotivoTramite3.ForeColor = System.Drawing.Color.Black;
			ctlIdMotivoTramite3.FormattingEnabled = true;
			ctlIdMotivoTramite3.Location = new System.Drawing.Point(70, 16);
			ctlIdMotivoTramite3.Name = "ctlIdMotivoTramite3";
			ctlIdMotivoTramite3.Size = new System.Drawing.Size(211, 21);
			ctlIdMotivoTramite3.TabIndex = 8;
			ctlIdMotivoTramite3.ValueMember = "IdMotivoTramite";
			// 
			// motivoTramiteBindingSource
			// 
			motivoTramiteBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.MotivoTramite);
			// 
			// ctlIdMotivoTramite2
			// 
			ctlIdMotivoTramite2.AutoComplete = true;
			ctlIdMotivoTramite2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			ctlIdMotivoTramite2.BackColorFocus = System.Drawing.Color.Empty;
			ctlIdMotivoTramite2.DisplayMember2 = null;
			ctlIdMotivoTramite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlIdMotivoTramite2.ForeColor = System.Drawing.Color.Black;
			ctlIdMotivoTramite2.FormattingEnabled = true;
			ctlIdMotivoTramite2.Location = new System.Drawing.Point(70, 16);
			ctlIdMotivoTramite2.Name = "ctlIdMotivoTramite2";
			ctlIdMotivoTramite2.Size = new System.Drawing.Size(211, 21);
			ctlIdMotivoTramite2.TabIndex = 7;
			ctlIdMotivoTramite2.KeyDown += ctlIdMotivoTramite2_KeyDown;
			// 
			// ctltram2
			// 
			ctltram2.BackColor = System.Drawing.Color.White;
			ctltram2.BackColorFocus = System.Drawing.Color.Empty;
			ctltram2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ctltram2.Comment = "";
			ctltram2.DisabledBackColor = System.Drawing.Color.Empty;
			ctltram2.DisabledForeColor = System.Drawing.Color.Empty;
			ctltram2.Enabled = false;
			ctltram2.EsRequerido = true;
			ctltram2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctltram2.ForeColor = System.Drawing.Color.DarkBlue;
			ctltram2.Location = new System.Drawing.Point(202, 16);
			ctltram2.MaxLength = 40;
			ctltram2.Name = "ctltram2";
			ctltram2.ReadOnly = true;
			ctltram2.Size = new System.Drawing.Size(12, 20);
			ctltram2.TabIndex = 6;
			ctltram2.TabStop = false;
			ctltram2.TipoContenido = Comun.TipoContenidoEmum.AlfaNumerico;
			// 
			// cmdMotivoTramite
			// 
			cmdMotivoTramite.BackColor = System.Drawing.SystemColors.Control;
			cmdMotivoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdMotivoTramite.ForeColor = System.Drawing.SystemColors.InfoText;
			cmdMotivoTramite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			cmdMotivoTramite.Location = new System.Drawing.Point(290, 15);
			cmdMotivoTramite.Name = "cmdMotivoTramite";
			cmdMotivoTramite.Size = new System.Drawing.Size(54, 24);
			cmdMotivoTramite.TabIndex = 5;
			cmdMotivoTramite.Text = "Grabar";
			cmdMotivoTramite.UseVisualStyleBackColor = false;
			cmdMotivoTramite.Click += cmdMotivoTramite_Click;
			// 
			// ctlMotivoTramite
			// 
			ctlMotivoTramite.BackColor = System.Drawing.Color.White;
			ctlMotivoTramite.BackColorFocus = System.Drawing.Color.Empty;
			ctlMotivoTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ctlMotivoTramite.Comment = "";
			ctlMotivoTramite.DisabledBackColor = System.Drawing.Color.Empty;
			ctlMotivoTramite.DisabledForeColor = System.Drawing.Color.Empty;
			ctlMotivoTramite.Enabled = false;
			ctlMotivoTramite.EsRequerido = true;
			ctlMotivoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlMotivoTramite.ForeColor = System.Drawing.Color.DarkBlue;
			ctlMotivoTramite.Location = new System.Drawing.Point(165, 17);
			ctlMotivoTramite.MaxLength = 40;
			ctlMotivoTramite.Name = "ctlMotivoTramite";
			ctlMotivoTramite.ReadOnly = true;
			ctlMotivoTramite.Size = new System.Drawing.Size(12, 20);
			ctlMotivoTramite.TabIndex = 2;
			ctlMotivoTramite.TabStop = false;
			ctlMotivoTramite.TipoContenido = Comun.TipoContenidoEmum.AlfaNumerico;
			// 
			// ctlIdMotivoTramite
			// 
			ctlIdMotivoTramite.BackColor = System.Drawing.Color.White;
			ctlIdMotivoTramite.BackColorFocus = System.Drawing.Color.Empty;
			ctlIdMotivoTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ctlIdMotivoTramite.Comment = "";
			ctlIdMotivoTramite.DisabledBackColor = System.Drawing.Color.WhiteSmoke;
			ctlIdMotivoTramite.DisabledForeColor = System.Drawing.SystemColors.Window;
			ctlIdMotivoTramite.EsRequerido = true;
			ctlIdMotivoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlIdMotivoTramite.ForeColor = System.Drawing.Color.DarkBlue;
			ctlIdMotivoTramite.Location = new System.Drawing.Point(149, 17);
			ctlIdMotivoTramite.MaxLength = 3;
			ctlIdMotivoTramite.MensajeValidacion = "Ingrese Motivo Tramite";
			ctlIdMotivoTramite.Name = "ctlIdMotivoTramite";
			ctlIdMotivoTramite.ProcesarTeclaEnter = true;
			ctlIdMotivoTramite.Size = new System.Drawing.Size(10, 20);
			ctlIdMotivoTramite.TabIndex = 1;
			ctlIdMotivoTramite.TabToMaxLength = true;
			ctlIdMotivoTramite.Tag = "";
			ctlIdMotivoTramite.TipoContenido = Comun.TipoContenidoEmum.Numerico;
			ctlIdMotivoTramite.TextChanged += ctlIdMotivoTramite_TextChanged;
			ctlIdMotivoTramite.KeyDown += ctlIdMotivoTramite_KeyDown;
			ctlIdMotivoTramite.Validating += ctlIdMotivoTramite_Validating;
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label12.ForeColor = System.Drawing.SystemColors.InfoText;
			label12.Location = new System.Drawing.Point(22, 21);
			label12.Name = "label12";
			label12.Size = new System.Drawing.Size(45, 13);
			label12.TabIndex = 0;
			label12.Text = "Motivo :";
			// 
			// ctlObservacionTramite
			// 
			ctlObservacionTramite.BackColorFocus = System.Drawing.Color.Empty;
			ctlObservacionTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			ctlObservacionTramite.Comment = "";
			ctlObservacionTramite.DisabledBackColor = System.Drawing.Color.Empty;
			ctlObservacionTramite.DisabledForeColor = System.Drawing.Color.Empty;
			ctlObservacionTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			ctlObservacionTramite.ForeColor = System.Drawing.Color.Black;
			ctlObservacionTramite.Location = new System.Drawing.Point(183, 20);
			ctlObservacionTramite.Multiline = true;
			ctlObservacionTramite.Name = "ctlObservacionTramite";
			ctlObservacionTramite.Size = new System.Drawing.Size(10, 16);
			ctlObservacionTramite.TabIndex = 4;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label10.Location = new System.Drawing.Point(146, 21);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(66, 13);
			label10.TabIndex = 3;
			label10.Text = "Comentario :";
			// 
			// UB
			// 
			UB.Location = new System.Drawing.Point(5, 64);
			UB.Name = "UB";
			UB.Persona = null;
			UB.PersonaMultiple = false;
			UB.Size = new System.Drawing.Size(366, 161);
			UB.TabIndex = 1;
			UB.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE;
			UB.TramiteInm = null;
			UB.UsuarioCambiado += UB_UsuarioCambiado;
			UB.TramiteCargado += UB_TramiteCargado;
			// 
			// UT
			// 
			UT.Garante = null;
			UT.Location = new System.Drawing.Point(4, 1);
			UT.MinimumSize = new System.Drawing.Size(743, 397);
			UT.MostrarAbandono = true;
			UT.MostrarDenegar = false;
			UT.MostrarDesestimiento = false;
			UT.MostrarNoPresentada = true;
			UT.Name = "UT";
			UT.Representante = null;
			UT.Size = new System.Drawing.Size(752, 451);
			UT.TabIndex = 0;
			UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE;
			UT.TramiteInm = null;
			UT.EtapasAprobar += UT_EtapasAprobar;
			UT.EtapasRegistrar += UT_EtapasRegistrar;
			UT.LimpiarControles += UT_LimpiarControles;
			UT.TramiteCargado += UT_TramiteCargado;
			// 
			// cmdPasarImag
			// 
			cmdPasarImag.BackColor = System.Drawing.SystemColors.Control;
			cmdPasarImag.Enabled = false;
			cmdPasarImag.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdPasarImag.ForeColor = System.Drawing.SystemColors.InfoText;
			cmdPasarImag.Location = new System.Drawing.Point(267, 380);
			cmdPasarImag.Name = "cmdPasarImag";
			cmdPasarImag.Size = new System.Drawing.Size(77, 28);
			cmdPasarImag.TabIndex = 126;
			cmdPasarImag.Text = "Pasar Imag.";
			cmdPasarImag.UseVisualStyleBackColor = false;
			cmdPasarImag.Click += cmdPasarImag_Click;
			// 
			// tabPage2
			// 
			tabPage2.Controls.Add(chkTomarDatos);
			tabPage2.Controls.Add(lblInformacion2);
			tabPage2.Controls.Add(lblInformacion);
			tabPage2.Controls.Add(UE);
			tabPage2.Controls.Add(cmdMandBiomt);
			tabPage2.Controls.Add(cmdMandPreImp);
			tabPage2.Location = new System.Drawing.Point(4, 22);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new System.Windows.Forms.Padding(3);
			tabPage2.Size = new System.Drawing.Size(757, 458);
			tabPage2.TabIndex = 4;
			tabPage2.Text = "Etapas";
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// chkTomarDatos
			// 
			chkTomarDatos.AutoSize = true;
			chkTomarDatos.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
			chkTomarDatos.Checked = true;
			chkTomarDatos.CheckState = System.Windows.Forms.CheckState.Checked;
			chkTomarDatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			chkTomarDatos.ForeColor = System.Drawing.Color.AliceBlue;
			chkTomarDatos.Location = new System.Drawing.Point(495, 363);
			chkTomarDatos.Name = "chkTomarDatos";
			chkTomarDatos.Size = new System.Drawing.Size(205, 17);
			chkTomarDatos.TabIndex = 121;
			chkTomarDatos.Text = "TOMAR DATOS BIOMETRICOS";
			chkTomarDatos.UseVisualStyleBackColor = false;
			chkTomarDatos.Visible = false;
			// 
			// lblInformacion2
			// 
			lblInformacion2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblInformacion2.ForeColor = System.Drawing.Color.Red;
			lblInformacion2.Location = new System.Drawing.Point(12, 355);
			lblInformacion2.Name = "lblInformacion2";
			lblInformacion2.Size = new System.Drawing.Size(113, 29);
			lblInformacion2.TabIndex = 52;
			lblInformacion2.Visible = false;
			// 
			// lblInformacion
			// 
			lblInformacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblInformacion.ForeColor = System.Drawing.Color.Red;
			lblInformacion.Location = new System.Drawing.Point(17, 351);
			lblInformacion.Name = "lblInformacion";
			lblInformacion.Size = new System.Drawing.Size(88, 29);
			lblInformacion.TabIndex = 51;
			lblInformacion.Visible = false;
			// 
			// UE
			// 
			UE.Agregado = null;
			UE.EtapaTramiteInm = null;
			UE.Garante = null;
			UE.GaranteTemp = null;
			UE.HabilitarGrabarEtapa = true;
			UE.HeightGrilla = 120;
			UE.IdCalidad = 0;
			UE.ListaEtapaTramite = null;
			UE.Location = new System.Drawing.Point(3, 3);
			UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
			UE.MinimumSize = new System.Drawing.Size(743, 397);
			UE.MostrarGarante = false;
			UE.MostrarMensaje = true;
			UE.Name = "UE";
			UE.RepresentanteTemp = null;
			UE.Size = new System.Drawing.Size(743, 397);
			UE.TabIndex = 0;
			UE.TipoCalida = 0;
			UE.TipoTramite = 0;
			UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE;
			UE.TramiteInm = null;
			UE.EtapasAprobar += UE_EtapasAprobar;
			UE.EtapasRegistrar += UE_EtapasRegistrar;
			UE.TramiteInmDatos += UE_TramiteInmDatos;
			UE.EtapasAprobo += UE_EtapasAprobo;
			UE.EtapasRegistro += UE_EtapasRegistro;
			UE.ValidarPagos += UE_ValidarPagos;
			// 
			// cmdMandBiomt
			// 
			cmdMandBiomt.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
			cmdMandBiomt.Enabled = false;
			cmdMandBiomt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			cmdMandBiomt.ForeColor = System.Drawing.SystemColors.Window;
			cmdMandBiomt.Location = new System.Drawing.Point(328, 279);
			cmdMandBiomt.Name = "cmdMandBiomt";
			cmdMandBiomt.Size = new System.Drawing.Size(56, 36);
			cmdMandBiomt.TabIndex = 50;
			cmdMandBiomt.Text = "Simular Bio";
			cmdMandBiomt.UseVisualStyleBackColor = false;
			cmdMandBiomt.Visible = false;
			// 
			// cmdMandPreImp
			// 
			cmdMandPreImp.BackColor = System.Drawing.Color.FromArgb(58, 110, 165);
			cmdMandPreImp.Enabled = false;
			cmdMandPreImp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			cmdMandPreImp.ForeColor = System.Drawing.SystemColors.Window;
			cmdMandPreImp.Location = new System.Drawing.Point(419, 279);
			cmdMandPreImp.Name = "cmdMandPreImp";
			cmdMandPreImp.Size = new System.Drawing.Size(63, 36);
			cmdMandPreImp.TabIndex = 49;
			cmdMandPreImp.Text = "Simular Pre/Impre";
			cmdMandPreImp.UseVisualStyleBackColor = false;
			cmdMandPreImp.Visible = false;
			// 
			// tabPage3
			// 
			tabPage3.Controls.Add(label28);
			tabPage3.Controls.Add(UP);
			tabPage3.Location = new System.Drawing.Point(4, 22);
			tabPage3.Name = "tabPage3";
			tabPage3.Padding = new System.Windows.Forms.Padding(3);
			tabPage3.Size = new System.Drawing.Size(757, 458);
			tabPage3.TabIndex = 5;
			tabPage3.Text = "Pagos";
			tabPage3.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			label28.AutoSize = true;
			label28.BackColor = System.Drawing.SystemColors.Desktop;
			label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			label28.Location = new System.Drawing.Point(150, 9);
			label28.Name = "label28";
			label28.Size = new System.Drawing.Size(490, 25);
			label28.TabIndex = 45;
			label28.Text = "Pagos  -  Duplicado de Carnet de Extranjeria ";
			// 
			// UP
			// 
			UP.DiasMulta = 0;
			UP.HabilitarBuscarPagosAsociados = true;
			UP.HabilitarExonerar = true;
			UP.HabilitarGrabar = true;
			UP.HabilitarOrdenCobranza = true;
			UP.Location = new System.Drawing.Point(6, 3);
			UP.MenuEditarMulta = true;
			UP.MinimumSize = new System.Drawing.Size(148, 79);
			UP.MostrarBuscarPagosAsociados = false;
			UP.MostrarExonerar = false;
			UP.MostrarGrabar = false;
			UP.MostrarOrdenCobranza = false;
			UP.Multa = false;
			UP.Name = "UP";
			UP.NombreFormulario = null;
			UP.Size = new System.Drawing.Size(740, 395);
			UP.SoloLecturaGrilla = false;
			UP.TabIndex = 0;
			UP.TipoCalidad = null;
			UP.TipoTramite = 0;
			UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE;
			UP.TramiteInm = null;
			// 
			// cmdDocumentosAdjuntos
			// 
			cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
			cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdDocumentosAdjuntos.Location = new System.Drawing.Point(9, 492);
			cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
			cmdDocumentosAdjuntos.Size = new System.Drawing.Size(271, 27);
			cmdDocumentosAdjuntos.TabIndex = 1;
			cmdDocumentosAdjuntos.TabStop = false;
			cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
			cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
			cmdDocumentosAdjuntos.Click += cmdDocumentosAdjuntos_Click;
			// 
			// CmdDocumentoAdjuntoAgencia
			// 
			CmdDocumentoAdjuntoAgencia.BackColor = System.Drawing.SystemColors.Control;
			CmdDocumentoAdjuntoAgencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			CmdDocumentoAdjuntoAgencia.ForeColor = System.Drawing.SystemColors.WindowText;
			CmdDocumentoAdjuntoAgencia.Location = new System.Drawing.Point(320, 492);
			CmdDocumentoAdjuntoAgencia.Name = "CmdDocumentoAdjuntoAgencia";
			CmdDocumentoAdjuntoAgencia.Size = new System.Drawing.Size(230, 27);
			CmdDocumentoAdjuntoAgencia.TabIndex = 56;
			CmdDocumentoAdjuntoAgencia.Text = "Ver Documentos Adjuntos Agencia";
			CmdDocumentoAdjuntoAgencia.UseVisualStyleBackColor = false;
			CmdDocumentoAdjuntoAgencia.Click += CmdDocumentoAdjuntoAgencia_Click;
			// 
			// cmdHojaRuta
			// 
			cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
			cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cmdHojaRuta.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdHojaRuta.Location = new System.Drawing.Point(647, 492);
			cmdHojaRuta.Name = "cmdHojaRuta";
			cmdHojaRuta.Size = new System.Drawing.Size(102, 27);
			cmdHojaRuta.TabIndex = 2;
			cmdHojaRuta.TabStop = false;
			cmdHojaRuta.Text = "&Hoja de Ruta";
			cmdHojaRuta.UseVisualStyleBackColor = false;
			cmdHojaRuta.Click += cmdHojaRuta_Click;
			// 
			// EtapasBindingSource
			// 
			EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
			// 
			// PagosBindingSource
			// 
			PagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(15, 377);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(78, 13);
			label1.TabIndex = 128;
			label1.Text = "N° Pre Impreso:";
			// 
			// txtNumPreImpresoCE
			// 
			txtNumPreImpresoCE.BackColor = System.Drawing.Color.White;
			txtNumPreImpresoCE.BackColorFocus = System.Drawing.Color.Empty;
			txtNumPreImpresoCE.Comment = "";
			txtNumPreImpresoCE.DisabledBackColor = System.Drawing.Color.Empty;
			txtNumPreImpresoCE.DisabledForeColor = System.Drawing.Color.Empty;
			txtNumPreImpresoCE.ForeColor = System.Drawing.Color.Black;
			txtNumPreImpresoCE.Location = new System.Drawing.Point(98, 374);
			txtNumPreImpresoCE.Name = "txtNumPreImpresoCE";
			txtNumPreImpresoCE.Size = new System.Drawing.Size(107, 20);
			txtNumPreImpresoCE.TabIndex = 129;
			txtNumPreImpresoCE.MaxLength = 8;
			txtNumPreImpresoCE.Enabled = true;
			txtNumPreImpresoCE.LostFocus += txtNumPreImpreso_LostFocus;
			// 
			// btnNumPreImpresoCE
			// 
			btnNumPreImpresoCE.BackColor = System.Drawing.SystemColors.Control;
			btnNumPreImpresoCE.Enabled = false;
			btnNumPreImpresoCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			btnNumPreImpresoCE.ForeColor = System.Drawing.SystemColors.ControlText;
			btnNumPreImpresoCE.Location = new System.Drawing.Point(214, 368);
			btnNumPreImpresoCE.Name = "btnNumPreImpresoCE";
			btnNumPreImpresoCE.Size = new System.Drawing.Size(152, 28);
			btnNumPreImpresoCE.TabIndex = 130;
			btnNumPreImpresoCE.Text = "Actualizar N° Pre Impreso";
			btnNumPreImpresoCE.UseVisualStyleBackColor = false;
			btnNumPreImpresoCE.Click += btnActualizarNumPreImpreso_Click;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(rbtSubsanado);
			groupBox1.Controls.Add(rbtObservado);
			groupBox1.Location = new System.Drawing.Point(376, 226);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(375, 35);
			groupBox1.TabIndex = 1014;
			groupBox1.TabStop = false;
			groupBox1.Visible = false;
			// 
			// rbtSubsanado
			// 
			rbtSubsanado.AutoSize = true;
			rbtSubsanado.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rbtSubsanado.Location = new System.Drawing.Point(223, 12);
			rbtSubsanado.Name = "rbtSubsanado";
			rbtSubsanado.Size = new System.Drawing.Size(150, 16);
			rbtSubsanado.TabIndex = 1;
			rbtSubsanado.TabStop = true;
			rbtSubsanado.Text = "BIOMETRÍAS SUBSANADAS";
			rbtSubsanado.UseVisualStyleBackColor = true;
			rbtSubsanado.Click += rbtSubsanado_Click;
			// 
			// rbtObservado
			// 
			rbtObservado.AutoSize = true;
			rbtObservado.BackColor = System.Drawing.Color.YellowGreen;
			rbtObservado.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rbtObservado.Location = new System.Drawing.Point(7, 12);
			rbtObservado.Name = "rbtObservado";
			rbtObservado.Size = new System.Drawing.Size(207, 16);
			rbtObservado.TabIndex = 0;
			rbtObservado.TabStop = true;
			rbtObservado.Text = "OBSERVADO POR DATOS BIOMÉTRICOS";
			rbtObservado.UseVisualStyleBackColor = false;
			rbtObservado.Click += rbtObservado_Click;
			// 
			// FrmDuplicadoCE
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(772, 521);
			Controls.Add(TabDuplicadoCE);
			Controls.Add(cmdHojaRuta);
			Controls.Add(cmdDocumentosAdjuntos);
			Controls.Add(CmdDocumentoAdjuntoAgencia);
			Name = "FrmDuplicadoCE";
			Text = "Duplicado de Carnet de Extranjeria";
			Load += FrmDuplicadoCE_Load;
			TabDuplicadoCE.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			grupoRepresentante.ResumeLayout(false);
			grupoRepresentante.PerformLayout();
			grupoCE.ResumeLayout(false);
			grupoCE.PerformLayout();
			grupoGenerales.ResumeLayout(false);
			grupoGenerales.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(motivoTramiteBindingSource)).EndInit();
			tabPage2.ResumeLayout(false);
			tabPage2.PerformLayout();
			tabPage3.ResumeLayout(false);
			tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(EtapasBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(PagosBindingSource)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
