namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermisoTrabajo
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPermisoTrabajo));
            this.trvEtapa = new System.Windows.Forms.TreeView();
            this.cmsEliminar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmdDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBarTram = new System.Windows.Forms.StatusBar();
            this.StatusText = new System.Windows.Forms.StatusBarPanel();
            this.fecha = new System.Windows.Forms.StatusBarPanel();
            this.hora = new System.Windows.Forms.StatusBarPanel();
            this.ctlImagen = new System.Windows.Forms.PictureBox();
            this.lblDependencia = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lblArea = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlUsuario = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDependencia = new System.Windows.Forms.TextBox();
            this.ctlArea = new System.Windows.Forms.TextBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblEtapas = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.IILblTramite = new System.Windows.Forms.Label();
            this.ctlwzOtorgarPermiso = new Torbeto.Sim.Interfaz.Comun.Wizard.Wizard();
            this.ctlDocAsociado = new Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage();
            this.gridDocumentoAdjunto = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid();
            this.cmbTipoMeDoc = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.button1 = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.lblEtapas2 = new System.Windows.Forms.Label();
            this.pnlArchivo = new Torbeto.Sim.Interfaz.Comun.Panel();
            this.cmdSeleccionarArchivo = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.ctlNombreArchivo = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmbTipoBandeja = new System.Windows.Forms.ComboBox();
            this.ctlExtBeneficiario = new Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage();
            this.cmdObtenerNumExp = new System.Windows.Forms.Button();
            this.gridPagos = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid();
            this.nroReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodVerificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMonedaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnioReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MesReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiaReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExoneracionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ValidadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctlWizardPage3 = new Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage();
            this.GbQR = new Torbeto.Sim.Interfaz.Comun.GroupBox();
            this.cmdGenerarQR = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmdReporteINM = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmdBuscarTramite = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmdAsociar = new System.Windows.Forms.Button();
            this.ctlBeneficiario = new Torbeto.Sim.Interfaz.Comun.EditBeneficiario();
            this.cmdFichaPagos = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmdUsoVisas = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmdDesestimar = new System.Windows.Forms.Button();
            this.cmdDenegar = new System.Windows.Forms.Button();
            this.cmdDocAdjuntos = new System.Windows.Forms.Button();
            this.cmdBenFicha = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.cmdCopiarTramite = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmdBorrarTramite = new Torbeto.Sim.Interfaz.Comun.Boton();
            this.cmsCopiarTramite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copiarWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiarWizardToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctlTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resumirInformacionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEliminar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImagen)).BeginInit();
            this.ctlwzOtorgarPermiso.SuspendLayout();
            this.ctlDocAsociado.SuspendLayout();
            this.pnlArchivo.SuspendLayout();
            this.ctlExtBeneficiario.SuspendLayout();
            this.ctlWizardPage3.SuspendLayout();
            this.GbQR.SuspendLayout();
            this.cmsCopiarTramite.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvEtapa
            // 
            this.trvEtapa.ForeColor = System.Drawing.Color.Black;
            this.trvEtapa.Location = new System.Drawing.Point(847, 427);
            this.trvEtapa.Name = "trvEtapa";
            this.trvEtapa.Size = new System.Drawing.Size(29, 26);
            this.trvEtapa.TabIndex = 2;
            this.trvEtapa.Visible = false;
            // 
            // cmsEliminar
            // 
            this.cmsEliminar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdDelete});
            this.cmsEliminar.Name = "cmsEliminar";
            this.cmsEliminar.Size = new System.Drawing.Size(121, 26);
            this.cmsEliminar.Opening += new System.ComponentModel.CancelEventHandler(this.cmsEliminar_Opening);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Image = Torbeto.Sim.Interfaz.Properties.Resources.Delete;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(120, 22);
            this.cmdDelete.Text = "Eliminar";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // StatusBarTram
            // 
            this.StatusBarTram.Location = new System.Drawing.Point(0, 373);
            this.StatusBarTram.Name = "StatusBarTram";
            this.StatusBarTram.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.StatusText,
            this.fecha,
            this.hora});
            this.StatusBarTram.ShowPanels = true;
            this.StatusBarTram.Size = new System.Drawing.Size(1116, 24);
            this.StatusBarTram.SizingGrip = false;
            this.StatusBarTram.TabIndex = 13;
            // 
            // StatusText
            // 
            this.StatusText.MinWidth = 420;
            this.StatusText.Name = "StatusText";
            this.StatusText.Width = 420;
            // 
            // fecha
            // 
            this.fecha.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.fecha.Name = "fecha";
            this.fecha.Width = 200;
            // 
            // hora
            // 
            this.hora.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.hora.Name = "hora";
            this.hora.Width = 200;
            // 
            // ctlImagen
            // 
            this.ctlImagen.BackColor = System.Drawing.Color.White;
            this.ctlImagen.BackgroundImage = global::Torbeto.Sim.Interfaz.Properties.Resources.logo_original2;
            this.ctlImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctlImagen.Image = null;
            this.ctlImagen.Location = new System.Drawing.Point(0, 0);
            this.ctlImagen.Name = "ctlImagen";
            this.ctlImagen.Size = new System.Drawing.Size(81, 70);
            this.ctlImagen.TabIndex = 19;
            this.ctlImagen.TabStop = false;
            // 
            // lblDependencia
            // 
            this.lblDependencia.AutoSize = true;
            this.lblDependencia.Enabled = false;
            this.lblDependencia.Location = new System.Drawing.Point(87, 28);
            this.lblDependencia.Name = "lblDependencia";
            this.lblDependencia.Size = new System.Drawing.Size(79, 13);
            this.lblDependencia.TabIndex = 20;
            this.lblDependencia.Text = "Dependencia :";
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Location = new System.Drawing.Point(125, 39);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(41, 13);
            this.lblArea.TabIndex = 23;
            this.lblArea.Text = "Usuario";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.BackColor = System.Drawing.Color.Transparent;
            this.lblUsuario.Location = new System.Drawing.Point(169, 53);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(0, 13);
            this.lblUsuario.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(776, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Bandeja de Pasos";
            // 
            // ctlUsuario
            // 
            this.ctlUsuario.Enabled = false;
            this.ctlUsuario.Location = new System.Drawing.Point(627, 26);
            this.ctlUsuario.Name = "ctlUsuario";
            this.ctlUsuario.Size = new System.Drawing.Size(94, 20);
            this.ctlUsuario.TabIndex = 27;
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.BackColor = System.Drawing.Color.White;
            this.ctlDependencia.Location = new System.Drawing.Point(172, 24);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.ReadOnly = true;
            this.ctlDependencia.Size = new System.Drawing.Size(353, 20);
            this.ctlDependencia.TabIndex = 30;
            // 
            // ctlArea
            // 
            this.ctlArea.BackColor = System.Drawing.Color.White;
            this.ctlArea.Location = new System.Drawing.Point(172, 35);
            this.ctlArea.Name = "ctlArea";
            this.ctlArea.ReadOnly = true;
            this.ctlArea.Size = new System.Drawing.Size(353, 20);
            this.ctlArea.TabIndex = 30;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Document.png");
            this.imageList.Images.SetKeyName(1, "Type.png");
            this.imageList.Images.SetKeyName(2, "Type (2).png");
            this.imageList.Images.SetKeyName(3, "Delete.png");
            this.imageList.Images.SetKeyName(4, "Rev1.png");
            this.imageList.Images.SetKeyName(5, "Modificar.png");
            this.imageList.Images.SetKeyName(6, "ArrowPlain.png");
            this.imageList.Images.SetKeyName(7, "Report.png");
            this.imageList.Images.SetKeyName(8, "Found.png");
            this.imageList.Images.SetKeyName(9, "Rev.png");
            this.imageList.Images.SetKeyName(10, "Operacion.png");
            this.imageList.Images.SetKeyName(11, "NuevoExtranjero.png");
            this.imageList.Images.SetKeyName(12, "Asociar.png");
            this.imageList.Images.SetKeyName(13, "pi79.png");
            this.imageList.Images.SetKeyName(14, "Sobre.png");
            this.imageList.Images.SetKeyName(15, "DescargarDoc.png");
            // 
            // lblEtapas
            // 
            this.lblEtapas.AutoSize = true;
            this.lblEtapas.Location = new System.Drawing.Point(16, 4);
            this.lblEtapas.Name = "lblEtapas";
            this.lblEtapas.Size = new System.Drawing.Size(315, 13);
            this.lblEtapas.TabIndex = 47;
            this.lblEtapas.Text = "Digitalice en orden cronólogico la información de su solicitud:";
            this.lblEtapas.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // IILblTramite
            // 
            this.IILblTramite.AutoSize = true;
            this.IILblTramite.BackColor = System.Drawing.Color.Transparent;
            this.IILblTramite.Location = new System.Drawing.Point(663, 22);
            this.IILblTramite.Name = "IILblTramite";
            this.IILblTramite.Size = new System.Drawing.Size(142, 13);
            this.IILblTramite.TabIndex = 58;
            this.IILblTramite.Text = "Permiso de trabajo por empleador";
            // 
            // ctlwzOtorgarPermiso
            // 
            this.ctlwzOtorgarPermiso.AccessibleName = "";
            this.ctlwzOtorgarPermiso.Alignment = Torbeto.Sim.Interfaz.Comun.Wizard.WizardPositionEnum.Top;
            this.ctlwzOtorgarPermiso.CloseCaption = System.Windows.Forms.DockStyle.Right;
            this.ctlwzOtorgarPermiso.Controls.Add(this.ctlDocAsociado);
            this.ctlwzOtorgarPermiso.Controls.Add(this.ctlExtBeneficiario);
            this.ctlwzOtorgarPermiso.Controls.Add(this.ctlWizardPage3);
            this.ctlwzOtorgarPermiso.Location = new System.Drawing.Point(3, 75);
            this.ctlwzOtorgarPermiso.Name = "ctlwzOtorgarPermiso";
            this.ctlwzOtorgarPermiso.Size = new System.Drawing.Size(1110, 285);
            this.ctlwzOtorgarPermiso.TabControlFont = new System.Drawing.Font("Tahoma", 9F);
            this.ctlwzOtorgarPermiso.TabIndex = 49;
            this.ctlwzOtorgarPermiso.TitleLogo = Torbeto.Sim.Interfaz.Comun.Wizard.WizardLogoEnum.None;
            this.ctlwzOtorgarPermiso.Text = "Documento(s) Ofrecido(s)";
            this.ctlwzOtorgarPermiso.TitleIcon = null;
            this.ctlwzOtorgarPermiso.WizardPages.AddRange(new Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage[] {
            ((Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage)(this.ctlWizardPage3)),
            ((Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage)(this.ctlExtBeneficiario)),
            ((Torbeto.Sim.Interfaz.Comun.Wizard.WizardPage)(this.ctlDocAsociado))});
            this.ctlDocAsociado.ResumeLayout(false);
            this.ctlDocAsociado.PerformLayout();
            this.pnlArchivo.ResumeLayout(false);
            this.pnlArchivo.PerformLayout();
            this.ctlExtBeneficiario.ResumeLayout(false);
            this.ctlWizardPage3.ResumeLayout(false);
            this.ctlWizardPage3.PerformLayout();
            this.GbQR.ResumeLayout(false);
            // 
            // ctlDocAsociado
            // 
            this.ctlDocAsociado.BackColor = System.Drawing.Color.Transparent;
            this.ctlDocAsociado.Controls.Add(this.metroLabel11);
            this.ctlDocAsociado.Controls.Add(this.button1);
            this.ctlDocAsociado.Controls.Add(this.cmbTipoMeDoc);
            this.ctlDocAsociado.Controls.Add(this.lblEtapas2);
            this.ctlDocAsociado.Controls.Add(this.gridDocumentoAdjunto);
            this.ctlDocAsociado.Controls.Add(this.pnlArchivo);
            this.ctlDocAsociado.Controls.Add(this.lblEtapas);
            this.ctlDocAsociado.Description = "Seleccione los documentos que serán adjuntados, valide uno por uno.";
            this.ctlDocAsociado.HeaderImage = null;
            this.ctlDocAsociado.Location = new System.Drawing.Point(0, 53);
            this.ctlDocAsociado.Name = "ctlDocAsociado";
            this.ctlDocAsociado.Size = new System.Drawing.Size(1110, 232);
            this.ctlDocAsociado.TabIndex = 0;
            this.ctlDocAsociado.Title = "DOCUMENTOS ADJUNTOS";
            // 
            // gridDocumentoAdjunto
            // 
            this.gridDocumentoAdjunto.Location = new System.Drawing.Point(18, 80);
            this.gridDocumentoAdjunto.Name = "gridDocumentoAdjunto";
            this.gridDocumentoAdjunto.Size = new System.Drawing.Size(1062, 139);
            this.gridDocumentoAdjunto.TabIndex = 48;
            // 
            // cmbTipoMeDoc
            // 
            this.cmbTipoMeDoc.FontSize = MetroFramework.MetroComboBoxSize.Tall;
            this.cmbTipoMeDoc.FontWeight = MetroFramework.MetroComboBoxWeight.Bold;
            this.cmbTipoMeDoc.ForeColor = System.Drawing.Color.Black;
            this.cmbTipoMeDoc.FormattingEnabled = true;
            this.cmbTipoMeDoc.ItemHeight = 20;
            this.cmbTipoMeDoc.Location = new System.Drawing.Point(18, 51);
            this.cmbTipoMeDoc.Name = "cmbTipoMeDoc";
            this.cmbTipoMeDoc.Size = new System.Drawing.Size(263, 26);
            this.cmbTipoMeDoc.TabIndex = 104;
            this.cmbTipoMeDoc.SelectedIndexChanged += new System.EventHandler(this.cmbTipoMeDoc_SelectedIndexChanged);
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel11.FontSize = MetroFramework.MetroLabelSize.Small;
            this.metroLabel11.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel11.ForeColor = System.Drawing.Color.Black;
            this.metroLabel11.Location = new System.Drawing.Point(301, 56);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(653, 15);
            this.metroLabel11.TabIndex = 103;
            this.metroLabel11.Text = "(*) Escanee y adjunte los siguientes documentos según lo establecido en art. 33, " +
    "inc. c) y art. 34 , inc. d) del D.L. 703. Verifique que los mismos este en concor" +
    "dancia con el Art.55 del D.S. 007-2013.";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1045, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 25);
            this.button1.TabIndex = 102;
            this.button1.Text = "Validar";
            this.button1.Theme = Torbeto.Sim.Interfaz.Comun.Boton.SkinBoton.Clasico;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblEtapas2
            // 
            this.lblEtapas2.AutoSize = true;
            this.lblEtapas2.Location = new System.Drawing.Point(16, 27);
            this.lblEtapas2.Name = "lblEtapas2";
            this.lblEtapas2.Size = new System.Drawing.Size(291, 13);
            this.lblEtapas2.TabIndex = 47;
            this.lblEtapas2.Text = "Seleccione el Tipo de documento a adjuntar y adjúntelo:";
            this.lblEtapas2.Visible = false;
            // 
            // pnlArchivo
            // 
            this.pnlArchivo.BackColor = System.Drawing.Color.Transparent;
            this.pnlArchivo.Controls.Add(this.ctlNombreArchivo);
            this.pnlArchivo.Controls.Add(this.cmdSeleccionarArchivo);
            this.pnlArchivo.Location = new System.Drawing.Point(469, 32);
            this.pnlArchivo.Name = "pnlArchivo";
            this.pnlArchivo.Size = new System.Drawing.Size(570, 43);
            this.pnlArchivo.TabIndex = 1;
            // 
            // cmdSeleccionarArchivo
            // 
            this.cmdSeleccionarArchivo.Location = new System.Drawing.Point(457, 6);
            this.cmdSeleccionarArchivo.Name = "cmdSeleccionarArchivo";
            this.cmdSeleccionarArchivo.Size = new System.Drawing.Size(99, 30);
            this.cmdSeleccionarArchivo.TabIndex = 99;
            this.cmdSeleccionarArchivo.Text = "Adjuntar...";
            this.cmdSeleccionarArchivo.Theme = Torbeto.Sim.Interfaz.Comun.Boton.SkinBoton.Clasico;
            this.cmdSeleccionarArchivo.Click += new System.EventHandler(this.cmdSeleccionarArchivo_Click);
            // 
            // ctlNombreArchivo
            // 
            this.ctlNombreArchivo.Location = new System.Drawing.Point(17, 6);
            this.ctlNombreArchivo.Multiline = false;
            this.ctlNombreArchivo.Name = "ctlNombreArchivo";
            this.ctlNombreArchivo.ReadOnly = true;
            this.ctlNombreArchivo.Size = new System.Drawing.Size(433, 30);
            this.ctlNombreArchivo.TabIndex = 97;
            // 
            // cmbTipoBandeja
            // 
            this.cmbTipoBandeja.FormattingEnabled = true;
            this.cmbTipoBandeja.Items.AddRange(new object[] {
            "SimExpediente",
            "MiBandeja"});
            this.cmbTipoBandeja.Location = new System.Drawing.Point(869, 27);
            this.cmbTipoBandeja.Name = "cmbTipoBandeja";
            this.cmbTipoBandeja.Size = new System.Drawing.Size(121, 21);
            this.cmbTipoBandeja.TabIndex = 110;
            this.cmbTipoBandeja.Visible = false;
            this.cmbTipoBandeja.SelectedIndexChanged += new System.EventHandler(this.cmbTipoBandeja_SelectedIndexChanged);
            // 
            // ctlExtBeneficiario
            // 
            this.ctlExtBeneficiario.BackImage = ((System.Drawing.Image)(resources.GetObject("ctlExtBeneficiario.BackImage")));
            this.ctlExtBeneficiario.Controls.Add(this.cmdObtenerNumExp);
            this.ctlExtBeneficiario.Controls.Add(this.gridPagos);
            this.ctlExtBeneficiario.Description = "Ingrese los datos del recibo de pagos consulares";
            this.ctlExtBeneficiario.HeaderImage = null;
            this.ctlExtBeneficiario.Location = new System.Drawing.Point(0, 53);
            this.ctlExtBeneficiario.Name = "ctlExtBeneficiario";
            this.ctlExtBeneficiario.Size = new System.Drawing.Size(1110, 232);
            this.ctlExtBeneficiario.TabIndex = 0;
            this.ctlExtBeneficiario.Title = "DATOS DEL TRAMITE";
            // 
            // cmdObtenerNumExp
            // 
            this.cmdObtenerNumExp.BackColor = System.Drawing.Color.Transparent;
            this.cmdObtenerNumExp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdObtenerNumExp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cmdObtenerNumExp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cmdObtenerNumExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdObtenerNumExp.Location = new System.Drawing.Point(400, 194);
            this.cmdObtenerNumExp.Name = "cmdObtenerNumExp";
            this.cmdObtenerNumExp.Size = new System.Drawing.Size(161, 33);
            this.cmdObtenerNumExp.TabIndex = 104;
            this.cmdObtenerNumExp.Text = "Obtener número de exp";
            this.cmdObtenerNumExp.UseVisualStyleBackColor = false;
            this.cmdObtenerNumExp.Click += new System.EventHandler(this.cmdObtenerNumExp_Click);
            // 
            // gridPagos
            // 
            this.gridPagos.Location = new System.Drawing.Point(16, 17);
            this.gridPagos.Name = "gridPagos";
            this.gridPagos.Size = new System.Drawing.Size(1072, 171);
            this.gridPagos.TabIndex = 1;
            this.gridPagos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridPagos_CellValidating);
            this.gridPagos.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridPagos_RowValidating);
            // 
            // nroReciboDataGridViewTextBoxColumn
            // 
            this.nroReciboDataGridViewTextBoxColumn.DataPropertyName = "NroRecibo";
            this.nroReciboDataGridViewTextBoxColumn.HeaderText = "N° Recibo";
            this.nroReciboDataGridViewTextBoxColumn.Name = "nroReciboDataGridViewTextBoxColumn";
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "CodVerificacion";
            this.dataGridViewTextBoxColumn11.HeaderText = "N° Comprobación";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // CodVerificacion
            // 
            this.CodVerificacion.DataPropertyName = "CodVerificacion";
            this.CodVerificacion.HeaderText = "CodVerificacion";
            this.CodVerificacion.Name = "CodVerificacion";
            this.CodVerificacion.Visible = false;
            // 
            // NumeroTramite
            // 
            this.NumeroTramite.HeaderText = "N° Tramite";
            this.NumeroTramite.Name = "NumeroTramite";
            // 
            // importeDataGridViewTextBoxColumn
            // 
            this.importeDataGridViewTextBoxColumn.DataPropertyName = "Importe";
            this.importeDataGridViewTextBoxColumn.HeaderText = "Monto";
            this.importeDataGridViewTextBoxColumn.Name = "importeDataGridViewTextBoxColumn";
            this.importeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idTipoPagoDataGridViewTextBoxColumn
            // 
            this.idTipoPagoDataGridViewTextBoxColumn.DataPropertyName = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.HeaderText = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.Name = "idTipoPagoDataGridViewTextBoxColumn";
            this.idTipoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTipoPagoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idMonedaDataGridViewTextBoxColumn
            // 
            this.idMonedaDataGridViewTextBoxColumn.DataPropertyName = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.HeaderText = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.Name = "idMonedaDataGridViewTextBoxColumn";
            this.idMonedaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMonedaDataGridViewTextBoxColumn.Visible = false;
            // 
            // AnioReciboDataGridViewTextBoxColumn
            // 
            this.AnioReciboDataGridViewTextBoxColumn.HeaderText = "Año";
            this.AnioReciboDataGridViewTextBoxColumn.Name = "AnioReciboDataGridViewTextBoxColumn";
            // 
            // MesReciboDataGridViewTextBoxColumn
            // 
            this.MesReciboDataGridViewTextBoxColumn.HeaderText = "Mes";
            this.MesReciboDataGridViewTextBoxColumn.Name = "MesReciboDataGridViewTextBoxColumn";
            // 
            // DiaReciboDataGridViewTextBoxColumn
            // 
            this.DiaReciboDataGridViewTextBoxColumn.HeaderText = "Día";
            this.DiaReciboDataGridViewTextBoxColumn.Name = "DiaReciboDataGridViewTextBoxColumn";
            // 
            // ExoneracionDataGridViewTextBoxColumn
            // 
            this.ExoneracionDataGridViewTextBoxColumn.HeaderText = "Exonerado";
            this.ExoneracionDataGridViewTextBoxColumn.Name = "ExoneracionDataGridViewTextBoxColumn";
            // 
            // ValidadoDataGridViewTextBoxColumn
            // 
            this.ValidadoDataGridViewTextBoxColumn.DataPropertyName = "Validado";
            this.ValidadoDataGridViewTextBoxColumn.HeaderText = "Validado";
            this.ValidadoDataGridViewTextBoxColumn.Name = "ValidadoDataGridViewTextBoxColumn";
            this.ValidadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // ctlWizardPage3
            // 
            this.ctlWizardPage3.BackImage = ((System.Drawing.Image)(resources.GetObject("ctlWizardPage3.BackImage")));
            this.ctlWizardPage3.Controls.Add(this.cmdUsoVisas);
            this.ctlWizardPage3.Controls.Add(this.GbQR);
            this.ctlWizardPage3.Controls.Add(this.cmdReporteINM);
            this.ctlWizardPage3.Controls.Add(this.cmdBuscarTramite);
            this.ctlWizardPage3.Controls.Add(this.cmdAsociar);
            this.ctlWizardPage3.Controls.Add(this.ctlBeneficiario);
            this.ctlWizardPage3.Controls.Add(this.cmdFichaPagos);
            this.ctlWizardPage3.Controls.Add(this.cmdDesestimar);
            this.ctlWizardPage3.Controls.Add(this.cmdDenegar);
            this.ctlWizardPage3.Controls.Add(this.cmdDocAdjuntos);
            this.ctlWizardPage3.Controls.Add(this.cmdBenFicha);
            this.ctlWizardPage3.Controls.Add(this.cmdHojaRuta);
            this.ctlWizardPage3.Controls.Add(this.cmdCopiarTramite);
            this.ctlWizardPage3.Controls.Add(this.cmdBorrarTramite);
            this.ctlWizardPage3.Description = "Genere el número de expediente haciendo click en: \'Obtener Número de Exp\'";
            this.ctlWizardPage3.HeaderImage = ((System.Drawing.Image)(resources.GetObject("ctlWizardPage3.HeaderImage")));
            this.ctlWizardPage3.Location = new System.Drawing.Point(0, 53);
            this.ctlWizardPage3.Name = "ctlWizardPage3";
            this.ctlWizardPage3.Size = new System.Drawing.Size(1110, 232);
            this.ctlWizardPage3.TabIndex = 0;
            this.ctlWizardPage3.Title = "P    E     R    M     I    S    O         D    E         T    R    A    B    A    J    O   " +
    "";
            // 
            // GbQR
            // 
            this.GbQR.BackColor = System.Drawing.Color.Transparent;
            this.GbQR.Controls.Add(this.cmdGenerarQR);
            this.GbQR.ForeColor = System.Drawing.Color.Firebrick;
            this.GbQR.Location = new System.Drawing.Point(604, 131);
            this.GbQR.Name = "GbQR";
            this.GbQR.Size = new System.Drawing.Size(216, 92);
            this.GbQR.TabIndex = 104;
            this.GbQR.TabStop = false;
            // 
            // cmdGenerarQR
            // 
            this.cmdGenerarQR.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdGenerarQR.Location = new System.Drawing.Point(6, 18);
            this.cmdGenerarQR.Name = "cmdGenerarQR";
            this.cmdGenerarQR.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdGenerarQR.Size = new System.Drawing.Size(201, 63);
            this.cmdGenerarQR.TabIndex = 0;
            this.cmdGenerarQR.Text = "Generar QR";
            this.cmdGenerarQR.Click += new System.EventHandler(this.cmdGenerarQR_Click);
            // 
            // cmdReporteINM
            // 
            this.cmdReporteINM.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdReporteINM.Location = new System.Drawing.Point(386, 149);
            this.cmdReporteINM.Name = "cmdReporteINM";
            this.cmdReporteINM.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdReporteINM.Size = new System.Drawing.Size(212, 63);
            this.cmdReporteINM.TabIndex = 103;
            this.cmdReporteINM.Text = "Reporte INM";
            this.cmdReporteINM.Click += new System.EventHandler(this.cmdReporteINM_Click);
            // 
            // cmdBuscarTramite
            // 
            this.cmdBuscarTramite.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBuscarTramite.BackgroundImage = global::Torbeto.Sim.Interfaz.Properties.Resources.Buscar64;
            this.cmdBuscarTramite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdBuscarTramite.Location = new System.Drawing.Point(18, 149);
            this.cmdBuscarTramite.Name = "cmdBuscarTramite";
            this.cmdBuscarTramite.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdBuscarTramite.Size = new System.Drawing.Size(212, 63);
            this.cmdBuscarTramite.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmdBuscarTramite, "Buscar un Trámite");
            this.cmdBuscarTramite.Click += new System.EventHandler(this.cmdBuscarTramite_Click);
            // 
            // cmdAsociar
            // 
            this.cmdAsociar.BackColor = System.Drawing.Color.Transparent;
            this.cmdAsociar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdAsociar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cmdAsociar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cmdAsociar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAsociar.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Asociar;
            this.cmdAsociar.Location = new System.Drawing.Point(935, 92);
            this.cmdAsociar.Name = "cmdAsociar";
            this.cmdAsociar.Size = new System.Drawing.Size(134, 33);
            this.cmdAsociar.TabIndex = 102;
            this.cmdAsociar.Text = "Asociar Trabajador";
            this.cmdAsociar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAsociar.UseVisualStyleBackColor = false;
            this.cmdAsociar.Click += new System.EventHandler(this.cmdAsociar_Click);
            // 
            // ctlBeneficiario
            // 
            this.ctlBeneficiario.HeaderImage = global::Torbeto.Sim.Interfaz.Properties.Resources.InmigracionGuion;
            this.ctlBeneficiario.Title = "Datos del Trabajador";
            this.ctlBeneficiario.Description = "Digite el número de tramite y la persona ligada a dicho tramite será listada a c" +
    "ontinuacion";
            this.ctlBeneficiario.Location = new System.Drawing.Point(10, 2);
            this.ctlBeneficiario.Name = "ctlBeneficiario";
            this.ctlBeneficiario.Size = new System.Drawing.Size(1056, 118);
            this.ctlBeneficiario.TabIndex = 100;
            // 
            // cmdFichaPagos
            // 
            this.cmdFichaPagos.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdFichaPagos.BackgroundImage = global::Torbeto.Sim.Interfaz.Properties.Resources.Boleta64;
            this.cmdFichaPagos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdFichaPagos.Location = new System.Drawing.Point(176, 149);
            this.cmdFichaPagos.Name = "cmdFichaPagos";
            this.cmdFichaPagos.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdFichaPagos.Size = new System.Drawing.Size(212, 63);
            this.cmdFichaPagos.TabIndex = 78;
            this.toolTip1.SetToolTip(this.cmdFichaPagos, "Ficha de Pago");
            this.cmdFichaPagos.Click += new System.EventHandler(this.cmdFichaPagos_Click);
            // 
            // cmdUsoVisas
            // 
            this.cmdUsoVisas.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdUsoVisas.BackgroundImage = global::Torbeto.Sim.Interfaz.Properties.Resources.Key;
            this.cmdUsoVisas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdUsoVisas.Location = new System.Drawing.Point(824, 131);
            this.cmdUsoVisas.Name = "cmdUsoVisas";
            this.cmdUsoVisas.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdUsoVisas.Size = new System.Drawing.Size(212, 81);
            this.cmdUsoVisas.TabIndex = 105;
            this.cmdUsoVisas.Text = "Ubicación Física";
            this.toolTip1.SetToolTip(this.cmdUsoVisas, "Buscar un Trámite");
            this.cmdUsoVisas.Click += new System.EventHandler(this.cmdUsoVisas_Click);
            // 
            // cmdDesestimar
            // 
            this.cmdDesestimar.BackColor = System.Drawing.Color.Transparent;
            this.cmdDesestimar.ForeColor = System.Drawing.Color.Black;
            this.cmdDesestimar.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Cancelado;
            this.cmdDesestimar.Location = new System.Drawing.Point(879, 182);
            this.cmdDesestimar.Name = "cmdDesestimar";
            this.cmdDesestimar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDesestimar.Size = new System.Drawing.Size(174, 33);
            this.cmdDesestimar.TabIndex = 20;
            this.cmdDesestimar.Text = "Desestimar Trámite";
            this.cmdDesestimar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDesestimar.UseVisualStyleBackColor = false;
            this.cmdDesestimar.Visible = false;
            this.cmdDesestimar.Click += new System.EventHandler(this.cmdDesestimar_Click);
            // 
            // cmdDenegar
            // 
            this.cmdDenegar.BackColor = System.Drawing.Color.Transparent;
            this.cmdDenegar.ForeColor = System.Drawing.Color.Black;
            this.cmdDenegar.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Prohibido;
            this.cmdDenegar.Location = new System.Drawing.Point(879, 132);
            this.cmdDenegar.Name = "cmdDenegar";
            this.cmdDenegar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDenegar.Size = new System.Drawing.Size(174, 33);
            this.cmdDenegar.TabIndex = 19;
            this.cmdDenegar.Text = "Denegar Trámite";
            this.cmdDenegar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDenegar.UseVisualStyleBackColor = false;
            this.cmdDenegar.Visible = false;
            this.cmdDenegar.Click += new System.EventHandler(this.cmdDenegar_Click);
            // 
            // cmdDocAdjuntos
            // 
            this.cmdDocAdjuntos.BackColor = System.Drawing.Color.Transparent;
            this.cmdDocAdjuntos.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdDocAdjuntos.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cmdDocAdjuntos.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cmdDocAdjuntos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDocAdjuntos.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.DescargarDoc;
            this.cmdDocAdjuntos.Location = new System.Drawing.Point(879, 82);
            this.cmdDocAdjuntos.Name = "cmdDocAdjuntos";
            this.cmdDocAdjuntos.Size = new System.Drawing.Size(174, 33);
            this.cmdDocAdjuntos.TabIndex = 13;
            this.cmdDocAdjuntos.Text = "Documentos Adjuntos";
            this.cmdDocAdjuntos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDocAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocAdjuntos.Visible = false;
            this.cmdDocAdjuntos.Click += new System.EventHandler(this.cmdDocAdjuntos_Click);
            // 
            // cmdBenFicha
            // 
            this.cmdBenFicha.BackColor = System.Drawing.Color.Transparent;
            this.cmdBenFicha.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdBenFicha.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cmdBenFicha.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cmdBenFicha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBenFicha.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.ExtranjeroModif;
            this.cmdBenFicha.Location = new System.Drawing.Point(879, 32);
            this.cmdBenFicha.Name = "cmdBenFicha";
            this.cmdBenFicha.Size = new System.Drawing.Size(174, 33);
            this.cmdBenFicha.TabIndex = 12;
            this.cmdBenFicha.Text = "Ficha Trabajador";
            this.cmdBenFicha.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBenFicha.UseVisualStyleBackColor = false;
            this.cmdBenFicha.Click += new System.EventHandler(this.cmdBenFicha_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.Color.Transparent;
            this.cmdHojaRuta.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdHojaRuta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cmdHojaRuta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cmdHojaRuta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHojaRuta.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Report;
            this.cmdHojaRuta.Location = new System.Drawing.Point(879, 182);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(174, 33);
            this.cmdHojaRuta.TabIndex = 11;
            this.cmdHojaRuta.Text = "Historial del Tramite";
            this.cmdHojaRuta.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // cmdCopiarTramite
            // 
            this.cmdCopiarTramite.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdCopiarTramite.BackgroundImage = global::Torbeto.Sim.Interfaz.Properties.Resources.Copiar;
            this.cmdCopiarTramite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdCopiarTramite.Location = new System.Drawing.Point(576, 149);
            this.cmdCopiarTramite.Name = "cmdCopiarTramite";
            this.cmdCopiarTramite.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdCopiarTramite.Size = new System.Drawing.Size(212, 63);
            this.cmdCopiarTramite.TabIndex = 73;
            this.toolTip1.SetToolTip(this.cmdCopiarTramite, "Copiar Tramite");
            this.cmdCopiarTramite.Click += new System.EventHandler(this.cmdCopiarTramite_Click);
            // 
            // cmdBorrarTramite
            // 
            this.cmdBorrarTramite.BackColor = System.Drawing.SystemColors.Highlight;
            this.cmdBorrarTramite.BackgroundImage = global::Torbeto.Sim.Interfaz.Properties.Resources.Eliminar64;
            this.cmdBorrarTramite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cmdBorrarTramite.Location = new System.Drawing.Point(934, 158);
            this.cmdBorrarTramite.Name = "cmdBorrarTramite";
            this.cmdBorrarTramite.RoundedCorners = Torbeto.Sim.Interfaz.Comun.Boton.Corners.All;
            this.cmdBorrarTramite.Size = new System.Drawing.Size(51, 37);
            this.cmdBorrarTramite.TabIndex = 45;
            this.toolTip2.SetToolTip(this.cmdBorrarTramite, "Eliminar Tramite");
            this.cmdBorrarTramite.Visible = false;
            this.cmdBorrarTramite.Click += new System.EventHandler(this.cmdBorrarTramite_Click);
            // 
            // cmsCopiarTramite
            // 
            this.cmsCopiarTramite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarWizardToolStripMenuItem});
            this.cmsCopiarTramite.Name = "cmsCopiarTramite";
            this.cmsCopiarTramite.Size = new System.Drawing.Size(162, 26);
            // 
            // copiarWizardToolStripMenuItem
            // 
            this.copiarWizardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copiarWizardToolStripMenuItem1});
            this.copiarWizardToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Copiar;
            this.copiarWizardToolStripMenuItem.Name = "copiarWizardToolStripMenuItem";
            this.copiarWizardToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.copiarWizardToolStripMenuItem.Text = "Copiar Otorgar Visa";
            // 
            // copiarWizardToolStripMenuItem1
            // 
            this.copiarWizardToolStripMenuItem1.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Copiar;
            this.copiarWizardToolStripMenuItem1.Name = "copiarWizardToolStripMenuItem1";
            this.copiarWizardToolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.copiarWizardToolStripMenuItem1.Text = "Todo el wizard";
            this.copiarWizardToolStripMenuItem1.Click += new System.EventHandler(this.copiarWizardToolStripMenuItem1_Click);
            // 
            // ctlTramite
            // 
            this.ctlTramite.ForeColor = System.Drawing.Color.BlueViolet;
            this.ctlTramite.Location = new System.Drawing.Point(504, 19);
            this.ctlTramite.MaxLength = 15;
            this.ctlTramite.Name = "ctlTramite";
            this.ctlTramite.Size = new System.Drawing.Size(134, 27);
            this.ctlTramite.TabIndex = 96;
            this.ctlTramite.Validating += new System.ComponentModel.CancelEventHandler(this.ctlTramite_Validating);
            // 
            // toolTip2
            // 
            this.toolTip2.ShowAlways = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resumirInformacionToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 26);
            // 
            // resumirInformacionToolStripMenuItem
            // 
            this.resumirInformacionToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Properties.Resources.Printer;
            this.resumirInformacionToolStripMenuItem.Name = "resumirInformacionToolStripMenuItem";
            this.resumirInformacionToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            // 
            // FrmPermisoTrabajo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 397);
            this.Controls.Add(this.ctlArea);
            this.Controls.Add(this.ctlTramite);
            this.Controls.Add(this.cmbTipoBandeja);
            this.Controls.Add(this.ctlDependencia);
            this.Controls.Add(this.ctlUsuario);
            this.Controls.Add(this.IILblTramite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.lblArea);
            this.Controls.Add(this.lblDependencia);
            this.Controls.Add(this.ctlwzOtorgarPermiso);
            this.Controls.Add(this.StatusBarTram);
            this.Controls.Add(this.ctlImagen);
            this.Controls.Add(this.trvEtapa);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::Torbeto.Sim.Interfaz.Properties.Resources.PERMISO_TRABAJO_ICO;
            this.MaximizeBox = false;
            this.Name = "FrmPermisoTrabajo";
            this.Padding = new System.Windows.Forms.Padding(1, 2, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SIM - OTORGAR PERMISO";
            this.cmsEliminar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImagen)).EndInit();
            this.ctlwzOtorgarPermiso.ResumeLayout(false);
            this.ctlDocAsociado.ResumeLayout(false);
            this.ctlDocAsociado.PerformLayout();
            this.pnlArchivo.ResumeLayout(false);
            this.pnlArchivo.PerformLayout();
            this.ctlExtBeneficiario.ResumeLayout(false);
            this.ctlWizardPage3.ResumeLayout(false);
            this.ctlWizardPage3.PerformLayout();
            this.GbQR.ResumeLayout(false);
            this.cmsCopiarTramite.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void copiarWizardToolStripMenuItem_isDropDown()
        {
            this.cmsCopiarTramite.Close();
        }
    }
}
