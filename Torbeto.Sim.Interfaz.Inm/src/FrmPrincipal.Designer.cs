namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPrincipal
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.sistemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bloqueartoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambiarClavetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.admTramitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevaPersonatoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoGarRepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevaAgenciaMarítimaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevaEntidadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuevoConsuladoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recepciónExpedientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminarExpedienteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.trasladoDeTrámiteDeRDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apelaciónDeTrámitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.constanciaPrórrogaResidenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ListaTramAprobRGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ministerioDeTrabajoContratosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolucionesGeneralesJefaturalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recepciónDeSolicitudesCUEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitudesCUEAnálisisCUEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.procesosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reconsideraciónCPPPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeReconsideraciónToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.visasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitudDeVisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambioConsuladoVisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.certificadoDeVisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moduloDeRevisiónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cCMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambioDeCalidadMigratoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambioDeClaseDeVisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeReconsideraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeApelaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prorrogasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prorrogaDeResidenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prrorogaDePermanenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.proResidPagosARealizarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeReconsideraciónPRRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeApelaciónPRRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.RCEtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitudesDeExpediciónDeCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inscripcionRCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renovacionDeCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicadoCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificacionDatosRCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeModificaciónDatosRCE = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeModificaciónDatosRCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sinEmisiónDeDocumentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conEmisiónDeDocumentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.cPPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeRenovacionCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exoneracionTAEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pagoTAEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.entregaCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impresionCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tomaDeImágenesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exoneraciónTAEWEBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingresoNHologramaPTAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.permisosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoParaFirmarContratosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoParaTrabajarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoDeViajeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoDeViajeCPPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permiso183DíasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoTemporalPermanenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTPCiudadanosVenezolanosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicadoDePTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tomaDeImágenesPtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impresiónCarnéPtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impresiónDeCarnéCPPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entregaDeCarnéPtpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tomaDeFirmaPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impresiónDeResolucionesPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaDeFichaInterpolPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.duplicadoDeCPPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoDeLandingCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extranjeriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autorizaciónDeSalidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otrosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReportetrasladoDeSellosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteTrasladoDeSellosTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trasladoDeSellosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaCertificadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursosAdministrativosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registroRAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notificacionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelacionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelacionDePermanenciaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelacionDeResidenciaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.canPermToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salidaPorEscesoDePermanenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancPermResXPTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteCanResidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicadoDeTAMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registroDeDuplicadoDeTAMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trasladoDeSellosDeIngresoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularizaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularizaciónMigratoriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cargaMasicaAIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeApelacionCPPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crearSolicitudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bandejaDeSolicitudesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmaDeInformeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeSolicitudesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.culminaciónMasivaDeTramiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizaciónDeRequisitosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fraccionamientoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evaluaciónDeLaSolicitudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.culminaciónDeSolicitudesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perdidaDeBeneficioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeFranccionamientoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualizaciónDeResidenciaMREToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liberarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liberarReciboToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solicitarLiberacionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aprobarLiberacionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoTemporalDePermanenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recursoDeApelacionPTP_RSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trámitessObservadosPorDNVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilidadesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secretariaDINMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.busquedasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expedienteBuscartoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarPersonaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarGarRepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarEntidadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buscarPersonaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.consultarPagosTAEArchivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.CambioSedeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hojaRutatoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasarAtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recibirDetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.retrocederEtapaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminarExpedienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.configurarTipoCambioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tramitePendienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plantillaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restriccionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.observacionDeExpedientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registroDeControlCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regModYListaCitasPagWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.citasEntreDocTSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configuracionDeAntecedentesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizarExpedienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportesYEstadisticasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estadisticaAtencionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estadisticaTramitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportesImpresiónCETrámitesWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportesDeCEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Report_Obs_Sub_DB_StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeRecaudaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeLiberacionDeReciboToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeObservacionesDNVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reporteDeTrámitesREverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.barraDeHerramientasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barraDeEstadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mosaicoHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mosaicoVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cerrarTodasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordenarIconosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ayudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acercaDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.busPerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.busTramToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.pagoTAToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.usuarioToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dependenciaToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.appSrvToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dbToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pcToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.comunesToolStrip = new System.Windows.Forms.ToolStrip();
            this.bloquearToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cambiarPwdToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.secretariaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.buscarPerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.buscarTramiteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.BiometriatoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ImpresionCEToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.RecibirTramToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PasarTramToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRecepcionExped2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.tsbModuloRevisor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDesbloquearAntecedente = new System.Windows.Forms.ToolStripButton();
            this.salirToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.comunesToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sistemaToolStripMenuItem,
            this.gestionToolStripMenuItem,
            this.procesosToolStripMenuItem1,
            this.utilidadesToolStripMenuItem,
            this.reportesYEstadisticasToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.ayudaToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(804, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip";
            // 
            // sistemaToolStripMenuItem
            // 
            this.sistemaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bloqueartoolStripMenuItem,
            this.cambiarClavetoolStripMenuItem,
            this.toolStripSeparator21,
            this.admTramitesToolStripMenuItem,
            this.toolStripSeparator1,
            this.salirToolStripMenuItem});
            this.sistemaToolStripMenuItem.Name = "sistemaToolStripMenuItem";
            this.sistemaToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.sistemaToolStripMenuItem.Text = "&Aplicación";
            // 
            // bloqueartoolStripMenuItem
            // 
            this.bloqueartoolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.security;
            this.bloqueartoolStripMenuItem.Name = "bloqueartoolStripMenuItem";
            this.bloqueartoolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.bloqueartoolStripMenuItem.Tag = "SEGURO";
            this.bloqueartoolStripMenuItem.Text = "Bloquear...";
            this.bloqueartoolStripMenuItem.Click += new System.EventHandler(this.bloqueartoolStripMenuItem_Click);
            // 
            // cambiarClavetoolStripMenuItem
            // 
            this.cambiarClavetoolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.key;
            this.cambiarClavetoolStripMenuItem.Name = "cambiarClavetoolStripMenuItem";
            this.cambiarClavetoolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.cambiarClavetoolStripMenuItem.Tag = "SEGURO";
            this.cambiarClavetoolStripMenuItem.Text = "Cambiar Contraseña";
            this.cambiarClavetoolStripMenuItem.Click += new System.EventHandler(this.cambiarClavetoolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(179, 6);
            // 
            // admTramitesToolStripMenuItem
            // 
            this.admTramitesToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OpenFolder;
            this.admTramitesToolStripMenuItem.Name = "admTramitesToolStripMenuItem";
            this.admTramitesToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.admTramitesToolStripMenuItem.Tag = "ADM_TRAMITES_INM";
            this.admTramitesToolStripMenuItem.Text = "Trámites";
            this.admTramitesToolStripMenuItem.Click += new System.EventHandler(this.admTramitesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.salirToolStripMenuItem.Tag = "seguro";
            this.salirToolStripMenuItem.Text = "Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // gestionToolStripMenuItem
            // 
            this.gestionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuevaPersonatoolStripMenuItem,
            this.nuevoGarRepToolStripMenuItem,
            this.nuevaAgenciaMarítimaToolStripMenuItem,
            this.nuevaEntidadToolStripMenuItem,
            this.nuevoConsuladoToolStripMenuItem,
            this.recepciónExpedientesToolStripMenuItem,
            this.eliminarExpedienteToolStripMenuItem1,
            this.trasladoDeTrámiteDeRDToolStripMenuItem,
            this.apelaciónDeTrámitesToolStripMenuItem,
            this.constanciaPrórrogaResidenciaToolStripMenuItem,
            this.ListaTramAprobRGToolStripMenuItem,
            this.ministerioDeTrabajoContratosToolStripMenuItem,
            this.resolucionesGeneralesJefaturalesToolStripMenuItem,
            this.recepciónDeSolicitudesCUEToolStripMenuItem });
            this.gestionToolStripMenuItem.Name = "gestionToolStripMenuItem";
            this.gestionToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.gestionToolStripMenuItem.Text = "&Gestión";
            // 
            // nuevaPersonatoolStripMenuItem
            // 
            this.nuevaPersonatoolStripMenuItem.Name = "nuevaPersonatoolStripMenuItem";
            this.nuevaPersonatoolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.nuevaPersonatoolStripMenuItem.Tag = "REGISTRAR_EXT";
            this.nuevaPersonatoolStripMenuItem.Text = "Nueva Persona";
            this.nuevaPersonatoolStripMenuItem.Click += new System.EventHandler(this.nuevaPersonatoolStripMenuItem_Click);
            // 
            // nuevoGarRepToolStripMenuItem
            // 
            this.nuevoGarRepToolStripMenuItem.Name = "nuevoGarRepToolStripMenuItem";
            this.nuevoGarRepToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.nuevoGarRepToolStripMenuItem.Tag = "REGREP";
            this.nuevoGarRepToolStripMenuItem.Text = "Nuevo Garante/Representante";
            this.nuevoGarRepToolStripMenuItem.Click += new System.EventHandler(this.nuevoGarRepToolStripMenuItem_Click);
            // 
            // nuevaAgenciaMarítimaToolStripMenuItem
            // 
            this.nuevaAgenciaMarítimaToolStripMenuItem.Name = "nuevaAgenciaMarítimaToolStripMenuItem";
            this.nuevaAgenciaMarítimaToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.nuevaAgenciaMarítimaToolStripMenuItem.Tag = "REGISTRAR_AG_MARITIMA";
            this.nuevaAgenciaMarítimaToolStripMenuItem.Text = "Nueva Agencia Marítima";
            this.nuevaAgenciaMarítimaToolStripMenuItem.Click += new System.EventHandler(this.nuevaAgenciaMarítimaToolStripMenuItem_Click);
            // 
            // nuevaEntidadToolStripMenuItem
            // 
            this.nuevaEntidadToolStripMenuItem.Name = "nuevaEntidadToolStripMenuItem";
            this.nuevaEntidadToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.nuevaEntidadToolStripMenuItem.Tag = "EDIENTIDAD";
            this.nuevaEntidadToolStripMenuItem.Text = "Nueva Entidad";
            this.nuevaEntidadToolStripMenuItem.Click += new System.EventHandler(this.nuevaEntidadToolStripMenuItem_Click);
            // 
            // nuevoConsuladoToolStripMenuItem
            // 
            this.nuevoConsuladoToolStripMenuItem.Name = "nuevoConsuladoToolStripMenuItem";
            this.nuevoConsuladoToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.nuevoConsuladoToolStripMenuItem.Tag = "";
            this.nuevoConsuladoToolStripMenuItem.Text = "Nuevo Consulado";
            this.nuevoConsuladoToolStripMenuItem.Visible = false;
            this.nuevoConsuladoToolStripMenuItem.Click += new System.EventHandler(this.nuevoConsuladoToolStripMenuItem_Click);
            // 
            // recepciónExpedientesToolStripMenuItem
            // 
            this.recepciónExpedientesToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.doc5;
            this.recepciónExpedientesToolStripMenuItem.Name = "recepciónExpedientesToolStripMenuItem";
            this.recepciónExpedientesToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.recepciónExpedientesToolStripMenuItem.Tag = "RECEP_EXPEDIENTE_INM";
            this.recepciónExpedientesToolStripMenuItem.Text = "Recepción Expedientes";
            this.recepciónExpedientesToolStripMenuItem.Click += new System.EventHandler(this.recepciónExpedientesToolStripMenuItem_Click);
            // 
            // eliminarExpedienteToolStripMenuItem1
            // 
            this.eliminarExpedienteToolStripMenuItem1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Delete_16x;
            this.eliminarExpedienteToolStripMenuItem1.Name = "eliminarExpedienteToolStripMenuItem1";
            this.eliminarExpedienteToolStripMenuItem1.Size = new System.Drawing.Size(257, 22);
            this.eliminarExpedienteToolStripMenuItem1.Tag = "ELIMINAR_EXPED_COMUN";
            this.eliminarExpedienteToolStripMenuItem1.Text = "Eliminar Expediente";
            this.eliminarExpedienteToolStripMenuItem1.Click += new System.EventHandler(this.eliminarExpedienteToolStripMenuItem1_Click);
            // 
            // trasladoDeTrámiteDeRDToolStripMenuItem
            // 
            this.trasladoDeTrámiteDeRDToolStripMenuItem.Name = "trasladoDeTrámiteDeRDToolStripMenuItem";
            this.trasladoDeTrámiteDeRDToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.trasladoDeTrámiteDeRDToolStripMenuItem.Tag = "EDITAR_TRASTRAM_RD";
            this.trasladoDeTrámiteDeRDToolStripMenuItem.Text = "Traslado de Trámite de R.G.";
            this.trasladoDeTrámiteDeRDToolStripMenuItem.Click += new System.EventHandler(this.trasladoDeTrámiteDeRDToolStripMenuItem_Click);
            // 
            // apelaciónDeTrámitesToolStripMenuItem
            // 
            this.apelaciónDeTrámitesToolStripMenuItem.Name = "apelaciónDeTrámitesToolStripMenuItem";
            this.apelaciónDeTrámitesToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.apelaciónDeTrámitesToolStripMenuItem.Tag = "EDIT_APEL_TRAM_INM";
            this.apelaciónDeTrámitesToolStripMenuItem.Text = "Apelación de Trámites";
            this.apelaciónDeTrámitesToolStripMenuItem.Click += new System.EventHandler(this.apelaciónDeTrámitesToolStripMenuItem_Click);
            // 
            // constanciaPrórrogaResidenciaToolStripMenuItem
            // 
            this.constanciaPrórrogaResidenciaToolStripMenuItem.Name = "constanciaPrórrogaResidenciaToolStripMenuItem";
            this.constanciaPrórrogaResidenciaToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.constanciaPrórrogaResidenciaToolStripMenuItem.Tag = "EDITAR_PRORROGARESIDEN";
            this.constanciaPrórrogaResidenciaToolStripMenuItem.Text = "Constancia Prórroga Residencia";
            this.constanciaPrórrogaResidenciaToolStripMenuItem.Click += new System.EventHandler(this.constanciaPrórrogaResidenciaToolStripMenuItem_Click);
            // 
            // ListaTramAprobRGToolStripMenuItem
            // 
            this.ListaTramAprobRGToolStripMenuItem.Name = "ListaTramAprobRGToolStripMenuItem";
            this.ListaTramAprobRGToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.ListaTramAprobRGToolStripMenuItem.Tag = "REGISTRAR_RESOLUCION_CCM";
            this.ListaTramAprobRGToolStripMenuItem.Text = "Lista Trámites Aprobados RG";
            this.ListaTramAprobRGToolStripMenuItem.Click += new System.EventHandler(this.ListaTramAprobRGToolStripMenuItem_Click);
            // 
            // ministerioDeTrabajoContratosToolStripMenuItem
            // 
            this.ministerioDeTrabajoContratosToolStripMenuItem.Name = "ministerioDeTrabajoContratosToolStripMenuItem";
            this.ministerioDeTrabajoContratosToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.ministerioDeTrabajoContratosToolStripMenuItem.Tag = "EDITAR_FC_MTPE";
            this.ministerioDeTrabajoContratosToolStripMenuItem.Text = "Ministerio de Trabajo - Contratos";
            this.ministerioDeTrabajoContratosToolStripMenuItem.Click += new System.EventHandler(this.ministerioDeTrabajoContratosToolStripMenuItem_Click);
            // 
            // resolucionesGeneralesJefaturalesToolStripMenuItem
            // 
            this.resolucionesGeneralesJefaturalesToolStripMenuItem.Name = "resolucionesGeneralesJefaturalesToolStripMenuItem";
            this.resolucionesGeneralesJefaturalesToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.resolucionesGeneralesJefaturalesToolStripMenuItem.Tag = "VISTA_RESOLUCIONES_INM";
            this.resolucionesGeneralesJefaturalesToolStripMenuItem.Text = "Resoluciones Generales/Jefaturales";
            this.resolucionesGeneralesJefaturalesToolStripMenuItem.Click += new System.EventHandler(this.resolucionesGeneralesJefaturalesToolStripMenuItem_Click);
            // 
            // recepciónDeSolicitudesCUEToolStripMenuItem
            // 
            this.recepciónDeSolicitudesCUEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.solicitudesCUEAnálisisCUEToolStripMenuItem,
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem});
            this.recepciónDeSolicitudesCUEToolStripMenuItem.Name = "recepciónDeSolicitudesCUEToolStripMenuItem";
            this.recepciónDeSolicitudesCUEToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.recepciónDeSolicitudesCUEToolStripMenuItem.Tag = "PERM_REVALIDAR_USU_SOLI_CUE";
            this.recepciónDeSolicitudesCUEToolStripMenuItem.Text = "Recepción de Solicitudes CUE";
            // 
            // solicitudesCUEAnálisisCUEToolStripMenuItem
            // 
            this.solicitudesCUEAnálisisCUEToolStripMenuItem.Name = "solicitudesCUEAnálisisCUEToolStripMenuItem";
            this.solicitudesCUEAnálisisCUEToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.solicitudesCUEAnálisisCUEToolStripMenuItem.Tag = "PERM_ANALISIS_USU_SOLI_CUE";
            this.solicitudesCUEAnálisisCUEToolStripMenuItem.Text = "Solicitudes CUE - Análisis CUE";
            this.solicitudesCUEAnálisisCUEToolStripMenuItem.Click += new System.EventHandler(this.solicitudesCUEAnálisisCUEToolStripMenuItem_Click);
            // 
            // solicitudesCUEEvaluaciónCUEToolStripMenuItem
            // 
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem.Name = "solicitudesCUEEvaluaciónCUEToolStripMenuItem";
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem.Tag = "PERM_EVALUACION_USU_SOLI_CUE";
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem.Text = "Solicitudes CUE - Evaluación CUE";
            this.solicitudesCUEEvaluaciónCUEToolStripMenuItem.Click += new System.EventHandler(this.solicitudesCUEEvaluaciónCUEToolStripMenuItem_Click);
            // 
            // procesosToolStripMenuItem1
            // 
            this.procesosToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reconsideraciónCPPPTPToolStripMenuItem,
            this.visasToolStripMenuItem,
            this.cCMToolStripMenuItem,
            this.prorrogasToolStripMenuItem,
            this.toolStripSeparator18,
            this.RCEtoolStripMenuItem,
            this.toolStripSeparator17,
            this.permisosToolStripMenuItem,
            this.extranjeriaToolStripMenuItem,
            this.otrosToolStripMenuItem,
            this.recursosAdministrativosToolStripMenuItem,
            this.documentosToolStripMenuItem,
            this.cancelacionesToolStripMenuItem,
            this.duplicadoDeTAMToolStripMenuItem,
            this.trasladoDeSellosDeIngresoToolStripMenuItem,
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem,
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem,
            this.regularizaciónToolStripMenuItem,
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem,
            this.culminaciónMasivaDeTramiteToolStripMenuItem,
            this.visualizaciónDeRequisitosToolStripMenuItem,
            this.fraccionamientoToolStripMenuItem,
            this.actualizaciónDeResidenciaMREToolStripMenuItem,
            this.liberarToolStripMenuItem,
            this.permisoTemporalDePermanenciaToolStripMenuItem,
            this.trámitessObservadosPorDNVToolStripMenuItem});
            this.procesosToolStripMenuItem1.Name = "procesosToolStripMenuItem1";
            this.procesosToolStripMenuItem1.Size = new System.Drawing.Size(66, 20);
            this.procesosToolStripMenuItem1.Text = "Pr&ocesos";
            // 
            // reconsideraciónCPPPTPToolStripMenuItem
            // 
            this.reconsideraciónCPPPTPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recursoDeReconsideraciónToolStripMenuItem1});
            this.reconsideraciónCPPPTPToolStripMenuItem.Name = "reconsideraciónCPPPTPToolStripMenuItem";
            this.reconsideraciónCPPPTPToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.reconsideraciónCPPPTPToolStripMenuItem.Tag = "PROCESO_RECO";
            this.reconsideraciónCPPPTPToolStripMenuItem.Text = "Reconsideración CPP/PTP";
            // 
            // recursoDeReconsideraciónToolStripMenuItem1
            // 
            this.recursoDeReconsideraciónToolStripMenuItem1.Name = "recursoDeReconsideraciónToolStripMenuItem1";
            this.recursoDeReconsideraciónToolStripMenuItem1.Size = new System.Drawing.Size(222, 22);
            this.recursoDeReconsideraciónToolStripMenuItem1.Tag = "EDITAR_RECURSO_RECO";
            this.recursoDeReconsideraciónToolStripMenuItem1.Text = "Recurso de Reconsideración";
            this.recursoDeReconsideraciónToolStripMenuItem1.Click += new System.EventHandler(this.recursoDeReconsideraciónToolStripMenuItem1_Click);
            // 
            // visasToolStripMenuItem
            // 
            this.visasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.solicitudDeVisaToolStripMenuItem,
            this.cambioConsuladoVisaToolStripMenuItem,
            this.certificadoDeVisaToolStripMenuItem,
            this.moduloDeRevisiónToolStripMenuItem});
            this.visasToolStripMenuItem.Name = "visasToolStripMenuItem";
            this.visasToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.visasToolStripMenuItem.Tag = "PROCESO_VISA";
            this.visasToolStripMenuItem.Text = "Visas";
            this.visasToolStripMenuItem.Visible = false;
            // 
            // solicitudDeVisaToolStripMenuItem
            // 
            this.solicitudDeVisaToolStripMenuItem.Name = "solicitudDeVisaToolStripMenuItem";
            this.solicitudDeVisaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.solicitudDeVisaToolStripMenuItem.Tag = "EDITAR_SOL_VISA";
            this.solicitudDeVisaToolStripMenuItem.Text = "Solicitud de Visa";
            this.solicitudDeVisaToolStripMenuItem.Click += new System.EventHandler(this.solicitudDeVisaToolStripMenuItem_Click);
            // 
            // cambioConsuladoVisaToolStripMenuItem
            // 
            this.cambioConsuladoVisaToolStripMenuItem.Name = "cambioConsuladoVisaToolStripMenuItem";
            this.cambioConsuladoVisaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.cambioConsuladoVisaToolStripMenuItem.Tag = "EDITAR_CAMBIO_CONSULADO";
            this.cambioConsuladoVisaToolStripMenuItem.Text = "Cambio Consulado Visa";
            this.cambioConsuladoVisaToolStripMenuItem.Click += new System.EventHandler(this.cambioConsuladoVisaToolStripMenuItem_Click);
            // 
            // certificadoDeVisaToolStripMenuItem
            // 
            this.certificadoDeVisaToolStripMenuItem.Name = "certificadoDeVisaToolStripMenuItem";
            this.certificadoDeVisaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.certificadoDeVisaToolStripMenuItem.Tag = "EDITAR_CERTIFICADO_VISA";
            this.certificadoDeVisaToolStripMenuItem.Text = "Certificado de Visa";
            this.certificadoDeVisaToolStripMenuItem.Click += new System.EventHandler(this.certificadoDeVisaToolStripMenuItem_Click);
            // 
            // moduloDeRevisiónToolStripMenuItem
            // 
            this.moduloDeRevisiónToolStripMenuItem.Name = "moduloDeRevisiónToolStripMenuItem";
            this.moduloDeRevisiónToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.moduloDeRevisiónToolStripMenuItem.Tag = "MOD_REVISOR_VISA";
            this.moduloDeRevisiónToolStripMenuItem.Text = "Módulo de Revisión";
            this.moduloDeRevisiónToolStripMenuItem.Click += new System.EventHandler(this.moduloDeRevisiónToolStripMenuItem_Click);
            // 
            // cCMToolStripMenuItem
            // 
            this.cCMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cambioDeCalidadMigratoriaToolStripMenuItem,
            this.cambioDeClaseDeVisaToolStripMenuItem,
            this.recursoDeReconsideraciónToolStripMenuItem,
            this.recursoDeApelaciónToolStripMenuItem});
            this.cCMToolStripMenuItem.Name = "cCMToolStripMenuItem";
            this.cCMToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.cCMToolStripMenuItem.Tag = "PROCESO_CAMBIO_CALIDAD";
            this.cCMToolStripMenuItem.Text = "CCM";
            this.cCMToolStripMenuItem.Visible = false;
            // 
            // cambioDeCalidadMigratoriaToolStripMenuItem
            // 
            this.cambioDeCalidadMigratoriaToolStripMenuItem.Name = "cambioDeCalidadMigratoriaToolStripMenuItem";
            this.cambioDeCalidadMigratoriaToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.cambioDeCalidadMigratoriaToolStripMenuItem.Tag = "EDITAR_CAMBIO_CALIDAD_MIG";
            this.cambioDeCalidadMigratoriaToolStripMenuItem.Text = "Cambio de Calidad Migratoria";
            this.cambioDeCalidadMigratoriaToolStripMenuItem.Click += new System.EventHandler(this.cambioDeCalidadMigratoriaToolStripMenuItem_Click);
            // 
            // cambioDeClaseDeVisaToolStripMenuItem
            // 
            this.cambioDeClaseDeVisaToolStripMenuItem.Name = "cambioDeClaseDeVisaToolStripMenuItem";
            this.cambioDeClaseDeVisaToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.cambioDeClaseDeVisaToolStripMenuItem.Tag = "EDITAR_CAMBIO_CLASE_VISA";
            this.cambioDeClaseDeVisaToolStripMenuItem.Text = "Cambio de Clase de Visa";
            this.cambioDeClaseDeVisaToolStripMenuItem.Click += new System.EventHandler(this.cambioDeClaseDeVisaToolStripMenuItem_Click);
            // 
            // recursoDeReconsideraciónToolStripMenuItem
            // 
            this.recursoDeReconsideraciónToolStripMenuItem.Name = "recursoDeReconsideraciónToolStripMenuItem";
            this.recursoDeReconsideraciónToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.recursoDeReconsideraciónToolStripMenuItem.Tag = "PERM_CCM_RECONSIDERACION";
            this.recursoDeReconsideraciónToolStripMenuItem.Text = "Recurso de Reconsideración";
            this.recursoDeReconsideraciónToolStripMenuItem.Click += new System.EventHandler(this.recursoDeReconsideraciónToolStripMenuItem_Click);
            // 
            // recursoDeApelaciónToolStripMenuItem
            // 
            this.recursoDeApelaciónToolStripMenuItem.Name = "recursoDeApelaciónToolStripMenuItem";
            this.recursoDeApelaciónToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.recursoDeApelaciónToolStripMenuItem.Tag = "PERM_CCM_APELACION";
            this.recursoDeApelaciónToolStripMenuItem.Text = "Recurso de Apelación";
            this.recursoDeApelaciónToolStripMenuItem.Click += new System.EventHandler(this.recursoDeApelaciónToolStripMenuItem_Click);
            // 
            // prorrogasToolStripMenuItem
            // 
            this.prorrogasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prorrogaDeResidenciaToolStripMenuItem,
            this.prrorogaDePermanenciaToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripSeparator22,
            this.proResidPagosARealizarToolStripMenuItem,
            this.recursoDeReconsideraciónPRRToolStripMenuItem,
            this.recursoDeApelaciónPRRToolStripMenuItem});
            this.prorrogasToolStripMenuItem.Name = "prorrogasToolStripMenuItem";
            this.prorrogasToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.prorrogasToolStripMenuItem.Tag = "PROCESO_PRORROGAS";
            this.prorrogasToolStripMenuItem.Text = "Prorrogas";
            this.prorrogasToolStripMenuItem.Visible = false;
            // 
            // prorrogaDeResidenciaToolStripMenuItem
            // 
            this.prorrogaDeResidenciaToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.prorrogaDeResidenciaToolStripMenuItem.Name = "prorrogaDeResidenciaToolStripMenuItem";
            this.prorrogaDeResidenciaToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.prorrogaDeResidenciaToolStripMenuItem.Tag = "EDITAR_PRORROGARESIDEN";
            this.prorrogaDeResidenciaToolStripMenuItem.Text = "Prorroga de Residencia";
            this.prorrogaDeResidenciaToolStripMenuItem.Click += new System.EventHandler(this.prorrogaDeResidenciaToolStripMenuItem_Click);
            // 
            // prrorogaDePermanenciaToolStripMenuItem
            // 
            this.prrorogaDePermanenciaToolStripMenuItem.Name = "prrorogaDePermanenciaToolStripMenuItem";
            this.prrorogaDePermanenciaToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.prrorogaDePermanenciaToolStripMenuItem.Tag = "EDITAR_PRORROGAPERM";
            this.prrorogaDePermanenciaToolStripMenuItem.Text = "Prorroga de Permanencia";
            this.prrorogaDePermanenciaToolStripMenuItem.Click += new System.EventHandler(this.prrorogaDePermanenciaToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(220, 6);
            // 
            // proResidPagosARealizarToolStripMenuItem
            // 
            this.proResidPagosARealizarToolStripMenuItem.Name = "proResidPagosARealizarToolStripMenuItem";
            this.proResidPagosARealizarToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.proResidPagosARealizarToolStripMenuItem.Tag = "PRO_RESID_PAGOS_REALIZAR";
            this.proResidPagosARealizarToolStripMenuItem.Text = "Pror. Resid. Pagos a realizar  ";
            this.proResidPagosARealizarToolStripMenuItem.Click += new System.EventHandler(this.proResidPagosARealizarToolStripMenuItem_Click);
            // 
            // recursoDeReconsideraciónPRRToolStripMenuItem
            // 
            this.recursoDeReconsideraciónPRRToolStripMenuItem.Name = "recursoDeReconsideraciónPRRToolStripMenuItem";
            this.recursoDeReconsideraciónPRRToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.recursoDeReconsideraciónPRRToolStripMenuItem.Tag = "PERM_PRR_RECONSIDERACION";
            this.recursoDeReconsideraciónPRRToolStripMenuItem.Text = "Recurso de Reconsideración";
            this.recursoDeReconsideraciónPRRToolStripMenuItem.Click += new System.EventHandler(this.recursoDeReconsideraciónPRRToolStripMenuItem_Click);
            // 
            // recursoDeApelaciónPRRToolStripMenuItem
            // 
            this.recursoDeApelaciónPRRToolStripMenuItem.Name = "recursoDeApelaciónPRRToolStripMenuItem";
            this.recursoDeApelaciónPRRToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.recursoDeApelaciónPRRToolStripMenuItem.Tag = "PERM_PRR_APELACION";
            this.recursoDeApelaciónPRRToolStripMenuItem.Text = "Recurso de Apelación";
            this.recursoDeApelaciónPRRToolStripMenuItem.Click += new System.EventHandler(this.recursoDeApelaciónPRRToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(288, 6);
            this.toolStripSeparator18.Tag = "seguro";
            // 
            // RCEtoolStripMenuItem
            // 
            this.RCEtoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.solicitudesDeExpediciónDeCEToolStripMenuItem,
            this.inscripcionRCEToolStripMenuItem,
            this.renovacionDeCEToolStripMenuItem,
            this.duplicadoCEToolStripMenuItem,
            this.modificacionDatosRCEToolStripMenuItem,
            this.reporteDeModificaciónDatosRCE,
            this.reporteDeModificaciónDatosRCEToolStripMenuItem,
            this.toolStripMenuItem5,
            this.reporteDeRenovacionCEToolStripMenuItem,
            this.exoneracionTAEToolStripMenuItem,
            this.pagoTAEToolStripMenuItem,
            this.toolStripMenuItem4,
            this.toolStripSeparator16,
            this.entregaCEToolStripMenuItem,
            this.impresionCEToolStripMenuItem,
            this.tomaDeImágenesToolStripMenuItem,
            this.exoneraciónTAEWEBToolStripMenuItem,
            this.ingresoNHologramaPTAToolStripMenuItem});
            this.RCEtoolStripMenuItem.Name = "RCEtoolStripMenuItem";
            this.RCEtoolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.RCEtoolStripMenuItem.Tag = "PROCESO_IRCE";
            this.RCEtoolStripMenuItem.Text = "RCE";
            this.RCEtoolStripMenuItem.Visible = false;
            // 
            // solicitudesDeExpediciónDeCEToolStripMenuItem
            // 
            this.solicitudesDeExpediciónDeCEToolStripMenuItem.Name = "solicitudesDeExpediciónDeCEToolStripMenuItem";
            this.solicitudesDeExpediciónDeCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.solicitudesDeExpediciónDeCEToolStripMenuItem.Tag = "EDITAR_EXPEDICION_CE";
            this.solicitudesDeExpediciónDeCEToolStripMenuItem.Text = "Solicitudes de Expedición de CE";
            this.solicitudesDeExpediciónDeCEToolStripMenuItem.Click += new System.EventHandler(this.solicitudesDeExpediciónDeCEToolStripMenuItem_Click);
            // 
            // inscripcionRCEToolStripMenuItem
            // 
            this.inscripcionRCEToolStripMenuItem.Name = "inscripcionRCEToolStripMenuItem";
            this.inscripcionRCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.inscripcionRCEToolStripMenuItem.Tag = "EDITAR_INSCRIPCION_IRCE";
            this.inscripcionRCEToolStripMenuItem.Text = "Inscripción al RCE";
            this.inscripcionRCEToolStripMenuItem.Click += new System.EventHandler(this.inscripcionRCEToolStripMenuItem_Click);
            // 
            // renovacionDeCEToolStripMenuItem
            // 
            this.renovacionDeCEToolStripMenuItem.Name = "renovacionDeCEToolStripMenuItem";
            this.renovacionDeCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.renovacionDeCEToolStripMenuItem.Tag = "EDITAR_RENOVACION_CE";
            this.renovacionDeCEToolStripMenuItem.Text = "Renovacion de CE";
            this.renovacionDeCEToolStripMenuItem.Click += new System.EventHandler(this.renovacionDeCEToolStripMenuItem_Click);
            // 
            // duplicadoCEToolStripMenuItem
            // 
            this.duplicadoCEToolStripMenuItem.Name = "duplicadoCEToolStripMenuItem";
            this.duplicadoCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.duplicadoCEToolStripMenuItem.Tag = "EDITAR_DUPLICADO_CE";
            this.duplicadoCEToolStripMenuItem.Text = "Duplicado CE";
            this.duplicadoCEToolStripMenuItem.Click += new System.EventHandler(this.duplicadoCEToolStripMenuItem_Click);
            // 
            // modificacionDatosRCEToolStripMenuItem
            // 
            this.modificacionDatosRCEToolStripMenuItem.Name = "modificacionDatosRCEToolStripMenuItem";
            this.modificacionDatosRCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.modificacionDatosRCEToolStripMenuItem.Tag = "EDITAR_MODIFICACION_RCE";
            this.modificacionDatosRCEToolStripMenuItem.Text = "Modificacion Datos RCE";
            this.modificacionDatosRCEToolStripMenuItem.Click += new System.EventHandler(this.modificacionDatosRCEToolStripMenuItem_Click);
            // 
            // reporteDeModificaciónDatosRCE
            // 
            this.reporteDeModificaciónDatosRCE.Name = "reporteDeModificaciónDatosRCE";
            this.reporteDeModificaciónDatosRCE.Size = new System.Drawing.Size(313, 22);
            this.reporteDeModificaciónDatosRCE.Tag = "REPORTE_MOD_DATOS_AV";
            this.reporteDeModificaciónDatosRCE.Text = "Reporte de Modificación Datos RCE";
            this.reporteDeModificaciónDatosRCE.Click += new System.EventHandler(this.reporteDeModificaciónDatosRCE_Click);
            // 
            // reporteDeModificaciónDatosRCEToolStripMenuItem
            // 
            this.reporteDeModificaciónDatosRCEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sinEmisiónDeDocumentoToolStripMenuItem,
            this.conEmisiónDeDocumentoToolStripMenuItem});
            this.reporteDeModificaciónDatosRCEToolStripMenuItem.Name = "reporteDeModificaciónDatosRCEToolStripMenuItem";
            this.reporteDeModificaciónDatosRCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.reporteDeModificaciónDatosRCEToolStripMenuItem.Tag = "REPORTE_ACT_DATOS_AV";
            this.reporteDeModificaciónDatosRCEToolStripMenuItem.Text = "Reporte de Actualización Datos";
            // 
            // sinEmisiónDeDocumentoToolStripMenuItem
            // 
            this.sinEmisiónDeDocumentoToolStripMenuItem.Name = "sinEmisiónDeDocumentoToolStripMenuItem";
            this.sinEmisiónDeDocumentoToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.sinEmisiónDeDocumentoToolStripMenuItem.Tag = "REPORTE_ACT_SED_DATOS_AV";
            this.sinEmisiónDeDocumentoToolStripMenuItem.Text = "Sin Emisión de Documento";
            this.sinEmisiónDeDocumentoToolStripMenuItem.Click += new System.EventHandler(this.sinEmisiónDeDocumentoToolStripMenuItem_Click);
            // 
            // conEmisiónDeDocumentoToolStripMenuItem
            // 
            this.conEmisiónDeDocumentoToolStripMenuItem.Name = "conEmisiónDeDocumentoToolStripMenuItem";
            this.conEmisiónDeDocumentoToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.conEmisiónDeDocumentoToolStripMenuItem.Tag = "REPORTE_ACT_CED_DATOS_AV";
            this.conEmisiónDeDocumentoToolStripMenuItem.Text = "Con Emisión de Documento";
            this.conEmisiónDeDocumentoToolStripMenuItem.Click += new System.EventHandler(this.conEmisiónDeDocumentoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.cPPToolStripMenuItem,
            this.pTPToolStripMenuItem});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem5.Tag = "REPORTE_DUPLICADO";
            this.toolStripMenuItem5.Text = "Reporte de Duplicados";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem6.Tag = "REPORTE_DUPLICADO_CE";
            this.toolStripMenuItem6.Text = "CE";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // cPPToolStripMenuItem
            // 
            this.cPPToolStripMenuItem.Name = "cPPToolStripMenuItem";
            this.cPPToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.cPPToolStripMenuItem.Tag = "REPORTE_DUPLICADO_CPP";
            this.cPPToolStripMenuItem.Text = "&CPP";
            this.cPPToolStripMenuItem.Click += new System.EventHandler(this.cPPToolStripMenuItem_Click);
            // 
            // pTPToolStripMenuItem
            // 
            this.pTPToolStripMenuItem.Name = "pTPToolStripMenuItem";
            this.pTPToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.pTPToolStripMenuItem.Tag = "REPORTE_DUPLICADO_PTP";
            this.pTPToolStripMenuItem.Text = "PTP";
            this.pTPToolStripMenuItem.Click += new System.EventHandler(this.pTPToolStripMenuItem_Click);
            // 
            // reporteDeRenovacionCEToolStripMenuItem
            // 
            this.reporteDeRenovacionCEToolStripMenuItem.Name = "reporteDeRenovacionCEToolStripMenuItem";
            this.reporteDeRenovacionCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.reporteDeRenovacionCEToolStripMenuItem.Tag = "REPORTE_RENOVACION_CE";
            this.reporteDeRenovacionCEToolStripMenuItem.Text = "Reporte de Renovacion CE";
            this.reporteDeRenovacionCEToolStripMenuItem.Click += new System.EventHandler(this.reporteDeRenovacionCEToolStripMenuItem_Click);
            // 
            // exoneracionTAEToolStripMenuItem
            // 
            this.exoneracionTAEToolStripMenuItem.Name = "exoneracionTAEToolStripMenuItem";
            this.exoneracionTAEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.exoneracionTAEToolStripMenuItem.Tag = "EDITAR_EXO_TAE";
            this.exoneracionTAEToolStripMenuItem.Text = "Exoneración TAE";
            this.exoneracionTAEToolStripMenuItem.Click += new System.EventHandler(this.exoneracionTAEToolStripMenuItem_Click);
            // 
            // pagoTAEToolStripMenuItem
            // 
            this.pagoTAEToolStripMenuItem.Name = "pagoTAEToolStripMenuItem";
            this.pagoTAEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.pagoTAEToolStripMenuItem.Tag = "EDITAR_PAGO_TAE";
            this.pagoTAEToolStripMenuItem.Text = "Pago TAE";
            this.pagoTAEToolStripMenuItem.Click += new System.EventHandler(this.pagoTAEToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(313, 22);
            this.toolStripMenuItem4.Tag = "AUTO_IMPRESION_IRCE_LINEA";
            this.toolStripMenuItem4.Text = "Autorización Impresión - Inscripción en Línea";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(310, 6);
            this.toolStripSeparator16.Tag = "seguro";
            // 
            // entregaCEToolStripMenuItem
            // 
            this.entregaCEToolStripMenuItem.Name = "entregaCEToolStripMenuItem";
            this.entregaCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.entregaCEToolStripMenuItem.Tag = "ENTREGA_CE";
            this.entregaCEToolStripMenuItem.Text = "Entrega CE";
            this.entregaCEToolStripMenuItem.Click += new System.EventHandler(this.entregaCEToolStripMenuItem_Click);
            // 
            // impresionCEToolStripMenuItem
            // 
            this.impresionCEToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.impresionCEToolStripMenuItem.Name = "impresionCEToolStripMenuItem";
            this.impresionCEToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.impresionCEToolStripMenuItem.Tag = "IMPRESION_CE";
            this.impresionCEToolStripMenuItem.Text = "Impresión de CE";
            this.impresionCEToolStripMenuItem.Click += new System.EventHandler(this.ImpresionCEToolStripButton_Click);
            // 
            // tomaDeImágenesToolStripMenuItem
            // 
            this.tomaDeImágenesToolStripMenuItem.Name = "tomaDeImágenesToolStripMenuItem";
            this.tomaDeImágenesToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.tomaDeImágenesToolStripMenuItem.Tag = "TOMA_IMAGENES";
            this.tomaDeImágenesToolStripMenuItem.Text = "Toma de Imágenes";
            this.tomaDeImágenesToolStripMenuItem.Click += new System.EventHandler(this.tomaDeImágenesToolStripMenuItem_Click);
            // 
            // exoneraciónTAEWEBToolStripMenuItem
            // 
            this.exoneraciónTAEWEBToolStripMenuItem.Name = "exoneraciónTAEWEBToolStripMenuItem";
            this.exoneraciónTAEWEBToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.exoneraciónTAEWEBToolStripMenuItem.Tag = "EDITAR_EXO_TAE";
            this.exoneraciónTAEWEBToolStripMenuItem.Text = "Exoneración TAE - WEB";
            this.exoneraciónTAEWEBToolStripMenuItem.Click += new System.EventHandler(this.exoneraciónTAEWEBToolStripMenuItem_Click);
            // 
            // ingresoNHologramaPTAToolStripMenuItem
            // 
            this.ingresoNHologramaPTAToolStripMenuItem.Name = "ingresoNHologramaPTAToolStripMenuItem";
            this.ingresoNHologramaPTAToolStripMenuItem.Size = new System.Drawing.Size(313, 22);
            this.ingresoNHologramaPTAToolStripMenuItem.Tag = "EDIT_INGR_HOLOG_PTA";
            this.ingresoNHologramaPTAToolStripMenuItem.Text = "Ingreso N° Holograma PTA";
            this.ingresoNHologramaPTAToolStripMenuItem.Click += new System.EventHandler(this.ingresoNHologramaPTAToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(288, 6);
            this.toolStripSeparator17.Tag = "seguro";
            // 
            // permisosToolStripMenuItem
            // 
            this.permisosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.permisoParaFirmarContratosToolStripMenuItem,
            this.permisoParaTrabajarToolStripMenuItem,
            this.permisoDeViajeToolStripMenuItem,
            this.permisoDeViajeCPPToolStripMenuItem,
            this.permiso183DíasToolStripMenuItem,
            this.permisoTemporalPermanenciaToolStripMenuItem,
            this.permisoDeLandingCardToolStripMenuItem});
            this.permisosToolStripMenuItem.Name = "permisosToolStripMenuItem";
            this.permisosToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.permisosToolStripMenuItem.Tag = "PROC_PERMISO";
            this.permisosToolStripMenuItem.Text = "Permisos";
            // 
            // permisoParaFirmarContratosToolStripMenuItem
            // 
            this.permisoParaFirmarContratosToolStripMenuItem.Name = "permisoParaFirmarContratosToolStripMenuItem";
            this.permisoParaFirmarContratosToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permisoParaFirmarContratosToolStripMenuItem.Tag = "EDITAR_PERM_FIRM_CONTRAT";
            this.permisoParaFirmarContratosToolStripMenuItem.Text = "Permiso para Firmar Contratos";
            this.permisoParaFirmarContratosToolStripMenuItem.Click += new System.EventHandler(this.permisoParaFirmarContratosToolStripMenuItem_Click);
            // 
            // permisoParaTrabajarToolStripMenuItem
            // 
            this.permisoParaTrabajarToolStripMenuItem.Name = "permisoParaTrabajarToolStripMenuItem";
            this.permisoParaTrabajarToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permisoParaTrabajarToolStripMenuItem.Tag = "EDITAR_PERMISO_TRABAJO";
            this.permisoParaTrabajarToolStripMenuItem.Text = "Permiso para Trabajar";
            this.permisoParaTrabajarToolStripMenuItem.Visible = false;
            this.permisoParaTrabajarToolStripMenuItem.Click += new System.EventHandler(this.permisoParaTrabajarToolStripMenuItem_Click);
            // 
            // permisoDeViajeToolStripMenuItem
            // 
            this.permisoDeViajeToolStripMenuItem.Name = "permisoDeViajeToolStripMenuItem";
            this.permisoDeViajeToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permisoDeViajeToolStripMenuItem.Tag = "EDITAR_PERMISO_VIAJE";
            this.permisoDeViajeToolStripMenuItem.Text = "Permiso de Viaje";
            this.permisoDeViajeToolStripMenuItem.Visible = false;
            this.permisoDeViajeToolStripMenuItem.Click += new System.EventHandler(this.permisoDeViajeToolStripMenuItem_Click);
            // 
            // permisoDeViajeCPPToolStripMenuItem
            // 
            this.permisoDeViajeCPPToolStripMenuItem.Name = "permisoDeViajeCPPToolStripMenuItem";
            this.permisoDeViajeCPPToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permisoDeViajeCPPToolStripMenuItem.Tag = "PERMISO_VIAJE_CPP";
            this.permisoDeViajeCPPToolStripMenuItem.Text = "Permiso de Viaje CPP";
            this.permisoDeViajeCPPToolStripMenuItem.Click += new System.EventHandler(this.permisoDeViajeCPPToolStripMenuItem_Click);
            // 
            // permiso183DíasToolStripMenuItem
            // 
            this.permiso183DíasToolStripMenuItem.Name = "permiso183DíasToolStripMenuItem";
            this.permiso183DíasToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permiso183DíasToolStripMenuItem.Tag = "PER_MAS_183_DIAS_SPR";
            this.permiso183DíasToolStripMenuItem.Text = "Permiso más de 183 días fuera del País";
            this.permiso183DíasToolStripMenuItem.Click += new System.EventHandler(this.permiso183DíasToolStripMenuItem_Click);
            // 
            // permisoTemporalPermanenciaToolStripMenuItem
            // 
            this.permisoTemporalPermanenciaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pTPCiudadanosVenezolanosToolStripMenuItem,
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem,
            this.duplicadoDePTPToolStripMenuItem,
            this.tomaDeImágenesPtpToolStripMenuItem,
            this.impresiónCarnéPtpToolStripMenuItem,
            this.impresiónDeCarnéCPPToolStripMenuItem,
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem,
            this.entregaDeCarnéPtpToolStripMenuItem,
            this.tomaDeFirmaPTPToolStripMenuItem,
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem,
            this.impresiónDeResolucionesPTPToolStripMenuItem,
            this.listaDeFichaInterpolPTPToolStripMenuItem,
            this.toolStripSeparator24,
            this.duplicadoDeCPPToolStripMenuItem,
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem});
            this.permisoTemporalPermanenciaToolStripMenuItem.Name = "permisoTemporalPermanenciaToolStripMenuItem";
            this.permisoTemporalPermanenciaToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permisoTemporalPermanenciaToolStripMenuItem.Tag = "EDITAR_PERMISO_PTP";
            this.permisoTemporalPermanenciaToolStripMenuItem.Text = "Permiso temporal de permanencia";
            // 
            // pTPCiudadanosVenezolanosToolStripMenuItem
            // 
            this.pTPCiudadanosVenezolanosToolStripMenuItem.Name = "pTPCiudadanosVenezolanosToolStripMenuItem";
            this.pTPCiudadanosVenezolanosToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.pTPCiudadanosVenezolanosToolStripMenuItem.Tag = "PER_TEMP_PERMAN_VENEZ";
            this.pTPCiudadanosVenezolanosToolStripMenuItem.Text = "PTP - Ciudadanos venezolanos";
            this.pTPCiudadanosVenezolanosToolStripMenuItem.Click += new System.EventHandler(this.pTPCiudadanosVenezolanosToolStripMenuItem_Click);
            // 
            // pTPPadresExtranjerosVulnerablesToolStripMenuItem
            // 
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem.Name = "pTPPadresExtranjerosVulnerablesToolStripMenuItem";
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem.Tag = "PER_TEMP_PERMAN_EXT_HIJ_PER";
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem.Text = "PTP - Padres extranjeros vulnerables";
            this.pTPPadresExtranjerosVulnerablesToolStripMenuItem.Click += new System.EventHandler(this.pTPPadresExtranjerosVulnerablesToolStripMenuItem_Click);
            // 
            // duplicadoDePTPToolStripMenuItem
            // 
            this.duplicadoDePTPToolStripMenuItem.Name = "duplicadoDePTPToolStripMenuItem";
            this.duplicadoDePTPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.duplicadoDePTPToolStripMenuItem.Tag = "MNU_DUPLCARNPTP";
            this.duplicadoDePTPToolStripMenuItem.Text = "Duplicado de PTP";
            this.duplicadoDePTPToolStripMenuItem.Click += new System.EventHandler(this.duplicadoDePTPToolStripMenuItem_Click);
            // 
            // tomaDeImágenesPtpToolStripMenuItem
            // 
            this.tomaDeImágenesPtpToolStripMenuItem.Name = "tomaDeImágenesPtpToolStripMenuItem";
            this.tomaDeImágenesPtpToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.tomaDeImágenesPtpToolStripMenuItem.Tag = "TOMA_IMAGENES_PTP";
            this.tomaDeImágenesPtpToolStripMenuItem.Text = "Toma de Imágenes PTP";
            this.tomaDeImágenesPtpToolStripMenuItem.Click += new System.EventHandler(this.tomaDeImágenesPtpToolStripMenuItem_Click);
            // 
            // impresiónCarnéPtpToolStripMenuItem
            // 
            this.impresiónCarnéPtpToolStripMenuItem.Name = "impresiónCarnéPtpToolStripMenuItem";
            this.impresiónCarnéPtpToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.impresiónCarnéPtpToolStripMenuItem.Tag = "IMPRESION_CPTP";
            this.impresiónCarnéPtpToolStripMenuItem.Text = "Impresión de carné PTP ";
            this.impresiónCarnéPtpToolStripMenuItem.Click += new System.EventHandler(this.impresiónCarnéPtpToolStripMenuItem_Click);
            // 
            // impresiónDeCarnéCPPToolStripMenuItem
            // 
            this.impresiónDeCarnéCPPToolStripMenuItem.Name = "impresiónDeCarnéCPPToolStripMenuItem";
            this.impresiónDeCarnéCPPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.impresiónDeCarnéCPPToolStripMenuItem.Tag = "IMPRESION_CCPP";
            this.impresiónDeCarnéCPPToolStripMenuItem.Text = "Impresión de carné CPP";
            this.impresiónDeCarnéCPPToolStripMenuItem.Click += new System.EventHandler(this.impresiónDeCarnéCPPToolStripMenuItem_Click);
            // 
            // impresiónMasivaDeCarnéPTPToolStripMenuItem
            // 
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem.Name = "impresiónMasivaDeCarnéPTPToolStripMenuItem";
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem.Tag = "IMPRESION_CPTPMASIVO";
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem.Text = "Impresión Masiva de carné PTP";
            this.impresiónMasivaDeCarnéPTPToolStripMenuItem.Click += new System.EventHandler(this.impresiónMasivaDeCarnéPTPToolStripMenuItem_Click);
            // 
            // entregaDeCarnéPtpToolStripMenuItem
            // 
            this.entregaDeCarnéPtpToolStripMenuItem.Name = "entregaDeCarnéPtpToolStripMenuItem";
            this.entregaDeCarnéPtpToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.entregaDeCarnéPtpToolStripMenuItem.Tag = "EDITAR_ENTCARNET_PTP";
            this.entregaDeCarnéPtpToolStripMenuItem.Text = "Entrega de carné PTP/CPP";
            this.entregaDeCarnéPtpToolStripMenuItem.Click += new System.EventHandler(this.entregaDeCarnéPtpToolStripMenuItem_Click);
            // 
            // tomaDeFirmaPTPToolStripMenuItem
            // 
            this.tomaDeFirmaPTPToolStripMenuItem.Name = "tomaDeFirmaPTPToolStripMenuItem";
            this.tomaDeFirmaPTPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.tomaDeFirmaPTPToolStripMenuItem.Tag = "REG_FIRMA_ESCANEADA_PTP";
            this.tomaDeFirmaPTPToolStripMenuItem.Text = "Toma de Firma Escaneada PTP";
            this.tomaDeFirmaPTPToolStripMenuItem.Click += new System.EventHandler(this.tomaDeFirmaPTPToolStripMenuItem_Click);
            // 
            // listadoDePermisoDeTrabajoProvisonalToolStripMenuItem
            // 
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem.Name = "listadoDePermisoDeTrabajoProvisonalToolStripMenuItem";
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem.Tag = "LISTADO_PERMISO_TRABAJO";
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem.Text = "Listado de Permiso de Trabajo Provisional";
            this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem.Click += new System.EventHandler(this.listadoDePermisoDeTrabajoProvisonalToolStripMenuItem_Click);
            // 
            // impresiónDeResolucionesPTPToolStripMenuItem
            // 
            this.impresiónDeResolucionesPTPToolStripMenuItem.Name = "impresiónDeResolucionesPTPToolStripMenuItem";
            this.impresiónDeResolucionesPTPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.impresiónDeResolucionesPTPToolStripMenuItem.Tag = "IMPRIMIR_RESOLUCION_PTP";
            this.impresiónDeResolucionesPTPToolStripMenuItem.Text = "Impresión de Resoluciones PTP";
            this.impresiónDeResolucionesPTPToolStripMenuItem.Click += new System.EventHandler(this.impresiónDeResolucionesPTPToolStripMenuItem_Click);
            // 
            // listaDeFichaInterpolPTPToolStripMenuItem
            // 
            this.listaDeFichaInterpolPTPToolStripMenuItem.Name = "listaDeFichaInterpolPTPToolStripMenuItem";
            this.listaDeFichaInterpolPTPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.listaDeFichaInterpolPTPToolStripMenuItem.Tag = "LISTA_FICHA_INTERPOL_PTP";
            this.listaDeFichaInterpolPTPToolStripMenuItem.Text = "Lista de Ficha Interpol PTP";
            this.listaDeFichaInterpolPTPToolStripMenuItem.Click += new System.EventHandler(this.listaDeFichaInterpolPTPToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(289, 6);
            this.toolStripSeparator24.Tag = "seguro";
            // 
            // duplicadoDeCPPToolStripMenuItem
            // 
            this.duplicadoDeCPPToolStripMenuItem.Name = "duplicadoDeCPPToolStripMenuItem";
            this.duplicadoDeCPPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.duplicadoDeCPPToolStripMenuItem.Tag = "MNU_DUPLCARNCPP";
            this.duplicadoDeCPPToolStripMenuItem.Text = "Duplicado de CPP";
            this.duplicadoDeCPPToolStripMenuItem.Click += new System.EventHandler(this.duplicadoDeCPPToolStripMenuItem_Click);
            // 
            // impresiónDeNuevoCarnéPTPToolStripMenuItem
            // 
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem.Name = "impresiónDeNuevoCarnéPTPToolStripMenuItem";
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem.Tag = "IMPRESION_CPTP";
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem.Text = "Impresión de Nuevo Carné PTP.";
            this.impresiónDeNuevoCarnéPTPToolStripMenuItem.Click += new System.EventHandler(this.impresiónDeNuevoCarnéPTPToolStripMenuItem_Click);
            // 
            // permisoDeLandingCardToolStripMenuItem
            // 
            this.permisoDeLandingCardToolStripMenuItem.Name = "permisoDeLandingCardToolStripMenuItem";
            this.permisoDeLandingCardToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.permisoDeLandingCardToolStripMenuItem.Tag = "PER_LANDINGCARD_INM";
            this.permisoDeLandingCardToolStripMenuItem.Text = "Permiso de Landing Card";
            this.permisoDeLandingCardToolStripMenuItem.Click += new System.EventHandler(this.permisoDeLandingCardToolStripMenuItem_Click);
            // 
            // extranjeriaToolStripMenuItem
            // 
            this.extranjeriaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autorizaciónDeSalidaToolStripMenuItem});
            this.extranjeriaToolStripMenuItem.Name = "extranjeriaToolStripMenuItem";
            this.extranjeriaToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.extranjeriaToolStripMenuItem.Tag = "PROC_EXTRANJERIA";
            this.extranjeriaToolStripMenuItem.Text = "Extranjería";
            this.extranjeriaToolStripMenuItem.Visible = false;
            // 
            // autorizaciónDeSalidaToolStripMenuItem
            // 
            this.autorizaciónDeSalidaToolStripMenuItem.Name = "autorizaciónDeSalidaToolStripMenuItem";
            this.autorizaciónDeSalidaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.autorizaciónDeSalidaToolStripMenuItem.Tag = "EDITAR_AUTORIZACION_SALIDA";
            this.autorizaciónDeSalidaToolStripMenuItem.Text = "Autorización de Salida";
            this.autorizaciónDeSalidaToolStripMenuItem.Click += new System.EventHandler(this.autorizaciónDeSalidaToolStripMenuItem_Click);
            // 
            // otrosToolStripMenuItem
            // 
            this.otrosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReportetrasladoDeSellosToolStripMenuItem,
            this.reporteTrasladoDeSellosTToolStripMenuItem,
            this.trasladoDeSellosToolStripMenuItem,
            this.copiaCertificadaToolStripMenuItem});
            this.otrosToolStripMenuItem.Name = "otrosToolStripMenuItem";
            this.otrosToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.otrosToolStripMenuItem.Tag = "PROC_OTROS";
            this.otrosToolStripMenuItem.Text = "Otros";
            this.otrosToolStripMenuItem.Visible = false;
            // 
            // ReportetrasladoDeSellosToolStripMenuItem
            // 
            this.ReportetrasladoDeSellosToolStripMenuItem.Name = "ReportetrasladoDeSellosToolStripMenuItem";
            this.ReportetrasladoDeSellosToolStripMenuItem.Size = new System.Drawing.Size(420, 22);
            this.ReportetrasladoDeSellosToolStripMenuItem.Tag = "REPORTE_TRASLADO_SELLOS";
            this.ReportetrasladoDeSellosToolStripMenuItem.Text = "Reporte Traslado de Sellos - Residente";
            this.ReportetrasladoDeSellosToolStripMenuItem.Click += new System.EventHandler(this.ReportetrasladoDeSellosToolStripMenuItem_Click);
            // 
            // reporteTrasladoDeSellosTToolStripMenuItem
            // 
            this.reporteTrasladoDeSellosTToolStripMenuItem.Name = "reporteTrasladoDeSellosTToolStripMenuItem";
            this.reporteTrasladoDeSellosTToolStripMenuItem.Size = new System.Drawing.Size(420, 22);
            this.reporteTrasladoDeSellosTToolStripMenuItem.Tag = "REPORTE_TRASLADO_SELLOS_TURIS";
            this.reporteTrasladoDeSellosTToolStripMenuItem.Text = "Reporte Traslado de Sello de Ingreso a Documento de Viaje Nuevo";
            this.reporteTrasladoDeSellosTToolStripMenuItem.Click += new System.EventHandler(this.reporteTrasladoDeSellosTToolStripMenuItem_Click);
            // 
            // trasladoDeSellosToolStripMenuItem
            // 
            this.trasladoDeSellosToolStripMenuItem.Name = "trasladoDeSellosToolStripMenuItem";
            this.trasladoDeSellosToolStripMenuItem.Size = new System.Drawing.Size(420, 22);
            this.trasladoDeSellosToolStripMenuItem.Tag = "EDITAR_TRASLADO_SELLOS";
            this.trasladoDeSellosToolStripMenuItem.Text = "Traslado de Sellos";
            this.trasladoDeSellosToolStripMenuItem.Click += new System.EventHandler(this.trasladoDeSellosToolStripMenuItem_Click);
            // 
            // copiaCertificadaToolStripMenuItem
            // 
            this.copiaCertificadaToolStripMenuItem.Name = "copiaCertificadaToolStripMenuItem";
            this.copiaCertificadaToolStripMenuItem.Size = new System.Drawing.Size(420, 22);
            this.copiaCertificadaToolStripMenuItem.Tag = "COP_CERT_CE";
            this.copiaCertificadaToolStripMenuItem.Text = "Copia Certificada CE";
            this.copiaCertificadaToolStripMenuItem.Click += new System.EventHandler(this.copiaCertificadaToolStripMenuItem_Click);
            // 
            // recursosAdministrativosToolStripMenuItem
            // 
            this.recursosAdministrativosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registroRAToolStripMenuItem});
            this.recursosAdministrativosToolStripMenuItem.Name = "recursosAdministrativosToolStripMenuItem";
            this.recursosAdministrativosToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.recursosAdministrativosToolStripMenuItem.Tag = "";
            this.recursosAdministrativosToolStripMenuItem.Text = "Recursos Administrativos";
            this.recursosAdministrativosToolStripMenuItem.Visible = false;
            // 
            // registroRAToolStripMenuItem
            // 
            this.registroRAToolStripMenuItem.Name = "registroRAToolStripMenuItem";
            this.registroRAToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.registroRAToolStripMenuItem.Tag = "EDITAR_RECURSO_ADM";
            this.registroRAToolStripMenuItem.Text = "Registro RA";
            this.registroRAToolStripMenuItem.Click += new System.EventHandler(this.registroRAToolStripMenuItem_Click);
            // 
            // documentosToolStripMenuItem
            // 
            this.documentosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rDToolStripMenuItem,
            this.notificacionToolStripMenuItem});
            this.documentosToolStripMenuItem.Name = "documentosToolStripMenuItem";
            this.documentosToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.documentosToolStripMenuItem.Tag = "PROC_DOCUMENTOS";
            this.documentosToolStripMenuItem.Text = "Documentos";
            this.documentosToolStripMenuItem.Visible = false;
            // 
            // rDToolStripMenuItem
            // 
            this.rDToolStripMenuItem.Name = "rDToolStripMenuItem";
            this.rDToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.rDToolStripMenuItem.Tag = "LISTAR_RESOLUCION";
            this.rDToolStripMenuItem.Text = "RD";
            this.rDToolStripMenuItem.Click += new System.EventHandler(this.rDToolStripMenuItem_Click);
            // 
            // notificacionToolStripMenuItem
            // 
            this.notificacionToolStripMenuItem.Name = "notificacionToolStripMenuItem";
            this.notificacionToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.notificacionToolStripMenuItem.Tag = "LISTAR_NOTIFICACION";
            this.notificacionToolStripMenuItem.Text = "Notificacion";
            this.notificacionToolStripMenuItem.Click += new System.EventHandler(this.notificacionToolStripMenuItem_Click);
            // 
            // cancelacionesToolStripMenuItem
            // 
            this.cancelacionesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelacionDePermanenciaToolStripMenuItem1,
            this.cancelacionDeResidenciaToolStripMenuItem1,
            this.canPermToolStripMenuItem,
            this.salidaPorEscesoDePermanenciaToolStripMenuItem,
            this.cancPermResXPTPToolStripMenuItem,
            this.reporteCanResidToolStripMenuItem });
            this.cancelacionesToolStripMenuItem.Name = "cancelacionesToolStripMenuItem";
            this.cancelacionesToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.cancelacionesToolStripMenuItem.Tag = "PROCESO_CANCELACIONES";
            this.cancelacionesToolStripMenuItem.Text = "Cancelaciones";
            // 
            // cancelacionDePermanenciaToolStripMenuItem1
            // 
            this.cancelacionDePermanenciaToolStripMenuItem1.Name = "cancelacionDePermanenciaToolStripMenuItem1";
            this.cancelacionDePermanenciaToolStripMenuItem1.Size = new System.Drawing.Size(359, 22);
            this.cancelacionDePermanenciaToolStripMenuItem1.Tag = "EDITAR_CANCELACIONPERM";
            this.cancelacionDePermanenciaToolStripMenuItem1.Text = "Cancelación de Permanencia";
            this.cancelacionDePermanenciaToolStripMenuItem1.Visible = false;
            this.cancelacionDePermanenciaToolStripMenuItem1.Click += new System.EventHandler(this.cancelacionDePermanenciaToolStripMenuItem1_Click);
            // 
            // cancelacionDeResidenciaToolStripMenuItem1
            // 
            this.cancelacionDeResidenciaToolStripMenuItem1.Name = "cancelacionDeResidenciaToolStripMenuItem1";
            this.cancelacionDeResidenciaToolStripMenuItem1.Size = new System.Drawing.Size(359, 22);
            this.cancelacionDeResidenciaToolStripMenuItem1.Tag = "EDITAR_CANCELACIONRESID";
            this.cancelacionDeResidenciaToolStripMenuItem1.Text = "Cancelación de Residencia";
            this.cancelacionDeResidenciaToolStripMenuItem1.Visible = false;
            this.cancelacionDeResidenciaToolStripMenuItem1.Click += new System.EventHandler(this.cancelacionDeResidenciaToolStripMenuItem1_Click);
            // 
            // canPermToolStripMenuItem
            // 
            this.canPermToolStripMenuItem.Name = "canPermToolStripMenuItem";
            this.canPermToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.canPermToolStripMenuItem.Tag = "EDITAR_CANPERMRES_OFIC";
            this.canPermToolStripMenuItem.Text = "Canc. Perm/Res x Oficio";
            this.canPermToolStripMenuItem.Visible = false;
            this.canPermToolStripMenuItem.Click += new System.EventHandler(this.canPermToolStripMenuItem_Click);
            // 
            // salidaPorEscesoDePermanenciaToolStripMenuItem
            // 
            this.salidaPorEscesoDePermanenciaToolStripMenuItem.Name = "salidaPorEscesoDePermanenciaToolStripMenuItem";
            this.salidaPorEscesoDePermanenciaToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.salidaPorEscesoDePermanenciaToolStripMenuItem.Tag = "EDITAR_CANCELACIONPERM";
            this.salidaPorEscesoDePermanenciaToolStripMenuItem.Text = "Salida por Exceso de Permanencia";
            this.salidaPorEscesoDePermanenciaToolStripMenuItem.Click += new System.EventHandler(this.salidaPorEscesoDePermanenciaToolStripMenuItem_Click);
            // 
            // cancPermResXPTPToolStripMenuItem
            // 
            this.cancPermResXPTPToolStripMenuItem.Name = "cancPermResXPTPToolStripMenuItem";
            this.cancPermResXPTPToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.cancPermResXPTPToolStripMenuItem.Tag = "EDITAR_CANPERMRES_PTP";
            this.cancPermResXPTPToolStripMenuItem.Text = "Canc. Perm/Res x PTP";
            this.cancPermResXPTPToolStripMenuItem.Click += new System.EventHandler(this.cancPermResXPTPToolStripMenuItem_Click);
            // 
            // reporteCanResidToolStripMenuItem
            // 
            this.reporteCanResidToolStripMenuItem.Name = "reporteCanResidToolStripMenuItem";
            this.reporteCanResidToolStripMenuItem.Size = new System.Drawing.Size(359, 22);
            this.reporteCanResidToolStripMenuItem.Tag = "REPORT_CANRES_AV";
            this.reporteCanResidToolStripMenuItem.Text = "Reporte de C. de Residencia - C. de Calidad Migratoria";
            this.reporteCanResidToolStripMenuItem.Click += new System.EventHandler(this.reporteCanResidToolStripMenuItem_Click);
            // 
            // duplicadoDeTAMToolStripMenuItem
            // 
            this.duplicadoDeTAMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registroDeDuplicadoDeTAMToolStripMenuItem});
            this.duplicadoDeTAMToolStripMenuItem.Name = "duplicadoDeTAMToolStripMenuItem";
            this.duplicadoDeTAMToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.duplicadoDeTAMToolStripMenuItem.Tag = "MNU_DUPLTAM";
            this.duplicadoDeTAMToolStripMenuItem.Text = "Duplicado de TAM";
            // 
            // registroDeDuplicadoDeTAMToolStripMenuItem
            // 
            this.registroDeDuplicadoDeTAMToolStripMenuItem.Name = "registroDeDuplicadoDeTAMToolStripMenuItem";
            this.registroDeDuplicadoDeTAMToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
            this.registroDeDuplicadoDeTAMToolStripMenuItem.Tag = "REGDUPLTAM";
            this.registroDeDuplicadoDeTAMToolStripMenuItem.Text = "Registro de Duplicado de TAM";
            this.registroDeDuplicadoDeTAMToolStripMenuItem.Click += new System.EventHandler(this.registroDeDuplicadoDeTAMToolStripMenuItem_Click);
            // 
            // trasladoDeSellosDeIngresoToolStripMenuItem
            // 
            this.trasladoDeSellosDeIngresoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem});
            this.trasladoDeSellosDeIngresoToolStripMenuItem.Name = "trasladoDeSellosDeIngresoToolStripMenuItem";
            this.trasladoDeSellosDeIngresoToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.trasladoDeSellosDeIngresoToolStripMenuItem.Tag = "MNU_TRASELLINGR";
            this.trasladoDeSellosDeIngresoToolStripMenuItem.Text = "Traslado de Sellos de Ingreso";
            // 
            // registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem
            // 
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem.Name = "registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem";
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem.Tag = "REGTRASELLINGR";
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem.Text = "Registro del Trámite";
            this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem.Click += new System.EventHandler(this.registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem_Click);
            // 
            // ordenDeSalidaPorDenegatoriaToolStripMenuItem
            // 
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem.Name = "ordenDeSalidaPorDenegatoriaToolStripMenuItem";
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem.Tag = "ORD_SALIDA_DENE";
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem.Text = "Orden de Salida por Denegatoria";
            this.ordenDeSalidaPorDenegatoriaToolStripMenuItem.Click += new System.EventHandler(this.ordenDeSalidaPorDenegatoriaToolStripMenuItem_Click);
            // 
            // tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem
            // 
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Image")));
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Name = "tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem";
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Tag = "BLO_DESBLO_TRA_INM";
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Text = "Bloqueo y Desbloqueo de Trámites";
            this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem.Click += new System.EventHandler(this.tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem_Click);
            // 
            // regularizaciónToolStripMenuItem
            // 
            this.regularizaciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regularizaciónMigratoriaToolStripMenuItem,
            this.cargaMasicaAIToolStripMenuItem,
            this.recursoDeApelacionCPPToolStripMenuItem});
            this.regularizaciónToolStripMenuItem.Name = "regularizaciónToolStripMenuItem";
            this.regularizaciónToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.regularizaciónToolStripMenuItem.Tag = "REGULA_EXTR_INM";
            this.regularizaciónToolStripMenuItem.Text = "Regularización Migratoria";
            this.regularizaciónToolStripMenuItem.Click += new System.EventHandler(this.regularizaciónToolStripMenuItem_Click);
            // 
            // regularizaciónMigratoriaToolStripMenuItem
            // 
            this.regularizaciónMigratoriaToolStripMenuItem.Name = "regularizaciónMigratoriaToolStripMenuItem";
            this.regularizaciónMigratoriaToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.regularizaciónMigratoriaToolStripMenuItem.Tag = "REGULA_EXTR_INM";
            this.regularizaciónMigratoriaToolStripMenuItem.Text = "&Regularización Migratoria";
            this.regularizaciónMigratoriaToolStripMenuItem.Click += new System.EventHandler(this.regularizaciónMigratoriaToolStripMenuItem_Click);
            // 
            // cargaMasicaAIToolStripMenuItem
            // 
            this.cargaMasicaAIToolStripMenuItem.Name = "cargaMasicaAIToolStripMenuItem";
            this.cargaMasicaAIToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cargaMasicaAIToolStripMenuItem.Tag = "REGULA_CARGA_MASIVA";
            this.cargaMasicaAIToolStripMenuItem.Text = "&Carga Masiva AECID";
            this.cargaMasicaAIToolStripMenuItem.Click += new System.EventHandler(this.cargaMasicaAIToolStripMenuItem_Click);
            // 
            // recursoDeApelacionCPPToolStripMenuItem
            // 
            this.recursoDeApelacionCPPToolStripMenuItem.Name = "recursoDeApelacionCPPToolStripMenuItem";
            this.recursoDeApelacionCPPToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.recursoDeApelacionCPPToolStripMenuItem.Tag = "PERM_CPP_APELACION";
            this.recursoDeApelacionCPPToolStripMenuItem.Text = "Recurso de Apelación";
            this.recursoDeApelacionCPPToolStripMenuItem.Click += new System.EventHandler(this.recursoDeApelacionCPPToolStripMenuItem_Click);
            // 
            // gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem
            // 
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.crearSolicitudToolStripMenuItem,
            this.bandejaDeSolicitudesToolStripMenuItem,
            this.firmaDeInformeToolStripMenuItem,
            this.reporteDeSolicitudesToolStripMenuItem});
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.vulnerabilidad;
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem.Name = "gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem";
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem.Tag = "GESTION_TRAM_VULNERA";
            this.gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem.Text = "Gestión de Solicitudes por Vulnerabilidad";
            // 
            // crearSolicitudToolStripMenuItem
            // 
            this.crearSolicitudToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.crear_solicitud_vul;
            this.crearSolicitudToolStripMenuItem.Name = "crearSolicitudToolStripMenuItem";
            this.crearSolicitudToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.crearSolicitudToolStripMenuItem.Tag = "CREAR_SOLICITUD_VULNERA";
            this.crearSolicitudToolStripMenuItem.Text = "Crear Solicitud";
            this.crearSolicitudToolStripMenuItem.Click += new System.EventHandler(this.crearSolicitudToolStripMenuItem_Click);
            // 
            // bandejaDeSolicitudesToolStripMenuItem
            // 
            this.bandejaDeSolicitudesToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.solicitud;
            this.bandejaDeSolicitudesToolStripMenuItem.Name = "bandejaDeSolicitudesToolStripMenuItem";
            this.bandejaDeSolicitudesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.bandejaDeSolicitudesToolStripMenuItem.Tag = "GESTION_TRAM_VULNERA";
            this.bandejaDeSolicitudesToolStripMenuItem.Text = "Bandeja de Solicitudes";
            this.bandejaDeSolicitudesToolStripMenuItem.Click += new System.EventHandler(this.bandejaDeSolicitudesToolStripMenuItem_Click);
            // 
            // firmaDeInformeToolStripMenuItem
            // 
            this.firmaDeInformeToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.firma_vul;
            this.firmaDeInformeToolStripMenuItem.Name = "firmaDeInformeToolStripMenuItem";
            this.firmaDeInformeToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.firmaDeInformeToolStripMenuItem.Tag = "FIRMA_SOLICITUD_VULNERA";
            this.firmaDeInformeToolStripMenuItem.Text = "Firma de Informe";
            this.firmaDeInformeToolStripMenuItem.Click += new System.EventHandler(this.firmaDeInformeToolStripMenuItem_Click);
            // 
            // reporteDeSolicitudesToolStripMenuItem
            // 
            this.reporteDeSolicitudesToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.reporte;
            this.reporteDeSolicitudesToolStripMenuItem.Name = "reporteDeSolicitudesToolStripMenuItem";
            this.reporteDeSolicitudesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.reporteDeSolicitudesToolStripMenuItem.Tag = "GESTION_REPO_SOLI_VULNERA";
            this.reporteDeSolicitudesToolStripMenuItem.Text = "Reporte de Solicitudes";
            this.reporteDeSolicitudesToolStripMenuItem.Click += new System.EventHandler(this.reporteDeSolicitudesToolStripMenuItem_Click);
            // 
            // culminaciónMasivaDeTramiteToolStripMenuItem
            // 
            this.culminaciónMasivaDeTramiteToolStripMenuItem.Name = "culminaciónMasivaDeTramiteToolStripMenuItem";
            this.culminaciónMasivaDeTramiteToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.culminaciónMasivaDeTramiteToolStripMenuItem.Tag = "CULM_EXP_MASIVA";
            this.culminaciónMasivaDeTramiteToolStripMenuItem.Text = "Culminación de Expediente";
            this.culminaciónMasivaDeTramiteToolStripMenuItem.Click += new System.EventHandler(this.culminaciónMasivaDeTramiteToolStripMenuItem_Click);
            // 
            // visualizaciónDeRequisitosToolStripMenuItem
            // 
            this.visualizaciónDeRequisitosToolStripMenuItem.Name = "visualizaciónDeRequisitosToolStripMenuItem";
            this.visualizaciónDeRequisitosToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.visualizaciónDeRequisitosToolStripMenuItem.Tag = "VISUA_REQUI_REG";
            this.visualizaciónDeRequisitosToolStripMenuItem.Text = "Visualización de Requisitos";
            this.visualizaciónDeRequisitosToolStripMenuItem.Click += new System.EventHandler(this.visualizaciónDeRequisitosToolStripMenuItem_Click);
            // 
            // fraccionamientoToolStripMenuItem
            // 
            this.fraccionamientoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.evaluaciónDeLaSolicitudToolStripMenuItem,
            this.culminaciónDeSolicitudesToolStripMenuItem,
            this.perdidaDeBeneficioToolStripMenuItem,
            this.reporteDeFranccionamientoToolStripMenuItem});
            this.fraccionamientoToolStripMenuItem.Name = "fraccionamientoToolStripMenuItem";
            this.fraccionamientoToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.fraccionamientoToolStripMenuItem.Tag = "FRACC_TRAMITE_PRINCIPAL";
            this.fraccionamientoToolStripMenuItem.Text = "Fraccionamiento";
            // 
            // evaluaciónDeLaSolicitudToolStripMenuItem
            // 
            this.evaluaciónDeLaSolicitudToolStripMenuItem.Name = "evaluaciónDeLaSolicitudToolStripMenuItem";
            this.evaluaciónDeLaSolicitudToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.evaluaciónDeLaSolicitudToolStripMenuItem.Tag = "FRACC_EVAL_SOLICITUD";
            this.evaluaciónDeLaSolicitudToolStripMenuItem.Text = "Evaluación de la Solicitud ";
            this.evaluaciónDeLaSolicitudToolStripMenuItem.Click += new System.EventHandler(this.evaluaciónDeLaSolicitudToolStripMenuItem_Click);
            // 
            // culminaciónDeSolicitudesToolStripMenuItem
            // 
            this.culminaciónDeSolicitudesToolStripMenuItem.Name = "culminaciónDeSolicitudesToolStripMenuItem";
            this.culminaciónDeSolicitudesToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.culminaciónDeSolicitudesToolStripMenuItem.Tag = "FRACC_CULMIN_SOLICITUD";
            this.culminaciónDeSolicitudesToolStripMenuItem.Text = "Culminación de Solicitudes";
            this.culminaciónDeSolicitudesToolStripMenuItem.Click += new System.EventHandler(this.culminaciónDeSolicitudesToolStripMenuItem_Click);
            // 
            // perdidaDeBeneficioToolStripMenuItem
            // 
            this.perdidaDeBeneficioToolStripMenuItem.Name = "perdidaDeBeneficioToolStripMenuItem";
            this.perdidaDeBeneficioToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.perdidaDeBeneficioToolStripMenuItem.Tag = "FRACC_PERDIDA_BENEF";
            this.perdidaDeBeneficioToolStripMenuItem.Text = "Perdida de Beneficio";
            this.perdidaDeBeneficioToolStripMenuItem.Click += new System.EventHandler(this.perdidaDeBeneficioToolStripMenuItem_Click);
            // 
            // reporteDeFranccionamientoToolStripMenuItem
            // 
            this.reporteDeFranccionamientoToolStripMenuItem.Name = "reporteDeFranccionamientoToolStripMenuItem";
            this.reporteDeFranccionamientoToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.reporteDeFranccionamientoToolStripMenuItem.Tag = "FRACC_REPORTE";
            this.reporteDeFranccionamientoToolStripMenuItem.Text = "Reporte de Fraccionamiento";
            this.reporteDeFranccionamientoToolStripMenuItem.Click += new System.EventHandler(this.reporteDeFranccionamientoToolStripMenuItem_Click);
            // 
            // actualizaciónDeResidenciaMREToolStripMenuItem
            // 
            this.actualizaciónDeResidenciaMREToolStripMenuItem.Name = "actualizaciónDeResidenciaMREToolStripMenuItem";
            this.actualizaciónDeResidenciaMREToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.actualizaciónDeResidenciaMREToolStripMenuItem.Tag = "ACTUA_RES_MRE";
            this.actualizaciónDeResidenciaMREToolStripMenuItem.Text = "Actualización de Residencia MRE";
            this.actualizaciónDeResidenciaMREToolStripMenuItem.Click += new System.EventHandler(this.actualizaciónDeResidenciaMREToolStripMenuItem_Click);
            // 
            // liberarToolStripMenuItem
            // 
            this.liberarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liberarReciboToolStripMenuItem,
            this.solicitarLiberacionToolStripMenuItem,
            this.aprobarLiberacionToolStripMenuItem});
            this.liberarToolStripMenuItem.Name = "liberarToolStripMenuItem";
            this.liberarToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.liberarToolStripMenuItem.Tag = "LIBERACION_RECIBO_PRINCIPAL";
            this.liberarToolStripMenuItem.Text = "Liberación de Recibos";
            // 
            // liberarReciboToolStripMenuItem
            // 
            this.liberarReciboToolStripMenuItem.Name = "liberarReciboToolStripMenuItem";
            this.liberarReciboToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.liberarReciboToolStripMenuItem.Tag = "LIB_RECIBO_PAS";
            this.liberarReciboToolStripMenuItem.Text = "Liberar Recibo";
            this.liberarReciboToolStripMenuItem.Click += new System.EventHandler(this.liberarReciboToolStripMenuItem_Click);
            // 
            // solicitarLiberacionToolStripMenuItem
            // 
            this.solicitarLiberacionToolStripMenuItem.Name = "solicitarLiberacionToolStripMenuItem";
            this.solicitarLiberacionToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.solicitarLiberacionToolStripMenuItem.Tag = "SOLICITA_LIB_REC";
            this.solicitarLiberacionToolStripMenuItem.Text = "Solicitar Liberación";
            this.solicitarLiberacionToolStripMenuItem.Click += new System.EventHandler(this.solicitarLiberacionToolStripMenuItem_Click);
            // 
            // aprobarLiberacionToolStripMenuItem
            // 
            this.aprobarLiberacionToolStripMenuItem.Name = "aprobarLiberacionToolStripMenuItem";
            this.aprobarLiberacionToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.aprobarLiberacionToolStripMenuItem.Tag = "LIB_RECIBO_PAS";
            this.aprobarLiberacionToolStripMenuItem.Text = "Aprobar Liberación";
            this.aprobarLiberacionToolStripMenuItem.Click += new System.EventHandler(this.aprobarLiberacionToolStripMenuItem_Click);
            // 
            // permisoTemporalDePermanenciaToolStripMenuItem
            // 
            this.permisoTemporalDePermanenciaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem,
            this.recursoDeApelacionPTP_RSToolStripMenuItem});
            this.permisoTemporalDePermanenciaToolStripMenuItem.Name = "permisoTemporalDePermanenciaToolStripMenuItem";
            this.permisoTemporalDePermanenciaToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.permisoTemporalDePermanenciaToolStripMenuItem.Tag = "PERMISO_TEMPORAL_PERMANENCIA";
            this.permisoTemporalDePermanenciaToolStripMenuItem.Text = "Permiso Temporal de Permanencia RS109";
            this.permisoTemporalDePermanenciaToolStripMenuItem.Click += new System.EventHandler(this.permisoTemporalDePermanenciaToolStripMenuItem_Click);
            // 
            // permisoTemporalDePermanenciaRS109toolStripMenuItem
            // 
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem.Name = "permisoTemporalDePermanenciaRS109toolStripMenuItem";
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem.Tag = "PERMISO_TEMPORAL_PERMANENCIA";
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem.Text = "Permiso Temporal de Permanencia RS109";
            this.permisoTemporalDePermanenciaRS109toolStripMenuItem.Click += new System.EventHandler(this.permisoTemporalDePermanenciaRS109toolStripMenuItem_Click);
            // 
            // recursoDeApelacionPTP_RSToolStripMenuItem
            // 
            this.recursoDeApelacionPTP_RSToolStripMenuItem.Name = "recursoDeApelacionPTP_RSToolStripMenuItem";
            this.recursoDeApelacionPTP_RSToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.recursoDeApelacionPTP_RSToolStripMenuItem.Tag = "PERM_PTP_APELACION";
            this.recursoDeApelacionPTP_RSToolStripMenuItem.Text = "Recurso de Apelación";
            this.recursoDeApelacionPTP_RSToolStripMenuItem.Click += new System.EventHandler(this.recursoDeApelacionPTP_RSToolStripMenuItem_Click);
            // 
            // trámitessObservadosPorDNVToolStripMenuItem
            // 
            this.trámitessObservadosPorDNVToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_escribe;
            this.trámitessObservadosPorDNVToolStripMenuItem.Name = "trámitessObservadosPorDNVToolStripMenuItem";
            this.trámitessObservadosPorDNVToolStripMenuItem.Size = new System.Drawing.Size(291, 22);
            this.trámitessObservadosPorDNVToolStripMenuItem.Tag = "PERMISO_TRAMITES_OBSERVADO_DNV";
            this.trámitessObservadosPorDNVToolStripMenuItem.Text = "Trámitess Observados por DNV";
            this.trámitessObservadosPorDNVToolStripMenuItem.Click += new System.EventHandler(this.trámitessObservadosPorDNVToolStripMenuItem_Click);
            // 
            // utilidadesToolStripMenuItem
            // 
            this.utilidadesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.secretariaDINMToolStripMenuItem,
            this.toolStripSeparator5,
            this.busquedasToolStripMenuItem,
            this.toolStripSeparator7,
            this.CambioSedeToolStripMenuItem,
            this.hojaRutatoolStripMenuItem,
            this.pasarAtoolStripMenuItem,
            this.recibirDetoolStripMenuItem,
            this.toolStripSeparator4,
            this.retrocederEtapaToolStripMenuItem,
            this.eliminarExpedienteToolStripMenuItem,
            this.toolStripSeparator8,
            this.configurarTipoCambioToolStripMenuItem,
            this.toolStripSeparator9,
            this.tramitePendienteToolStripMenuItem,
            this.plantillaToolStripMenuItem,
            this.restriccionesToolStripMenuItem,
            this.observacionDeExpedientesToolStripMenuItem,
            this.registroDeControlCEToolStripMenuItem,
            this.regModYListaCitasPagWebToolStripMenuItem,
            this.citasEntreDocTSMenuItem,
            this.configuracionDeAntecedentesToolStripMenuItem,
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem,
            this.visualizarExpedienteToolStripMenuItem});
            this.utilidadesToolStripMenuItem.Name = "utilidadesToolStripMenuItem";
            this.utilidadesToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.utilidadesToolStripMenuItem.Text = "&Utilidades";
            this.utilidadesToolStripMenuItem.Click += new System.EventHandler(this.utilidadesToolStripMenuItem_Click);
            // 
            // secretariaDINMToolStripMenuItem
            // 
            this.secretariaDINMToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.wi0054_16;
            this.secretariaDINMToolStripMenuItem.Name = "secretariaDINMToolStripMenuItem";
            this.secretariaDINMToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.secretariaDINMToolStripMenuItem.Tag = "CONSTRAMITES";
            this.secretariaDINMToolStripMenuItem.Text = "Secretaria DINM";
            this.secretariaDINMToolStripMenuItem.Click += new System.EventHandler(this.secretariaDINMToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(244, 6);
            // 
            // busquedasToolStripMenuItem
            // 
            this.busquedasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expedienteBuscartoolStripMenuItem,
            this.buscarPersonaToolStripMenuItem,
            this.buscarGarRepToolStripMenuItem,
            this.buscarEntidadToolStripMenuItem,
            this.buscarPersonaToolStripMenuItem1,
            this.consultarPagosTAEArchivoToolStripMenuItem});
            this.busquedasToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.busquedasToolStripMenuItem.Name = "busquedasToolStripMenuItem";
            this.busquedasToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.busquedasToolStripMenuItem.Tag = "BUSQUEDA";
            this.busquedasToolStripMenuItem.Text = "Busquedas";
            // 
            // expedienteBuscartoolStripMenuItem
            // 
            this.expedienteBuscartoolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.expedienteBuscartoolStripMenuItem.Name = "expedienteBuscartoolStripMenuItem";
            this.expedienteBuscartoolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.expedienteBuscartoolStripMenuItem.Tag = "CONSULTATRAMITES";
            this.expedienteBuscartoolStripMenuItem.Text = "Buscar Expediente";
            this.expedienteBuscartoolStripMenuItem.Click += new System.EventHandler(this.expedienteBuscartoolStripMenuItem_Click);
            // 
            // buscarPersonaToolStripMenuItem
            // 
            this.buscarPersonaToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4people;
            this.buscarPersonaToolStripMenuItem.Name = "buscarPersonaToolStripMenuItem";
            this.buscarPersonaToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.buscarPersonaToolStripMenuItem.Tag = "CONSULTA PERSONAS";
            this.buscarPersonaToolStripMenuItem.Text = "Buscar Persona";
            this.buscarPersonaToolStripMenuItem.Click += new System.EventHandler(this.buscarPersonaToolStripMenuItem_Click);
            // 
            // buscarGarRepToolStripMenuItem
            // 
            this.buscarGarRepToolStripMenuItem.Name = "buscarGarRepToolStripMenuItem";
            this.buscarGarRepToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.buscarGarRepToolStripMenuItem.Tag = "CONS_REPRESENTANTE";
            this.buscarGarRepToolStripMenuItem.Text = "Buscar Garante/Representante";
            this.buscarGarRepToolStripMenuItem.Click += new System.EventHandler(this.buscarGarRepToolStripMenuItem_Click);
            // 
            // buscarEntidadToolStripMenuItem
            // 
            this.buscarEntidadToolStripMenuItem.Name = "buscarEntidadToolStripMenuItem";
            this.buscarEntidadToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.buscarEntidadToolStripMenuItem.Tag = "CONSENTIDAD";
            this.buscarEntidadToolStripMenuItem.Text = "Buscar Entidad";
            this.buscarEntidadToolStripMenuItem.Click += new System.EventHandler(this.buscarEntidadToolStripMenuItem_Click);
            // 
            // buscarPersonaToolStripMenuItem1
            // 
            this.buscarPersonaToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            this.buscarPersonaToolStripMenuItem1.Name = "buscarPersonaToolStripMenuItem1";
            this.buscarPersonaToolStripMenuItem1.Size = new System.Drawing.Size(293, 22);
            this.buscarPersonaToolStripMenuItem1.Tag = "CONSULTAPERSONASHIS";
            this.buscarPersonaToolStripMenuItem1.Text = "Buscar Persona (Histórico) - Archivo";
            this.buscarPersonaToolStripMenuItem1.Click += new System.EventHandler(this.buscarPersonaToolStripMenuItem1_Click);
            // 
            // consultarPagosTAEArchivoToolStripMenuItem
            // 
            this.consultarPagosTAEArchivoToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.consultarPagosTAEArchivoToolStripMenuItem.Name = "consultarPagosTAEArchivoToolStripMenuItem";
            this.consultarPagosTAEArchivoToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.consultarPagosTAEArchivoToolStripMenuItem.Tag = "CONSULTAPAGOSHIST";
            this.consultarPagosTAEArchivoToolStripMenuItem.Text = "Consultar Pagos TAE (Histórico) - Archivo";
            this.consultarPagosTAEArchivoToolStripMenuItem.Click += new System.EventHandler(this.consultarPagosTAEArchivoToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(244, 6);
            // 
            // CambioSedeToolStripMenuItem
            // 
            this.CambioSedeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CambioSedeToolStripMenuItem.Image")));
            this.CambioSedeToolStripMenuItem.Name = "CambioSedeToolStripMenuItem";
            this.CambioSedeToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.CambioSedeToolStripMenuItem.Tag = "UPDATE_DEPE_LIMAAERO";
            this.CambioSedeToolStripMenuItem.Text = "Cambio de Depedencia";
            this.CambioSedeToolStripMenuItem.Click += new System.EventHandler(this.CambioSedeToolStripMenuItem_Click);
            // 
            // hojaRutatoolStripMenuItem
            // 
            this.hojaRutatoolStripMenuItem.Name = "hojaRutatoolStripMenuItem";
            this.hojaRutatoolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.hojaRutatoolStripMenuItem.Tag = "CONSHOJARUTA";
            this.hojaRutatoolStripMenuItem.Text = "Hoja de Ruta";
            this.hojaRutatoolStripMenuItem.Click += new System.EventHandler(this.hojaRutatoolStripMenuItem_Click);
            // 
            // pasarAtoolStripMenuItem
            // 
            this.pasarAtoolStripMenuItem.Name = "pasarAtoolStripMenuItem";
            this.pasarAtoolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.pasarAtoolStripMenuItem.Tag = "PASAR_TRAMITE";
            this.pasarAtoolStripMenuItem.Text = "Pasar a...";
            this.pasarAtoolStripMenuItem.Click += new System.EventHandler(this.pasarAtoolStripMenuItem_Click);
            // 
            // recibirDetoolStripMenuItem
            // 
            this.recibirDetoolStripMenuItem.Name = "recibirDetoolStripMenuItem";
            this.recibirDetoolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.recibirDetoolStripMenuItem.Tag = "RECEP_TRAMITE";
            this.recibirDetoolStripMenuItem.Text = "Recibir de...";
            this.recibirDetoolStripMenuItem.Click += new System.EventHandler(this.recibirDetoolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(244, 6);
            // 
            // retrocederEtapaToolStripMenuItem
            // 
            this.retrocederEtapaToolStripMenuItem.Name = "retrocederEtapaToolStripMenuItem";
            this.retrocederEtapaToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.retrocederEtapaToolStripMenuItem.Tag = "RETROCEDER_ETAPA";
            this.retrocederEtapaToolStripMenuItem.Text = "Retroceder Etapa";
            this.retrocederEtapaToolStripMenuItem.Visible = false;
            this.retrocederEtapaToolStripMenuItem.Click += new System.EventHandler(this.retrocederEtapaToolStripMenuItem_Click);
            // 
            // eliminarExpedienteToolStripMenuItem
            // 
            this.eliminarExpedienteToolStripMenuItem.Name = "eliminarExpedienteToolStripMenuItem";
            this.eliminarExpedienteToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.eliminarExpedienteToolStripMenuItem.Tag = "";
            this.eliminarExpedienteToolStripMenuItem.Text = "Eliminar Expediente";
            this.eliminarExpedienteToolStripMenuItem.Visible = false;
            this.eliminarExpedienteToolStripMenuItem.Click += new System.EventHandler(this.eliminarExpedienteToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(244, 6);
            // 
            // configurarTipoCambioToolStripMenuItem
            // 
            this.configurarTipoCambioToolStripMenuItem.Name = "configurarTipoCambioToolStripMenuItem";
            this.configurarTipoCambioToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.configurarTipoCambioToolStripMenuItem.Tag = "VER_TIPOCAMBIO";
            this.configurarTipoCambioToolStripMenuItem.Text = "Configurar Tipo Cambio";
            this.configurarTipoCambioToolStripMenuItem.Click += new System.EventHandler(this.configurarTipoCambioToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(244, 6);
            // 
            // tramitePendienteToolStripMenuItem
            // 
            this.tramitePendienteToolStripMenuItem.Name = "tramitePendienteToolStripMenuItem";
            this.tramitePendienteToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.tramitePendienteToolStripMenuItem.Tag = "";
            this.tramitePendienteToolStripMenuItem.Text = "TramitesPendientes";
            this.tramitePendienteToolStripMenuItem.Click += new System.EventHandler(this.tramitePendienteToolStripMenuItem_Click);
            // 
            // plantillaToolStripMenuItem
            // 
            this.plantillaToolStripMenuItem.Name = "plantillaToolStripMenuItem";
            this.plantillaToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.plantillaToolStripMenuItem.Tag = "";
            this.plantillaToolStripMenuItem.Text = "Plantilla";
            this.plantillaToolStripMenuItem.Visible = false;
            this.plantillaToolStripMenuItem.Click += new System.EventHandler(this.plantillaToolStripMenuItem_Click);
            // 
            // restriccionesToolStripMenuItem
            // 
            this.restriccionesToolStripMenuItem.Name = "restriccionesToolStripMenuItem";
            this.restriccionesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.restriccionesToolStripMenuItem.Tag = "EDIT_RESTRICCION_EXTRANJ";
            this.restriccionesToolStripMenuItem.Text = "Restricciones";
            this.restriccionesToolStripMenuItem.Click += new System.EventHandler(this.restriccionesToolStripMenuItem_Click);
            // 
            // observacionDeExpedientesToolStripMenuItem
            // 
            this.observacionDeExpedientesToolStripMenuItem.Name = "observacionDeExpedientesToolStripMenuItem";
            this.observacionDeExpedientesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.observacionDeExpedientesToolStripMenuItem.Tag = "REGI_OBS_TRAMITE";
            this.observacionDeExpedientesToolStripMenuItem.Text = "&Observacion de Expedientes";
            this.observacionDeExpedientesToolStripMenuItem.Click += new System.EventHandler(this.observacionDeExpedientesToolStripMenuItem_Click);
            // 
            // registroDeControlCEToolStripMenuItem
            // 
            this.registroDeControlCEToolStripMenuItem.Name = "registroDeControlCEToolStripMenuItem";
            this.registroDeControlCEToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.registroDeControlCEToolStripMenuItem.Tag = "EDIT_NCONT_PREIMPCE";
            this.registroDeControlCEToolStripMenuItem.Text = "Registro Nº Control Indiv. CE";
            this.registroDeControlCEToolStripMenuItem.Click += new System.EventHandler(this.registroDeControlCEToolStripMenuItem_Click);
            // 
            // regModYListaCitasPagWebToolStripMenuItem
            // 
            this.regModYListaCitasPagWebToolStripMenuItem.Name = "regModYListaCitasPagWebToolStripMenuItem";
            this.regModYListaCitasPagWebToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.regModYListaCitasPagWebToolStripMenuItem.Tag = "EDIT_CITAS_MIGRA";
            this.regModYListaCitasPagWebToolStripMenuItem.Text = "Citas Migraciones  ";
            this.regModYListaCitasPagWebToolStripMenuItem.Click += new System.EventHandler(this.regModYListaCitasPagWebToolStripMenuItem_Click);
            // 
            // citasEntreDocTSMenuItem
            // 
            this.citasEntreDocTSMenuItem.Name = "citasEntreDocTSMenuItem";
            this.citasEntreDocTSMenuItem.Size = new System.Drawing.Size(247, 22);
            this.citasEntreDocTSMenuItem.Tag = "CITA_ENTDOCU";
            this.citasEntreDocTSMenuItem.Text = "Citas de Entrega de Documentos";
            this.citasEntreDocTSMenuItem.Click += new System.EventHandler(this.citasEntreDocTSMenuItem_Click);
            // 
            // configuracionDeAntecedentesToolStripMenuItem
            // 
            this.configuracionDeAntecedentesToolStripMenuItem.Name = "configuracionDeAntecedentesToolStripMenuItem";
            this.configuracionDeAntecedentesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.configuracionDeAntecedentesToolStripMenuItem.Tag = "CONFIG_ANTEC_INM";
            this.configuracionDeAntecedentesToolStripMenuItem.Text = "Configuracion de Antecedentes";
            this.configuracionDeAntecedentesToolStripMenuItem.Click += new System.EventHandler(this.configuracionDeAntecedentesToolStripMenuItem_Click);
            // 
            // visuakizarCedulaDeNotificaciónToolStripMenuItem
            // 
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem.Name = "visuakizarCedulaDeNotificaciónToolStripMenuItem";
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem.Tag = "VISUAL_CEDU_NOTIF";
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem.Text = "Visualizar Cedula de Notificación";
            this.visuakizarCedulaDeNotificaciónToolStripMenuItem.Click += new System.EventHandler(this.visuakizarCedulaDeNotificaciónToolStripMenuItem_Click);
            // 
            // visualizarExpedienteToolStripMenuItem
            // 
            this.visualizarExpedienteToolStripMenuItem.Name = "visualizarExpedienteToolStripMenuItem";
            this.visualizarExpedienteToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.visualizarExpedienteToolStripMenuItem.Tag = "VISUAL_EXPEDIENTES";
            this.visualizarExpedienteToolStripMenuItem.Text = "Visualizar Expedientes";
            this.visualizarExpedienteToolStripMenuItem.Click += new System.EventHandler(this.visualizarExpedienteToolStripMenuItem_Click);
            // 
            // reportesYEstadisticasToolStripMenuItem
            // 
            this.reportesYEstadisticasToolStripMenuItem.Checked = true;
            this.reportesYEstadisticasToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reportesYEstadisticasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.estadisticaAtencionToolStripMenuItem,
            this.estadisticaTramitesToolStripMenuItem,
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem,
            this.reportesImpresiónCETrámitesWebToolStripMenuItem,
            this.reportesDeCEToolStripMenuItem,
            this.Report_Obs_Sub_DB_StripMenuItem,
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem,
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem,
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem,
            this.reporteDeRecaudaciónToolStripMenuItem,
            this.reporteDeLiberacionDeReciboToolStripMenuItem,
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem,
            this.reporteDeObservacionesDNVToolStripMenuItem,
            this.reporteDeTrámitesREverToolStripMenuItem});
            this.reportesYEstadisticasToolStripMenuItem.Name = "reportesYEstadisticasToolStripMenuItem";
            this.reportesYEstadisticasToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.reportesYEstadisticasToolStripMenuItem.Text = "&Reportes";
            // 
            // estadisticaAtencionToolStripMenuItem
            // 
            this.estadisticaAtencionToolStripMenuItem.Name = "estadisticaAtencionToolStripMenuItem";
            this.estadisticaAtencionToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.estadisticaAtencionToolStripMenuItem.Tag = "CONS_EST";
            this.estadisticaAtencionToolStripMenuItem.Text = "Estadistica de Atencion";
            this.estadisticaAtencionToolStripMenuItem.Click += new System.EventHandler(this.estadisticaAtencionToolStripMenuItem_Click);
            // 
            // estadisticaTramitesToolStripMenuItem
            // 
            this.estadisticaTramitesToolStripMenuItem.Name = "estadisticaTramitesToolStripMenuItem";
            this.estadisticaTramitesToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.estadisticaTramitesToolStripMenuItem.Tag = "REP_TRAM_INMIG";
            this.estadisticaTramitesToolStripMenuItem.Text = "Reportes Trámites Inmigración";
            this.estadisticaTramitesToolStripMenuItem.Click += new System.EventHandler(this.estadisticaTramitesToolStripMenuItem_Click);
            // 
            // reportesEtapasTramitesInmigraciónToolStripMenuItem
            // 
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem.Name = "reportesEtapasTramitesInmigraciónToolStripMenuItem";
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem.Tag = "REP_TRAM_INM_ETAPA";
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem.Text = "Reportes Etapa Trámites Inmigración";
            this.reportesEtapasTramitesInmigraciónToolStripMenuItem.Click += new System.EventHandler(this.reportesEtapasTramitesInmigraciónToolStripMenuItem_Click);
            // 
            // reportesImpresiónCETrámitesWebToolStripMenuItem
            // 
            this.reportesImpresiónCETrámitesWebToolStripMenuItem.Name = "reportesImpresiónCETrámitesWebToolStripMenuItem";
            this.reportesImpresiónCETrámitesWebToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reportesImpresiónCETrámitesWebToolStripMenuItem.Tag = "IMPRESION_CE";
            this.reportesImpresiónCETrámitesWebToolStripMenuItem.Text = "Reportes Impresión CE Trámites Web";
            this.reportesImpresiónCETrámitesWebToolStripMenuItem.Click += new System.EventHandler(this.reportesImpresiónCETrámitesWebToolStripMenuItem_Click);
            // 
            // reportesDeCEToolStripMenuItem
            // 
            this.reportesDeCEToolStripMenuItem.Name = "reportesDeCEToolStripMenuItem";
            this.reportesDeCEToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reportesDeCEToolStripMenuItem.Tag = "EDITAR_INSCRIPCION_IRCE";
            this.reportesDeCEToolStripMenuItem.Text = "Reporte Trámites de IRCE para Archivo";
            this.reportesDeCEToolStripMenuItem.Click += new System.EventHandler(this.reportesDeCEToolStripMenuItem_Click);
            // 
            // Report_Obs_Sub_DB_StripMenuItem
            // 
            this.Report_Obs_Sub_DB_StripMenuItem.Name = "Report_Obs_Sub_DB_StripMenuItem";
            this.Report_Obs_Sub_DB_StripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.Report_Obs_Sub_DB_StripMenuItem.Tag = "REP_TRAM_OBS_SUB_DAT_BIO";
            this.Report_Obs_Sub_DB_StripMenuItem.Text = "Reporte Trámites Observados y Subsanados por Datos Biométricos";
            this.Report_Obs_Sub_DB_StripMenuItem.Click += new System.EventHandler(Report_Obs_Sub_DB_StripMenuItem_Click);
            // 
            // consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem
            // 
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem.Name = "consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem";
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem.Tag = "CONS_ANTECEDENT_REALIZADAS_INM";
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem.Text = "Consulta de Verificacion de Antecedentes Realizadas";
            this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem.Click += new System.EventHandler(this.consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem_Click);
            // 
            // consultaEnTiempoRealDeAntecedentesToolStripMenuItem
            // 
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem.Name = "consultaEnTiempoRealDeAntecedentesToolStripMenuItem";
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem.Tag = "CONS_ANTECEDEN_TIEMPO_REAL_INM";
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem.Text = "Consulta en Tiempo Real de Antecedentes";
            this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem.Click += new System.EventHandler(this.consultaEnTiempoRealDeAntecedentesToolStripMenuItem_Click);
            // 
            // reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem
            // 
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem.Name = "reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem";
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem.Tag = "REPO_SUBSAN_ANTEC_POLI_INM";
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem.Text = "Reporte Subsanación Antecedentes Policiales";
            this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem.Click += new System.EventHandler(this.reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem_Click);
            // 
            // reporteDeRecaudaciónToolStripMenuItem
            // 
            this.reporteDeRecaudaciónToolStripMenuItem.Name = "reporteDeRecaudaciónToolStripMenuItem";
            this.reporteDeRecaudaciónToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reporteDeRecaudaciónToolStripMenuItem.Tag = "REPORTE_RECAUDACION_SIM_INM";
            this.reporteDeRecaudaciónToolStripMenuItem.Text = "Reporte de Recaudación";
            this.reporteDeRecaudaciónToolStripMenuItem.Click += new System.EventHandler(this.reporteDeRecaudaciónToolStripMenuItem_Click);
            // 
            // reporteDeLiberacionDeReciboToolStripMenuItem
            // 
            this.reporteDeLiberacionDeReciboToolStripMenuItem.Name = "reporteDeLiberacionDeReciboToolStripMenuItem";
            this.reporteDeLiberacionDeReciboToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reporteDeLiberacionDeReciboToolStripMenuItem.Tag = "REPORTE_LIBERACION_RECIBO";
            this.reporteDeLiberacionDeReciboToolStripMenuItem.Text = "Reporte de Liberación de Recibo";
            this.reporteDeLiberacionDeReciboToolStripMenuItem.Click += new System.EventHandler(this.reporteDeLiberacionDeReciboToolStripMenuItem_Click);
            // 
            // reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem
            // 
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem.Name = "reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem";
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem.Tag = "REPORTE_TRAMITE_SUB_AG";
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem.Text = "Reporte de Tramites Subsanados en Agencia Digital";
            this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem.Click += new System.EventHandler(this.reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem_Click);
            // 
            // reporteDeObservacionesDNVToolStripMenuItem
            // 
            this.reporteDeObservacionesDNVToolStripMenuItem.Name = "reporteDeObservacionesDNVToolStripMenuItem";
            this.reporteDeObservacionesDNVToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reporteDeObservacionesDNVToolStripMenuItem.Tag = "PERMISO_REP_TRAMITE_OBSERV_DNV";
            this.reporteDeObservacionesDNVToolStripMenuItem.Text = "Reporte de Observaciones - DNV";
            this.reporteDeObservacionesDNVToolStripMenuItem.Click += new System.EventHandler(this.reporteDeObservacionesDNVToolStripMenuItem_Click);
            // 
            // reporteDeTrámitesREverToolStripMenuItem
            // 
            this.reporteDeTrámitesREverToolStripMenuItem.Name = "reporteDeTrámitesREverToolStripMenuItem";
            this.reporteDeTrámitesREverToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.reporteDeTrámitesREverToolStripMenuItem.Tag = "REP_TRAMITE_REVERTIDO";
            this.reporteDeTrámitesREverToolStripMenuItem.Text = "Reporte de Trámites Revertidos";
            this.reporteDeTrámitesREverToolStripMenuItem.Click += new System.EventHandler(this.reporteDeTrámitesREverToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.barraDeHerramientasToolStripMenuItem,
            this.barraDeEstadoToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItem1.Text = "&Ver";
            // 
            // barraDeHerramientasToolStripMenuItem
            // 
            this.barraDeHerramientasToolStripMenuItem.Checked = true;
            this.barraDeHerramientasToolStripMenuItem.CheckOnClick = true;
            this.barraDeHerramientasToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barraDeHerramientasToolStripMenuItem.Name = "barraDeHerramientasToolStripMenuItem";
            this.barraDeHerramientasToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.barraDeHerramientasToolStripMenuItem.Tag = "SEGURO";
            this.barraDeHerramientasToolStripMenuItem.Text = "Barra de Herramientas";
            this.barraDeHerramientasToolStripMenuItem.Click += new System.EventHandler(this.barraDeHerramientasToolStripMenuItem_Click);
            // 
            // barraDeEstadoToolStripMenuItem
            // 
            this.barraDeEstadoToolStripMenuItem.Checked = true;
            this.barraDeEstadoToolStripMenuItem.CheckOnClick = true;
            this.barraDeEstadoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barraDeEstadoToolStripMenuItem.Name = "barraDeEstadoToolStripMenuItem";
            this.barraDeEstadoToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.barraDeEstadoToolStripMenuItem.Tag = "SEGURO";
            this.barraDeEstadoToolStripMenuItem.Text = "Barra de Estado";
            this.barraDeEstadoToolStripMenuItem.Click += new System.EventHandler(this.barraDeEstadoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadaToolStripMenuItem,
            this.mosaicoHorizontalToolStripMenuItem,
            this.mosaicoVerticalToolStripMenuItem,
            this.toolStripMenuItem3,
            this.cerrarTodasToolStripMenuItem,
            this.ordenarIconosToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(61, 20);
            this.toolStripMenuItem2.Text = "Ve&ntana";
            // 
            // cascadaToolStripMenuItem
            // 
            this.cascadaToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.propertysheets;
            this.cascadaToolStripMenuItem.Name = "cascadaToolStripMenuItem";
            this.cascadaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.cascadaToolStripMenuItem.Tag = "SEGURO";
            this.cascadaToolStripMenuItem.Text = "&Cascada";
            this.cascadaToolStripMenuItem.Click += new System.EventHandler(this.cascadaToolStripMenuItem_Click);
            // 
            // mosaicoHorizontalToolStripMenuItem
            // 
            this.mosaicoHorizontalToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.propertysheets;
            this.mosaicoHorizontalToolStripMenuItem.Name = "mosaicoHorizontalToolStripMenuItem";
            this.mosaicoHorizontalToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.mosaicoHorizontalToolStripMenuItem.Tag = "SEGURO";
            this.mosaicoHorizontalToolStripMenuItem.Text = "Mosaico &Horizontal";
            this.mosaicoHorizontalToolStripMenuItem.Click += new System.EventHandler(this.mosaicoHorizontalToolStripMenuItem_Click);
            // 
            // mosaicoVerticalToolStripMenuItem
            // 
            this.mosaicoVerticalToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.propertysheets;
            this.mosaicoVerticalToolStripMenuItem.Name = "mosaicoVerticalToolStripMenuItem";
            this.mosaicoVerticalToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.mosaicoVerticalToolStripMenuItem.Tag = "SEGURO";
            this.mosaicoVerticalToolStripMenuItem.Text = "Mosaico &Vertical";
            this.mosaicoVerticalToolStripMenuItem.Click += new System.EventHandler(this.mosaicoVerticalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
            // 
            // cerrarTodasToolStripMenuItem
            // 
            this.cerrarTodasToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Delete_16x;
            this.cerrarTodasToolStripMenuItem.Name = "cerrarTodasToolStripMenuItem";
            this.cerrarTodasToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.cerrarTodasToolStripMenuItem.Tag = "SEGURO";
            this.cerrarTodasToolStripMenuItem.Text = "Cerrar Todas";
            this.cerrarTodasToolStripMenuItem.Click += new System.EventHandler(this.cerrarTodasToolStripMenuItem_Click);
            // 
            // ordenarIconosToolStripMenuItem
            // 
            this.ordenarIconosToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Win32Wiz;
            this.ordenarIconosToolStripMenuItem.Name = "ordenarIconosToolStripMenuItem";
            this.ordenarIconosToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.ordenarIconosToolStripMenuItem.Tag = "SEGURO";
            this.ordenarIconosToolStripMenuItem.Text = "Ordenar Iconos";
            this.ordenarIconosToolStripMenuItem.Click += new System.EventHandler(this.ordenarIconosToolStripMenuItem_Click);
            // 
            // ayudaToolStripMenuItem
            // 
            this.ayudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acercaDeToolStripMenuItem});
            this.ayudaToolStripMenuItem.Name = "ayudaToolStripMenuItem";
            this.ayudaToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.ayudaToolStripMenuItem.Text = "A&yuda";
            // 
            // acercaDeToolStripMenuItem
            // 
            this.acercaDeToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.INFO;
            this.acercaDeToolStripMenuItem.Name = "acercaDeToolStripMenuItem";
            this.acercaDeToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.acercaDeToolStripMenuItem.Tag = "SEGURO";
            this.acercaDeToolStripMenuItem.Text = "Acerca de...";
            this.acercaDeToolStripMenuItem.Click += new System.EventHandler(this.acercaDeToolStripMenuItem_Click);
            // 
            // controlToolStripButton
            // 
            this.controlToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.controlToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.controlToolStripButton.Name = "controlToolStripButton";
            this.controlToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.controlToolStripButton.Tag = "CONTROLOCRB";
            this.controlToolStripButton.ToolTipText = "Control de Calidad";
            this.controlToolStripButton.Visible = false;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator10.Visible = false;
            // 
            // busPerToolStripButton
            // 
            this.busPerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.busPerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.busPerToolStripButton.Name = "busPerToolStripButton";
            this.busPerToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.busPerToolStripButton.Tag = "BUSCARPERSONA";
            this.busPerToolStripButton.ToolTipText = "Buscar Personas";
            this.busPerToolStripButton.Visible = false;
            // 
            // busTramToolStripButton
            // 
            this.busTramToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.busTramToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.busTramToolStripButton.Name = "busTramToolStripButton";
            this.busTramToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.busTramToolStripButton.Tag = "BUSCARPASAPORTE";
            this.busTramToolStripButton.ToolTipText = "Buscar Pasaportes";
            this.busTramToolStripButton.Visible = false;
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator11.Visible = false;
            // 
            // pagoTAToolStripButton
            // 
            this.pagoTAToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pagoTAToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pagoTAToolStripButton.Name = "pagoTAToolStripButton";
            this.pagoTAToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pagoTAToolStripButton.Tag = "ASOCIARPASAPORTE";
            this.pagoTAToolStripButton.ToolTipText = "Asociar Pasaportes";
            this.pagoTAToolStripButton.Visible = false;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuarioToolStripStatusLabel,
            this.dependenciaToolStripStatusLabel,
            this.appSrvToolStripStatusLabel,
            this.dbToolStripStatusLabel,
            this.pcToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 497);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(804, 22);
            this.statusStrip.TabIndex = 9;
            this.statusStrip.Text = "statusStrip";
            // 
            // usuarioToolStripStatusLabel
            // 
            this.usuarioToolStripStatusLabel.AutoSize = false;
            this.usuarioToolStripStatusLabel.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.usuario;
            this.usuarioToolStripStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.usuarioToolStripStatusLabel.Name = "usuarioToolStripStatusLabel";
            this.usuarioToolStripStatusLabel.Size = new System.Drawing.Size(145, 17);
            this.usuarioToolStripStatusLabel.ToolTipText = "Usuario";
            // 
            // dependenciaToolStripStatusLabel
            // 
            this.dependenciaToolStripStatusLabel.AutoSize = false;
            this.dependenciaToolStripStatusLabel.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.homenet;
            this.dependenciaToolStripStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dependenciaToolStripStatusLabel.Name = "dependenciaToolStripStatusLabel";
            this.dependenciaToolStripStatusLabel.Size = new System.Drawing.Size(140, 17);
            this.dependenciaToolStripStatusLabel.ToolTipText = "Dependencia";
            // 
            // appSrvToolStripStatusLabel
            // 
            this.appSrvToolStripStatusLabel.AutoSize = false;
            this.appSrvToolStripStatusLabel.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PC44A;
            this.appSrvToolStripStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appSrvToolStripStatusLabel.Name = "appSrvToolStripStatusLabel";
            this.appSrvToolStripStatusLabel.Size = new System.Drawing.Size(120, 17);
            this.appSrvToolStripStatusLabel.ToolTipText = "Application Server";
            // 
            // dbToolStripStatusLabel
            // 
            this.dbToolStripStatusLabel.AutoSize = false;
            this.dbToolStripStatusLabel.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.dbs;
            this.dbToolStripStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbToolStripStatusLabel.Name = "dbToolStripStatusLabel";
            this.dbToolStripStatusLabel.Size = new System.Drawing.Size(120, 17);
            this.dbToolStripStatusLabel.ToolTipText = "Base de Datos";
            // 
            // pcToolStripStatusLabel
            // 
            this.pcToolStripStatusLabel.AutoSize = false;
            this.pcToolStripStatusLabel.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PC;
            this.pcToolStripStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pcToolStripStatusLabel.Name = "pcToolStripStatusLabel";
            this.pcToolStripStatusLabel.Size = new System.Drawing.Size(130, 17);
            this.pcToolStripStatusLabel.ToolTipText = "Estación";
            // 
            // comunesToolStrip
            // 
            this.comunesToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bloquearToolStripButton,
            this.cambiarPwdToolStripButton,
            this.toolStripSeparator6,
            this.secretariaToolStripButton,
            this.toolStripSeparator14,
            this.buscarPerToolStripButton,
            this.buscarTramiteToolStripButton,
            this.BiometriatoolStripButton,
            this.toolStripSeparator3,
            this.ImpresionCEToolStripButton,
            this.toolStripSeparator15,
            this.RecibirTramToolStripButton,
            this.PasarTramToolStripButton,
            this.toolStripSeparator19,
            this.toolStripButton1,
            this.toolStripSeparator23,
            this.toolRecepcionExped2,
            this.toolStripButton2,
            this.tsbModuloRevisor,
            this.toolStripSeparator20,
            this.tsbDesbloquearAntecedente,
            this.salirToolStripButton});
            this.comunesToolStrip.Location = new System.Drawing.Point(0, 24);
            this.comunesToolStrip.Name = "comunesToolStrip";
            this.comunesToolStrip.Size = new System.Drawing.Size(804, 25);
            this.comunesToolStrip.TabIndex = 11;
            this.comunesToolStrip.Text = "toolStrip1";
            // 
            // bloquearToolStripButton
            // 
            this.bloquearToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bloquearToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.security;
            this.bloquearToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bloquearToolStripButton.Name = "bloquearToolStripButton";
            this.bloquearToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.bloquearToolStripButton.Tag = "SEGURO";
            this.bloquearToolStripButton.ToolTipText = "Bloquear";
            this.bloquearToolStripButton.Click += new System.EventHandler(this.bloqueartoolStripMenuItem_Click);
            // 
            // cambiarPwdToolStripButton
            // 
            this.cambiarPwdToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cambiarPwdToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.key;
            this.cambiarPwdToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cambiarPwdToolStripButton.Name = "cambiarPwdToolStripButton";
            this.cambiarPwdToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cambiarPwdToolStripButton.Tag = "SEGURO";
            this.cambiarPwdToolStripButton.ToolTipText = "Cambiar Contraseña";
            this.cambiarPwdToolStripButton.Click += new System.EventHandler(this.cambiarClavetoolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // secretariaToolStripButton
            // 
            this.secretariaToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.secretariaToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.wi0054_16;
            this.secretariaToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.secretariaToolStripButton.Name = "secretariaToolStripButton";
            this.secretariaToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.secretariaToolStripButton.Tag = "CONSTRAMITES";
            this.secretariaToolStripButton.ToolTipText = "Secretaria Inmigración";
            this.secretariaToolStripButton.Click += new System.EventHandler(this.secretariaDINMToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // buscarPerToolStripButton
            // 
            this.buscarPerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buscarPerToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.user_suit;
            this.buscarPerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buscarPerToolStripButton.Name = "buscarPerToolStripButton";
            this.buscarPerToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.buscarPerToolStripButton.Tag = "CONSULTA PERSONAS";
            this.buscarPerToolStripButton.Text = "buscar Extranjero";
            this.buscarPerToolStripButton.Click += new System.EventHandler(this.buscarPerToolStripButton_Click);
            // 
            // buscarTramiteToolStripButton
            // 
            this.buscarTramiteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buscarTramiteToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.buscarTramiteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buscarTramiteToolStripButton.Name = "buscarTramiteToolStripButton";
            this.buscarTramiteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.buscarTramiteToolStripButton.Tag = "CONSULTATRAMITES";
            this.buscarTramiteToolStripButton.Text = "Buscar Expediente";
            this.buscarTramiteToolStripButton.Click += new System.EventHandler(this.buscarTramiteToolStripButton_Click);
            // 
            // BiometriatoolStripButton
            // 
            this.BiometriatoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BiometriatoolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.camera1;
            this.BiometriatoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BiometriatoolStripButton.Name = "BiometriatoolStripButton";
            this.BiometriatoolStripButton.Size = new System.Drawing.Size(23, 22);
            this.BiometriatoolStripButton.Tag = "TOMA_IMAGENES";
            this.BiometriatoolStripButton.Text = "Toma de Imagenes";
            this.BiometriatoolStripButton.Click += new System.EventHandler(this.BiometriatoolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ImpresionCEToolStripButton
            // 
            this.ImpresionCEToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImpresionCEToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.PrintHS;
            this.ImpresionCEToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ImpresionCEToolStripButton.Name = "ImpresionCEToolStripButton";
            this.ImpresionCEToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ImpresionCEToolStripButton.Tag = "IMPRESION_CE";
            this.ImpresionCEToolStripButton.Text = "toolStripButton2";
            this.ImpresionCEToolStripButton.ToolTipText = "Impresión de CE";
            this.ImpresionCEToolStripButton.Click += new System.EventHandler(this.ImpresionCEToolStripButton_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // RecibirTramToolStripButton
            // 
            this.RecibirTramToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RecibirTramToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.LeftArrow;
            this.RecibirTramToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RecibirTramToolStripButton.Name = "RecibirTramToolStripButton";
            this.RecibirTramToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.RecibirTramToolStripButton.Tag = "RECEP_TRAMITE";
            this.RecibirTramToolStripButton.Text = "RD";
            this.RecibirTramToolStripButton.Click += new System.EventHandler(this.RecibirTramToolStripButton_Click);
            // 
            // PasarTramToolStripButton
            // 
            this.PasarTramToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PasarTramToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.RightArrow;
            this.PasarTramToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PasarTramToolStripButton.Name = "PasarTramToolStripButton";
            this.PasarTramToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PasarTramToolStripButton.Tag = "PASAR_TRAMITE";
            this.PasarTramToolStripButton.Click += new System.EventHandler(this.PasarTramToolStripButton_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Tag = "";
            this.toolStripButton1.Text = "Prórroga de Residencia";
            this.toolStripButton1.Click += new System.EventHandler(this.prorrogaDeResidenciaToolStripMenuItem_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // toolRecepcionExped2
            // 
            this.toolRecepcionExped2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRecepcionExped2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.doc5;
            this.toolRecepcionExped2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRecepcionExped2.Name = "toolRecepcionExped2";
            this.toolRecepcionExped2.Size = new System.Drawing.Size(23, 22);
            this.toolRecepcionExped2.Tag = "RECEP_EXPEDIENTE_INM";
            this.toolRecepcionExped2.Text = "Recepción Expediente";
            this.toolRecepcionExped2.Click += new System.EventHandler(this.toolRecepcionExped2_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4people;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Tag = "ASIGN_REVISORES";
            this.toolStripButton2.Text = "Distribuir Expedientes";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbModuloRevisor
            // 
            this.tsbModuloRevisor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbModuloRevisor.Image = ((System.Drawing.Image)(resources.GetObject("tsbModuloRevisor.Image")));
            this.tsbModuloRevisor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbModuloRevisor.Name = "tsbModuloRevisor";
            this.tsbModuloRevisor.Size = new System.Drawing.Size(23, 22);
            this.tsbModuloRevisor.Tag = "MOD_REVISOR";
            this.tsbModuloRevisor.Text = "Módulo de Revisión";
            this.tsbModuloRevisor.Click += new System.EventHandler(this.tsbModuloRevisor_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDesbloquearAntecedente
            // 
            this.tsbDesbloquearAntecedente.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDesbloquearAntecedente.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.verde;
            this.tsbDesbloquearAntecedente.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDesbloquearAntecedente.Name = "tsbDesbloquearAntecedente";
            this.tsbDesbloquearAntecedente.Size = new System.Drawing.Size(23, 22);
            this.tsbDesbloquearAntecedente.Tag = "DESBLK_ANTEC_INM";
            this.tsbDesbloquearAntecedente.Text = "Desbloque de Consulta de Antecedentes";
            this.tsbDesbloquearAntecedente.Click += new System.EventHandler(this.tsbDesbloquearAntecedente_Click);
            // 
            // salirToolStripButton
            // 
            this.salirToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.salirToolStripButton.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.salirToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.salirToolStripButton.Name = "salirToolStripButton";
            this.salirToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.salirToolStripButton.Tag = "seguro";
            this.salirToolStripButton.ToolTipText = "Salir";
            this.salirToolStripButton.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 519);
            this.Controls.Add(this.comunesToolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmPrincipal";
            this.Text = "SIM - Módulo de Inmigración";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmPrincipal_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrincipal_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipal_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.comunesToolStrip.ResumeLayout(false);
            this.comunesToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
