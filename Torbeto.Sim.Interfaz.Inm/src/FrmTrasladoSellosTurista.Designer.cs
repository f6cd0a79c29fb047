namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTrasladoSellosTurista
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
            this.TabTrasSellos = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grupoRepresentante = new System.Windows.Forms.GroupBox();
            this.ctlCodNacRep = new System.Windows.Forms.Label();
            this.ctlDocRep = new System.Windows.Forms.Label();
            this.ctlCodDocRep = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmdFichaAgregado = new System.Windows.Forms.Button();
            this.ctlRepApellidoNombre = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ctlNacRep = new System.Windows.Forms.Label();
            this.grupoTrasladoSello = new System.Windows.Forms.GroupBox();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.ctlPasaporteNuevo = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label11 = new System.Windows.Forms.Label();
            this.userTramite1 = new UserTramite();
            this.userBeneficiario1 = new UserBeneficiario();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.userEtapas1 = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.userPagos1 = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.chkEnviarTraslaSelloTu = new System.Windows.Forms.CheckBox();
            this.btnMostrarDocumentoNuevo = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TabTrasSellos.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grupoRepresentante.SuspendLayout();
            this.grupoTrasladoSello.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabTrasSellos
            // 
            this.TabTrasSellos.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabTrasSellos.Controls.Add(this.tabPage1);
            this.TabTrasSellos.Controls.Add(this.tabPage2);
            this.TabTrasSellos.Controls.Add(this.tabPage3);
            this.TabTrasSellos.Location = new System.Drawing.Point(3, 4);
            this.TabTrasSellos.Name = "TabTrasSellos";
            this.TabTrasSellos.SelectedIndex = 0;
            this.TabTrasSellos.Size = new System.Drawing.Size(760, 487);
            this.TabTrasSellos.TabIndex = 104;
            this.TabTrasSellos.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabTrasSellos_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnMostrarDocumentoNuevo);
            this.tabPage1.Controls.Add(this.chkEnviarTraslaSelloTu);
            this.tabPage1.Controls.Add(this.grupoRepresentante);
            this.tabPage1.Controls.Add(this.grupoTrasladoSello);
            this.tabPage1.Controls.Add(this.userBeneficiario1);
            this.tabPage1.Controls.Add(this.userTramite1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 458);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Traslado de Sellos";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grupoRepresentante
            // 
            this.grupoRepresentante.Controls.Add(this.ctlCodNacRep);
            this.grupoRepresentante.Controls.Add(this.ctlDocRep);
            this.grupoRepresentante.Controls.Add(this.ctlCodDocRep);
            this.grupoRepresentante.Controls.Add(this.cmdFichaAgregado);
            this.grupoRepresentante.Controls.Add(this.ctlRepApellidoNombre);
            this.grupoRepresentante.Controls.Add(this.label27);
            this.grupoRepresentante.Controls.Add(this.ctlNacRep);
            this.grupoRepresentante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoRepresentante.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoRepresentante.Location = new System.Drawing.Point(378, 158);
            this.grupoRepresentante.Name = "grupoRepresentante";
            this.grupoRepresentante.Size = new System.Drawing.Size(362, 79);
            this.grupoRepresentante.TabIndex = 109;
            this.grupoRepresentante.TabStop = false;
            this.grupoRepresentante.Text = "Representante";
            // 
            // ctlCodNacRep
            // 
            this.ctlCodNacRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlCodNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlCodNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodNacRep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlCodNacRep.Location = new System.Drawing.Point(181, 18);
            this.ctlCodNacRep.Name = "ctlCodNacRep";
            this.ctlCodNacRep.Size = new System.Drawing.Size(45, 18);
            this.ctlCodNacRep.TabIndex = 85;
            // 
            // ctlDocRep
            // 
            this.ctlDocRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlDocRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlDocRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDocRep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlDocRep.Location = new System.Drawing.Point(70, 18);
            this.ctlDocRep.Name = "ctlDocRep";
            this.ctlDocRep.Size = new System.Drawing.Size(78, 18);
            this.ctlDocRep.TabIndex = 84;
            // 
            // ctlCodDocRep
            // 
            this.ctlCodDocRep.AutoComplete = true;
            this.ctlCodDocRep.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ctlCodDocRep.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDocRep.DisplayMember2 = null;
            this.ctlCodDocRep.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlCodDocRep.DropDownWidth = 250;
            this.ctlCodDocRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDocRep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlCodDocRep.FormattingEnabled = true;
            this.ctlCodDocRep.Items.AddRange(new object[] {
            "RUC",
            "DNI",
            "LM"});
            this.ctlCodDocRep.Location = new System.Drawing.Point(8, 16);
            this.ctlCodDocRep.Name = "ctlCodDocRep";
            this.ctlCodDocRep.Size = new System.Drawing.Size(56, 21);
            this.ctlCodDocRep.TabIndex = 83;
            this.ctlCodDocRep.Text = "DNI";
            // 
            // cmdFichaAgregado
            // 
            this.cmdFichaAgregado.BackColor = System.Drawing.SystemColors.Control;
            this.cmdFichaAgregado.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFichaAgregado.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdFichaAgregado.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.usuario;
            this.cmdFichaAgregado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFichaAgregado.Location = new System.Drawing.Point(281, 46);
            this.cmdFichaAgregado.Name = "cmdFichaAgregado";
            this.cmdFichaAgregado.Size = new System.Drawing.Size(75, 27);
            this.cmdFichaAgregado.TabIndex = 71;
            this.cmdFichaAgregado.Text = "Ver Ficha";
            this.cmdFichaAgregado.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdFichaAgregado.UseVisualStyleBackColor = false;
            this.cmdFichaAgregado.Click += new System.EventHandler(this.cmdFichaAgregado_Click);
            // 
            // ctlRepApellidoNombre
            // 
            this.ctlRepApellidoNombre.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlRepApellidoNombre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlRepApellidoNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlRepApellidoNombre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlRepApellidoNombre.Location = new System.Drawing.Point(8, 46);
            this.ctlRepApellidoNombre.Name = "ctlRepApellidoNombre";
            this.ctlRepApellidoNombre.Size = new System.Drawing.Size(267, 21);
            this.ctlRepApellidoNombre.TabIndex = 69;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(148, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(30, 13);
            this.label27.TabIndex = 68;
            this.label27.Text = "Nac.";
            // 
            // ctlNacRep
            // 
            this.ctlNacRep.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNacRep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ctlNacRep.Location = new System.Drawing.Point(232, 16);
            this.ctlNacRep.Name = "ctlNacRep";
            this.ctlNacRep.Size = new System.Drawing.Size(105, 18);
            this.ctlNacRep.TabIndex = 66;
            // 
            // grupoTrasladoSello
            // 
            this.grupoTrasladoSello.Controls.Add(this.cmdGrabar);
            this.grupoTrasladoSello.Controls.Add(this.ctlPasaporteNuevo);
            this.grupoTrasladoSello.Controls.Add(this.label11);
            this.grupoTrasladoSello.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoTrasladoSello.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoTrasladoSello.Location = new System.Drawing.Point(378, 79);
            this.grupoTrasladoSello.Name = "grupoTrasladoSello";
            this.grupoTrasladoSello.Size = new System.Drawing.Size(362, 73);
            this.grupoTrasladoSello.TabIndex = 108;
            this.grupoTrasladoSello.TabStop = false;
            this.grupoTrasladoSello.Text = "Datos ";
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabar.Enabled = false;
            this.cmdGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGrabar.Location = new System.Drawing.Point(281, 14);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(75, 27);
            this.cmdGrabar.TabIndex = 104;
            this.cmdGrabar.Text = "Grabar";
            this.cmdGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdGrabar.UseVisualStyleBackColor = false;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // ctlPasaporteNuevo
            // 
            this.ctlPasaporteNuevo.BackColor = System.Drawing.SystemColors.Window;
            this.ctlPasaporteNuevo.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlPasaporteNuevo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlPasaporteNuevo.Comment = "";
            this.ctlPasaporteNuevo.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlPasaporteNuevo.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlPasaporteNuevo.Location = new System.Drawing.Point(99, 19);
            this.ctlPasaporteNuevo.Name = "ctlPasaporteNuevo";
            this.ctlPasaporteNuevo.ReadOnly = true;
            this.ctlPasaporteNuevo.Size = new System.Drawing.Size(176, 20);
            this.ctlPasaporteNuevo.TabIndex = 103;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(15, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Nro. Pasaporte";
            // 
            // userBeneficiario1
            // 
            this.userBeneficiario1.Location = new System.Drawing.Point(6, 76);
            this.userBeneficiario1.Name = "userBeneficiario1";
            this.userBeneficiario1.Persona = null;
            this.userBeneficiario1.PersonaMultiple = false;
            this.userBeneficiario1.Size = new System.Drawing.Size(366, 161);
            this.userBeneficiario1.TabIndex = 81;
            this.userBeneficiario1.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU;
            this.userBeneficiario1.TramiteInm = null;
            this.userBeneficiario1.TramiteCargado += new UserBeneficiario.CargaTramiteInm(this.userBeneficiario1_TramiteCargado);
            // 
            // userTramite1
            // 
            this.userTramite1.Garante = null;
            this.userTramite1.Location = new System.Drawing.Point(6, 6);
            this.userTramite1.MinimumSize = new System.Drawing.Size(743, 397);
            this.userTramite1.MostrarAbandono = true;
            this.userTramite1.MostrarDenegar = true;
            this.userTramite1.MostrarDesestimiento = true;
            this.userTramite1.MostrarNoPresentada = true;
            this.userTramite1.Name = "userTramite1";
            this.userTramite1.Representante = null;
            this.userTramite1.Size = new System.Drawing.Size(743, 446);
            this.userTramite1.TabIndex = 0;
            this.userTramite1.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU;
            this.userTramite1.TramiteInm = null;
            this.userTramite1.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.userTramite1_EtapasAprobar);
            this.userTramite1.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.userTramite1_EtapasRegistrar);
            this.userTramite1.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.userTramite1_LimpiarControles);
            this.userTramite1.TramiteCargado += new UserTramite.TramiteInmDelegate(this.userTramite1_TramiteCargado);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.userEtapas1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 421);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // userEtapas1
            // 
            this.userEtapas1.Agregado = null;
            this.userEtapas1.EtapaTramiteInm = null;
            this.userEtapas1.Garante = null;
            this.userEtapas1.GaranteTemp = null;
            this.userEtapas1.HabilitarGrabarEtapa = true;
            this.userEtapas1.HeightGrilla = 120;
            this.userEtapas1.IdCalidad = 0;
            this.userEtapas1.ListaEtapaTramite = null;
            this.userEtapas1.Location = new System.Drawing.Point(6, 6);
            this.userEtapas1.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.userEtapas1.MinimumSize = new System.Drawing.Size(743, 397);
            this.userEtapas1.MostrarGarante = false;
            this.userEtapas1.MostrarMensaje = true;
            this.userEtapas1.Name = "userEtapas1";
            this.userEtapas1.RepresentanteTemp = null;
            this.userEtapas1.Size = new System.Drawing.Size(743, 397);
            this.userEtapas1.TabIndex = 0;
            this.userEtapas1.TipoCalida = 0;
            this.userEtapas1.TipoTramite = 0;
            this.userEtapas1.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU;
            this.userEtapas1.TramiteInm = null;
            this.userEtapas1.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.userEtapas1_EtapasAprobar);
            this.userEtapas1.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.userEtapas1_EtapasRegistrar);
            this.userEtapas1.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.userEtapas1_EtapasAprobo);
            this.userEtapas1.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.userEtapas1_EtapasRegistro);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.userPagos1);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(752, 421);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "Pagos";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.SystemColors.Desktop;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label28.Location = new System.Drawing.Point(235, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(311, 25);
            this.label28.TabIndex = 45;
            this.label28.Text = "Pagos  -  Traslado de Sellos";
            // 
            // userPagos1
            // 
            this.userPagos1.DiasMulta = 0;
            this.userPagos1.HabilitarExonerar = true;
            this.userPagos1.HabilitarGrabar = true;
            this.userPagos1.HabilitarOrdenCobranza = true;
            this.userPagos1.Location = new System.Drawing.Point(6, 6);
            this.userPagos1.MenuEditarMulta = true;
            this.userPagos1.MinimumSize = new System.Drawing.Size(740, 395);
            this.userPagos1.MostrarExonerar = false;
            this.userPagos1.MostrarGrabar = false;
            this.userPagos1.MostrarOrdenCobranza = false;
            this.userPagos1.Multa = false;
            this.userPagos1.Name = "userPagos1";
            this.userPagos1.NombreFormulario = null;
            this.userPagos1.Size = new System.Drawing.Size(740, 395);
            this.userPagos1.SoloLecturaGrilla = false;
            this.userPagos1.TabIndex = 0;
            this.userPagos1.TipoCalidad = null;
            this.userPagos1.TipoTramite = 0;
            this.userPagos1.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS_TU;
            this.userPagos1.TramiteInm = null;
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // PagosBindingSource
            // 
            this.PagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(3, 503);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(271, 27);
            this.cmdDocumentosAdjuntos.TabIndex = 106;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdHojaRuta.Location = new System.Drawing.Point(663, 504);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(102, 27);
            this.cmdHojaRuta.TabIndex = 105;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TabTrasSellos);
            this.panel1.Location = new System.Drawing.Point(2, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 494);
            this.panel1.TabIndex = 107;
            // 
            // btnMostrarDocumentoNuevo
            // 
            this.btnMostrarDocumentoNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMostrarDocumentoNuevo.Location = new System.Drawing.Point(228, 280);
            this.btnMostrarDocumentoNuevo.Name = "btnMostrarDocumentoNuevo";
            this.btnMostrarDocumentoNuevo.Size = new System.Drawing.Size(140, 33);
            this.btnMostrarDocumentoNuevo.TabIndex = 110;
            this.btnMostrarDocumentoNuevo.Text = "Ver Nuevo Pasaporte";
            this.btnMostrarDocumentoNuevo.UseVisualStyleBackColor = true;
            this.btnMostrarDocumentoNuevo.Click += new System.EventHandler(this.btnMostrarDocumentoNuevo_Click);
            // 
            // chkEnviarTraslaSelloTu
            // 
            this.chkEnviarTraslaSelloTu.AutoSize = true;
            this.chkEnviarTraslaSelloTu.Enabled = false;
            this.chkEnviarTraslaSelloTu.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnviarTraslaSelloTu.Location = new System.Drawing.Point(12, 430);
            this.chkEnviarTraslaSelloTu.Name = "chkEnviarTraslaSelloTu";
            this.chkEnviarTraslaSelloTu.Size = new System.Drawing.Size(225, 16);
            this.chkEnviarTraslaSelloTu.TabIndex = 207;
            this.chkEnviarTraslaSelloTu.Text = "ENVIAR CONS. TRASLADO DE SELLO DE INGRESO A DOC. DE VIAJE NUEVO";
            this.chkEnviarTraslaSelloTu.UseVisualStyleBackColor = true;
            this.chkEnviarTraslaSelloTu.CheckedChanged += new System.EventHandler(this.chkEnviarTraslaSelloTu_CheckedChanged);
            // 
            // FrmTrasladoSellosTurista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(766, 532);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmdDocumentosAdjuntos);
            this.Controls.Add(this.cmdHojaRuta);
            this.Name = "FrmTrasladoSellos";
            this.Text = "Traslado de sello de Ingreso a Documento de Viaje Nuevo";
            this.Load += new System.EventHandler(this.FrmTrasladoSellosTurista_Load);
            this.TabTrasSellos.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grupoRepresentante.ResumeLayout(false);
            this.grupoRepresentante.PerformLayout();
            this.grupoTrasladoSello.ResumeLayout(false);
            this.grupoTrasladoSello.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl TabTrasSellos;
        private System.Windows.Forms.Button cmdDocumentosAdjuntos;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.BindingSource PagosBindingSource;
        private System.Windows.Forms.TabPage tabPage1;
        private UserTramite userTramite1;
        private UserBeneficiario userBeneficiario1;
        private System.Windows.Forms.TabPage tabPage2;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas userEtapas1;
        private System.Windows.Forms.TabPage tabPage3;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos userPagos1;
        private System.Windows.Forms.GroupBox grupoRepresentante;
        private System.Windows.Forms.Label ctlCodNacRep;
        private System.Windows.Forms.Label ctlDocRep;
        private Torbeto.Sim.Interfaz.Comun.Combox ctlCodDocRep;
        private System.Windows.Forms.Button cmdFichaAgregado;
        private System.Windows.Forms.Label ctlRepApellidoNombre;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label ctlNacRep;
        private System.Windows.Forms.GroupBox grupoTrasladoSello;
        private System.Windows.Forms.Button cmdGrabar;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlPasaporteNuevo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnMostrarDocumentoNuevo;
        private System.Windows.Forms.CheckBox chkEnviarTraslaSelloTu;
    }
}
