/*
 * Handles the actions of the procedure screen: withdrawing the loaded procedure, closing the host
 * form, saving observations, opening quick options, keyboard shortcuts and registering a stage.
 * Withdrawal runs a fixed chain of checks on the loaded procedure in `m_tramiteInm` before it asks
 * the user to confirm: type-specific checks, the control's configured type, a fresh state read
 * from `Globales.ServicioRemoto` and, for type 58, a dated parameter. After confirmation, a switch
 * on `IdTipoTramite` sends the procedure number and state "E" to the matching remote culmination
 * call. Each branch that reaches the end disables the controls and raises `OnTramiteCargado`, so
 * listeners see the updated procedure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Seguridad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        #region Eventos
        /// <summary>
        /// Each failed check shows a message and returns before the confirmation dialog, so no
        /// remote culmination call is made. The pre-checks call `Limpiar`, while the finished-state
        /// check refreshes the screen instead. Any exception thrown after confirmation goes to
        /// `SimException.LanzarError`, and the UI refresh at the end is then skipped.
        /// </summary>
        private void cmdDesestimar_Click(object sender, EventArgs e)
        {
            // Valida que aun no haya sido realizado una resolucion de aprobacion
            if (m_tramiteInm != null && m_tramiteInm.IdTipoTramite == 92)
            {
                // Going by the message, a false result from `ValidarResolucionAprob` means an
                // approval resolution is already on record.
                if (!ValidarResolucionAprob())
                {
                    MessageBox.Show("Ya cuenta con una resolucion de aprobacion.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }
                // Valida que aun no le haya sido impreso su permiso temporal
                if (!ValidarCarnetPTP())
                {
                    MessageBox.Show("Ya Cuenta con Carné PTP.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }
            }

            if (m_tramiteInm == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Limpiar();
                return;
            }

            if (m_tramiteInm != null)
            {
                // The control works for one configured type only. `TipoTramite` is converted to an
                // int and compared, so a procedure of another type loaded here is rejected and the
                // form is cleared.
                if (m_tramiteInm.IdTipoTramite != Convert.ToInt32(this.TipoTramite))
                {
                    MessageBox.Show("No se puede Desistir el trámite ingresado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }

                TramiteInm oTramInm = new TramiteInm();
                // The state is re-read from the service, not taken from `m_tramiteInm`, so a
                // procedure finished elsewhere since it was loaded is caught here.
                oTramInm = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                // Any of these seven states counts as finished. Instead of clearing, the displayed
                // state is refreshed, the controls are disabled and listeners are notified with
                // the cached procedure.
                if (oTramInm.EstadoActual == "A" || oTramInm.EstadoActual == "R" || oTramInm.EstadoActual == "D" || oTramInm.EstadoActual == "E" || oTramInm.EstadoActual == "B" || oTramInm.EstadoActual == "N" || oTramInm.EstadoActual == "S")
                {
                     MessageBox.Show("No se puede 'Desistir' el trámite Nro. " + m_tramiteInm.NumeroTramite + " porque ya fue culminado",
                         "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ActualilizarEstadoTramite();
                    ActivarControlesporEstado(false);
                    OnTramiteCargado(m_tramiteInm);
                    return;
                }
               //Verificamos la fecha fin de evaluación según la dependencia del trámite
                if (m_tramiteInm.IdTipoTramite == 58)
                {
                   string sIdEtapaEvaluacion = m_tramiteInm.IdDependencia.Trim();

                   // Several dependency codes share one evaluation key. For example, " MCC " trims
                   // to "MCC" and maps to "15", so the parameter read is "FECH_FIN_EVALUA_CCM_15".
                   // "26" and "27" map to "112". A code not listed here keeps its own value as the
                   // key suffix.
                   switch (sIdEtapaEvaluacion)
                   {
                       case "112":
                           sIdEtapaEvaluacion = "112";
                           break;
                       case "26":
                           sIdEtapaEvaluacion = "112";
                           break;
                       case "27":
                           sIdEtapaEvaluacion = "112";
                           break;
                       case "15":
                           sIdEtapaEvaluacion = "15";
                           break;
                       case "MCC":
                           sIdEtapaEvaluacion = "15";
                           break;
                       case "62":
                           sIdEtapaEvaluacion = "62";
                           break;
                       case "ILO":
                           sIdEtapaEvaluacion = "62";
                           break;
                       case "40":
                           sIdEtapaEvaluacion = "40";
                           break;
                       case "MCH":
                           sIdEtapaEvaluacion = "40";
                           break;
                       case "20":
                           sIdEtapaEvaluacion = "20";
                           break;
                       case "MCT":
                           sIdEtapaEvaluacion = "20";
                           break;
                   }

                   string sFecha = ""; // Se convierte a String para validar si el parámetro existe
                   sFecha = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + sIdEtapaEvaluacion);
                    // The same parameter is read again and converted to a date for the comparison.
                    DateTime FecFin = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + sIdEtapaEvaluacion));
                    // The block applies when the procedure's date falls on or after the cutoff. If
                    // the procedure is dated exactly on the cutoff day, it is blocked. Unlike the
                    // earlier checks, this one returns without calling `Limpiar`.
                    if (m_tramiteInm.FechaHora.Date >= FecFin.Date && sFecha != null)
                    {
                        MessageBox.Show("No se puede 'Desistir' el trámite Nro. " + oTramInm.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa Evaluación' con el 'Módulo del Trámite', con su N° Cédula de Notificación.",
                         "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return; 
                    }
                }
                
                // The default button is No (`Button2`), so pressing Enter on the dialog cancels
                // the withdrawal.
                if (MessageBox.Show("¿Desea Desistir el Trámite ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                try 
                { 
                    // Every listed type passes the procedure number and state "E" to its
                    // culmination service. Some pairs share a call: 66 and 116, 67 and 97, 58 and
                    // 59. A type not listed here runs no remote call but still reaches the control
                    // disabling below.
                    switch (m_tramiteInm.IdTipoTramite)
                    {
                        case 62:
                            Globales.ServicioRemoto.TramiteInmCulminarInscripcionRce(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 56:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 57:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 64:
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnet(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 55:
                            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 41:
                            Globales.ServicioRemoto.TramiteInmCulminarOrdenSalida(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 31:
                            Globales.ServicioRemoto.TramiteInmCulminarCambioConsulado(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 66:
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidencia(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 116:
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidencia(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 45:
                            // Type 45 also passes the `fecha` value along with the number and
                            // state.
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidenciaOficio(m_tramiteInm.NumeroTramite, fecha, "E");
                            break;
                        case 36:
                            Globales.ServicioRemoto.TramiteInmCulminarModificacionDatosRce(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 43:
                            Globales.ServicioRemoto.TramiteInmCulminarCertificadoVisa(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 61:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoFirmarContratos(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 60:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 39:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoViaje(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 67:
                            Globales.ServicioRemoto.TramiteInmCulminarTrasladoSellos(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 97:
                            Globales.ServicioRemoto.TramiteInmCulminarTrasladoSellos(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 58:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 65:
                            // The exoneration call takes an extra argument before the state,
                            // passed here as null.
                            Globales.ServicioRemoto.TramiteInmCulminarExoneracionTAE(m_tramiteInm.NumeroTramite, null, "E");
                            break;
                        case 59:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 92:
                            if (m_tramiteInm.IdTipoTramite == 92)
                            {
                                CambioCalMig oCCM = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                                // Withdrawal for type 92 goes through a resolution dialog built
                                // from the procedure and its migratory-change record. Only an OK
                                // result culminates the procedure and updates the work permit's
                                // state. A cancel still falls through to the refresh after the
                                // switch.
                                FrmResolucionDirDesAba frmResolDesis = new FrmResolucionDirDesAba(m_tramiteInm, oCCM, "N", "0", "D", "Desistir", "");
                                // Desistimos la solicitud Directamente
                                if (frmResolDesis.ShowDialog() == DialogResult.OK)
                                {
                                    Globales.ServicioRemoto.TramiteInmCulminarPTPV(m_tramiteInm.NumeroTramite, "E");
                                    ActualizaEstadoPermisoTrabajo(m_tramiteInm.NumeroTramite, "E");
                                }
                            }
                            break;
                        case 93:
                            Globales.ServicioRemoto.TramiteInmCulminarPTPEHP(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 95:
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnePTP(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 101:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidenciaHumanitaria(m_tramiteInm.NumeroTramite, "E", null);
                            break;
                        case 113:
                            EtapaTramiteInm EtapaPasada = new EtapaTramiteInm();
                            // The last entry of `m_listaEtapaTramite` is taken as the current
                            // stage. An empty list throws here, and the catch below reports the
                            // error.
                            EtapaPasada = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                            // `&&` binds tighter than `||`, so this blocks when the stage is 75
                            // with state "F", or when the stage is 6 or 63 in any state.
                            if (EtapaPasada.IdEtapa == 75 && EtapaPasada.Estado == "F" || EtapaPasada.IdEtapa == 6 || EtapaPasada.IdEtapa == 63)
                            {
                                MessageBox.Show("Para Desistir debe retroceder etapas hasta CONFORMIDAD JEFATURAL ZONAL – INICIADO.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            //PROCESO DEL BOTON DE PASAR
                            FrmMotivoEvaluacionTramite frmMotivoEvaluaCPP = new FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, 2, 113);
                            // The motive dialog is opened with mode 2 for type 113, at a fixed
                            // size.
                            frmMotivoEvaluaCPP.Size = new Size(434, 118);
                            if (frmMotivoEvaluaCPP.ShowDialog() == DialogResult.OK)
                            {
                                // When `cmdGuarPreEvaluacionCPP("E")` returns "OK", the handler
                                // returns at once. That skips both
                                // `TramiteInmCulminarRegulaMigraEx` and the refresh after the
                                // switch.
                                if (cmdGuarPreEvaluacionCPP("E") == "OK")
                                { return; }
                                //FIN DEL PROCESO DEL BOTON DE PASAR
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramiteInm.NumeroTramite, "E");
                            }
                            break;
                        case 110:
                            Globales.ServicioRemoto.TramiteInmCulminarActualizacionDatosSinRce(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 111:
                            Globales.ServicioRemoto.TramiteInmCulminarActualizacionDatosConRce(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 117:
                            Globales.ServicioRemoto.TramiteInmCulminarRenovacionCE(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 122:
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarneCPP(m_tramiteInm.NumeroTramite, "E");
                            break;
                        case 126:
                            // Same stage guard as type 113, reading the last registered stage.
                            EtapaTramiteInm EtapaPasadaPTP = new EtapaTramiteInm();
                            EtapaPasadaPTP = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                            
                            if (EtapaPasadaPTP.IdEtapa == 75 && EtapaPasadaPTP.Estado == "F" || EtapaPasadaPTP.IdEtapa == 6 || EtapaPasadaPTP.IdEtapa == 63)
                            {
                                MessageBox.Show("Para Desistir debe retroceder etapas hasta CONFORMIDAD JEFATURAL ZONAL – INICIADO.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            //PROCESO DEL BOTON DE PASAR
                            FrmMotivoEvaluacionTramite frmMotivoEvaluaPTP = new FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, 2, 126);
                            // Same motive flow as type 113, but opened for type 126 with a taller
                            // dialog.
                            frmMotivoEvaluaPTP.Size = new Size(434, 210);
                            if (frmMotivoEvaluaPTP.ShowDialog() == DialogResult.OK)
                            {
                                // As in type 113, an "OK" result returns before the PTP
                                // culmination call and before the refresh.
                                if (cmdGuarPreEvaluacionCPP("E") == "OK")
                                { return; }
                            //FIN DEL PROCESO DEL BOTON DE PASAR
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramiteInm.NumeroTramite, "E");
                            }
                            
                            break;
                    }

                    // Reached after any case that breaks, including when a dialog was cancelled.
                    // The controls are disabled and listeners are given the cached `m_tramiteInm`.
                    ActivarControlesporEstado(false);
                    OnTramiteCargado(m_tramiteInm);
                }
                catch (Exception excepcion)
                {
                    SimException.LanzarError(excepcion);
                }
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            // Closes the whole form hosting this control, not just the control.
            ParentForm.Close();
        }

        /// <summary>
        /// Saves the observations remotely, trimmed, whenever the field is validated while a
        /// procedure is loaded. `e.Cancel` is never set, so focus always moves on.
        /// </summary>
        private void ctlObservacion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_tramiteInm != null)
            {
                Globales.ServicioRemoto.TramiteActualizarObservaciones(m_tramiteInm.NumeroTramite, this.ctlObservacion.Text.Trim());
            }
        }

        private void ctlAcesoRapido_Click(object sender, EventArgs e)
        {
            // The options form opens modeless, so this screen stays usable while it is open.
            FrmOpciones frm = new FrmOpciones();
            frm.Show();
        }

        /// <summary>
        /// Maps the function keys to the button handlers so shortcuts follow the same checks as
        /// clicks. Returning true marks the key handled. Enter and every other key, including these
        /// keys with modifiers, return false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F4:
                    cmdLimpiar_Click(cmdLimpiar, new EventArgs());
                    return true;
                case Keys.F5:
                    cmdDenegar_Click(cmdDenegar, new EventArgs());
                    return true;
                case Keys.F6:
                    cmdDesestimar_Click(cmdDesestimar, new EventArgs());
                    return true;
                case Keys.Escape:
                    cmdCerrar_Click(cmdCerrar, new EventArgs());
                    return true;
                case Keys.Enter:
                    return false;
                default:
                    return false;
            }
        }

        #endregion

        #region Metodos
        
        /// <summary>
        /// Raises `OnEtapasRegistrar` so the listener can register the stage. It then reruns the
        /// procedure field's validation handler with fresh event arguments to reload the current
        /// data, and moves focus to the approve button.
        /// </summary>
        private void cmdRegistrarEtapa_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_tramiteInm != null)
                {
                    // Starts false and is passed by reference, so the listener can set it.
                    bool esPosibleGuardar = false;

                    OnEtapasRegistrar(m_tramiteInm, ref esPosibleGuardar);
                    ctlTramite_Validating(sender, new CancelEventArgs());
                    this.cmdAprobarEtapa.Focus();
                }
                else
                {
                    // With no procedure loaded, nothing is raised and only this error is shown.
                    MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception excepcion)
            {
                // Errors from the listener or the reload are reported through the same handler
                // used by withdrawal.
                SimException.LanzarError(excepcion);
            }
        }
        #endregion
    }
}
