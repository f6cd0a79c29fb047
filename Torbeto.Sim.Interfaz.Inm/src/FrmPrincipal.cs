/*
 * Main MDI window of the Inmigración module. Its menus and toolbar buttons open the module's
 * screens, either as MDI children of this form or as modal dialogs. On load it fills the status
 * bar from the session held in Globales. On close it asks the user to confirm, ends the remote
 * session and exits the application. Many process handlers first pass the clicked item to
 * Permitido, which checks the procedure code in the item's Tag for the current operator, and only
 * then call MostrarMdi. Several toolbar buttons only call the matching menu handler, so a change
 * to that handler also changes the button.
 */
using System;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.ReportesForm;
using Torbeto.Sim.Negocio.Comun;
using System.Resources;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPrincipal : Form
    {
        #region Atributos

        /// <summary>
        /// Holds the form's non-control components and may be null. It is disposed only when
        /// disposing is true, never from the finalizer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top-level menu bar holding the Sistema, Gestión, Procesos, Utilidades, Reportes, Ver,
        /// Ventana and Ayuda items. Handlers that call Permitido read the permission code from the
        /// Tag of the item that raised the click, so a menu item's Tag matters as much as its click
        /// handler.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem sistemaToolStripMenuItem;
        private ToolStripMenuItem gestionToolStripMenuItem;
        private ToolStripMenuItem salirToolStripMenuItem;
        private ToolStripMenuItem procesosToolStripMenuItem1;
        private ToolStripMenuItem reportesYEstadisticasToolStripMenuItem;
        private ToolStripMenuItem utilidadesToolStripMenuItem;
        private ToolStripMenuItem visasToolStripMenuItem;
        private ToolStripMenuItem solicitudDeVisaToolStripMenuItem;
        private ToolStripMenuItem cambioConsuladoVisaToolStripMenuItem;
        private ToolStripMenuItem certificadoDeVisaToolStripMenuItem;
        private ToolStripMenuItem cCMToolStripMenuItem;
        private ToolStripMenuItem cambioDeCalidadMigratoriaToolStripMenuItem;
        private ToolStripMenuItem cambioDeClaseDeVisaToolStripMenuItem;
        private ToolStripMenuItem prorrogasToolStripMenuItem;
        /// <summary>
        /// Its Tag is the permission code for the Prórroga de Residencia screen on both entry
        /// points, because prorrogaDeResidenciaToolStripMenuItem_Click passes this field to
        /// Permitido, not the sender.
        /// </summary>
        private ToolStripMenuItem prorrogaDeResidenciaToolStripMenuItem;
        private ToolStripMenuItem prrorogaDePermanenciaToolStripMenuItem;
        private ToolStripMenuItem permisosToolStripMenuItem;
        private ToolStripMenuItem permisoParaFirmarContratosToolStripMenuItem;
        private ToolStripMenuItem permisoParaTrabajarToolStripMenuItem;
        private ToolStripMenuItem permisoDeViajeToolStripMenuItem;
        private ToolStripMenuItem bloqueartoolStripMenuItem;
        private ToolStripMenuItem cambiarClavetoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem nuevaPersonatoolStripMenuItem;
        private ToolStripMenuItem secretariaDINMToolStripMenuItem;
        private ToolStripMenuItem busquedasToolStripMenuItem;
        private ToolStripMenuItem buscarPersonaToolStripMenuItem;
        private ToolStripMenuItem buscarGarRepToolStripMenuItem;
        private ToolStripMenuItem buscarEntidadToolStripMenuItem;
        private ToolStripMenuItem retrocederEtapaToolStripMenuItem;
        private ToolStripMenuItem eliminarExpedienteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem ayudaToolStripMenuItem;
        private ToolStripMenuItem acercaDeToolStripMenuItem;
        private ToolStripMenuItem nuevoGarRepToolStripMenuItem;
        private ToolStripMenuItem nuevaEntidadToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem extranjeriaToolStripMenuItem;
        private ToolStripMenuItem autorizaciónDeSalidaToolStripMenuItem;
        private ToolStripMenuItem RCEtoolStripMenuItem;
        private ToolStripMenuItem inscripcionRCEToolStripMenuItem;
        private ToolStripMenuItem duplicadoCEToolStripMenuItem;
        private ToolStripMenuItem pasarAtoolStripMenuItem;
        private ToolStripMenuItem recibirDetoolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem recursosAdministrativosToolStripMenuItem;
        private ToolStripMenuItem registroRAToolStripMenuItem;
        private ToolStripMenuItem modificacionDatosRCEToolStripMenuItem;
        private ToolStripMenuItem exoneracionTAEToolStripMenuItem;
        private ToolStripMenuItem pagoTAEToolStripMenuItem;
        private ToolStripMenuItem hojaRutatoolStripMenuItem;
        private ToolStripMenuItem expedienteBuscartoolStripMenuItem;
        private ToolStripMenuItem nuevoConsuladoToolStripMenuItem;
        /// <summary>
        /// Toolbar button with no click handler among the methods of this class.
        /// </summary>
        private ToolStripButton controlToolStripButton;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton busPerToolStripButton;
        private ToolStripButton busTramToolStripButton;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton pagoTAToolStripButton;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem otrosToolStripMenuItem;
        private ToolStripMenuItem trasladoDeSellosToolStripMenuItem;
        /// <summary>
        /// Container for the five status labels declared below. Hiding or showing it affects all
        /// five labels together.
        /// </summary>
        private StatusStrip statusStrip;
        /// <summary>
        /// These five labels hold the user, office, application server, database and workstation
        /// shown in the status bar. Each is a separate label, so each value is set and cleared on
        /// its own.
        /// </summary>
        private ToolStripStatusLabel usuarioToolStripStatusLabel;
        private ToolStripStatusLabel dependenciaToolStripStatusLabel;
        private ToolStripStatusLabel appSrvToolStripStatusLabel;
        private ToolStripStatusLabel dbToolStripStatusLabel;
        private ToolStripStatusLabel pcToolStripStatusLabel;
        private ToolStrip comunesToolStrip;
        /// <summary>
        /// Blocking, password change and exit each have a toolbar button here and a menu item
        /// declared above: bloqueartoolStripMenuItem, cambiarClavetoolStripMenuItem and
        /// salirToolStripMenuItem. When changing the availability or behaviour of one entry point,
        /// keep the other in step.
        /// </summary>
        private ToolStripButton bloquearToolStripButton;
        private ToolStripButton cambiarPwdToolStripButton;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton salirToolStripButton;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// The handlers of these two items copy each item's Checked state onto the visibility of
        /// comunesToolStrip or statusStrip. They never set Checked themselves, so the bar shows or
        /// hides according to whatever state the item holds when the handler runs.
        /// </summary>
        private ToolStripMenuItem barraDeHerramientasToolStripMenuItem;
        private ToolStripMenuItem barraDeEstadoToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// The names of these items correspond to the MdiLayout values Cascade, TileHorizontal,
        /// TileVertical and ArrangeIcons. cerrarTodas sits apart from them after a separator.
        /// </summary>
        private ToolStripMenuItem cascadaToolStripMenuItem;
        private ToolStripMenuItem mosaicoHorizontalToolStripMenuItem;
        private ToolStripMenuItem mosaicoVerticalToolStripMenuItem;
        /// <summary>
        /// Despite its name, this field is a ToolStripSeparator, not a ToolStripMenuItem. Code that
        /// walks the toolStripMenuItemN fields as menu items must treat this one separately, or a
        /// cast will fail.
        /// </summary>
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem cerrarTodasToolStripMenuItem;
        private ToolStripMenuItem ordenarIconosToolStripMenuItem;
        /// <summary>
        /// Several toolbar buttons sit beside menu items with a related purpose, such as the
        /// search, secretaria and CE printing entries. Both entry points need the same handling
        /// when an action is added, renamed or removed.
        /// </summary>
        private ToolStripButton secretariaToolStripButton;
        private ToolStripButton buscarPerToolStripButton;
        private ToolStripButton buscarTramiteToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Its click handler opens FrmImpresionCE through MultiDoc without calling Permitido,
        /// unlike most Procesos handlers.
        /// </summary>
        private ToolStripButton ImpresionCEToolStripButton;
        private ToolTip toolTip;
        private ToolStripMenuItem impresionCEToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator18;
        /// <summary>
        /// Calls recibirDetoolStripMenuItem_Click, so it opens FrmTramiteRecibir exactly as the
        /// menu item does.
        /// </summary>
        private ToolStripButton RecibirTramToolStripButton;
        private ToolStripMenuItem tramitePendienteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem estadisticaAtencionToolStripMenuItem;
        /// <summary>
        /// Calls pasarAtoolStripMenuItem_Click, so it opens FrmTramitePasar exactly as the menu
        /// item does.
        /// </summary>
        private ToolStripButton PasarTramToolStripButton;
        private ToolStripSeparator toolStripSeparator19;
        /// <summary>
        /// No click handler for this button appears among the methods of this class.
        /// </summary>
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem admTramitesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem plantillaToolStripMenuItem;
        private ToolStripMenuItem documentosToolStripMenuItem;
        private ToolStripMenuItem rDToolStripMenuItem;
        private ToolStripMenuItem notificacionToolStripMenuItem;
        private ToolStripMenuItem tomaDeImágenesToolStripMenuItem;
        private ToolStripMenuItem cancelacionesToolStripMenuItem;
        /// <summary>
        /// Only this field carries the trailing digit; there is no
        /// cancelacionDePermanenciaToolStripMenuItem without it in this class. The same holds for
        /// cancelacionDeResidenciaToolStripMenuItem1.
        /// </summary>
        private ToolStripMenuItem cancelacionDePermanenciaToolStripMenuItem1;
        private ToolStripMenuItem cancelacionDeResidenciaToolStripMenuItem1;
        private ToolStripMenuItem canPermToolStripMenuItem;
        /// <summary>
        /// Calls tomaDeImágenesToolStripMenuItem_Click, so both open the modal FrmBiometria dialog.
        /// </summary>
        private ToolStripButton BiometriatoolStripButton;
        private ToolStripMenuItem salidaPorEscesoDePermanenciaToolStripMenuItem;
        private ToolStripMenuItem copiaCertificadaToolStripMenuItem;
        private ToolStripMenuItem restriccionesToolStripMenuItem;
        private ToolStripMenuItem recepciónExpedientesToolStripMenuItem;
        /// <summary>
        /// A separate field from eliminarExpedienteToolStripMenuItem. The trailing digit is the
        /// only difference in the names, so a change meant for one does not affect the other.
        /// </summary>
        private ToolStripMenuItem eliminarExpedienteToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator23;
        /// <summary>
        /// Calls recepciónExpedientesToolStripMenuItem_Click, so it opens the same
        /// FrmExpedienteAdmisionInmR2 child as the menu item.
        /// </summary>
        private ToolStripButton toolRecepcionExped2;
        private ToolStripMenuItem observacionDeExpedientesToolStripMenuItem;
        /// <summary>
        /// Despite its generic name, its click handler opens FrmAsignarUsuariosRevisores as an MDI
        /// child.
        /// </summary>
        private ToolStripButton toolStripButton2;
        /// <summary>
        /// Its click handler opens FrmRevisorTramite as an MDI child, without a permission check.
        /// </summary>
        private ToolStripButton tsbModuloRevisor;
        /// <summary>
        /// A separate field from buscarPersonaToolStripMenuItem, distinguished only by the trailing
        /// digit. Both can exist in the menus at the same time.
        /// </summary>
        private ToolStripMenuItem buscarPersonaToolStripMenuItem1;
        private ToolStripMenuItem consultarPagosTAEArchivoToolStripMenuItem;
        private ToolStripMenuItem registroDeControlCEToolStripMenuItem;
        private ToolStripMenuItem estadisticaTramitesToolStripMenuItem;
        private ToolStripMenuItem reportesEtapasTramitesInmigraciónToolStripMenuItem;
        private ToolStripMenuItem trasladoDeTrámiteDeRDToolStripMenuItem;
        private ToolStripMenuItem apelaciónDeTrámitesToolStripMenuItem;
        private ToolStripMenuItem regModYListaCitasPagWebToolStripMenuItem;
        private ToolStripMenuItem constanciaPrórrogaResidenciaToolStripMenuItem;
        private ToolStripMenuItem ListaTramAprobRGToolStripMenuItem;
        private ToolStripMenuItem ministerioDeTrabajoContratosToolStripMenuItem;
        private ToolStripMenuItem reportesImpresiónCETrámitesWebToolStripMenuItem;
        private ToolStripMenuItem reportesDeCEToolStripMenuItem;
        private ToolStripMenuItem permiso183DíasToolStripMenuItem;
        private ToolStripMenuItem exoneraciónTAEWEBToolStripMenuItem;
        private ToolStripMenuItem ingresoNHologramaPTAToolStripMenuItem;
        private ToolStripMenuItem resolucionesGeneralesJefaturalesToolStripMenuItem;
        private ToolStripMenuItem permisoTemporalPermanenciaToolStripMenuItem;
        private ToolStripMenuItem impresiónCarnéPtpToolStripMenuItem;
        private ToolStripMenuItem tomaDeImágenesPtpToolStripMenuItem;
        private ToolStripMenuItem pTPCiudadanosVenezolanosToolStripMenuItem;
        private ToolStripMenuItem pTPPadresExtranjerosVulnerablesToolStripMenuItem;
        private ToolStripMenuItem entregaDeCarnéPtpToolStripMenuItem;
        private ToolStripMenuItem cancPermResXPTPToolStripMenuItem;
        private ToolStripMenuItem configurarTipoCambioToolStripMenuItem;
        private ToolStripMenuItem proResidPagosARealizarToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem tomaDeFirmaPTPToolStripMenuItem;
        private ToolStripMenuItem listadoDePermisoDeTrabajoProvisonalToolStripMenuItem;
        private ToolStripMenuItem impresiónDeResolucionesPTPToolStripMenuItem;
        private ToolStripMenuItem listaDeFichaInterpolPTPToolStripMenuItem;
        private ToolStripMenuItem duplicadoDeTAMToolStripMenuItem;
        private ToolStripMenuItem registroDeDuplicadoDeTAMToolStripMenuItem;
        private ToolStripMenuItem trasladoDeSellosDeIngresoToolStripMenuItem;
        private ToolStripMenuItem registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem;
        private ToolStripMenuItem configuracionDeAntecedentesToolStripMenuItem;
        /// <summary>
        /// Toolbar button with no click handler among the methods of this class.
        /// </summary>
        private ToolStripButton tsbDesbloquearAntecedente;
        private ToolStripMenuItem consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem;
        private ToolStripMenuItem consultaEnTiempoRealDeAntecedentesToolStripMenuItem;
        private ToolStripMenuItem impresiónMasivaDeCarnéPTPToolStripMenuItem;
        private ToolStripMenuItem duplicadoDePTPToolStripMenuItem;
        private ToolStripMenuItem recursoDeReconsideraciónToolStripMenuItem;
        private ToolStripMenuItem recursoDeApelaciónToolStripMenuItem;
        private ToolStripMenuItem reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem;
        private ToolStripMenuItem entregaCEToolStripMenuItem;
        private ToolStripMenuItem visuakizarCedulaDeNotificaciónToolStripMenuItem;
        private ToolStripMenuItem citasEntreDocTSMenuItem;
        private ToolStripMenuItem reporteCanResidToolStripMenuItem;
        /// <summary>
        /// Two fields with nearly identical names: ReportetrasladoDeSellosToolStripMenuItem and
        /// reporteTrasladoDeSellosTToolStripMenuItem. They differ by letter case and one extra
        /// letter, so a lookup by name must be exact.
        /// </summary>
        private ToolStripMenuItem ReportetrasladoDeSellosToolStripMenuItem;
        private ToolStripMenuItem reporteTrasladoDeSellosTToolStripMenuItem;
        private ToolStripMenuItem recursoDeReconsideraciónPRRToolStripMenuItem;
        private ToolStripMenuItem recursoDeApelaciónPRRToolStripMenuItem;
        private ToolStripMenuItem visualizarExpedienteToolStripMenuItem;
        private ToolStripMenuItem reporteDeModificaciónDatosRCEToolStripMenuItem;
        private ToolStripMenuItem reporteDeRecaudaciónToolStripMenuItem;
        private ToolStripMenuItem ordenDeSalidaPorDenegatoriaToolStripMenuItem;
        private ToolStripMenuItem CambioSedeToolStripMenuItem;
        private ToolStripMenuItem tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem;
        private ToolStripMenuItem regularizaciónToolStripMenuItem;
        private ToolStripMenuItem impresiónDeCarnéCPPToolStripMenuItem;
        private ToolStripMenuItem culminaciónMasivaDeTramiteToolStripMenuItem;
        /// <summary>
        /// A different field from reporteDeModificaciónDatosRCEToolStripMenuItem, declared earlier.
        /// The two names differ only by the suffix, so check which one a handler or an enabling
        /// rule refers to before editing either.
        /// </summary>
        private ToolStripMenuItem reporteDeModificaciónDatosRCE;
        private ToolStripMenuItem sinEmisiónDeDocumentoToolStripMenuItem;
        private ToolStripMenuItem nuevaAgenciaMarítimaToolStripMenuItem;
        private ToolStripMenuItem permisoDeLandingCardToolStripMenuItem;
        private ToolStripMenuItem permisoDeViajeCPPToolStripMenuItem;
        private ToolStripMenuItem conEmisiónDeDocumentoToolStripMenuItem;
        private ToolStripMenuItem reporteDeRenovacionCEToolStripMenuItem;
        private ToolStripMenuItem renovacionDeCEToolStripMenuItem;
        private ToolStripMenuItem visualizaciónDeRequisitosToolStripMenuItem;
        private ToolStripMenuItem regularizaciónMigratoriaToolStripMenuItem;
        private ToolStripMenuItem cargaMasicaAIToolStripMenuItem;
        private ToolStripMenuItem fraccionamientoToolStripMenuItem;
        private ToolStripMenuItem evaluaciónDeLaSolicitudToolStripMenuItem;
        private ToolStripMenuItem culminaciónDeSolicitudesToolStripMenuItem;
        private ToolStripMenuItem perdidaDeBeneficioToolStripMenuItem;
        private ToolStripMenuItem reporteDeFranccionamientoToolStripMenuItem;
        private ToolStripMenuItem duplicadoDeCPPToolStripMenuItem;
        private ToolStripMenuItem recursoDeApelacionPTP_RSToolStripMenuItem;
        private ToolStripMenuItem permisoTemporalDePermanenciaRS109toolStripMenuItem;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem cPPToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem pTPToolStripMenuItem;
        private ToolStripMenuItem actualizaciónDeResidenciaMREToolStripMenuItem;
        private ToolStripMenuItem solicitudesDeExpediciónDeCEToolStripMenuItem;
        private ToolStripMenuItem Report_Obs_Sub_DB_StripMenuItem;
        private ToolStripMenuItem liberarToolStripMenuItem;
        private ToolStripMenuItem liberarReciboToolStripMenuItem;
        private ToolStripMenuItem solicitarLiberacionToolStripMenuItem;
        private ToolStripMenuItem aprobarLiberacionToolStripMenuItem;
        private ToolStripMenuItem reporteDeLiberacionDeReciboToolStripMenuItem;
        private ToolStripMenuItem recursoDeApelacionCPPToolStripMenuItem;
        private ToolStripMenuItem impresiónDeNuevoCarnéPTPToolStripMenuItem;
        private ToolStripMenuItem moduloDeRevisiónToolStripMenuItem;
        private ToolStripMenuItem permisoTemporalDePermanenciaToolStripMenuItem;
        private ToolStripMenuItem reporteDeTramitesSubsanadosEnAgenciaDigitalToolStripMenuItem;
        private ToolStripMenuItem recepciónDeSolicitudesCUEToolStripMenuItem;
        private ToolStripMenuItem solicitudesCUEAnálisisCUEToolStripMenuItem;
        private ToolStripMenuItem solicitudesCUEEvaluaciónCUEToolStripMenuItem;
        private ToolStripMenuItem reconsideraciónCPPPTPToolStripMenuItem;
        /// <summary>
        /// A separate field from recursoDeReconsideraciónToolStripMenuItem, distinguished only by
        /// the trailing digit. Several other recurso items (PRR, CPP/PTP) also exist, so match the
        /// exact field name.
        /// </summary>
        private ToolStripMenuItem recursoDeReconsideraciónToolStripMenuItem1;
        private ToolStripMenuItem trámitessObservadosPorDNVToolStripMenuItem;
        private ToolStripMenuItem reporteDeObservacionesDNVToolStripMenuItem;
        private ToolStripMenuItem gestiónDeSolicitudesPorVulnerabilidadToolStripMenuItem;
        private ToolStripMenuItem bandejaDeSolicitudesToolStripMenuItem;
        private ToolStripMenuItem reporteDeSolicitudesToolStripMenuItem;
        private ToolStripMenuItem reporteDeTrámitesREverToolStripMenuItem;
        private ToolStripMenuItem crearSolicitudToolStripMenuItem;
        private ToolStripMenuItem firmaDeInformeToolStripMenuItem;

        #endregion

        #region Constructor

        /// <summary>
        /// The form is built by InitializeComponent alone. No session data is read here, so the
        /// status labels stay unset until FrmPrincipal_Load runs.
        /// </summary>
        public FrmPrincipal()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Standard dispose pattern for the form. disposing is true when reached through Dispose()
        /// and false when reached from the finalizer. Other managed objects may be touched only in
        /// the first case, because during finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form holds no non-control component that needs a
            // container, so the null check is required. Without it, disposing a form built that
            // way would throw NullReferenceException.
            if (disposing && (components != null))
            {
                // Objects in this container are not children of the form's control tree, so
                // base.Dispose does not reach them. Disposing the container releases each of them
                // in turn.
                components.Dispose();
            }
            // Called on both paths, whatever the value of disposing, so the base Form can always
            // release its window handle. It also disposes the child controls (menu strip, tool
            // strips, status strip), so it runs after the container has been handled.
            base.Dispose(disposing);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The status bar shows the session: user, office, application server, database and
        /// workstation, each in its own label.
        /// </summary>
        private void FrmPrincipal_Load(object sender, EventArgs e)
        {
            // Assigned only by TryGetValue below. The compiler accepts its use because it is read
            // only in the branch where TryGetValue returned true.
            string baseDatos;
            // The session objects are read without null checks, so the form must load only after a
            // user has logged in and a workstation has been set. A null UsuarioActual or
            // EstacionActual would throw here and stop the load.
            usuarioToolStripStatusLabel.Text = Globales.UsuarioActual.Login + " - " + Globales.UsuarioActual.Nombre;
            dependenciaToolStripStatusLabel.Text = Globales.EstacionActual.NombreDependencia;
            // Server and port are joined with a colon. For example, a server "srv01" and port 8080
            // show as "srv01:8080".
            appSrvToolStripStatusLabel.Text = Globales.Servidor + ":" + Globales.Puerto.ToString();
            // The expression parses as (ParametroMaestro != null && TryGetValue(...)) ? baseDatos
            // : "". Short-circuiting keeps TryGetValue from running on a null dictionary, and both
            // a null dictionary and a missing BASE_DATOS key leave the label empty.
            dbToolStripStatusLabel.Text = Globales.ParametroMaestro != null && Globales.ParametroMaestro.TryGetValue("BASE_DATOS", out baseDatos) ? baseDatos : "";
            pcToolStripStatusLabel.Text = Globales.EstacionActual.Nombre;
        }

        /// <summary>
        /// Confirmation is asked only when the user closes the window, which includes the Salir
        /// menu item because Form.Close reports UserClosing. Closing for any other reason, such as
        /// Application.Exit or Windows shutting down, skips the prompt.
        /// </summary>
        private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes cancels the close. Cancelling here keeps FormClosed from
            // running, so the session stays open and the application keeps running.
            if (e.CloseReason == CloseReason.UserClosing &&
                MessageBox.Show("¿Desea salir del Sistema?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reached only after the close was not cancelled in FrmPrincipal_FormClosing, so the
        /// session is ended once, when the main window is really gone.
        /// </summary>
        private void FrmPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the session goes through the remote service and may fail, for example when
            // the server cannot be reached. Any exception is swallowed so that Application.Exit
            // below still runs.
            try
            {
                Globales.ServicioRemoto.SeguridadCerrarSesion(Globales.UsuarioActual.IdSesion);
            }
            catch (Exception)
            {
                // The server closes a session left open at the user's next login.
            }
            // Ends the application's message loop and closes the other open forms. Exiting this
            // way reports ApplicationExitCall as the close reason, so the confirmation in
            // FrmPrincipal_FormClosing is not shown again.
            Application.Exit();
        }

        /// <summary>
        /// The permission an entry needs is the procedure code in its Tag.
        /// </summary>
        private bool Permitido(object sender)
        {
            // The sender is cast to ToolStripItem and its Tag to string, so a sender of any other
            // type, or a non-string Tag, throws InvalidCastException. A null Tag is passed on as
            // null. The result of VerificaPermisoUsuario is returned as is, and handlers open
            // nothing when it is false.
            return Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, (string)((ToolStripItem)sender).Tag, true, true);
        }

        /// <summary>
        /// Asks for a case through the case search; null when the user cancels.
        /// </summary>
        private string BuscarNumeroTramite()
        {
            // The search dialog is modal, so this method blocks until the user closes it.
            FrmTramiteBuscar frmBusq = new FrmTramiteBuscar();
            frmBusq.ShowDialog();
            // Any result other than OK, including closing the window, returns null. Callers treat
            // null as "do nothing".
            if (frmBusq.DialogResult != DialogResult.OK)
                return null;
            // ResultadoTramite is cast to Tramite, so a result of another type throws
            // InvalidCastException here, not in the caller.
            return ((Tramite)frmBusq.ResultadoTramite).NumeroTramite;
        }

        /// <summary>
        /// Shared by most handlers that open a screen as a child of this MDI container. The child
        /// comes from MultiDoc.MdiChildInstance for the given type, with this form as parent.
        /// </summary>
        private void MostrarMdi(Type tipo)
        {
            Form frm = MultiDoc.MdiChildInstance(tipo, this);
            // Setting Normal before Show makes the child open at normal size even if its state was
            // minimized or maximized.
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        #region Aplicación

        private void bloqueartoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locking is handled entirely by Globales.AccesoUsuario. This form does not hide
            // itself or change its menus here.
            Globales.AccesoUsuario.Bloquear();
        }

        private void cambiarClavetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The password change is handled entirely by Globales.AccesoUsuario, with no
            // permission check in this handler.
            Globales.AccesoUsuario.CambiarClave();
        }

        private void admTramitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "I": procedure types of Inmigración.
            FrmAdmTramiteMant frm = new FrmAdmTramiteMant("I");
            frm.ShowDialog();
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through FrmPrincipal_FormClosing as a user close, so the user is asked to
            // confirm. On Yes, FrmPrincipal_FormClosed ends the session and exits.
            this.Close();
        }

        #endregion

        #region Gestión

        private void nuevaPersonatoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the foreigner's screen as a modal dialog in Agregar mode on a new, empty
            // Persona, without a permission check.
            FrmExtranjero frm = new FrmExtranjero(new Persona(), EstadosForm.Agregar);
            frm.ShowDialog();
        }

        private void nuevoGarRepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog, opened without a permission check.
            FrmRegAgregado frm = new FrmRegAgregado();
            frm.ShowDialog();
        }

        private void nuevaEntidadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog, opened without a permission check.
            FrmEntidadMant frm = new FrmEntidadMant();
            frm.ShowDialog();
        }

        private void nuevoConsuladoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same FrmEntidadMant as Nueva Entidad. Only the window title differs.
            FrmEntidadMant frm = new FrmEntidadMant() { Text = "Nuevo Consulado" };
            frm.ShowDialog();
        }

        private void recepciónExpedientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same steps as MostrarMdi but keeps the typed reference. The cast throws
            // InvalidCastException if MdiChildInstance returns another form type.
            var obj = (FrmExpedienteAdmisionInmR2)MultiDoc.MdiChildInstance(typeof(FrmExpedienteAdmisionInmR2), this);
            obj.WindowState = FormWindowState.Normal;
            obj.Show();
        }

        private void toolRecepcionExped2_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar button and the menu item, so both open the same child.
            recepciónExpedientesToolStripMenuItem_Click(sender, e);
        }

        private void eliminarExpedienteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Unlike MostrarMdi, the window state is not reset, so the child shows in whatever
            // state it already has.
            var obj = (FrmExpedienteEliminar)MultiDoc.MdiChildInstance(typeof(FrmExpedienteEliminar), this);
            obj.Show();
        }

        #endregion

        #region Procesos

        private void solicitudDeVisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag checked is that of the clicked item. If this handler is also attached to a
            // toolbar button, that button's own Tag decides.
            if (Permitido(sender))
                MostrarMdi(typeof(FrmVisaSolicitud));
        }

        private void cambioConsuladoVisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The screen works on one case, so the case is chosen first.
            if (!Permitido(sender))
                return;
            // Null means the user cancelled the case search, and nothing is opened.
            string numTramite = BuscarNumeroTramite();
            if (numTramite != null)
            {
                // Created with new and attached directly as an MDI child, not through MultiDoc.
                // Each accepted search therefore opens another window for the chosen case.
                var obj = new FrmCambioConsuladoVisa(numTramite) { MdiParent = this, StartPosition = FormStartPosition.CenterScreen };
                obj.Show();
            }
        }

        private void certificadoDeVisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmCertificadoVisa));
        }

        private void cambioDeCalidadMigratoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmCambioCalidadMigratoria));
        }

        private void cambioDeClaseDeVisaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmCambioClaseVisa));
        }

        private void prorrogaDeResidenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also the toolbar's Prórroga de Residencia button, whose Tag is empty: the menu
            // item's permission applies to both.
            if (Permitido(prorrogaDeResidenciaToolStripMenuItem))
                MostrarMdi(typeof(FrmProrrogaResidencia));
        }

        private void prrorogaDePermanenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmPermanenciaProrroga));
        }

        private void inscripcionRCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like the other Procesos handlers, the screen opens only when Permitido returns true.
            // On false, the handler simply returns.
            if (Permitido(sender))
                MostrarMdi(typeof(FrmIRCE));
        }

        private void duplicadoCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmDuplicadoCE));
        }

        private void modificacionDatosRCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmTramModDatosRCE));
        }

        private void exoneracionTAEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmExoneracionTAE));
        }

        private void pagoTAEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmPagoTAE));
        }

        private void ImpresionCEToolStripButton_Click(object sender, EventArgs e)
        {
            // Opens the CE printing child with no Permitido call, so any user who can reach the
            // button or menu entry can open it.
            var obj = (FrmImpresionCE)MultiDoc.MdiChildInstance(typeof(FrmImpresionCE), this);
            obj.Show();
        }

        private void tomaDeImágenesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog. The main window is blocked until image capture is closed.
            FrmBiometria frm = new FrmBiometria();
            frm.ShowDialog();
        }

        private void BiometriatoolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar button shares this handler, so both open the same modal dialog.
            tomaDeImágenesToolStripMenuItem_Click(sender, e);
        }

        private void permisoParaFirmarContratosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmPermisoFirmarContratos));
        }

        private void permisoParaTrabajarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmPermisoTrabajo));
        }

        private void permisoDeViajeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmPermisoViaje));
        }

        private void autorizaciónDeSalidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmAutorizacionSalida));
        }

        private void trasladoDeSellosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmTrasladoSellos));
        }

        private void copiaCertificadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmCopiaCertificadaCE));
        }

        private void registroRAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmRecursoAdministrativo));
        }

        private void rDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens without a Permitido check, unlike the cancellation and permit handlers around
            // it.
            MostrarMdi(typeof(FrmListaResolucionDirectoral));
        }

        private void notificacionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens without a Permitido check, like rDToolStripMenuItem_Click.
            MostrarMdi(typeof(FrmCedulaNotificacion));
        }

        private void cancelacionDePermanenciaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Cancelación de Permanencia is checked against the Tag of
            // cancelacionDePermanenciaToolStripMenuItem1, the clicked item.
            if (Permitido(sender))
                MostrarMdi(typeof(FrmPermanenciaCancelacion));
        }

        private void cancelacionDeResidenciaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmResidenciaCancelacion));
        }

        private void canPermToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmCancelacionOficio));
        }

        private void salidaPorEscesoDePermanenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Permitido(sender))
                MostrarMdi(typeof(FrmSalidaExcesoPermanencia));
        }

        #endregion

        #region Utilidades

        private void utilidadesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void secretariaDINMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Utilidades handlers below open their screens without calling Permitido.
            MostrarMdi(typeof(FrmListaSecretaria));
        }

        private void expedienteBuscartoolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmExpedienteBuscar));
        }

        private void buscarTramiteToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar button opens the same FrmExpedienteBuscar child as the menu item.
            expedienteBuscartoolStripMenuItem_Click(sender, e);
        }

        private void buscarPersonaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The person chosen is shown in the foreigner's screen.
            FrmExtranjeroBuscar frm = new FrmExtranjeroBuscar(EstadosForm.Explorar);
            // Both an OK result and a non-null Resultado are needed. Any other outcome ends the
            // handler without opening the foreigner's screen.
            if (frm.ShowDialog() == DialogResult.OK && frm.Resultado != null)
            {
                // Opened in Explorar mode, not Agregar as in Nueva Persona, on the person returned
                // by the search.
                FrmExtranjero frmExt = new FrmExtranjero(frm.Resultado, EstadosForm.Explorar);
                frmExt.ShowDialog();
            }
        }

        private void buscarPerToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar button shares the whole search-then-show flow of the menu item.
            buscarPersonaToolStripMenuItem_Click(sender, e);
        }

        private void buscarGarRepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "I": the permission codes of Inmigración in the search's New and Edit menus.
            FrmAgregadoBuscar frm = new FrmAgregadoBuscar("I");
            frm.ShowDialog();
        }

        private void buscarEntidadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal entity search, opened without a permission check.
            FrmEntidadBuscar frm = new FrmEntidadBuscar();
            frm.ShowDialog();
        }

        private void buscarPersonaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // A different screen from buscarPersonaToolStripMenuItem_Click. It opens
            // FrmPersonaHistoricoBuscar as an MDI child instead of a modal search.
            MostrarMdi(typeof(FrmPersonaHistoricoBuscar));
        }

        private void consultarPagosTAEArchivoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Historical TAE payment lookup, opened as an MDI child.
            MostrarMdi(typeof(FrmConsultaPagosTAEHistorico));
        }

        private void hojaRutatoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike cambioConsuladoVisaToolStripMenuItem_Click, there is no Permitido check
            // before the case search.
            string numTramite = BuscarNumeroTramite();
            if (numTramite != null)
            {
                // The case is read through the remote service before the dialog is built.
                // FrmHojaRuta gets the object returned by TramiteInmLeer, not the number.
                FrmHojaRuta frm = new FrmHojaRuta(Globales.ServicioRemoto.TramiteInmLeer(numTramite, true));
                frm.ShowDialog();
            }
        }

        private void pasarAtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmTramitePasar));
        }

        private void PasarTramToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar button and the menu item open the same FrmTramitePasar child.
            pasarAtoolStripMenuItem_Click(sender, e);
        }

        private void recibirDetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmTramiteRecibir));
        }

        private void RecibirTramToolStripButton_Click(object sender, EventArgs e)
        {
            // The toolbar button and the menu item open the same FrmTramiteRecibir child.
            recibirDetoolStripMenuItem_Click(sender, e);
        }

        private void retrocederEtapaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Despite the menu name about stepping back a stage, this opens FrmAdmEtapa.
            MostrarMdi(typeof(FrmAdmEtapa));
        }

        private void eliminarExpedienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both Eliminar Expediente menu items open the same FrmExpedienteEliminar child.
            eliminarExpedienteToolStripMenuItem1_Click(sender, e);
        }

        private void configurarTipoCambioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exchange-rate setup as a modal dialog, with no permission check in this handler.
            FrmTipoCambio frm = new FrmTipoCambio();
            frm.ShowDialog();
        }

        private void tramitePendienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmTramitesPendientes));
        }

        private void plantillaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmPlantillaDocumento));
        }

        private void restriccionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmRestriccionExtranjero));
        }

        private void observacionDeExpedientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmObservacionAllInm frm = new FrmObservacionAllInm();
            // Modal dialog created anew on each click.
            frm.ShowDialog();
        }

        private void registroDeControlCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmRegistroControlCE));
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Reached from toolStripButton2 only, among the handlers shown.
            MostrarMdi(typeof(FrmAsignarUsuariosRevisores));
        }

        private void tsbModuloRevisor_Click(object sender, EventArgs e)
        {
            MostrarMdi(typeof(FrmRevisorTramite));
        }

        #endregion

        #region Reportes

        private void estadisticaAtencionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the attention statistics report as an MDI child, without a permission check.
            MostrarMdi(typeof(FrmEstadisticaAtencion));
        }

        private void estadisticaTramitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Despite the menu item's name, it opens FrmReporteTramitesInm.
            MostrarMdi(typeof(FrmReporteTramitesInm));
        }

        #endregion

        #region Ver y Ventana

        private void barraDeHerramientasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Visibility follows the Checked state of the menu item.
            comunesToolStrip.Visible = barraDeHerramientasToolStripMenuItem.Checked;
        }

        private void barraDeEstadoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding the status strip hides all five session labels together. Their text stays
            // set.
            statusStrip.Visible = barraDeEstadoToolStripMenuItem.Checked;
        }

        private void cascadaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges only this form's MDI children. Modal dialogs opened by other
            // handlers are not affected.
            LayoutMdi(MdiLayout.Cascade);
        }

        private void mosaicoHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void mosaicoVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void ordenarIconosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Arranges the icons of minimized MDI children. Children in normal or maximized state
            // are not moved.
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void cerrarTodasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MdiChildren returns an array taken before the loop starts, so closing children while
            // iterating does not change what is being walked.
            foreach (Form childForm in MdiChildren)
            {
                // Each child runs its own closing events and may cancel, in which case it stays
                // open and the loop moves on to the next.
                childForm.Close();
            }
        }

        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the module id and version held in Globales. The version is read from Globales
            // at click time, not from the assembly.
            MessageBox.Show("SIM - Módulo de Inmigración\r\nMódulo: " + Globales.IdModulo + "\r\nVersión: " + Globales.VersionModulo,
                            "Acerca de...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #endregion
    }
}
