/*
 * Menu and toolbar click handlers for the main MDI window, each opening one screen. Most handlers
 * ask MultiDoc.MdiChildInstance for a child of a given form type with this window as parent, cast
 * the result to that type and call Show. Several handlers reuse FrmListaTramiteAgencia and differ
 * only in the number written to nIdTipoTramite before Show. The appeal and reconsideration entries
 * construct their forms directly with a number argument, and a few search forms open modally
 * through ShowDialog. One handler lets the user pick a procedure, fetches its notification
 * document from the remote service and saves it as a PDF file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.ReportesForm;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPrincipal : Form
    {
        /// <summary>
        /// This handler shows the pattern most of the file repeats. The type passed to
        /// MdiChildInstance must match the cast, because a returned object of another type makes
        /// the cast throw InvalidCastException. There is no try block, so such an exception
        /// propagates out of the click handler.
        /// </summary>
        private void reportesEtapasTramitesInmigraciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmReporteEtapaTramite)MultiDoc.MdiChildInstance(typeof(FrmReporteEtapaTramite), this);
            // Show is modeless, so the handler returns at once and the child stays open alongside
            // the other MDI children.
            obj.Show();
        }

        private void trasladoDeTrámiteDeRDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmTrasladoTramRD)MultiDoc.MdiChildInstance(typeof(FrmTrasladoTramRD), this);
            obj.Show();
        }

        private void apelaciónDeTrámitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmApelacionTramite is a different type from FrmApelacion, which the two
            // recursoDeApelación handlers construct directly with a number.
            var obj = (FrmApelacionTramite)MultiDoc.MdiChildInstance(typeof(FrmApelacionTramite), this);
            obj.Show();
        }

        private void regModYListaCitasPagWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmAdmModuloTram)MultiDoc.MdiChildInstance(typeof(FrmAdmModuloTram), this);
            obj.Show();
        }

        private void citasEntreDocTSMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConsultaCitaEntregDocument)MultiDoc.MdiChildInstance(typeof(FrmConsultaCitaEntregDocument), this);
            obj.Show();
        }

        private void constanciaPrórrogaResidenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConstanciaPR)MultiDoc.MdiChildInstance(typeof(FrmConstanciaPR), this);
            obj.Show();
        }

        private void ListaTramAprobRGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmListaTramAprobRG)MultiDoc.MdiChildInstance(typeof(FrmListaTramAprobRG), this);
            obj.Show();
        }

        private void ministerioDeTrabajoContratosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmContratosMTPE)MultiDoc.MdiChildInstance(typeof(FrmContratosMTPE),this);
            obj.Show();
        }

        private void reportesImpresiónCETrámitesWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmReporteImpresionTramWebCE)MultiDoc.MdiChildInstance(typeof(FrmReporteImpresionTramWebCE), this);
            obj.Show();
        }

        private void reportesDeCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmTramitesIRCE_Archivo)MultiDoc.MdiChildInstance(typeof(FrmTramitesIRCE_Archivo), this);
            obj.Show();
        }

        private void permiso183DíasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmPermisoMasde183diasSinPR)MultiDoc.MdiChildInstance(typeof(FrmPermisoMasde183diasSinPR), this);
            obj.Show();
        }

        private void pTPCiudadanosVenezolanosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmPermTempPermVen)MultiDoc.MdiChildInstance(typeof(FrmPermTempPermVen), this);
            obj.Show();
        }

        private void pTPPadresExtranjerosVulnerablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmPermTempPermEHP)MultiDoc.MdiChildInstance(typeof(FrmPermTempPermEHP), this);
            obj.Show();
        }

        private void entregaDeCarnéPtpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmEntregaCarnetPTP)MultiDoc.MdiChildInstance(typeof(FrmEntregaCarnetPTP),this);
            obj.Show();
        }

        private void impresiónCarnéPtpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmImpresionCPTP)MultiDoc.MdiChildInstance(typeof(FrmImpresionCPTP), this);
            obj.Show();
        }

        private void tomaDeImágenesPtpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmBiometriaPTP)MultiDoc.MdiChildInstance(typeof(FrmBiometriaPTP), this);
            obj.Show();
        }

        private void exoneraciónTAEWEBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmListExoTAEweb)MultiDoc.MdiChildInstance(typeof(FrmListExoTAEweb), this);
            obj.Show();
        }

        private void ingresoNHologramaPTAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmIngresoHologPTA)MultiDoc.MdiChildInstance(typeof(FrmIngresoHologPTA), this);
            obj.Show();
        }

        private void resolucionesGeneralesJefaturalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmResolucionGenJef)MultiDoc.MdiChildInstance(typeof(FrmResolucionGenJef), this);
            obj.Show();
        }

        /// <summary>
        /// This opens the same form type as entregaDeCarnéPtpToolStripMenuItem_Click. Both menu entries therefore lead to
        /// the same delivery screen.
        /// </summary>
        private void entregaDeCarnetPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmEntregaCarnetPTP)MultiDoc.MdiChildInstance(typeof(FrmEntregaCarnetPTP), this);
            obj.Show();
        }

        private void cancPermResXPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmCancelacionPerPTP)MultiDoc.MdiChildInstance(typeof(FrmCancelacionPerPTP), this);
            obj.Show();
        }

        private void proResidPagosARealizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmProResidPagoRealizar)MultiDoc.MdiChildInstance(typeof(FrmProResidPagoRealizar), this);
            obj.Show();
        }

        /// <summary>
        /// The handler name gives no hint of its target. It opens FrmImpresionIRCE, so search by
        /// that type when tracing this menu entry; toolStripMenuItem6_Click further down is named
        /// the same way.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            var obj = (FrmImpresionIRCE)MultiDoc.MdiChildInstance(typeof(FrmImpresionIRCE), this);
            obj.Show();
        }

        private void tomaDeFirmaPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmBioFirmaPTP)MultiDoc.MdiChildInstance(typeof(FrmBioFirmaPTP), this);
            obj.Show();
        }

        private void listadoDePermisoDeTrabajoProvisonalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmListadoPermisoTrabajo)MultiDoc.MdiChildInstance(typeof(FrmListadoPermisoTrabajo), this);
            obj.Show();
        }

        private void impresiónDeResolucionesPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmImprimeResolucionPTP)MultiDoc.MdiChildInstance(typeof(FrmImprimeResolucionPTP), this);
            obj.Show();
        }

        private void listaDeFichaInterpolPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmListarFichaInterpol)MultiDoc.MdiChildInstance(typeof(FrmListarFichaInterpol), this);
            obj.Show();
        }

        private void registroDeDuplicadoDeTAMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmRegistroServProc)MultiDoc.MdiChildInstance(typeof(FrmRegistroServProc), this);
            obj.Show();
        }

        private void registroDelTrámTrasladoDeSellosDeIngresoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmRegistroTraSelloIng)MultiDoc.MdiChildInstance(typeof(FrmRegistroTraSelloIng), this);
            obj.Show();
        }

        private void impresiónMasivaDeCarnéPTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConsultaImpresionPTP)MultiDoc.MdiChildInstance(typeof(FrmConsultaImpresionPTP), this);
            obj.Show();
        }

        private void configuracionDeAntecedentesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConfiguracionAntecedentes)MultiDoc.MdiChildInstance(typeof(FrmConfiguracionAntecedentes), this);
            obj.Show();
        }

        private void duplicadoDePTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmDuplicadoCPTP)MultiDoc.MdiChildInstance(typeof(FrmDuplicadoCPTP), this);
            obj.Show();
        }

        private void tsbDesbloquearAntecedente_Click(object sender, EventArgs e)
        {
            var obj = (FrmDesbloqueoVerificacionAntecedentes)MultiDoc.MdiChildInstance(typeof(FrmDesbloqueoVerificacionAntecedentes), this);
            obj.Show();
        }

        private void consultaDeVerificacionDeAntecedentesRealizadasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConsultaVerificaAntecRealizadas)MultiDoc.MdiChildInstance(typeof(FrmConsultaVerificaAntecRealizadas), this);
            obj.Show();
        }

        private void consultaEnTiempoRealDeAntecedentesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConsultaTiempoRealAntecedentes)MultiDoc.MdiChildInstance(typeof(FrmConsultaTiempoRealAntecedentes), this);
            obj.Show();
        }

        private void recursoDeReconsideraciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmReconsideracion is also built directly in
            // recursoDeReconsideraciónPRRToolStripMenuItem_Click with the argument 57. This entry
            // goes through MultiDoc and passes no number.
            var obj = (FrmReconsideracion)MultiDoc.MdiChildInstance(typeof(FrmReconsideracion), this);
            obj.Show();
        }

        private void recursoDeApelaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This form is built with new on every click rather than obtained through MultiDoc, so
            // each click opens another window. The constructor argument is the only difference
            // from recursoDeApelaciónPRRToolStripMenuItem_Click, which passes 57.
            var obj = new FrmApelacion(58) { MdiParent = this, StartPosition = FormStartPosition.CenterScreen };
            obj.Show();
        }

        private void reporteSubsanaciónAntecedentesPolicialesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmReporteSubsanacionAtencPolicial)MultiDoc.MdiChildInstance(typeof(FrmReporteSubsanacionAtencPolicial), this);
            obj.Show();
        }

        private void entregaCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmEntregaCE)MultiDoc.MdiChildInstance(typeof(FrmEntregaCE), this);
            obj.Show();
        }

        private void reporteCanResidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmConsultaCanResidencia)MultiDoc.MdiChildInstance(typeof(FrmConsultaCanResidencia), this);
            obj.Show();
        }

        private void visuakizarCedulaDeNotificaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The search form is created directly and shown modally, so execution waits here until
            // the user closes it. It is not parented to this MDI window.
            FrmTramiteBuscar frmBusq = new FrmTramiteBuscar();
            frmBusq.ShowDialog();
            // Any result other than OK skips the whole download and leaves the cursor untouched.
            // Closing the search without choosing is one such case.
            if (frmBusq.DialogResult == DialogResult.OK)
            {
                // This cast runs before the try block, so only exceptions raised from the cursor
                // change onward reach the catch clauses below.
                var numTramite = ((Tramite)frmBusq.ResultadoTramite).NumeroTramite;
                try
                {
                    // The wait cursor is set before the remote call and restored only in finally.
                    // It therefore stays on through the confirmation and save dialogs that follow.
                    this.Cursor = Cursors.WaitCursor;
                    // The document comes back as a byte array and is kept only in memory. Nothing
                    // reaches disk unless the user confirms and picks a file below.
                    var objByte = Globales.ServicioRemoto.TramiteConsultarCedulaNotificacionSine(numTramite);

                    // Answering No drops the downloaded bytes, and the handler falls straight
                    // through to finally.
                    if (MessageBox.Show("Desea guardar la cédula de Notificación?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (var save = new SaveFileDialog())
                        {
                            save.Filter = "Archivos PDF | *.pdf";

                            // Cancelling the save dialog writes nothing and opens nothing.
                            if (save.ShowDialog() == DialogResult.OK)
                            {
                                // WriteAllBytes creates the file, or overwrites an existing file
                                // at the chosen path.
                                File.WriteAllBytes(save.FileName, objByte);
                                // If the file is missing after the write, this branch throws a
                                // BusinessException, which the first catch shows as a warning
                                // instead of an error.
                                if (File.Exists(save.FileName))
                                {
                                    // abrimos
                                    Process.Start(save.FileName);
                                }
                                else
                                {
                                    throw new BusinessException("Archivo no descargado correctamente");
                                }
                            }
                        }
                    }
                }
                catch (BusinessException ex)
                {
                    // BusinessException is caught before Exception so that business messages get
                    // the Información caption and the warning icon. Swapping the two clauses would
                    // not compile, because the general clause would make this one unreachable.
                    MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    // Every other failure ends here with the raw exception message, including
                    // errors from the remote service, the file write or Process.Start.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // This runs on every path through the try, so the default cursor comes back
                    // even after an error.
                    this.Cursor = Cursors.Default;
                }
            }

        }

        private void ReportetrasladoDeSellosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmListaTramiteAgencia serves ten handlers in this file, and each writes its own
            // nIdTipoTramite before Show. The values are 67, 97, 36 (twice), 110, 111, 117, 122,
            // 64 and 95.
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            // WindowState is forced to Normal, so the list is shown in its normal window state
            // whatever state it has when MdiChildInstance returns it.
            frm.WindowState = FormWindowState.Normal;
            // The filter is assigned after MdiChildInstance returns and before Show. Code in the
            // form that runs before this line sees the previous value, not this one.
            frm.nIdTipoTramite = 67;
            frm.Show();
        }

        private void reporteTrasladoDeSellosTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            // This opens the same list as ReportetrasladoDeSellosToolStripMenuItem_Click, filtered
            // by 97 instead of 67.
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 97;
            frm.Show();
        }

        private void reporteDeModificaciónDatosRCEToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // This assigns the same value, 36, as reporteDeModificaciónDatosRCE_Click. Both menu entries therefore
            // open the agency list filtered the same way.
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 36;
            frm.Show();
        }

        private void recursoDeReconsideraciónPRRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new instance is created on each click, and it is parented to this MDI window and
            // centred. The argument 57 matches the value recursoDeApelaciónPRRToolStripMenuItem_Click passes.
            var obj = new FrmReconsideracion(57) { MdiParent = this, StartPosition = FormStartPosition.CenterScreen };
            obj.Show();            
        }

        private void recursoDeApelaciónPRRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same construction as recursoDeApelaciónToolStripMenuItem_Click, but with 57 instead of 58. The number is
            // the only thing that tells the two appeal entries apart.
            var obj = new FrmApelacion(57) { MdiParent = this, StartPosition = FormStartPosition.CenterScreen };
            obj.Show();

        }

        private void visualizarExpedienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmVisualizarExpediente)MultiDoc.MdiChildInstance(typeof(FrmVisualizarExpediente), this);
            obj.Show();
        }

        private void reporteDeRecaudaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmRecaudacionPagos)MultiDoc.MdiChildInstance(typeof(FrmRecaudacionPagos), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        private void ordenDeSalidaPorDenegatoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmOrdenSalidaDenegatoria)MultiDoc.MdiChildInstance(typeof(FrmOrdenSalidaDenegatoria), this);
            obj.Show();
        }

        private void CambioSedeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmManCambioSede)MultiDoc.MdiChildInstance(typeof(FrmManCambioSede), this);
            obj.WindowState = FormWindowState.Normal;
            obj.Show();
        }

        private void tsBloqueoYDesbloqueoDeTrámitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike most handlers, this builds a new search form and shows it modally with no MDI
            // parent. The initializer sets the title and nOpcionBloqueo = 1 before ShowDialog
            // runs, and the dialog result is not read.
            var obj = new FrmExtranjeroBuscar(EstadosForm.Seleccionar) { Text = "Bloqueo y Desbloqueo de Extranjero", nOpcionBloqueo = 1};
            obj.ShowDialog();
        }

        private void regularizaciónToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void impresiónDeCarnéCPPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmImpresionCCPP differs by one letter from FrmImpresionCPTP, which
            // impresiónCarnéPtpToolStripMenuItem_Click opens. Check the type when editing either
            // entry.
            var obj = (FrmImpresionCCPP)MultiDoc.MdiChildInstance(typeof(FrmImpresionCCPP), this);
            obj.Show();
        }

        private void culminaciónMasivaDeTramiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmCulminacionMasivaExp)MultiDoc.MdiChildInstance(typeof(FrmCulminacionMasivaExp), this);
            obj.Show();
        }

        private void sinEmisiónDeDocumentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            // sinEmisiónDeDocumento uses 110 and conEmisiónDeDocumento uses 111. The two handlers
            // are otherwise identical.
            frm.nIdTipoTramite = 110;
            frm.Show();
        }

        private void reporteDeModificaciónDatosRCE_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 36;
            frm.Show();
        }

        private void nuevaAgenciaMarítimaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListadoAgenciaMaritima)MultiDoc.MdiChildInstance(typeof(FrmListadoAgenciaMaritima), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        private void permisoDeLandingCardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh instance is created on every click and shown modally with no MDI parent. The
            // handler does nothing with the dialog result.
            FrmLandingCardBuscar frm = new FrmLandingCardBuscar();
            frm.ShowDialog();
        }


        private void permisoDeViajeCPPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmTramViajePermisoCPP)MultiDoc.MdiChildInstance(typeof(FrmTramViajePermisoCPP), this);
            frm.Show();            
        }

        private void conEmisiónDeDocumentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 111;
            frm.Show();
        }

        private void reporteDeRenovacionCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 117;
            frm.Show();
        }

        private void renovacionDeCEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmRenovacionCE)MultiDoc.MdiChildInstance(typeof(FrmRenovacionCE), this);
            frm.Show();            
        }

        private void visualizaciónDeRequisitosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListarTramitesVisuaRequisitos)MultiDoc.MdiChildInstance(typeof(FrmListarTramitesVisuaRequisitos), this);
            frm.Show();
        }

        private void regularizaciónMigratoriaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListarRegularizacionMigratoria)MultiDoc.MdiChildInstance(typeof(FrmListarRegularizacionMigratoria), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();            
        }

        private void cargaMasicaAIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmCargaMasivaAecid)MultiDoc.MdiChildInstance(typeof(FrmCargaMasivaAecid), this);
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        private void evaluaciónDeLaSolicitudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // perdidaDeBeneficioToolStripMenuItem_Click also opens FrmFraccioEvaluacion. This
            // entry does not touch _perdidaBeneficio.
            var obj = (FrmFraccioEvaluacion)MultiDoc.MdiChildInstance(typeof(FrmFraccioEvaluacion), this);
            obj.Show();        
        }

        private void culminaciónDeSolicitudesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmFraccioExpedientes)MultiDoc.MdiChildInstance(typeof(FrmFraccioExpedientes), this);
            obj.Show();
        }

        private void perdidaDeBeneficioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmFraccioEvaluacion)MultiDoc.MdiChildInstance(typeof(FrmFraccioEvaluacion), this);
            // The flag is set before Show, so it is already in place when the form is displayed.
            // Without it, this entry behaves the same as evaluaciónDeLaSolicitudToolStripMenuItem_Click, which opens
            // the same form type.
            obj._perdidaBeneficio = true;
            obj.Show();
        }

        private void reporteDeFranccionamientoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var obj = (FrmFraccioReporte)MultiDoc.MdiChildInstance(typeof(FrmFraccioReporte), this);
            obj.Show();
        }

        private void cPPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 122;
            frm.Show();   
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 64;
            frm.Show();              
        }

        private void pTPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = (FrmListaTramiteAgencia)MultiDoc.MdiChildInstance(typeof(FrmListaTramiteAgencia), this);
            frm.WindowState = FormWindowState.Normal;
            frm.nIdTipoTramite = 95;
            frm.Show();              
        }

        private void duplicadoDeCPPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmDuplicadoCCPP is a distinct type from FrmDuplicadoCPTP, which
            // duplicadoDePTPToolStripMenuItem_Click opens, so the two duplicate entries open
            // different screens.
            var frm = (FrmDuplicadoCCPP)MultiDoc.MdiChildInstance(typeof(FrmDuplicadoCCPP), this);
            frm.Show();         
        }

        private void actualizaciónDeResidenciaMREToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like most handlers here, this one leaves WindowState as MdiChildInstance returns it,
            // unlike the handlers that force Normal before Show.
            var frm = (FrmResidenciaActualizacion)MultiDoc.MdiChildInstance(typeof(FrmResidenciaActualizacion), this);
            frm.Show();         
        }
    }
}
