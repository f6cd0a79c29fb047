namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmResidenciaCancelacion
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
            this.etapaTramiteInmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exoneracionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmdDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.cmdHojaRuta = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.etapaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.UP = new Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.UE = new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmdActDatExt = new System.Windows.Forms.Button();
            this.grupoCE = new System.Windows.Forms.GroupBox();
            this.lblNroCE = new System.Windows.Forms.Label();
            this.lblCeFvencRes = new System.Windows.Forms.Label();
            this.lblCeFinsc = new System.Windows.Forms.Label();
            this.lblCeFexpir = new System.Windows.Forms.Label();
            this.lblCeFexp = new System.Windows.Forms.Label();
            this.lblNroPas = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdFichaSalida = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbMotivoCancelacion = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmdResolucion = new System.Windows.Forms.Button();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.ctlFechaSalida = new System.Windows.Forms.DateTimePicker();
            this.ctlFecFicha = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlNroFicha = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.UB = new UserBeneficiario();
            this.UT = new UserTramite();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.ctlNroTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDepOrigenCod = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDepOrigen = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label18 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlDepActualCod = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDepActual = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlFechaInicioExpe = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlFechaFinExp = new Torbeto.Sim.Interfaz.Comun.MaskedTexto();
            this.ctlEstadoExpe = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdBenFicha = new System.Windows.Forms.Button();
            this.ctlBenCodigoNac = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlBenCodCalMig = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdAsociar = new System.Windows.Forms.Button();
            this.ctlBenNombres = new System.Windows.Forms.Label();
            this.ctlBenApellidos = new System.Windows.Forms.Label();
            this.ctlBenNacionalidad = new System.Windows.Forms.Label();
            this.ctlSexo = new System.Windows.Forms.Label();
            this.ctlEdad = new System.Windows.Forms.Label();
            this.ctlBenCalMig = new System.Windows.Forms.Label();
            this.ctlBenFechaNac = new System.Windows.Forms.Label();
            this.lblTipoCalidad = new System.Windows.Forms.Label();
            this.cboNumDocRep = new System.Windows.Forms.TextBox();
            this.ctlNacRep = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ctlNombreRep = new System.Windows.Forms.Label();
            this.cmdAsociarRep = new System.Windows.Forms.Button();
            this.cmdFichaRep = new System.Windows.Forms.Button();
            this.btnDocumentosAdjuntos = new System.Windows.Forms.Button();
            this.btnDocumentoTramite = new System.Windows.Forms.Button();
            this.chkEnviarOrdenSalida = new System.Windows.Forms.CheckBox();
            this.ctlCodigoNacRep = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmbTipoDocRepExp = new Torbeto.Sim.Interfaz.Comun.Combox();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label22 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.etapaTramiteInmBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grupoCE.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(6, 22);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(27, 13);
            label2.TabIndex = 90;
            label2.Text = "Nro.";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(201, 21);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(43, 13);
            label3.TabIndex = 93;
            label3.Text = "Fecha :";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new System.Drawing.Point(17, 140);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(88, 13);
            label22.TabIndex = 122;
            label22.Text = "Motivo Principal :";
            // 
            // etapaTramiteInmBindingSource
            // 
            this.etapaTramiteInmBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // exoneracionBindingSource
            // 
            this.exoneracionBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Exoneracion);
            // 
            // pagosBindingSource
            // 
            this.pagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
            // 
            // cmdDocumentosAdjuntos
            // 
            this.cmdDocumentosAdjuntos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDocumentosAdjuntos.ForeColor = System.Drawing.Color.Black;
            this.cmdDocumentosAdjuntos.Location = new System.Drawing.Point(3, 500);
            this.cmdDocumentosAdjuntos.Name = "cmdDocumentosAdjuntos";
            this.cmdDocumentosAdjuntos.Size = new System.Drawing.Size(271, 26);
            this.cmdDocumentosAdjuntos.TabIndex = 108;
            this.cmdDocumentosAdjuntos.Text = "Ver Documentos Adjuntos al Expediente";
            this.cmdDocumentosAdjuntos.UseVisualStyleBackColor = false;
            this.cmdDocumentosAdjuntos.Click += new System.EventHandler(this.cmdDocumentosAdjuntos_Click);
            // 
            // cmdHojaRuta
            // 
            this.cmdHojaRuta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdHojaRuta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdHojaRuta.ForeColor = System.Drawing.Color.Black;
            this.cmdHojaRuta.Location = new System.Drawing.Point(627, 500);
            this.cmdHojaRuta.Name = "cmdHojaRuta";
            this.cmdHojaRuta.Size = new System.Drawing.Size(129, 26);
            this.cmdHojaRuta.TabIndex = 107;
            this.cmdHojaRuta.Text = "&Hoja de Ruta";
            this.cmdHojaRuta.UseVisualStyleBackColor = false;
            this.cmdHojaRuta.Click += new System.EventHandler(this.cmdHojaRuta_Click);
            // 
            // etapaBindingSource
            // 
            this.etapaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Etapa);
            // 
            // personaBindingSource
            // 
            this.personaBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Persona);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.UP);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(764, 464);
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
            this.label28.Location = new System.Drawing.Point(188, 11);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(408, 25);
            this.label28.TabIndex = 45;
            this.label28.Text = "Pagos  -  Cancelación de Residencia ";
            // 
            // UP
            // 
            this.UP.DiasMulta = 0;
            this.UP.HabilitarExonerar = true;
            this.UP.HabilitarGrabar = true;
            this.UP.HabilitarOrdenCobranza = true;
            this.UP.Location = new System.Drawing.Point(7, 6);
            this.UP.MenuEditarMulta = true;
            this.UP.MinimumSize = new System.Drawing.Size(740, 395);
            this.UP.MostrarExonerar = false;
            this.UP.MostrarGrabar = false;
            this.UP.MostrarOrdenCobranza = false;
            this.UP.Multa = false;
            this.UP.Name = "UP";
            this.UP.NombreFormulario = null;
            this.UP.Size = new System.Drawing.Size(740, 395);
            this.UP.SoloLecturaGrilla = false;
            this.UP.TabIndex = 0;
            this.UP.TipoCalidad = null;
            this.UP.TipoTramite = 0;
            this.UP.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
            this.UP.TramiteInm = null;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.UE);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(764, 464);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // UE
            // 
            this.UE.Agregado = null;
            this.UE.EtapaTramiteInm = null;
            this.UE.Garante = null;
            this.UE.GaranteTemp = null;
            this.UE.HabilitarGrabarEtapa = true;
            this.UE.HeightGrilla = 120;
            this.UE.IdCalidad = 0;
            this.UE.ListaEtapaTramite = null;
            this.UE.Location = new System.Drawing.Point(4, 5);
            this.UE.LocationAprobarRegistrar = new System.Drawing.Point(654, 272);
            this.UE.MinimumSize = new System.Drawing.Size(743, 397);
            this.UE.MostrarGarante = false;
            this.UE.MostrarMensaje = true;
            this.UE.Name = "UE";
            this.UE.RepresentanteTemp = null;
            this.UE.Size = new System.Drawing.Size(743, 397);
            this.UE.TabIndex = 0;
            this.UE.TipoCalida = 0;
            this.UE.TipoTramite = 0;
            this.UE.tipoTramiteINM = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
            this.UE.TramiteInm = null;
            this.UE.EtapasAprobar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobar);
            this.UE.EtapasRegistrar += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistrar);
            this.UE.EtapasAprobo += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasAprobar(this.UE_EtapasAprobo);
            this.UE.EtapasRegistro += new Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas.CargaEtapasRegistrar(this.UE_EtapasRegistro);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkEnviarOrdenSalida);
            this.tabPage1.Controls.Add(this.btnDocumentosAdjuntos);
            this.tabPage1.Controls.Add(this.btnDocumentoTramite);
            this.tabPage1.Controls.Add(this.cmdActDatExt);
            this.tabPage1.Controls.Add(this.grupoCE);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.UB);
            this.tabPage1.Controls.Add(this.UT);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(764, 464);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmdActDatExt
            // 
            this.cmdActDatExt.BackColor = System.Drawing.SystemColors.Control;
            this.cmdActDatExt.Enabled = false;
            this.cmdActDatExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdActDatExt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdActDatExt.Location = new System.Drawing.Point(186, 343);
            this.cmdActDatExt.Name = "cmdActDatExt";
            this.cmdActDatExt.Size = new System.Drawing.Size(176, 27);
            this.cmdActDatExt.TabIndex = 120;
            this.cmdActDatExt.Text = "Actualizar Datos Persona";
            this.cmdActDatExt.UseVisualStyleBackColor = false;
            this.cmdActDatExt.Click += new System.EventHandler(this.cmdActDatExt_Click);
            // 
            // grupoCE
            // 
            this.grupoCE.Controls.Add(this.lblNroCE);
            this.grupoCE.Controls.Add(this.lblCeFvencRes);
            this.grupoCE.Controls.Add(this.lblCeFinsc);
            this.grupoCE.Controls.Add(this.lblCeFexpir);
            this.grupoCE.Controls.Add(this.lblCeFexp);
            this.grupoCE.Controls.Add(this.lblNroPas);
            this.grupoCE.Controls.Add(this.label86);
            this.grupoCE.Controls.Add(this.label14);
            this.grupoCE.Controls.Add(this.label11);
            this.grupoCE.Controls.Add(this.label80);
            this.grupoCE.Controls.Add(this.label79);
            this.grupoCE.Controls.Add(this.label83);
            this.grupoCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grupoCE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grupoCE.Location = new System.Drawing.Point(9, 233);
            this.grupoCE.Name = "grupoCE";
            this.grupoCE.Size = new System.Drawing.Size(353, 95);
            this.grupoCE.TabIndex = 119;
            this.grupoCE.TabStop = false;
            this.grupoCE.Text = "Datos Generales CE";
            // 
            // lblNroCE
            // 
            this.lblNroCE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNroCE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNroCE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroCE.ForeColor = System.Drawing.Color.DimGray;
            this.lblNroCE.Location = new System.Drawing.Point(68, 71);
            this.lblNroCE.Name = "lblNroCE";
            this.lblNroCE.Size = new System.Drawing.Size(85, 18);
            this.lblNroCE.TabIndex = 99;
            this.lblNroCE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFvencRes
            // 
            this.lblCeFvencRes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFvencRes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFvencRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFvencRes.ForeColor = System.Drawing.Color.DimGray;
            this.lblCeFvencRes.Location = new System.Drawing.Point(251, 20);
            this.lblCeFvencRes.Name = "lblCeFvencRes";
            this.lblCeFvencRes.Size = new System.Drawing.Size(85, 18);
            this.lblCeFvencRes.TabIndex = 94;
            this.lblCeFvencRes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFinsc
            // 
            this.lblCeFinsc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFinsc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFinsc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFinsc.ForeColor = System.Drawing.Color.DimGray;
            this.lblCeFinsc.Location = new System.Drawing.Point(68, 20);
            this.lblCeFinsc.Name = "lblCeFinsc";
            this.lblCeFinsc.Size = new System.Drawing.Size(85, 18);
            this.lblCeFinsc.TabIndex = 93;
            this.lblCeFinsc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFexpir
            // 
            this.lblCeFexpir.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFexpir.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFexpir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFexpir.ForeColor = System.Drawing.Color.DimGray;
            this.lblCeFexpir.Location = new System.Drawing.Point(251, 46);
            this.lblCeFexpir.Name = "lblCeFexpir";
            this.lblCeFexpir.Size = new System.Drawing.Size(85, 18);
            this.lblCeFexpir.TabIndex = 92;
            this.lblCeFexpir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCeFexp
            // 
            this.lblCeFexp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCeFexp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCeFexp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCeFexp.ForeColor = System.Drawing.Color.DimGray;
            this.lblCeFexp.Location = new System.Drawing.Point(68, 46);
            this.lblCeFexp.Name = "lblCeFexp";
            this.lblCeFexp.Size = new System.Drawing.Size(85, 18);
            this.lblCeFexp.TabIndex = 91;
            this.lblCeFexp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNroPas
            // 
            this.lblNroPas.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNroPas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNroPas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroPas.ForeColor = System.Drawing.Color.DimGray;
            this.lblNroPas.Location = new System.Drawing.Point(251, 71);
            this.lblNroPas.Name = "lblNroPas";
            this.lblNroPas.Size = new System.Drawing.Size(85, 18);
            this.lblNroPas.TabIndex = 90;
            this.lblNroPas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label86.Location = new System.Drawing.Point(174, 49);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(71, 13);
            this.label86.TabIndex = 90;
            this.label86.Text = "Fec. Caduc. :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(14, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 13);
            this.label14.TabIndex = 86;
            this.label14.Text = "Nº. CE :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(165, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 13);
            this.label11.TabIndex = 77;
            this.label11.Text = "Nro. Pasaporte :";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label80.Location = new System.Drawing.Point(8, 23);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(59, 13);
            this.label80.TabIndex = 86;
            this.label80.Text = "F. Inscrip. :";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label79.Location = new System.Drawing.Point(175, 23);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(74, 13);
            this.label79.TabIndex = 84;
            this.label79.Text = " Vcmto. Res. :";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label83.Location = new System.Drawing.Point(9, 49);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(45, 13);
            this.label83.TabIndex = 74;
            this.label83.Text = "F. Emi. :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdFichaSalida);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(label22);
            this.groupBox2.Controls.Add(this.cmbMotivoCancelacion);
            this.groupBox2.Controls.Add(this.cmdResolucion);
            this.groupBox2.Controls.Add(this.cmdGrabar);
            this.groupBox2.Controls.Add(this.ctlFechaSalida);
            this.groupBox2.Controls.Add(this.ctlFecFicha);
            this.groupBox2.Controls.Add(label3);
            this.groupBox2.Controls.Add(this.ctlNroFicha);
            this.groupBox2.Controls.Add(label2);
            this.groupBox2.Location = new System.Drawing.Point(382, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(357, 164);
            this.groupBox2.TabIndex = 94;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Ficha de Salida: ";
            // 
            // cmdFichaSalida
            // 
            this.cmdFichaSalida.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.cmdFichaSalida.Enabled = false;
            this.cmdFichaSalida.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFichaSalida.ForeColor = System.Drawing.Color.Ivory;
            this.cmdFichaSalida.Location = new System.Drawing.Point(189, 91);
            this.cmdFichaSalida.Name = "cmdFichaSalida";
            this.cmdFichaSalida.Size = new System.Drawing.Size(121, 25);
            this.cmdFichaSalida.TabIndex = 104;
            this.cmdFichaSalida.Text = "Imprimir Ficha";
            this.cmdFichaSalida.UseVisualStyleBackColor = false;
            this.cmdFichaSalida.Click += new System.EventHandler(this.cmdFichaSalida_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(64, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 13);
            this.label4.TabIndex = 127;
            this.label4.Text = " Autoriza permanencia hasta el día:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(111, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(171, 13);
            this.label9.TabIndex = 126;
            this.label9.Text = " CANCELACION DE CALIDAD MIGRATORIA";
            // 
            // cmbMotivoCancelacion
            // 
            this.cmbMotivoCancelacion.AutoComplete = true;
            this.cmbMotivoCancelacion.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbMotivoCancelacion.DisplayMember = "IdDocumento";
            this.cmbMotivoCancelacion.DisplayMember2 = "Descripcion";
            this.cmbMotivoCancelacion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMotivoCancelacion.DropDownWidth = 250;
            this.cmbMotivoCancelacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMotivoCancelacion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbMotivoCancelacion.FormattingEnabled = true;
            this.cmbMotivoCancelacion.Items.AddRange(new object[] {
            "CANCELACION DE RESIDENCIA",
            "AUTORIZACION DE SALIDA",
            "EXPULSADO",
            "SALIDA OBLIGATORIA",
            "INGRESO CLANDESTINO",
            "SOLICITUD JUDICIAL"});
            this.cmbMotivoCancelacion.Location = new System.Drawing.Point(279, 91);
            this.cmbMotivoCancelacion.Name = "cmbMotivoCancelacion";
            this.cmbMotivoCancelacion.Size = new System.Drawing.Size(16, 21);
            this.cmbMotivoCancelacion.TabIndex = 123;
            this.cmbMotivoCancelacion.ValueMember = "IdDocumento";
            this.cmbMotivoCancelacion.Visible = false;
            // 
            // cmdResolucion
            // 
            this.cmdResolucion.BackColor = System.Drawing.SystemColors.Control;
            this.cmdResolucion.Enabled = false;
            this.cmdResolucion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdResolucion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdResolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.docR;
            this.cmdResolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdResolucion.Location = new System.Drawing.Point(204, 94);
            this.cmdResolucion.Name = "cmdResolucion";
            this.cmdResolucion.Size = new System.Drawing.Size(24, 12);
            this.cmdResolucion.TabIndex = 121;
            this.cmdResolucion.Text = "Resolución";
            this.cmdResolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdResolucion.UseVisualStyleBackColor = false;
            this.cmdResolucion.Visible = false;
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGrabar.Enabled = false;
            this.cmdGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGrabar.Location = new System.Drawing.Point(78, 91);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(74, 26);
            this.cmdGrabar.TabIndex = 120;
            this.cmdGrabar.Text = "&Grabar";
            this.cmdGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdGrabar.UseVisualStyleBackColor = false;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // ctlFechaSalida
            // 
            this.ctlFechaSalida.Enabled = false;
            this.ctlFechaSalida.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlFechaSalida.Location = new System.Drawing.Point(245, 54);
            this.ctlFechaSalida.Name = "ctlFechaSalida";
            this.ctlFechaSalida.Size = new System.Drawing.Size(96, 20);
            this.ctlFechaSalida.TabIndex = 95;
            // 
            // ctlFecFicha
            // 
            this.ctlFecFicha.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlFecFicha.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFecFicha.Location = new System.Drawing.Point(251, 18);
            this.ctlFecFicha.Mask = "00/00/0000";
            this.ctlFecFicha.Name = "ctlFecFicha";
            this.ctlFecFicha.ReadOnly = true;
            this.ctlFecFicha.Size = new System.Drawing.Size(83, 20);
            this.ctlFecFicha.TabIndex = 101;
            this.ctlFecFicha.ValidatingType = typeof(System.DateTime);
            // 
            // ctlNroFicha
            // 
            this.ctlNroFicha.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNroFicha.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNroFicha.Comment = "";
            this.ctlNroFicha.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroFicha.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroFicha.EsRequerido = true;
            this.ctlNroFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNroFicha.ForeColor = System.Drawing.Color.Black;
            this.ctlNroFicha.Location = new System.Drawing.Point(43, 17);
            this.ctlNroFicha.MaxLength = 40;
            this.ctlNroFicha.MensajeValidacion = "Ingrese los Nombres";
            this.ctlNroFicha.Name = "ctlNroFicha";
            this.ctlNroFicha.ReadOnly = true;
            this.ctlNroFicha.Size = new System.Drawing.Size(141, 22);
            this.ctlNroFicha.TabIndex = 92;
            this.ctlNroFicha.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.AlfaNumerico;
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(1, 66);
            this.UB.Name = "UB";
            this.UB.Persona = null;
            this.UB.PersonaMultiple = false;
            this.UB.Size = new System.Drawing.Size(366, 161);
            this.UB.TabIndex = 1;
            this.UB.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
            this.UB.TramiteInm = null;
            this.UB.UsuarioCambiado += new UserBeneficiario.CambiarUsuario(this.UB_UsusarioCambiado);
            this.UB.TramiteCargado += new UserBeneficiario.CargaTramiteInm(this.UB_TramiteCargado);
            // 
            // UT
            // 
            this.UT.Garante = null;
            this.UT.Location = new System.Drawing.Point(4, 6);
            this.UT.MinimumSize = new System.Drawing.Size(743, 397);
            this.UT.MostrarAbandono = true;
            this.UT.MostrarDenegar = true;
            this.UT.MostrarDesestimiento = true;
            this.UT.MostrarNoPresentada = true;
            this.UT.Name = "UT";
            this.UT.Representante = null;
            this.UT.Size = new System.Drawing.Size(758, 450);
            this.UT.TabIndex = 0;
            this.UT.TipoTramite = Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF;
            this.UT.TramiteInm = null;
            this.UT.EtapasAprobar += new UserTramite.CargaEtapasAprobar(this.UT_EtapasAprobar);
            this.UT.EtapasRegistrar += new UserTramite.CargaEtapasRegistrar(this.UT_EtapasRegistrar);
            this.UT.LimpiarControles += new UserTramite.LimpiarControlesDelegate(this.UT_LimpiarControles);
            this.UT.TramiteCargado += new UserTramite.TramiteInmDelegate(this.UT_TramiteCargado);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(-1, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(772, 490);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(4, 23);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(88, 13);
            this.label25.TabIndex = 0;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(211, 13);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(54, 13);
            this.label24.TabIndex = 5;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(211, 36);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(57, 13);
            this.label44.TabIndex = 41;
            // 
            // ctlNroTramite
            // 
            this.ctlNroTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNroTramite.Comment = "";
            this.ctlNroTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNroTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNroTramite.Location = new System.Drawing.Point(93, 19);
            this.ctlNroTramite.Name = "ctlNroTramite";
            this.ctlNroTramite.Size = new System.Drawing.Size(100, 20);
            this.ctlNroTramite.TabIndex = 62;
            // 
            // ctlDepOrigenCod
            // 
            this.ctlDepOrigenCod.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDepOrigenCod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDepOrigenCod.Comment = "";
            this.ctlDepOrigenCod.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDepOrigenCod.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDepOrigenCod.Enabled = false;
            this.ctlDepOrigenCod.EsRequerido = true;
            this.ctlDepOrigenCod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDepOrigenCod.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlDepOrigenCod.Location = new System.Drawing.Point(426, 9);
            this.ctlDepOrigenCod.MaxLength = 40;
            this.ctlDepOrigenCod.MensajeValidacion = "Ingrese los Nombres";
            this.ctlDepOrigenCod.Name = "ctlDepOrigenCod";
            this.ctlDepOrigenCod.Size = new System.Drawing.Size(28, 20);
            this.ctlDepOrigenCod.TabIndex = 83;
            this.ctlDepOrigenCod.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numerico;
            // 
            // ctlDepOrigen
            // 
            this.ctlDepOrigen.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDepOrigen.Comment = "";
            this.ctlDepOrigen.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDepOrigen.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDepOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDepOrigen.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlDepOrigen.Location = new System.Drawing.Point(459, 9);
            this.ctlDepOrigen.Name = "ctlDepOrigen";
            this.ctlDepOrigen.ReadOnly = true;
            this.ctlDepOrigen.Size = new System.Drawing.Size(128, 20);
            this.ctlDepOrigen.TabIndex = 81;
            this.ctlDepOrigen.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(350, 13);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 13);
            this.label18.TabIndex = 87;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(350, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 88;
            // 
            // ctlDepActualCod
            // 
            this.ctlDepActualCod.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDepActualCod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDepActualCod.Comment = "";
            this.ctlDepActualCod.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDepActualCod.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDepActualCod.Enabled = false;
            this.ctlDepActualCod.EsRequerido = true;
            this.ctlDepActualCod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDepActualCod.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlDepActualCod.Location = new System.Drawing.Point(426, 32);
            this.ctlDepActualCod.MaxLength = 40;
            this.ctlDepActualCod.MensajeValidacion = "Ingrese los Nombres";
            this.ctlDepActualCod.Name = "ctlDepActualCod";
            this.ctlDepActualCod.Size = new System.Drawing.Size(28, 20);
            this.ctlDepActualCod.TabIndex = 99;
            this.ctlDepActualCod.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Numerico;
            // 
            // ctlDepActual
            // 
            this.ctlDepActual.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDepActual.Comment = "";
            this.ctlDepActual.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDepActual.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDepActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDepActual.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ctlDepActual.Location = new System.Drawing.Point(459, 32);
            this.ctlDepActual.Name = "ctlDepActual";
            this.ctlDepActual.ReadOnly = true;
            this.ctlDepActual.Size = new System.Drawing.Size(128, 20);
            this.ctlDepActual.TabIndex = 98;
            this.ctlDepActual.TabStop = false;
            // 
            // ctlFechaInicioExpe
            // 
            this.ctlFechaInicioExpe.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ctlFechaInicioExpe.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaInicioExpe.Enabled = false;
            this.ctlFechaInicioExpe.Location = new System.Drawing.Point(268, 9);
            this.ctlFechaInicioExpe.Mask = "00/00/0000";
            this.ctlFechaInicioExpe.Name = "ctlFechaInicioExpe";
            this.ctlFechaInicioExpe.Size = new System.Drawing.Size(81, 20);
            this.ctlFechaInicioExpe.TabIndex = 92;
            this.ctlFechaInicioExpe.ValidatingType = typeof(System.DateTime);
            // 
            // ctlFechaFinExp
            // 
            this.ctlFechaFinExp.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ctlFechaFinExp.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlFechaFinExp.Enabled = false;
            this.ctlFechaFinExp.Location = new System.Drawing.Point(268, 32);
            this.ctlFechaFinExp.Mask = "00/00/0000";
            this.ctlFechaFinExp.Name = "ctlFechaFinExp";
            this.ctlFechaFinExp.Size = new System.Drawing.Size(81, 20);
            this.ctlFechaFinExp.TabIndex = 100;
            this.ctlFechaFinExp.ValidatingType = typeof(System.DateTime);
            // 
            // ctlEstadoExpe
            // 
            this.ctlEstadoExpe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEstadoExpe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEstadoExpe.ForeColor = System.Drawing.Color.Red;
            this.ctlEstadoExpe.Location = new System.Drawing.Point(5, 24);
            this.ctlEstadoExpe.Name = "ctlEstadoExpe";
            this.ctlEstadoExpe.Size = new System.Drawing.Size(117, 15);
            this.ctlEstadoExpe.TabIndex = 65;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 39);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(58, 13);
            this.label53.TabIndex = 24;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(5, 21);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(56, 13);
            this.label52.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 25;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(249, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 13);
            this.label17.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 105);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 13);
            this.label16.TabIndex = 34;
            // 
            // cmdBenFicha
            // 
            this.cmdBenFicha.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.cmdBenFicha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBenFicha.ForeColor = System.Drawing.Color.Ivory;
            this.cmdBenFicha.Location = new System.Drawing.Point(299, 36);
            this.cmdBenFicha.Name = "cmdBenFicha";
            this.cmdBenFicha.Size = new System.Drawing.Size(74, 23);
            this.cmdBenFicha.TabIndex = 47;
            this.cmdBenFicha.Text = "Detalles";
            this.cmdBenFicha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBenFicha.UseVisualStyleBackColor = false;
            // 
            // ctlBenCodigoNac
            // 
            this.ctlBenCodigoNac.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlBenCodigoNac.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBenCodigoNac.Comment = "";
            this.ctlBenCodigoNac.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBenCodigoNac.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBenCodigoNac.Enabled = false;
            this.ctlBenCodigoNac.Location = new System.Drawing.Point(88, 58);
            this.ctlBenCodigoNac.Name = "ctlBenCodigoNac";
            this.ctlBenCodigoNac.Size = new System.Drawing.Size(37, 20);
            this.ctlBenCodigoNac.TabIndex = 79;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 83;
            // 
            // ctlBenCodCalMig
            // 
            this.ctlBenCodCalMig.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ctlBenCodCalMig.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBenCodCalMig.Comment = "";
            this.ctlBenCodCalMig.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBenCodCalMig.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBenCodCalMig.Enabled = false;
            this.ctlBenCodCalMig.Location = new System.Drawing.Point(88, 78);
            this.ctlBenCodCalMig.Name = "ctlBenCodCalMig";
            this.ctlBenCodCalMig.Size = new System.Drawing.Size(37, 20);
            this.ctlBenCodCalMig.TabIndex = 85;
            // 
            // cmdAsociar
            // 
            this.cmdAsociar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.cmdAsociar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAsociar.ForeColor = System.Drawing.Color.Ivory;
            this.cmdAsociar.Location = new System.Drawing.Point(299, 12);
            this.cmdAsociar.Name = "cmdAsociar";
            this.cmdAsociar.Size = new System.Drawing.Size(74, 23);
            this.cmdAsociar.TabIndex = 88;
            this.cmdAsociar.Text = "Asociar";
            this.cmdAsociar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAsociar.UseVisualStyleBackColor = false;
            // 
            // ctlBenNombres
            // 
            this.ctlBenNombres.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenNombres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenNombres.Location = new System.Drawing.Point(89, 16);
            this.ctlBenNombres.Name = "ctlBenNombres";
            this.ctlBenNombres.Size = new System.Drawing.Size(190, 17);
            this.ctlBenNombres.TabIndex = 91;
            this.ctlBenNombres.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlBenApellidos
            // 
            this.ctlBenApellidos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenApellidos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenApellidos.Location = new System.Drawing.Point(89, 37);
            this.ctlBenApellidos.Name = "ctlBenApellidos";
            this.ctlBenApellidos.Size = new System.Drawing.Size(190, 17);
            this.ctlBenApellidos.TabIndex = 92;
            this.ctlBenApellidos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlBenNacionalidad
            // 
            this.ctlBenNacionalidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenNacionalidad.Location = new System.Drawing.Point(130, 58);
            this.ctlBenNacionalidad.Name = "ctlBenNacionalidad";
            this.ctlBenNacionalidad.Size = new System.Drawing.Size(159, 18);
            this.ctlBenNacionalidad.TabIndex = 93;
            this.ctlBenNacionalidad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlSexo
            // 
            this.ctlSexo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlSexo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlSexo.Location = new System.Drawing.Point(290, 103);
            this.ctlSexo.Name = "ctlSexo";
            this.ctlSexo.Size = new System.Drawing.Size(85, 17);
            this.ctlSexo.TabIndex = 94;
            this.ctlSexo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlEdad
            // 
            this.ctlEdad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEdad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEdad.Location = new System.Drawing.Point(173, 103);
            this.ctlEdad.Name = "ctlEdad";
            this.ctlEdad.Size = new System.Drawing.Size(61, 17);
            this.ctlEdad.TabIndex = 95;
            // 
            // ctlBenCalMig
            // 
            this.ctlBenCalMig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenCalMig.Location = new System.Drawing.Point(130, 80);
            this.ctlBenCalMig.Name = "ctlBenCalMig";
            this.ctlBenCalMig.Size = new System.Drawing.Size(159, 18);
            this.ctlBenCalMig.TabIndex = 96;
            this.ctlBenCalMig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctlBenFechaNac
            // 
            this.ctlBenFechaNac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlBenFechaNac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenFechaNac.Location = new System.Drawing.Point(89, 103);
            this.ctlBenFechaNac.Name = "ctlBenFechaNac";
            this.ctlBenFechaNac.Size = new System.Drawing.Size(77, 17);
            this.ctlBenFechaNac.TabIndex = 97;
            this.ctlBenFechaNac.Tag = "ctlNumPasaporte";
            this.ctlBenFechaNac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTipoCalidad
            // 
            this.lblTipoCalidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTipoCalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoCalidad.Location = new System.Drawing.Point(290, 82);
            this.lblTipoCalidad.Name = "lblTipoCalidad";
            this.lblTipoCalidad.Size = new System.Drawing.Size(85, 18);
            this.lblTipoCalidad.TabIndex = 100;
            this.lblTipoCalidad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboNumDocRep
            // 
            this.cboNumDocRep.BackColor = System.Drawing.SystemColors.HighlightText;
            this.cboNumDocRep.Enabled = false;
            this.cboNumDocRep.Location = new System.Drawing.Point(68, 18);
            this.cboNumDocRep.Name = "cboNumDocRep";
            this.cboNumDocRep.Size = new System.Drawing.Size(89, 20);
            this.cboNumDocRep.TabIndex = 37;
            // 
            // ctlNacRep
            // 
            this.ctlNacRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNacRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNacRep.Location = new System.Drawing.Point(240, 19);
            this.ctlNacRep.Name = "ctlNacRep";
            this.ctlNacRep.Size = new System.Drawing.Size(133, 19);
            this.ctlNacRep.TabIndex = 66;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(161, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(34, 13);
            this.label27.TabIndex = 68;
            // 
            // ctlNombreRep
            // 
            this.ctlNombreRep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNombreRep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNombreRep.Location = new System.Drawing.Point(9, 44);
            this.ctlNombreRep.Name = "ctlNombreRep";
            this.ctlNombreRep.Size = new System.Drawing.Size(221, 22);
            this.ctlNombreRep.TabIndex = 69;
            // 
            // cmdAsociarRep
            // 
            this.cmdAsociarRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.cmdAsociarRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAsociarRep.ForeColor = System.Drawing.Color.Ivory;
            this.cmdAsociarRep.Location = new System.Drawing.Point(236, 44);
            this.cmdAsociarRep.Name = "cmdAsociarRep";
            this.cmdAsociarRep.Size = new System.Drawing.Size(61, 27);
            this.cmdAsociarRep.TabIndex = 70;
            this.cmdAsociarRep.Text = "Asociar ";
            this.cmdAsociarRep.UseVisualStyleBackColor = false;
            // 
            // cmdFichaRep
            // 
            this.cmdFichaRep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this.cmdFichaRep.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFichaRep.ForeColor = System.Drawing.Color.Ivory;
            this.cmdFichaRep.Location = new System.Drawing.Point(302, 44);
            this.cmdFichaRep.Name = "cmdFichaRep";
            this.cmdFichaRep.Size = new System.Drawing.Size(70, 27);
            this.cmdFichaRep.TabIndex = 71;
            this.cmdFichaRep.Text = "Ver Ficha";
            this.cmdFichaRep.UseVisualStyleBackColor = false;
            // 
            // ctlCodigoNacRep
            // 
            this.ctlCodigoNacRep.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodigoNacRep.Comment = "";
            this.ctlCodigoNacRep.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodigoNacRep.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodigoNacRep.Enabled = false;
            this.ctlCodigoNacRep.Location = new System.Drawing.Point(199, 18);
            this.ctlCodigoNacRep.Name = "ctlCodigoNacRep";
            this.ctlCodigoNacRep.Size = new System.Drawing.Size(35, 20);
            this.ctlCodigoNacRep.TabIndex = 73;
            // 
            // cmbTipoDocRepExp
            // 
            this.cmbTipoDocRepExp.AutoComplete = true;
            this.cmbTipoDocRepExp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTipoDocRepExp.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbTipoDocRepExp.DisplayMember = "IdDocumento";
            this.cmbTipoDocRepExp.DisplayMember2 = "Descripcion";
            this.cmbTipoDocRepExp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTipoDocRepExp.DropDownWidth = 250;
            this.cmbTipoDocRepExp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTipoDocRepExp.ForeColor = System.Drawing.Color.MidnightBlue;
            this.cmbTipoDocRepExp.FormattingEnabled = true;
            this.cmbTipoDocRepExp.Items.AddRange(new object[] {
            "RUC",
            "DNI",
            "LM"});
            this.cmbTipoDocRepExp.Location = new System.Drawing.Point(8, 17);
            this.cmbTipoDocRepExp.Name = "cmbTipoDocRepExp";
            this.cmbTipoDocRepExp.Size = new System.Drawing.Size(56, 23);
            this.cmbTipoDocRepExp.TabIndex = 83;
            this.cmbTipoDocRepExp.ValueMember = "IdDocumento";
            // 
            // btnDocumentosAdjuntos
            // 
            this.btnDocumentosAdjuntos.Enabled = true;
            this.btnDocumentosAdjuntos.FlatAppearance.BorderSize = 0;
            this.btnDocumentosAdjuntos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDocumentosAdjuntos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDocumentosAdjuntos.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.DocAdjunto;
            this.btnDocumentosAdjuntos.Location = new System.Drawing.Point(24, 388);
            this.btnDocumentosAdjuntos.Name = "btnDocumentosAdjuntos";
            this.btnDocumentosAdjuntos.Size = new System.Drawing.Size(93, 71);
            this.btnDocumentosAdjuntos.TabIndex = 121;
            this.btnDocumentosAdjuntos.Text = "Ver Doc. Adjuntos";
            this.btnDocumentosAdjuntos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDocumentosAdjuntos.UseVisualStyleBackColor = true;
            this.btnDocumentosAdjuntos.Click += new System.EventHandler(this.btnDocumentosAdjuntos_Click);
            // 
            // btnDocumentoTramite
            // 
            this.btnDocumentoTramite.Enabled = true;
            this.btnDocumentoTramite.FlatAppearance.BorderSize = 0;
            this.btnDocumentoTramite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDocumentoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDocumentoTramite.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.DocAdjunto;
            this.btnDocumentoTramite.Location = new System.Drawing.Point(150, 388);
            this.btnDocumentoTramite.Name = "btnDocumentoTramite";
            this.btnDocumentoTramite.Size = new System.Drawing.Size(93, 71);
            this.btnDocumentoTramite.TabIndex = 121;
            this.btnDocumentoTramite.Text = "Ver Tramite";
            this.btnDocumentoTramite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDocumentoTramite.UseVisualStyleBackColor = true;
            this.btnDocumentoTramite.Click += new System.EventHandler(this.btnDocumentoTramite_Click);
            // 
            // chkEnviarOrdenSalida
            // 
            this.chkEnviarOrdenSalida.AutoSize = true;
            this.chkEnviarOrdenSalida.Enabled = false;
            this.chkEnviarOrdenSalida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnviarOrdenSalida.Location = new System.Drawing.Point(180, 375);
            this.chkEnviarOrdenSalida.Name = "chkEnviarOrdenSalida";
            this.chkEnviarOrdenSalida.Size = new System.Drawing.Size(189, 17);
            this.chkEnviarOrdenSalida.TabIndex = 122;
            this.chkEnviarOrdenSalida.Text = "ENVIAR ORDEN DE SALIDA";
            this.chkEnviarOrdenSalida.UseVisualStyleBackColor = true;
            this.chkEnviarOrdenSalida.CheckedChanged += new System.EventHandler(this.chkEnviarOrdenSalida_CheckedChanged);
            // 
            // FrmResidenciaCancelacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(771, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cmdDocumentosAdjuntos);
            this.Controls.Add(this.cmdHojaRuta);
            this.KeyPreview = true;
            this.Name = "FrmResidenciaCancelacion";
            this.Text = "Cancelación de Residencia - Cancelación de Calidad Migratoria y Ficha de Salida Definitiva";
            this.Load += new System.EventHandler(this.FrmResidenciaCancelacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.etapaTramiteInmBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exoneracionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pagosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etapaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personaBindingSource)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grupoCE.ResumeLayout(false);
            this.grupoCE.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button cmdDocumentosAdjuntos;
        private System.Windows.Forms.Button cmdHojaRuta;
        private System.Windows.Forms.BindingSource etapaBindingSource;
        private System.Windows.Forms.BindingSource pagosBindingSource;
        private System.Windows.Forms.BindingSource etapaTramiteInmBindingSource;
        private System.Windows.Forms.BindingSource personaBindingSource;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.BindingSource exoneracionBindingSource;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserEtapas UE;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grupoCE;
        private System.Windows.Forms.Label lblNroCE;
        private System.Windows.Forms.Label lblCeFvencRes;
        private System.Windows.Forms.Label lblCeFinsc;
        private System.Windows.Forms.Label lblCeFexpir;
        private System.Windows.Forms.Label lblCeFexp;
        private System.Windows.Forms.Label lblNroPas;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdGrabar;
        private System.Windows.Forms.DateTimePicker ctlFechaSalida;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFecFicha;
        public Torbeto.Sim.Interfaz.Comun.Texto ctlNroFicha;
        private System.Windows.Forms.Button cmdFichaSalida;
        private UserBeneficiario UB;
        private UserTramite UT;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label44;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlNroTramite;
        public Torbeto.Sim.Interfaz.Comun.Texto ctlDepOrigenCod;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDepOrigen;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label1;
        public Torbeto.Sim.Interfaz.Comun.Texto ctlDepActualCod;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlDepActual;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaInicioExpe;
        private Torbeto.Sim.Interfaz.Comun.MaskedTexto ctlFechaFinExp;
        private System.Windows.Forms.Label ctlEstadoExpe;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button cmdBenFicha;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlBenCodigoNac;
        private System.Windows.Forms.Label label5;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlBenCodCalMig;
        private System.Windows.Forms.Button cmdAsociar;
        private System.Windows.Forms.Label ctlBenNombres;
        private System.Windows.Forms.Label ctlBenApellidos;
        private System.Windows.Forms.Label ctlBenNacionalidad;
        private System.Windows.Forms.Label ctlSexo;
        private System.Windows.Forms.Label ctlEdad;
        private System.Windows.Forms.Label ctlBenCalMig;
        private System.Windows.Forms.Label ctlBenFechaNac;
        private System.Windows.Forms.Label lblTipoCalidad;
        private System.Windows.Forms.TextBox cboNumDocRep;
        private System.Windows.Forms.Label ctlNacRep;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label ctlNombreRep;
        private System.Windows.Forms.Button cmdAsociarRep;
        private System.Windows.Forms.Button cmdFichaRep;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCodigoNacRep;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbTipoDocRepExp;
        private Torbeto.Sim.Interfaz.Inm.UserControls.UserPagos UP;
        private System.Windows.Forms.Button cmdActDatExt;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button cmdResolucion;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbMotivoCancelacion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnDocumentosAdjuntos;
        private System.Windows.Forms.Button btnDocumentoTramite;
        private System.Windows.Forms.CheckBox chkEnviarOrdenSalida;
    }
}
