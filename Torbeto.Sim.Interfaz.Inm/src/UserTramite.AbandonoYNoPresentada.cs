/*
 * Closes an immigration procedure early, either as abandoned or as not presented, and works out
 * which stage a procedure moves to next. Both button handlers call AbandonarNoPresetada. It turns
 * the choice into a one-letter finalization code ("B" or "N"), rereads the procedure from the
 * remote service so that ones already closed are refused, and applies extra date and stage rules
 * to migratory status change (CAM_CALMIG) procedures. It then asks for confirmation and calls the
 * service method for the procedure's type. Paths that reach the end of the dispatch refresh the
 * state, lock the controls and raise OnTramiteCargado. validarSiguienteEtapa picks the regular,
 * PROV or previous-stage lookup from the procedure type, the current stage, per-dependency
 * parameters and the date the procedure was registered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Interfaz.Comun;
using System.Media;
using System.Net.Mail;
using Newtonsoft.Json.Linq;
using System.Net.Cache;
using CrystalDecisions.Shared;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Culmina el trámite
        /// </summary>
        /// <param name="tipoCulminacion"></param>
        private void AbandonarNoPresetada(string tipoCulminacion)
        {

            // With no procedure loaded there is nothing to close, so the user is told, Limpiar is
            // called and the method leaves before anything is read from the service.
            if (m_tramiteInm == null)
            {
                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Limpiar();
                return;
            }
            if (m_tramiteInm != null)
            {
                // The incoming text is copied into a local; only "ABANDONO" and "NO PRESENTADA",
                // the values passed by the two button handlers, are recognised below.
                string sTipoCulminacion = tipoCulminacion;

                // These three strings start empty, so any other input leaves the message fragment,
                // the finalization code and the payment warning blank.
                string sMsjCulminacion = ""; string sTipoFinalizacion = "";
                string sMsjEliminarPagos = "";

                // The choice sets a verb phrase for the messages and the code sent to the service.
                // For example, "NO PRESENTADA" yields the code "N" and adds the warning that
                // registered payments will be removed; abandonment adds no warning.
                if (sTipoCulminacion == "ABANDONO")
                {
                    sMsjCulminacion = "'Abandonar'";
                    sTipoFinalizacion = "B";
                }
                if (sTipoCulminacion == "NO PRESENTADA")
                {
                    sMsjCulminacion = "registrar como 'No Presentada'";
                    sTipoFinalizacion = "N";
                    sMsjEliminarPagos = "Se recuerda que se eliminará los pagos registrados y NO se podrá volver a usar este trámite.";
                }

                // The loaded procedure must belong to the procedure type this control is set to,
                // which is TipoTramite converted to int; otherwise the operation is refused, the
                // control is cleared and nothing else runs.
                if (m_tramiteInm.IdTipoTramite != Convert.ToInt32(TipoTramite))
                {
                    MessageBox.Show("No se puede " + sMsjCulminacion + " el trámite ingresado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }

                // The procedure is read again from the service, so a closure recorded after
                // m_tramiteInm was loaded is still caught by the check below.
                TramiteInm objTramiteEstado = new TramiteInm();
                objTramiteEstado = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);


                //SI EL TRÁMITE YA ESTÁ FINALIZADO
                if (objTramiteEstado.EstadoActual == "A" || objTramiteEstado.EstadoActual == "R" ||
                    objTramiteEstado.EstadoActual == "D" || objTramiteEstado.EstadoActual == "E" ||
                    objTramiteEstado.EstadoActual == "B" || objTramiteEstado.EstadoActual == "N" || objTramiteEstado.EstadoActual == "S")
                {
                    // "B" and "N" are in this list of final states, so a second abandon or no-show
                    // attempt on the same procedure also ends here. Before returning, the control
                    // reloads the real state, disables its controls and reloads the module so the
                    // screen matches the stored outcome.
                    MessageBox.Show("No se puede " + sMsjCulminacion + " el trámite Nro. " + m_tramiteInm.NumeroTramite + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ActualilizarEstadoTramite();
                    ActivarControlesporEstado(false);
                    //Carga el módulo.
                    OnTramiteCargado(m_tramiteInm);
                    return;
                }

                #region INICIO - CCM
                //------------------------INICIO - NO PRESENTADA CCM -----------------------------------
                if (sTipoFinalizacion == "N" && m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                {

                    // Aliases are folded into one canonical dependency code that is used as the
                    // suffix of parameter names; for example "MCC" becomes "15", so
                    // "FECH_FIN_EVALUA_CCM_15" is read. Codes not listed pass through unchanged
                    // after Trim. The same table appears in the abandonment branch and in
                    // validarSiguienteEtapa, so all three must be kept in step.
                    string sCodDependenciaBD = m_tramiteInm.IdDependencia.Trim();
                    switch (sCodDependenciaBD)
                    {
                        case "112": sCodDependenciaBD = "112"; break;
                        case "26": sCodDependenciaBD = "112"; break;
                        case "27": sCodDependenciaBD = "112"; break;
                        case "15": sCodDependenciaBD = "15"; break;
                        case "MCC": sCodDependenciaBD = "15"; break;
                        case "62": sCodDependenciaBD = "62"; break;
                        case "ILO": sCodDependenciaBD = "62"; break;
                        case "40": sCodDependenciaBD = "40"; break;
                        case "MCH": sCodDependenciaBD = "40"; break;
                        case "20": sCodDependenciaBD = "20"; break;
                        case "MCT": sCodDependenciaBD = "20"; break;
                    }

                    // The same parameter is read twice: once as text for the null test and once
                    // converted to a date. Convert.ToDateTime turns a null string into
                    // DateTime.MinValue, so with a missing parameter the date test alone would
                    // always pass; the null test on the text is what keeps such dependencies out
                    // of this rule.
                    var sValorFechaFinEvalua = "";
                    //obtiene la fecha final que piden omitir el pago
                    sValorFechaFinEvalua = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + sCodDependenciaBD);
                    DateTime FECH_FIN_EVALUA_CCM = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + sCodDependenciaBD));

                    // Only procedures registered on or after the dependency's evaluation cutoff
                    // date are subject to the notification rule below. Earlier procedures skip
                    // straight to the mailbox rule.
                    if (m_tramiteInm.FechaHora.Date >= FECH_FIN_EVALUA_CCM.Date && sValorFechaFinEvalua != null)
                    {
                        EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                        // The current stage is taken as the last entry of m_listaEtapaTramite, so
                        // the list must be ordered with the newest stage last; an empty list makes
                        // this index throw ArgumentOutOfRangeException.
                        objEtapaTramiteInm = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        // In any of these four stages a no-show is not finalized by the dispatch
                        // below. It is handled through the notification form, and the confirmation
                        // prompt is never shown.
                        if (objEtapaTramiteInm.IdEtapa == 11 || objEtapaTramiteInm.IdEtapa == 12 || objEtapaTramiteInm.IdEtapa == 46 || objEtapaTramiteInm.IdEtapa == 4)
                        {
                            // The status change record must already exist. When the service
                            // returns null the operator is told to save it first, and the method
                            // returns without refreshing or changing anything.
                            CambioCalMig objCambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                            if (objCambioCalMig == null)
                            {
                                MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            //Etapa 11 Conformidad de Subdirector de Dinm
                            //Etapa 12 Coordinador(Frm601504)
                            //Etapa 46 Verificación de restricción del sistema Sancionador Migratorio 
                            //Etapa 4  Entrega Doc. calif. al Área de Tecnología Migratoria(Informática)
                            string sDependencia = "1";
                            // The second argument tells this path ("1") apart from the mailbox
                            // path below ("2"). ShowDialog blocks until the form closes; the
                            // control then reloads state and returns, so no service culmination
                            // call is made from this method.
                            FrmCedulaNotificacion _frmCedulaNotificacion = new FrmCedulaNotificacion(m_tramiteInm.NumeroTramite, sDependencia);
                            _frmCedulaNotificacion.ShowDialog();
                            ActualilizarEstadoTramite();
                            ActivarControlesporEstado(false);
                            //Carga el módulo.
                            OnTramiteCargado(m_tramiteInm);
                            return;
                        }
                    }

                    // This second rule is reached only when the first did not return, for example
                    // with an earlier registration date or a stage outside the four. It applies
                    // when the dependency's DEP_ENVIA_DOC_BUZON_ flag is "1".
                    string sValorParamDependencia = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + sCodDependenciaBD);
                    // The mailbox cutoff date is read and converted before the flag is checked, so
                    // this conversion runs even for dependencies whose flag is not "1".
                    DateTime FECH_ENVIA_DOC_BUZON = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + sCodDependenciaBD));
                    if (sValorParamDependencia == "1")
                    {
                        if (m_tramiteInm.FechaHora.Date >= FECH_ENVIA_DOC_BUZON.Date)
                        {
                            EtapaTramiteInm objEtapaTramiteInm = new EtapaTramiteInm();
                            objEtapaTramiteInm = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                            // Under the mailbox rule only stage 46 sends a no-show to the
                            // notification form; at any other stage the flow continues to the
                            // normal confirmation and dispatch.
                            if (objEtapaTramiteInm.IdEtapa == 46)
                            {
                                CambioCalMig objCambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                                if (objCambioCalMig == null)
                                {
                                    MessageBox.Show("Presione el botón 'GUARDAR' en el Interfaz de Cambio de Calidad Migratoria", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                //Etapa 46 Verificación de restricción del sistema Sancionador Migratorio 
                                string sDependencia = "2";
                                // The same notification form is used here with "2". The refresh
                                // and return mirror the first rule, so the dispatch is skipped
                                // here as well.
                                FrmCedulaNotificacion _frmCedulaNotificacion = new FrmCedulaNotificacion(m_tramiteInm.NumeroTramite, sDependencia);
                                _frmCedulaNotificacion.ShowDialog();
                                ActualilizarEstadoTramite();
                                ActivarControlesporEstado(false);
                                //Carga el módulo.
                                OnTramiteCargado(m_tramiteInm);
                                return;
                            }
                        }
                    }
                }
                //------------------------FIN - NO PRESENTADA CCM -----------------------------------
                //------------------------INICIO - ABANDONO CCM -----------------------------------
                if (sTipoFinalizacion == "B" && m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                {

                    // Abandonment of a status change procedure uses the same alias folding and
                    // reads the same evaluation cutoff parameter as the no-show branch above.
                    string sCodDependenciaBD = m_tramiteInm.IdDependencia.Trim();
                    switch (sCodDependenciaBD)
                    {
                        case "112": sCodDependenciaBD = "112"; break;
                        case "26": sCodDependenciaBD = "112"; break;
                        case "27": sCodDependenciaBD = "112"; break;
                        case "15": sCodDependenciaBD = "15"; break;
                        case "MCC": sCodDependenciaBD = "15"; break;
                        case "62": sCodDependenciaBD = "62"; break;
                        case "ILO": sCodDependenciaBD = "62"; break;
                        case "40": sCodDependenciaBD = "40"; break;
                        case "MCH": sCodDependenciaBD = "40"; break;
                        case "20": sCodDependenciaBD = "20"; break;
                        case "MCT": sCodDependenciaBD = "20"; break;
                    }
                    var sValorFechaFinEvalua = "";
                    sValorFechaFinEvalua = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + sCodDependenciaBD);
                    DateTime FECH_FIN_EVALUA_CCM = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + sCodDependenciaBD));

                    // Procedures registered on or after the cutoff cannot be abandoned from here
                    // at all. The message sends the operator to the evaluation stage of the
                    // procedure module. Before the cutoff, or with a missing parameter,
                    // abandonment falls through to the normal confirmation.
                    if (m_tramiteInm.FechaHora.Date >= FECH_FIN_EVALUA_CCM.Date && sValorFechaFinEvalua != null)
                    {
                        MessageBox.Show("No se puede " + sMsjCulminacion + " el trámite Nro. " + m_tramiteInm.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa Evaluación' con el 'Módulo de Trámite', con su N° Cédula de Notificación.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }


                //------------------------FIN - ABANDONO CCM -----------------------------------
                #endregion FIN - CCM

                if (MessageBox.Show("¿ Desea " + sMsjCulminacion + " el Trámite ?" + "\r\n" + sMsjEliminarPagos, "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // The prompt's default button is No (Button2), so pressing Enter cancels. For
                    // a no-show the payment-removal warning appears on a second line; for
                    // abandonment that line is empty.
                    return;
                }
                // Any exception from the service calls or dialogs below is passed to
                // SimException.LanzarError. In that case the closing refresh of the control is
                // skipped.
                try
                {
                    // Each procedure type maps to its own service culmination method, which
                    // receives the number and the finalization code. Some methods are shared: both
                    // CAN_RESSALDEF types, both TRAS_SELLOS types, and CAM_CALMIG with CAMCLAVISA.
                    // A type with no case here makes no service call but still refreshes the
                    // control.
                    switch (m_tramiteInm.IdTipoTramite)
                    {

                        case (int)TipoTramiteIMN.INS_RCE:
                            Globales.ServicioRemoto.TramiteInmCulminarInscripcionRce(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PRO_PERM:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PRO_RES:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.DUP_CE:
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnet(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.SOL_VISA:
                            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.ORD_SALEXP:
                            Globales.ServicioRemoto.TramiteInmCulminarOrdenSalida(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.CAMCONVISA:
                            Globales.ServicioRemoto.TramiteInmCulminarCambioConsulado(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.CAN_RESSALDEF:
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidencia(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.CAN_RESSALDEF2:
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidencia(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.CAN_PERRESXOF:
                            // Unlike the other cases, this type's method also receives fecha, a
                            // value taken from the enclosing class and not from this method.
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidenciaOficio(m_tramiteInm.NumeroTramite, fecha, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.MODDAT_RCE:
                            Globales.ServicioRemoto.TramiteInmCulminarModificacionDatosRce(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.CERTVISA:
                            Globales.ServicioRemoto.TramiteInmCulminarCertificadoVisa(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PERFIRCON:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoFirmarContratos(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PER_TRAB:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PERVIAJE:
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoViaje(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.TRAS_SELLOS:
                            Globales.ServicioRemoto.TramiteInmCulminarTrasladoSellos(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.TRAS_SELLOS_TU:
                            Globales.ServicioRemoto.TramiteInmCulminarTrasladoSellos(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.CAM_CALMIG:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.EXO_TAE:
                            // The explicit cast gives the null argument the PagoTasaAnual type, so
                            // no annual fee payment is passed along with this closure.
                            Globales.ServicioRemoto.TramiteInmCulminarExoneracionTAE(m_tramiteInm.NumeroTramite, (PagoTasaAnual)null, sTipoFinalizacion);

                            break;
                        case (int)TipoTramiteIMN.CAMCLAVISA:
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PER_TEM_PER_VEN:
                            if (m_tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                            {
                                // The status change record is read with true here, and the
                                // resolution form opens with fixed arguments. The procedure is
                                // culminated and its work permit state updated only when the form
                                // returns OK; cancelling leaves the procedure open, but the
                                // control is still refreshed after the switch.
                                CambioCalMig objCambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, true);
                                FrmResolucionDirDesAba frm = new FrmResolucionDirDesAba(m_tramiteInm, objCambioCalMig, "N", "0", "D", "ABANDONO","");
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    Globales.ServicioRemoto.TramiteInmCulminarPTPV(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                                    //Cambio de Estado del permiso de trabajo a abandono.
                                    ActualizaEstadoPermisoTrabajo(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                                }
                            }

                            break;
                        case (int)TipoTramiteIMN.PER_TEM_PER_EHP:
                            Globales.ServicioRemoto.TramiteInmCulminarPTPEHP(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.DUP_CPTP:
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnePTP(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.PRO_HUMA_MRE:
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidenciaHumanitaria(m_tramiteInm.NumeroTramite, sTipoFinalizacion, null);
                            break;
                        //TIPO VISA
                        case (int) TipoTramiteIMN.REG_MIGRA_EX:

                            // The form takes a number instead of the letter: "B" becomes 3 and
                            // anything else ("N") becomes 4. For abandonment the dialog is made
                            // shorter, 434×118, and otherwise 434×210.
                            int intsTipoFinalizacion = (sTipoFinalizacion == "B")?3:4;
                              FrmMotivoEvaluacionTramite frmProrroga =new Inm.FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, intsTipoFinalizacion, (int)TipoTramiteIMN.REG_MIGRA_EX );
                            if (intsTipoFinalizacion == 3)
                            {
                                frmProrroga.Size = new System.Drawing.Size(434, 118);
                            }
                            else
                            {
                                frmProrroga.Size = new System.Drawing.Size(434, 210);
                            }
                            if (frmProrroga.ShowDialog() == DialogResult.OK)
                            {
                                // Once the reason form is accepted, cmdGuarPreEvaluacionCPP is
                                // given the finalization code. A result of "OK" returns at once,
                                // which skips both TramiteInmCulminarRegulaMigraEx and the closing
                                // refresh; any other result goes on to the service culmination.
                                String strResultado = cmdGuarPreEvaluacionCPP(sTipoFinalizacion);


                                if (strResultado == "OK")
                                {
                                    return;
                                };

                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            }
                            break;
                        case (int)TipoTramiteIMN.MODDAT_SINDOC_RCE:
                            // Procedures updating data without a document and with a document use
                            // separate service methods.
                            Globales.ServicioRemoto.TramiteInmCulminarActualizacionDatosSinRce(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.MODDAT_CONDOC_RCE:
                            Globales.ServicioRemoto.TramiteInmCulminarActualizacionDatosConRce(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
                        case (int)TipoTramiteIMN.RENOV_CE:
                            Globales.ServicioRemoto.TramiteInmCulminarRenovacionCE(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                            break;
						case (int)TipoTramiteIMN.DUP_CPP:
                        // Duplicate CPP card procedures have their own service method, taking only
                        // the number and the code.
                        Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarneCPP(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
						break;
            
					    // TIPO VISA PTP
					  case (int)TipoTramiteIMN.PER_TEM_PTP:

                            // intsTipoFinalizacion is reused from the REG_MIGRA_EX section, since
                            // all sections of one switch share a scope; its value is again 3 for
                            // "B" and 4 otherwise. In this case both outcomes use the 434×210
                            // size.
                            intsTipoFinalizacion = (sTipoFinalizacion == "B") ? 3 : 4;
                            FrmMotivoEvaluacionTramite frmPTP = new Inm.FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, intsTipoFinalizacion, (int)TipoTramiteIMN.PER_TEM_PTP);
                            if (intsTipoFinalizacion == 3)
                            {
                                frmPTP.Size = new System.Drawing.Size(434, 210);
                            }
                            else
                            {
                                frmPTP.Size = new System.Drawing.Size(434, 210);
                            }
                            if (frmPTP.ShowDialog() == DialogResult.OK)
                            {
                                // As in the REG_MIGRA_EX case, a result of "OK" returns at once
                                // and skips both the culmination call and the refresh; any other
                                // result culminates the temporary permit.
                                String strResultado = cmdGuarPreEvaluacionCPP(sTipoFinalizacion);
                                   if (strResultado == "OK")
                                    {
                                        return;
                                    };

                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramiteInm.NumeroTramite, sTipoFinalizacion);
                        }
                        break;
                    }
                    // This point is reached after every case that does not return early, including
                    // those where a dialog was cancelled. The state is reloaded, the controls are
                    // disabled and listeners are told the procedure was reloaded.
                    ActualilizarEstadoTramite();
                    ActivarControlesporEstado(false);
                    //Carga el módulo.
                    OnTramiteCargado(m_tramiteInm);
                }
                catch (Exception ex)
                {
                    // The exception is passed on to the shared error handler and is not shown
                    // here.
                    SimException.LanzarError(ex);
                }
            }
        }


        /// <summary>
        /// ARMA EL CONTENIDO HTML DEL CORREO DE CONFIRMACIÓN DEL RESULTADO DEL TRÁMITE.
        /// </summary>
        /// <param name="sEmail"></param>
        /// <param name="_NUM_TRAMITE"></param>
        /// <param name="_TIPO_TRAMITE_NOMBRE"></param>
        /// <param name="_NOMBRES"></param>
        /// <param name="_APE_PAT"></param>
        /// <param name="_APE_MAT"></param>
        /// <param name="_FECHA_NAC"></param>
        /// <param name="_NACIONALIDAD"></param>
        /// <param name="_TIPO_DOC"></param>
        /// <param name="_NUMERO_DOC"></param>
        /// <param name="_RESULTADO"></param>
        private void EnviarCorreoConfirmacion(string sEmail, string _NUM_TRAMITE, string _TIPO_TRAMITE_NOMBRE, string _NOMBRES, String _APE_PAT, String _APE_MAT
                                            , DateTime _FECHA_NAC, String _NACIONALIDAD, String _TIPO_DOC, string _NUMERO_DOC, string _RESULTADO)
        {
        // The HTML body is put together by string concatenation: procedure type and number,
        // beneficiary names, birth date, nationality, document type and number, and the current
        // result, followed by a two-language confidentiality notice. The birth date keeps the
        // first ten characters of its text in the current culture; with a dd/MM/yyyy culture that
        // is exactly the date part.
        string strTexto =

"<html>"
+ "<head>"
+ "<meta http-equiv='Content-Type' content='text/html; charset=windows-1252'>"
+ "<title>Notificación</title>"
+ "</head>"
+ "<body>"
+ "<table width='343' border='0' >"
+ " <tr>"
+ " <td>"
+ "  <table width='680' border='0'>"
+ "    <tr>"
+ "      <td align='center'><FONT FACE='Times New Roman'>AUTORIDAD EJEMPLO</FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>Trámite : " + _TIPO_TRAMITE_NOMBRE + "</FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>N° de Trámite : " + _NUM_TRAMITE + "</FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>Beneficiario : " + _NOMBRES + " " + _APE_PAT + " " + _APE_MAT + "</FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>Fecha de Nacimiento : " + Convert.ToString(_FECHA_NAC.Date).Substring(0, 10) + " </FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>Nacionalidad : " + _NACIONALIDAD + " </FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>Tipo Doc. :   " + _TIPO_DOC + "   </FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>N° Doc.: " + _NUMERO_DOC + "  </FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>Resultado actual del trámite :</FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman'>El trámite " + _NUM_TRAMITE + " está como '" + _RESULTADO + "' </FONT></td>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "    </tr>"
+ "    <tr>"
+ "      <td><FONT FACE='Times New Roman' size='2'>AVISO DE CONFIDENCIALIDAD<br>Esta dirección de correo y sus anexos son de propiedad de la AUTORIDAD EJEMPLO del Perú y pueden contener información confidencial e información privilegiada. Si no es el destinatario, por favor notifique  al remitente inmediatamente retornando el e-mail, eliminar este correo  electrónico y destruir todas las copias. Toda difusión o la utilización  de esta información por una persona distinta del destinatario no está  autorizado y puede ser ilegal.<br>Muchas gracias.<br> CONFIDENTIALITY STATEMENT<br>This e-mail and its attachments are owned AUTORIDAD EJEMPLO of Peru and may contain confidential and privileged information. If not recipient, please notify the sender immediately return e-mail, delete this e-mail and destroy all copies. Any dissemination or use of this information by a person other than the recipient is not authorized and may be unlawful.<br> Thank you.</FONT></td>"
+ "    </tr>"
+ "  </table>"
+ "  </td>"
+ " </tr>"
+ " </table>"
+ "</body>"
+ "</html>";
        }     
        /// <summary>
        /// Extra checks run for PER_TEM_PER_VEN procedures before abandonment. A false result from
        /// ValidarResolucionAprob means an approval resolution already exists, and a false result
        /// from ValidarCarnetPTP means a PTP card already exists. Either one clears the control and
        /// blocks abandonment; the no-show button has no such checks.
        /// </summary>
        private void cmdAbandono_Click(object sender, EventArgs e)
        {

            if(m_tramiteInm != null && m_tramiteInm.IdTipoTramite==(int)TipoTramiteIMN.PER_TEM_PER_VEN)
            {
                if(!ValidarResolucionAprob())
                {
                    MessageBox.Show("Ya cuenta con una resolucion de aprobacion.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }
                if (!ValidarCarnetPTP())
                {
                    MessageBox.Show("Ya Cuenta con Carné PTP.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Limpiar();
                    return;
                }
            }
            // Passes the exact text that AbandonarNoPresetada compares against to choose code "B".
            string sTipoCulminacion = "ABANDONO";
            AbandonarNoPresetada(sTipoCulminacion);
        }

        private void cmdNoPresentada_Click(object sender, EventArgs e)
        {
            // Passes the exact text that AbandonarNoPresetada compares against to choose code "N",
            // which also adds the payment-removal warning.
            string sTipoCulminacion = "NO PRESENTADA";
            AbandonarNoPresetada(sTipoCulminacion);
        }

        /// <summary>
        /// RETORNA LA SIGUIENTE ETAPA EN LA QUE IRÁ EL TRÁMITE
        /// </summary>
        /// <param name="tramiteInm"></param>
        /// <param name="tipoTramite"></param>
        /// <param name="etapaActual_IdEtapa"></param>
        /// <returns></returns>
        public EtapaTipoTramite validarSiguienteEtapa(TramiteInm tramiteInm, int tipoTramite, int etapaActual_IdEtapa)
        {
            // The result comes from one of three service lookups: EtapaTipoTramiteLeerSiguiente
            // (regular), EtapaTipoTramiteLeerSiguientePROV, or EtapaTipoTramiteLeerAnterior. One
            // case returns null. The branch tests read the control's etapaActual (its IdEtapa and
            // Estado), while the lookups receive the etapaActual_IdEtapa argument.
            EtapaTipoTramite objEtapaTipoTramite;


            // This is the same alias folding used in AbandonarNoPresetada; the canonical code is
            // the suffix of the dependency parameters read below.
            string sCodDependenciaBD = tramiteInm.IdDependencia.Trim();
            switch (sCodDependenciaBD)
            {

                case "112": sCodDependenciaBD = "112"; break;
                case "26": sCodDependenciaBD = "112"; break;
                case "27": sCodDependenciaBD = "112"; break;
                case "15": sCodDependenciaBD = "15"; break;
                case "MCC": sCodDependenciaBD = "15"; break;
                case "62": sCodDependenciaBD = "62"; break;
                case "ILO": sCodDependenciaBD = "62"; break;
                case "40": sCodDependenciaBD = "40"; break;
                case "MCH": sCodDependenciaBD = "40"; break;
                case "20": sCodDependenciaBD = "20"; break;
                case "MCT": sCodDependenciaBD = "20"; break;
            }

            //VALIDA QUE SI ES TIPO CAMBIO DE CALIDAD MIGRATORIA PERMITE OMITIR LA FECHA DE CONTROL
            if (tipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
            {
                // At the associate-beneficiary stage the PROV lookup is used unless the
                // dependency's image-enrolment flag is "1" and the procedure was registered on or
                // after its FECH_CAMB_ENROL_CCM_ date; only that combination takes the regular
                // lookup.
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    Globales.ParametroMaestro.ContainsKey("ID_TOMA_IMAGENES_ENROLAR");
                    // The enrolment flag is read through Depenencia_EnrrolaImagen_OmiteGerencia,
                    // using the canonical dependency code and the "DEP_ERROLA_IMG_" prefix.
                    string sValorParametroOmitir = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(sCodDependenciaBD, "DEP_ERROLA_IMG_");
                    if (sValorParametroOmitir == "1")
                    {

                        DateTime FECHA_CAMBIO_DATOS = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_CAMB_ENROL_CCM_" + sCodDependenciaBD));
                        if (tramiteInm.FechaHora.Date >= FECHA_CAMBIO_DATOS.Date)
                        {
                            objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                        }
                        else
                        {
                            objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguientePROV(tipoTramite, etapaActual_IdEtapa);
                        }
                    }
                    else
                    {
                        objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguientePROV(tipoTramite, etapaActual_IdEtapa);
                    }

                }
                //CONFORMIDAD DE SUBDIRECTOR DE DINM
                else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                {
                    // This branch passes the trimmed raw IdDependencia instead of the canonical
                    // code, so an alias such as "MCC" is looked up as "MCC" and not as "15".
                    string cdIdEtapaGer = Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(tramiteInm.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");
                    if (cdIdEtapaGer == "1")
                    {
                        // The PROV lookup is chosen only for the quality pair tested below. A
                        // missing status change record, any other pair, or a flag other than "1"
                        // takes the regular lookup.
                        bool btOmiteGerencia = false;

                        CambioCalMig obCCM = new CambioCalMig();
                        obCCM = Globales.ServicioRemoto.CambioCalMigLeer(tramiteInm.NumeroTramite, false);

                        if (obCCM != null)
                        {
                            if (obCCM.IdCalSolicitada.ToString() == "317")//VISITANTE
                            {
                                if (obCCM.IdCalAnterior.ToString() == "286" || obCCM.IdCalAnterior.ToString() == "287")//TURISTA / TRIPULANTE
                                {
                                    btOmiteGerencia = true;
                                }
                            }
                        }

                        //solo turista al visitante - tripulante el visitante.
                        if (btOmiteGerencia)
                        {
                            objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguientePROV(tipoTramite, etapaActual_IdEtapa);
                        }
                        else
                        {
                            objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                        }
                    }
                    else
                    {
                        objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                    }
                }
                else if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
                {
                    // At the DINM conformity stage the PROV lookup is used only when
                    // DEP_OMITE_FECH_PAGO_ is "1" and the procedure was registered on or after the
                    // CORTE_FECHA_PAGOS_ date. The cutoff date is converted before the flag is
                    // read.
                    DateTime FECHA_CORTE_FECHA_PAGOS = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("CORTE_FECHA_PAGOS_" + sCodDependenciaBD));
                    if (Globales.ServicioRemoto.ParametroLeerUnParam("DEP_OMITE_FECH_PAGO_" + sCodDependenciaBD) == "1")
                    {
                        if (tramiteInm.FechaHora.Date >= FECHA_CORTE_FECHA_PAGOS.Date)
                        {
                            objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguientePROV(tipoTramite, etapaActual_IdEtapa);
                        }
                        else
                        {
                            objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                        }
                    }
                    else
                    {
                        objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                    }
                }
                else
                {
                    objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                }
            }
            else if (tipoTramite == (int)TipoTramiteIMN.PRO_RES)
            {
                //Flujo de Pago por Sistema - A parir de la FECHA_NUEVO_FLUJO_PRR
                //ETAPA 14 1. DESCARGO DE PAGO DEL PROGRAMA
                //ETAPA 24 2. INFORME LEGAL ELABORADO  
                DateTime FECHA_NUEVO_FLUJO_PRR = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_NUEVO_FLUJO_PRR"));
                // Procedures registered before FECHA_NUEVO_FLUJO_PRR always take the regular
                // lookup. From that date on, stage 14 with Estado "F" takes PROV, and stage 24
                // takes the previous stage, so the "next" stage returned moves the procedure back.
                if (tramiteInm.FechaHora.Date >= FECHA_NUEVO_FLUJO_PRR.Date)
                {
                    if (etapaActual.IdEtapa == 14 && etapaActual.Estado == "F")
                    {
                        objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguientePROV(tipoTramite, etapaActual_IdEtapa);
                    }
                    else if (etapaActual.IdEtapa == 24)
                    {
                        objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerAnterior(tipoTramite, etapaActual_IdEtapa);
                    }
                    else
                    {
                        objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                    }
                }
                else
                {
                    objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
                }
            }
            else if (tipoTramite == (int)TipoTramiteIMN.TRAS_SELLOS_TU && etapaActual_IdEtapa == 65)
            {
                // For TRAS_SELLOS_TU at stage 65 the method returns null, so callers must handle a
                // null result.
                objEtapaTipoTramite = null;
            }
            else
            {
                // Every other procedure type, and any stage without a special case, uses the
                // regular next-stage lookup.
                objEtapaTipoTramite = Globales.ServicioRemoto.EtapaTipoTramiteLeerSiguiente(tipoTramite, etapaActual_IdEtapa);
            }
            return objEtapaTipoTramite;
        }

     
        private void EtapaEstado_TextChanged(object sender, EventArgs e)
        {

        }
         
    }
}
