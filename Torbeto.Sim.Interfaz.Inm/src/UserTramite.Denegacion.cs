/*
 * Handles the clear and deny actions of the procedure control, along with the checks that gate a
 * denial. The deny handler runs a fixed chain of guards on the loaded m_tramiteInm: type-specific
 * server checks, a type match, a fresh server read of its state, and date and stage rules. It then
 * asks for confirmation and dispatches on the procedure type to the matching remote culmination
 * call with state "D". For two types the pre-evaluation helper can record a pre-denial instead and
 * stop there; otherwise the control re-reads the state, disables its inputs and raises the loaded
 * event so listeners refresh.
 */
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        //Botón Limpiar
        public void cmdLimpiar_Click(object sender, EventArgs e)
        {
            
            // Clearing happens first. The hook below then gets a chance to act, with a validation
            // flag passed by reference, and only after that are the working variables
            // reinitialized.
            Limpiar();
            
            bool validaciones = true;

            OnLimpiarControles(ref validaciones);
            
            InicializarVariables();
            
            
            // These control states match a fresh search: the stage group is shown, the data group
            // is editable, search and register-stage are enabled, and approve is disabled.
            PicEstado.Visible = false;
            grupoEtapa.Visible = true;
            grupoDatosExp.Enabled = true;
            
            EtapaEstado.Text = "";
            cmdBuscarTramite.Enabled = true;
            cmdRegistrarEtapa.Enabled = true;
            cmdAprobarEtapa.Enabled = false;
            ctlTramite.Text = "";
            // numB2 is cleared with the rest so nothing from the previous procedure carries into
            // the next search.
            numB2 = null;
            cmdBuscarTramite.Focus();
            // Calls the search handler directly, as if the button were pressed, so the clear
            // action ends in the search flow with focus on that button.
            cmdBuscarTramite_Click(cmdBuscarTramite, new System.EventArgs());
        }

        /// <summary>
        /// Returns false when the remote query for this procedure number returns any row, and true
        /// when it returns none; the deny handler treats false as a carnet already existing. It
        /// reads m_tramiteInm, so a procedure must be loaded before it is called.
        /// </summary>
        private bool ValidarCarnetPTP()
        {
            bool ValidarCarnet = true;
            DataTable dtValidarCarnetPTP = new DataTable();

            dtValidarCarnetPTP = Globales.ServicioRemoto.GetValidarCarnetPTP(m_tramiteInm.NumeroTramite);

            if (dtValidarCarnetPTP.Rows.Count > 0)
            {
                ValidarCarnet = false;
            }
            else { ValidarCarnet = true; }

            return ValidarCarnet;
        }
        /// <summary>
        /// Returns true when the query yields no rows; otherwise only the first row decides. It
        /// needs a loaded m_tramiteInm, like the check above, and the deny handler treats false as
        /// an approval resolution already existing.
        /// </summary>
        private bool ValidarResolucionAprob()
        {
            bool ValidarCarnet = true;
            DataTable dtValidar = new DataTable();

            dtValidar = Globales.ServicioRemoto.GetValidaResAprob(m_tramiteInm.NumeroTramite);

            if (dtValidar.Rows.Count > 0)
            {
                // False when column 2 is empty or column 0 is not empty. DBNull prints as an empty
                // string, so a null column 2 also gives false. Example: a first row with column 0
                // empty and column 2 holding a value gives true.
                if ((dtValidar.Rows[0].ItemArray[2].ToString() == "") || (dtValidar.Rows[0].ItemArray[0].ToString() != ""))
                {
                    ValidarCarnet = false;
                }
                else { ValidarCarnet = true; }
            }

            return ValidarCarnet;
        }
        
        //Botón "Denegar"
        private void cmdDenegar_Click(object sender, EventArgs e)
        {                                                                      
            // For type 92 two extra server checks run first. The null test inside this condition
            // lets them run ahead of the general null check below. Either failure shows a message
            // and clears the form.
            if (m_tramiteInm != null && m_tramiteInm.IdTipoTramite == 92)
            {              
                if (!ValidarCarnetPTP())
                {
                    MessageBox.Show("Ya Cuenta con Carné PTP.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Limpiar();
                    return;
                }
                if (!ValidarResolucionAprob())
                {
                    MessageBox.Show("Ya cuenta con una resolucion de aprobacion.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Limpiar();
                    return;
                }               
            }
            
            // Without a loaded procedure nothing can be denied, so the form is cleared and the
            // handler stops.
            if (m_tramiteInm == null)
            {

                MessageBox.Show("No exite ningún trámite seleccionado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Limpiar();
                return;
            }
            if (m_tramiteInm != null)
            {                
                // The loaded procedure's type must equal the type this control is set up for
                // through TipoTramite; otherwise the form is cleared.
                if (m_tramiteInm.IdTipoTramite != Convert.ToInt32(TipoTramite))
                {
                    MessageBox.Show("No se puede Denegar el trámite ingresado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Limpiar();
                    return;
                }

                // The state is re-read from the server rather than taken from m_tramiteInm, so a
                // procedure closed elsewhere since it was loaded is caught here.
                TramiteInm tramite = new TramiteInm();
                tramite = Globales.ServicioRemoto.TramiteInmLeer(m_tramiteInm.NumeroTramite, false);

                // Any of these seven state codes means the procedure is already finished. In this
                // branch the form is refreshed from the server and locked rather than cleared, so
                // the user sees the final state.
                if (tramite.EstadoActual == "A" | tramite.EstadoActual == "R" | tramite.EstadoActual == "D" | tramite.EstadoActual == "E" | tramite.EstadoActual == "B" | tramite.EstadoActual == "N" | tramite.EstadoActual == "S")
                {
                    MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + tramite.NumeroTramite + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ActualilizarEstadoTramite();
                    ActivarControlesporEstado(false);
                    OnTramiteCargado(m_tramiteInm);
                    return;
                }

                // For type 58, denial here is blocked once the procedure's date reaches the
                // evaluation end date configured for its office group.
                if (m_tramiteInm.IdTipoTramite == 58) //CCM
                {                    
                    // Folds office codes into the group used in the parameter key: 26, 27 and 112
                    // go to 112, MCC to 15, ILO to 62, MCH to 40, and MCT to 20. Codes not listed
                    // keep their trimmed value. Example: "26 " trims to "26" and reads parameter
                    // FECH_FIN_EVALUA_CCM_112.
                    string Dependencia = m_tramiteInm.IdDependencia.Trim();
                    switch (Dependencia)
                    {
                        case "112":
                            Dependencia = "112";
                            break;
                        case "26":
                            Dependencia = "112";
                            break;
                        case "27":
                            Dependencia = "112";
                            break;

                        case "15":
                            Dependencia = "15";
                            break;
                        case "MCC":
                            Dependencia = "15";
                            break;

                        case "62":
                            Dependencia = "62";
                            break;
                        case "ILO":
                            Dependencia = "62";
                            break;

                        case "40":
                            Dependencia = "40";
                            break;
                        case "MCH":
                            Dependencia = "40";
                            break;

                        case "20":
                            Dependencia = "20";
                            break;
                        case "MCT":
                            Dependencia = "20";
                            break;
                    }

                    // The parameter is read twice, once as text for the null test and once
                    // converted to a date.
                    string FechaFin = "";
                    FechaFin = Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + Dependencia);

                    DateTime fechaFinEvaluacion = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_FIN_EVALUA_CCM_" + Dependencia));


                    // Only the date part is compared, so a procedure dated on the end date itself
                    // is already blocked. Example: an end date of some day and a procedure
                    // registered that day at 09:00 give equal dates and the message.
                    // Convert.ToDateTime turns a null string into DateTime.MinValue, which every
                    // date passes, so the FechaFin null test is what stops the block in that case.
                    if (m_tramiteInm.FechaHora.Date >= fechaFinEvaluacion.Date && FechaFin != null)
                    {
                        MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + tramite.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa Evaluación' con el 'Módulo de Trámite', con su N° Cédula de Notificación.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                
                // Type 113 can be denied only while the last stage in m_listaEtapaTramite is the
                // one configured as ID_ETAPA_CONFOR_JZ and its state is "I". Any other last stage
                // or state shows where to deny instead.
                if (m_tramiteInm.IdTipoTramite == 113)
                {
                    EtapaTramiteInm et = new EtapaTramiteInm();
                    et = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];

                    if (et.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) || et.Estado != "I")
                    {
                        MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + tramite.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa de Conformidad JZ'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                
                // Same stage rule as the block above, applied to type 126.
                if (m_tramiteInm.IdTipoTramite == 126)//CPP
                {
                    EtapaTramiteInm et = new EtapaTramiteInm();
                    et = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];

                    if (et.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) || et.Estado != "I")
                    {
                        MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + tramite.NumeroTramite + " en esta Etapa, hágalo en la 'Etapa de Conformidad JZ'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                
                // Button2 makes No the default, so pressing Enter cancels; declining leaves
                // everything untouched.
                if (System.Windows.Forms.MessageBox.Show("¿Desea Denegar el Trámite ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                try
                {                    
                    // Each case passes the procedure number and state "D" to the culmination call
                    // for its type. Several types share a call: both cancellation kinds, both
                    // seal-transfer kinds, CAM_CALMIG with CAMCLAVISA, and DUP_CPTP with
                    // RenovacionCarnetPTP. A type with no case reaches the refresh below without
                    // any server call.
                    switch (m_tramiteInm.IdTipoTramite)
                    {
                        case (int)TipoTramiteIMN.INS_RCE:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarInscripcionRce(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PRO_PERM:
            
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PRO_RES:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.DUP_CE:
   
                            // Carnet duplicates also run WS3DenegarDesestimarTramite after the
                            // culmination, as renewals do further down.
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnet(m_tramiteInm.NumeroTramite, "D");
                            WS3DenegarDesestimarTramite();
                            break;

                        case (int)TipoTramiteIMN.SOL_VISA:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.ORD_SALEXP:
   
                            Globales.ServicioRemoto.TramiteInmCulminarOrdenSalida(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.CAMCONVISA:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarCambioConsulado(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.CAN_RESSALDEF:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidencia(m_tramiteInm.NumeroTramite, "D");
                            break;
                        case (int)TipoTramiteIMN.CAN_RESSALDEF2:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidencia(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.CAN_PERRESXOF:
                            // This type needs a date, which comes from the server clock into the
                            // field fecha rather than from the local machine.
                            fecha = Globales.ServicioRemoto.FechaActual();
                            Globales.ServicioRemoto.TramiteInmCulminarCancelacionResidenciaOficio(m_tramiteInm.NumeroTramite, fecha, "D");
                            break;

                        case (int)TipoTramiteIMN.MODDAT_RCE:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarModificacionDatosRce(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.CERTVISA:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarCertificadoVisa(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PERFIRCON:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoFirmarContratos(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PER_TRAB:
                            
                            Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PERVIAJE:
                                                       

                            Globales.ServicioRemoto.TramiteInmCulminarPermisoViaje(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.TRAS_SELLOS:
   
                            Globales.ServicioRemoto.TramiteInmCulminarTrasladoSellos(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.TRAS_SELLOS_TU:
   
                            Globales.ServicioRemoto.TramiteInmCulminarTrasladoSellos(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.CAM_CALMIG:
   
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, "D");
                            break;
                        
                        case (int)TipoTramiteIMN.EXO_TAE:
                        
                            Globales.ServicioRemoto.TramiteInmCulminarExoneracionTAE(m_tramiteInm.NumeroTramite, null, "D");
                            break;

                        case (int)TipoTramiteIMN.CAMCLAVISA:
   
                            Globales.ServicioRemoto.TramiteInmCulminarCCM(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PER_TEM_PER_VEN:
                            // The nested test checks the type against 92 again. The culmination
                            // runs only when that holds and the resolution dialog, opened in deny
                            // mode, returns OK; the work-permit state is then also set to "D".
                            if (m_tramiteInm.IdTipoTramite == 92)
                            {
                                CambioCalMig lstCambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(m_tramiteInm.NumeroTramite, false);
                                FrmResolucionDir frmResolDir = new FrmResolucionDir(m_tramiteInm, lstCambioCalMig, "N", "0", "D", "Denegar", "");

                                if (frmResolDir.ShowDialog() == DialogResult.OK)
                                {
                                    Globales.ServicioRemoto.TramiteInmCulminarPTPV(m_tramiteInm.NumeroTramite, "D");
                                    ActualizaEstadoPermisoTrabajo(m_tramiteInm.NumeroTramite, "D");
                                }
                            }
                            break;

                        case (int)TipoTramiteIMN.PER_TEM_PER_EHP:

                            Globales.ServicioRemoto.TramiteInmCulminarPTPEHP(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.DUP_CPTP:
   
                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnePTP(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.PRO_HUMA_MRE:
   
                            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidenciaHumanitaria(m_tramiteInm.NumeroTramite, "D", null);
                            break;
                        case (int)TipoTramiteIMN.REG_MIGRA_EX:
                                
                                // The motive dialog must return OK before anything is written. If
                                // the pre-evaluation helper reports "OK", a pre-denial was
                                // recorded and the handler returns at once, skipping both the
                                // culmination and the refresh at the end.
                                FrmMotivoEvaluacionTramite frmMotivoTramiteRME = new FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, 0, (int)TipoTramiteIMN.REG_MIGRA_EX);
                            if (frmMotivoTramiteRME.ShowDialog() == DialogResult.OK)
                            {
                                string aprobadoPreEv = this.cmdGuarPreEvaluacionCPP("D");
                                if (aprobadoPreEv == "OK") return; 

                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(m_tramiteInm.NumeroTramite, "D");                             
                            }

                            break;
                        case (int)TipoTramiteIMN.MODDAT_SINDOC_RCE:

                            Globales.ServicioRemoto.TramiteInmCulminarActualizacionDatosSinRce(m_tramiteInm.NumeroTramite, "D");
                            break;

                        case (int)TipoTramiteIMN.MODDAT_CONDOC_RCE:

                            Globales.ServicioRemoto.TramiteInmCulminarActualizacionDatosConRce(m_tramiteInm.NumeroTramite, "D");
                            break;
                        case (int)TipoTramiteIMN.RENOV_CE:

                            Globales.ServicioRemoto.TramiteInmCulminarRenovacionCE(m_tramiteInm.NumeroTramite, "D");
                            WS3DenegarDesestimarTramite();
                            break;
                        case (int)TipoTramiteIMN.RenovacionCarnetPTP:

                            Globales.ServicioRemoto.TramiteInmCulminarDuplicadoCarnePTP(m_tramiteInm.NumeroTramite, "D");
                            break;
                        case (int)TipoTramiteIMN.PER_TEM_PTP:

                            // Same flow as the REG_MIGRA_EX case, with a fixed 434 by 210 dialog
                            // size. Canceling the dialog writes nothing but still reaches the
                            // refresh below.
                            FrmMotivoEvaluacionTramite frmMotivoTramite = new FrmMotivoEvaluacionTramite(m_tramiteInm.NumeroTramite, 0, (int)TipoTramiteIMN.PER_TEM_PTP);
                            frmMotivoTramite.Size = new Size(434, 210);
                            if (frmMotivoTramite.ShowDialog() == DialogResult.OK)
                            {
                                string aprobadoPreEv = this.cmdGuarPreEvaluacionCPP("D");
                                if (aprobadoPreEv == "OK") return;

                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(m_tramiteInm.NumeroTramite, "D");
                            }

                            break;
                    }

                    // Runs after every case that finishes, including canceled dialogs: it reloads
                    // the state, disables inputs and raises the loaded event with m_tramiteInm.
                    ActualilizarEstadoTramite();
                    ActivarControlesporEstado(false);
                    OnTramiteCargado(m_tramiteInm);  
                }
                catch (Exception ex)
                {
                    // Any failure in the dispatch or refresh is passed to
                    // SimException.LanzarError, and the remaining refresh steps are skipped.
                    SimException.LanzarError(ex);
                }
            }
        }

        /// <summary>
        /// Records a pre-evaluation with the given state instead of a final decision, returning
        /// "OK" when it did and an empty string otherwise. It does so only when the loaded
        /// procedure is in state "P" and has type 113 or 126. The procedure must also have been
        /// registered on or after the FECHA_NUEVO_TUPA date, and its latest server-side stage must
        /// be ID_ETAPA_CONFOR_JZ with state "I".
        /// </summary>
        private string cmdGuarPreEvaluacionCPP(string pEstadoActual)
        {
            // The stage list is fetched fresh here, unlike the deny handler's check, which uses
            // m_listaEtapaTramite. Its last element is taken as the current stage; with no stages,
            // the newly constructed instance is compared instead.
            List<EtapaTramiteInm> lstEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);
            
            EtapaTramiteInm etapaTramite = new EtapaTramiteInm();
            
            if (lstEtapaTramite.Count > 0)
            {
                etapaTramite = lstEtapaTramite[lstEtapaTramite.Count - 1];
                
            }
            Tramite tramite = new Tramite();
            tramite = Globales.ServicioRemoto.TramiteLeer(m_tramiteInm.NumeroTramite);

            // The state test uses the locally loaded m_tramiteInm, while the date comes from the
            // general Tramite read from the server.
            if (m_tramiteInm.EstadoActual == "P")
            {
                if (m_tramiteInm.IdTipoTramite == 113 || m_tramiteInm.IdTipoTramite == 126)
                {
                    if (tramite.FechaHora.Date >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) &&
                        (etapaTramite.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"])) &&
                        (etapaTramite.Estado == "I"))
                    {
                        TramiteInmPre tramitePre = new TramiteInmPre();
                        tramitePre.NumeroTramite = m_tramiteInm.NumeroTramite;

                        tramitePre.RequisitoAdjunto = "";
                        tramitePre.EstadoPre = pEstadoActual;

                        // Only the first pre-evaluation in the list is compared, after trimming.
                        // Example: a stored "D " trims to "D", so calling with "D" shows the
                        // already-pre-denied message.
                        List<TramiteInmPre> lstTramiteInmPre = Globales.ServicioRemoto.TramiteInmPreListarPorTramite(m_tramiteInm.NumeroTramite);
                        string EstadoPreSeleccionado = lstTramiteInmPre.Count > 0 ? lstTramiteInmPre[0].EstadoPre.Trim() : "";

                        string Estado = "";
                        // Each known state shows either an already-recorded message or a message
                        // built from the verb in Estado. Every branch, including a match with the
                        // stored state and the default for unknown codes, still sends the record
                        // below.
                        switch (pEstadoActual)
                        {
                            case "A":
                                if (EstadoPreSeleccionado == pEstadoActual)
                                {
                                    MessageBox.Show("Usted Pre-Aprobó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                Estado = "Aprobó";
                                tramitePre.RequisitoAdjunto = "";
                                MessageBox.Show("Usted Pre-" + Estado + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            case "D":
                                if (EstadoPreSeleccionado == pEstadoActual)
                                {
                                    MessageBox.Show("Usted Pre-Denegó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                Estado = "Denegó";
                                MessageBox.Show("Usted Pre-" + Estado + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            case "S":
                                if (EstadoPreSeleccionado == pEstadoActual)
                                {
                                    MessageBox.Show("Usted Pre-Sustraccion al trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                Estado = "Sustraccion";
                                MessageBox.Show("Usted Pre-" + Estado + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            case "E":
                                if (EstadoPreSeleccionado == pEstadoActual)
                                {
                                    MessageBox.Show("Usted Pre-Desistió el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                Estado = "Desistió";
                                MessageBox.Show("Usted Pre-" + Estado + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            case "B":
                                if (EstadoPreSeleccionado == pEstadoActual)
                                {
                                    MessageBox.Show("Usted Pre-Abandonó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                Estado = "Abandonó";
                                MessageBox.Show("Usted Pre-" + Estado + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            case "N":
                                if (EstadoPreSeleccionado == pEstadoActual)
                                {
                                    MessageBox.Show("Usted Pre-No Presentó el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    break;
                                }
                                Estado = "No Presentó";
                                MessageBox.Show("Usted Pre-" + Estado + " el trámite.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            default:
                                Estado = "";
                                break;
                        }


                        // Registering and the "OK" result happen whichever message was shown, so
                        // callers stop their own culmination whenever all the outer conditions
                        // held.
                        Globales.ServicioRemoto.RegistrarPreEvaluacion(tramitePre);
                        return "OK";


                    }
                }

            }
            return "";
        }
    }
}
