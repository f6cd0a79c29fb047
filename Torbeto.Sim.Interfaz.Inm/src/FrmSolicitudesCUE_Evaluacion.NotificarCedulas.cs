/*
 * Runs the approval and notification steps of the immigration-request evaluation form.
 * AprobarCulminarPRR and AprobarCulminarPRP check remote conditions before approval. If the checks
 * pass, they record a notice document, close the request, its current stage and its reviewer file,
 * and queue an automatic notification. NotificarCedula turns the HTML paragraph generated by the
 * service into the title, date and body fields of a mailbox notification and sends it. For bulk
 * notification, TramitesNotificar walks the ticked rows and sets the shared NotifiOpcion and
 * tramiteInmActual fields before calling NotificarSine, which registers an official document and,
 * through mtd_notificar_out_date, sends the notice, annulling the document when sending fails.
 */
#region Using Directives
using System;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Interfaz.Comun;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

#endregion

namespace Torbeto.Sim.Interfaz.Inm {
    public partial class FrmSolicitudesCUE_Evaluacion : Form {
        /// <summary>
        /// The approval checks run only when cmbTipoTramite reads "PRR". For any other type,
        /// permitirAprobar stays "SI" and the closing sequence runs without them. The method
        /// returns false with a message when nothing is selected, when approval is refused, or when
        /// the notification socket reports it is off. Otherwise it returns true after the closing
        /// calls. Estado is not read.
        /// </summary>
        public bool AprobarCulminarPRR(string NumeroTramite, string Estado) {
            string permitirAprobar = "SI";
            string cantidad = "";
            if (cmbTipoTramite.Text == "PRR") {
                // lblSeccionados carries the selection count as text.
                // cmbEstado_SelectedIndexChanged resets it to "0", and the same text is passed to
                // the socket check below.
                if (lblSeccionados.Text == "0") {
                    System.Windows.Forms.MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                // Only the answer "SI" leads to the socket check. The answer "NO" is stopped by
                // the guard below, while any other value passes that guard without a message and
                // goes on to the closing sequence.
                permitirAprobar = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                if (permitirAprobar == "SI") {
                    cantidad =
                        Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(
                            lblSeccionados.Text);
                    // A server-off answer is folded into "NO" so the single guard below handles
                    // it, and cantidad tells that guard which message to show.
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        permitirAprobar = "NO";
                    }
                }
            }

            if (permitirAprobar != "SI") {
                if (permitirAprobar == "NO") {
                    // This test comes before the generic message so the socket-off case gets its
                    // own text. Every other "NO" is reported as having to wait until the next day.
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        System.Windows.Forms.MessageBox.Show(
                            "El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione",
                            "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return false;
                    }

                    System.Windows.Forms.MessageBox.Show(
                        "Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // EtapaTramiteInmFinalizar reads the m_etapaActual field, so CargarEtapas must run
            // after the document is recorded and the request is closed with state "A", and before
            // the stage is finalised. Keep this order if any of these calls moves.
            RegistrarCedula(NumeroTramite, 57, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, "A");
            this.CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            // cmbDependencia must have a selected value, because SelectedValue.ToString() throws
            // NullReferenceException when it is null.
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite,
                Globales.UsuarioActual.IdOperador,
                cmbDependencia.SelectedValue.ToString(), "", "");

            //Enviar Notificacion Automatica
            string IdProceso = "PRR_57_CULM_TRAM";
            // Code 57 appears in both the document registration and the process id. In
            // NotificarCedula the same "57" selects the residence-extension subject.
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(57, NumeroTramite, IdProceso);

            return true;
        }

        /// <summary>
        /// Uses the same checks and closing sequence as AprobarCulminarPRR, but keyed on "PRP" and
        /// calling the permanence-extension closing. The checks apply only when cmbTipoTramite
        /// reads "PRP"; for any other type the closing runs directly.
        /// </summary>
        public bool AprobarCulminarPRP(string NumeroTramite, string Estado) {
            string permitirAprobar = "SI";
            string cantidad = "";
            if (cmbTipoTramite.Text == "PRP") {
                if (lblSeccionados.Text == "0") {
                    System.Windows.Forms.MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                permitirAprobar = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                if (permitirAprobar == "SI") {
                    cantidad =
                        Globales.ServicioRemoto.Notificacion_Tramtites_Culminar_WS_Funciona_Enviar_PR(
                            lblSeccionados.Text);
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        permitirAprobar = "NO";
                    }
                }
            }

            if (permitirAprobar != "SI") {
                if (permitirAprobar == "NO") {
                    if (cantidad == "NO_SE_PUEDE_NOTIFICAR_SERVIDOR_APAGADO") {
                        System.Windows.Forms.MessageBox.Show(
                            "El Sistema de 'Migraciones Notificaciones Prórrogas' del 'WEBSOCKET PRÓRROGAS' para envios está apagado. Por favor comunicarse con OTIC para que funcione",
                            "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return false;
                    }

                    System.Windows.Forms.MessageBox.Show(
                        "Debe de Esperar a Media Noche (el siguiente día) para Aprobar ", "Alerta", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // 56 matches the "56" branch of NotificarCedula, which titles the notice as a
            // permanence extension.
            RegistrarCedula(NumeroTramite, 56, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(NumeroTramite, "A");
            this.CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(this.m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite,
                Globales.UsuarioActual.IdOperador,
                cmbDependencia.SelectedValue.ToString(), "", "");

            //Enviar Notificacion Automatica
            string IdProceso = "PRP_56_CULM_TRAM";
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(56, NumeroTramite, IdProceso);

            return true;
        }

        /// <summary>
        /// Builds a Sine notification from the paragraph the service generates for the request and
        /// state (with "CDN"), looks up the recipient by type, and sends it. The method returns
        /// true only when both the lookup and the send answer code "00". idTipoTramite "55", "56",
        /// "57" or "58" selects the subject and lookup. Any other value leaves rNotExpediente null,
        /// and the method ends with the error message at the bottom.
        /// </summary>
        public bool NotificarCedula(string NumeroTramite, string sestado, string idTipoTramite) {
            var diccionario =
                Globales.ServicioRemoto.CrearParrafoMensajeBuzon(NumeroTramite.Trim(), sestado, "CDN", "");

            string sParrafo = diccionario["sParrafo"].ToString();
            sParrafo = sParrafo.Replace("<p style=\"text-align: justify;\">", "<p>")
                .Replace("<p style=\"text-align: center;\">", "<p>");
            string[] htmlSplitAll = sParrafo.Split(new string[] {"<p>"}, new StringSplitOptions());

            ExpedienteT01Out rNotExpediente = null;
            List<ExpedienteT01> rBuscarUsuReceptorSine = null;
            string sTipoAsunto = "";
            // For "55", the Sine user is looked up with the permanence type, and a separate
            // receiver list is fetched. The first entry of that list later supplies all recipient
            // fields.
            if (idTipoTramite == "55") {
                sTipoAsunto = "SOLICITUD DE VISA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.ProrrogaPermanencia);

                rBuscarUsuReceptorSine =
                    Globales.ServicioRemoto.ConsultarUsuarioSineSolicitudVisa(NumeroTramite.Trim());
            }

            // This chain starts a new if, so "55" is not matched here and keeps the subject and
            // lookup set above.
            if (idTipoTramite == "58") {
                sTipoAsunto = "CAMBIO DE CALIDAD MIGRATORIA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.CambioCalidadMigratoria);
            } else if (idTipoTramite == "57") {
                sTipoAsunto = "PRORROGA DE RESIDENCIA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.ProrrogaResidencia);
            } else if (idTipoTramite == "56") {
                sTipoAsunto = "PRORROGA DE PERMANENCIA";
                rNotExpediente =
                    Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite,
                        TipoTramiteNot.ProrrogaPermanencia);
            }

            // Blocks the calling UI thread for one second before the lookup result is checked.
            System.Threading.Thread.Sleep(1000);
            // The null test comes first, so resultado is not read when no lookup ran.
            if (rNotExpediente != null && rNotExpediente.resultado.codigo.Equals("00")) {
                CrearNotificacionIn rq = new CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion notificacion = new Entidad.Sine.Entity.Notificacion();

                notificacion.numeroExpediente = NumeroTramite;
                // For type "57" and request X, the subject becomes "PRORROGA DE RESIDENCIA N°
                // TRAMITE X".
                notificacion.strAsunto = string.Format(sTipoAsunto + " N° TRAMITE {0}", NumeroTramite);
                // Beneficiaries are listed only for state "A". For other states, listaPersonas
                // stays as the new Notificacion leaves it.
                if (sestado == "A") {
                    notificacion.listaPersonas = new List<PersonaInfo>();
                    this.PersonaBeneficiaria = Globales.ServicioRemoto.ListarPersonaBeneficiaria(NumeroTramite);
                    // PersonaBeneficiaria is read by fixed column positions: 1 for names, 2 and 3
                    // for surnames, 4 for birth date, 11 for nationality, and 14 and 15 for
                    // document type and number. Any change to that table's column order changes
                    // what is sent.
                    int xcont = this.PersonaBeneficiaria.Rows.Count;
                    int xx = 0;
                    for (int i = 0; i < xcont; i++) {
                        // xx counts from 1 to give each person a one-based order number, so three
                        // rows yield "1", "2" and "3".
                        xx = xx + 1;
                        PersonaInfo objPer = new PersonaInfo();
                        objPer.nNumOrden = xx.ToString();
                        objPer.sPaterno = this.PersonaBeneficiaria.Rows[i][2].ToString();
                        objPer.sMaterno = this.PersonaBeneficiaria.Rows[i][3].ToString();
                        objPer.sNombres = this.PersonaBeneficiaria.Rows[i][1].ToString();
                        objPer.sTipoDoc = this.PersonaBeneficiaria.Rows[i][14].ToString();
                        objPer.sNumeroDoc = this.PersonaBeneficiaria.Rows[i][15].ToString();
                        objPer.sDescripNacionalidad = this.PersonaBeneficiaria.Rows[i][11].ToString();
                        objPer.dFechaNacimiento = this.PersonaBeneficiaria.Rows[i][4].ToString();
                        notificacion.listaPersonas.Add(objPer);
                        objPer = null;
                    }
                }

                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                // For "55", every recipient field comes from the first receiver entry, and a "&"
                // just before a double break is dropped from the text. The receiver list needs at
                // least one entry, or [0] throws.
                if (idTipoTramite == "55") {
                    notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", rBuscarUsuReceptorSine[0].sNombre,
                        rBuscarUsuReceptorSine[0].sPaterno, rBuscarUsuReceptorSine[0].sMaterno);
                    notificacion.texto = diccionario["sParrafo"].ToString().Replace("&</br></br>", "</br></br>");
                    notificacion.idUsuDestino = rBuscarUsuReceptorSine[0].nIdUsuario;
                    notificacion.nIdUsuario = rBuscarUsuReceptorSine[0].nIdUsuario;
                    notificacion.idUsuOrigen = rBuscarUsuReceptorSine[0].nIdUsrActual;
                    notificacion.idUsuCreacion = rBuscarUsuReceptorSine[0].nIdUsrActual;
                    notificacion.numIdProcesoArea = rBuscarUsuReceptorSine[0].nIdProcesoSine;
                }
                else {
                    // All other types take recipient data from the expediente returned by
                    // ConsultarUsuarioSine. The name is formatted as "Nombre, Paterno Materno".
                    notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", rNotExpediente.expedienteT01.sNombre,
                        rNotExpediente.expedienteT01.sPaterno, rNotExpediente.expedienteT01.sMaterno);
                    // texto keeps the original paragraph with its styled <p> tags. The report
                    // fields below are cut from the normalised sParrafo instead.
                    notificacion.texto = diccionario["sParrafo"].ToString();
                    notificacion.idUsuDestino = rNotExpediente.expedienteT01.nIdUsuario;
                    notificacion.nIdUsuario = rNotExpediente.expedienteT01.nIdUsuario;
                    notificacion.idUsuOrigen = rNotExpediente.expedienteT01.nIdUsrActual;
                    notificacion.idUsuCreacion = rNotExpediente.expedienteT01.nIdUsrActual;
                    notificacion.numIdProcesoArea = rNotExpediente.expedienteT01.nIdProcesoSine;
                }

                #region quitar

                // For state "A", the beneficiary table is cut out. The code drops everything from
                // the first "<TABLE" through the end of the first "TABLE>", which is six
                // characters long, hence wFin + 6. For "ab<TABLE..TABLE>cd", wIni is 2 and wFin is
                // 10, so the result is "ab" + "cd". If "<TABLE" is absent, IndexOf returns -1 and
                // Substring throws.
                if (sestado == "A") {
                    int wIni = sParrafo.IndexOf("<TABLE");
                    int wFin = sParrafo.IndexOf("TABLE>");
                    int tLen = sParrafo.Length;
                    string newString = "";
                    newString = sParrafo.Substring(0, wIni) + sParrafo.Substring(wFin + 6, tLen - (wFin + 6));

                    // Double breaks are rewritten as "</p></p>", which the later "</p>" removal in
                    // the content step deletes.
                    newString = newString.Replace("</br></br>", "</p></p>");
                    sParrafo = newString;
                }

                // Splitting on "<p>" makes segment 1 the title and segment 3 the date. The
                // paragraph therefore needs at least three "<p>" tags (four segments), or the
                // indexing throws IndexOutOfRangeException.
                string[] htmlSplit = sParrafo.Split(new string[] {"<p>"}, new StringSplitOptions());

                // The untouched date segment is saved first. This lets it still be found and
                // removed from the content after htmlSplit[3] has its breaks turned into CR LF.
                string sFechaOriginal = htmlSplit[3];
                htmlSplit[3] = htmlSplit[3].Replace("<br/>", (char) 13 + "" + (char) 10 + "");

                // The content is the whole paragraph minus the title and date segments, with tags
                // stripped. Each "<p>" becomes a newline, "</br>" becomes "<", newline, ">", and
                // HTML entities are then decoded. The title and date are removed first, while they
                // still match the segments exactly, including their "</p>".
                notificacion.strContenidoReporte = System.Web.HttpUtility.HtmlDecode(sParrafo
                    .Replace(htmlSplit[1], "")
                    .Replace(sFechaOriginal, "")
                    .Replace("</p>", "")
                    .Replace("<strong>", "")
                    .Replace("</strong>", "")
                    .Replace("<p>", "\n")
                    .Replace("</br>", "<" + "\n" + ">")
                    .Replace("<br>", "")
                    .Replace("<br/>", "\n")
                    .Trim());

                notificacion.strTituloReporte = System.Web.HttpUtility.HtmlDecode(htmlSplit[1]
                    .Replace("<strong>", "")
                    .Replace("</strong>", "")
                    .Replace("</p>", ""));

                notificacion.strFechaReporte = System.Web.HttpUtility.HtmlDecode(htmlSplit[3]
                    .Replace("<p>", "")
                    .Replace("</p>", ""));

                #endregion

                // nNumeroDoc and nAnio come from the service dictionary. Convert.ToInt32 throws if
                // either value cannot be converted.
                notificacion.numNotificacion = Convert.ToInt32(diccionario["nNumeroDoc"]);
                notificacion.anio = Convert.ToInt32(diccionario["nAnio"]);

                rq.notificacion = notificacion;
                rq.opcionGuardar = 2;

                // The send type is chosen by idTipoTramite: "58" gives change of status, "56"
                // gives permanence, and anything else, including "55" and "57", gives residence.
                CrearNotificacionOut rNotificacion =
                    Globales.ServicioRemoto.CrearNotificacionSine(rq, idTipoTramite == "58" ? TipoTramiteNot.CambioCalidadMigratoria : (idTipoTramite == "56" ? TipoTramiteNot.ProrrogaPermanencia : TipoTramiteNot.ProrrogaResidencia));
                if (rNotificacion != null && rNotificacion.resultado.codigo.Equals("00")) {
                    return true;
                }
                else {
                    System.Windows.Forms.MessageBox.Show("Se presentaron problemas: " + rNotificacion.resultado.mensaje,
                        "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // This line is reached when no lookup matched the type or the lookup did not answer
            // "00". The service text is appended only when a lookup result exists.
            System.Windows.Forms.MessageBox.Show("Se presentaron problemas: " + (rNotExpediente != null ? rNotExpediente.resultado.mensaje : ""),
                "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// When the request type is extraordinary regularization or PTP, the form is reconfigured
        /// by the state text. A first letter of "D", "E" or "B" (the letters TramitesNotificar
        /// stores in NotifiOpcion) switches to notification mode with xTipo 2. Text starting "Pre"
        /// sets xTipo 3, and anything else switches to approval mode with xTipo 1. cmbEstado.Text
        /// needs at least three characters when it does not start with one of those letters, or
        /// Substring throws.
        /// </summary>
        private void cmbEstado_SelectedIndexChanged(object sender, EventArgs e) {
            // For change of status and residence extension, the notify button is hidden and the
            // approve button shown.
            if ((int) txtTipoTramite.Tag == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || (int) txtTipoTramite.Tag == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
            {
                btnNotificar.Visible = false;
                cmdAprobarEtapa.Visible = true;
            }

            if ((int) txtTipoTramite.Tag == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX) //Regularizacion Extraordinaria
            {
                if (cmbEstado.Text.Substring(0, 1) == "D" || cmbEstado.Text.Substring(0, 1) == "E" ||
                    cmbEstado.Text.Substring(0, 1) == "B") {
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = true;
                    cmdAprobarEtapa.Visible = false;
                    // The fourth item of cmbCantidadSelec is the "50 - Los 50 primeros" option.
                    // Notification mode removes it, and approval mode adds it back when only three
                    // items remain, so the list toggles between three and four entries.
                    if (cmbCantidadSelec.Items.Count == 4) {
                        cmbCantidadSelec.Items.RemoveAt(3);
                    }

                    this.xTipo = 2;
                }
                else if (cmbEstado.Text.Substring(0, 3) == "Pre") {
                    this.xTipo = 3;
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                }
                else {
                    label6.Visible = true;
                    cmbEstadoEtapa.Visible = true;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                    if (cmbCantidadSelec.Items.Count == 3) {
                        cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                    }

                    this.xTipo = 1;
                }
            }

            // This if is separate from the one above. Its else branch runs for every other type,
            // including extraordinary regularization, and adds the fourth option whenever only
            // three are present.
            if ((int) txtTipoTramite.Tag == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PTP) //PTP
            {
                if (cmbEstado.Text.Substring(0, 1) == "D" || cmbEstado.Text.Substring(0, 1) == "E" ||
                    cmbEstado.Text.Substring(0, 1) == "B") {
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = true;
                    cmdAprobarEtapa.Visible = false;
                    if (cmbCantidadSelec.Items.Count == 4) {
                        cmbCantidadSelec.Items.RemoveAt(3);
                    }

                    this.xTipo = 2;
                }
                else if (cmbEstado.Text.Substring(0, 3) == "Pre") {
                    this.xTipo = 3;
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                }
                else {
                    label6.Visible = true;
                    cmbEstadoEtapa.Visible = true;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                    if (cmbCantidadSelec.Items.Count == 3) {
                        cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                    }

                    this.xTipo = 1;
                }
            }
            else {
                if (cmbCantidadSelec.Items.Count == 3) {
                    cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                }
            }

            // After every state change, the grid, the selection list and both counters are
            // emptied. lbCantidad shows 0 because the list was just cleared.
            dgvTramiteCulminacionMasiva.DataSource = null;
            lblCantidadSelec.Visible = false;
            cmbCantidadSelec.Visible = false;
            this.m_ListaTramiteCulmMasiva.Clear();
            this.lbCantidad.Text = m_ListaTramiteCulmMasiva.Count.ToString();
            this.lblSeccionados.Text = "0";
        }

        /// <summary>
        /// Only extraordinary regularization and PTP requests are notified from this button. For
        /// any other type, the click does nothing.
        /// </summary>
        private void btnNotificar_Click(object sender, EventArgs e) {
            if ((int) txtTipoTramite.Tag == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX) //Regularizacion Extraordinaria
            {
                TramitesNotificar();
            }
            else if ((int) txtTipoTramite.Tag == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PTP) //PTP 
            {
                TramitesNotificar();
            }
        }

        #region Metodos

        /// <summary>
        /// Collects the rows of m_ListaTramiteCulmMasiva whose ActivoSe is set, asks for
        /// confirmation, and then notifies them one by one. The loop stops at the first failure,
        /// and the success count covers only the requests before it. The list is reloaded only when
        /// at least one notice went out.
        /// </summary>
        private void TramitesNotificar() {
            List<Tramite> m_listaSeleccionada = new List<Tramite>();
            // The grid's row count guards the method, but the requests notified come from
            // m_ListaTramiteCulmMasiva.
            if (dgvTramiteCulminacionMasiva.RowCount == 0) {
                System.Windows.Forms.MessageBox.Show("No existe registros para Notificar.", "Alerta",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            for (int index = 0; index < this.m_ListaTramiteCulmMasiva.Count; ++index) {
                if (this.m_ListaTramiteCulmMasiva[index].ActivoSe) {
                    // NotifiOpcion is one field, overwritten for each ticked row. After the loop
                    // it holds the letter of the last ticked row in one of these three states, and
                    // that letter is used for every request notified below. A row in any other
                    // state leaves the previous value in place.
                    if (m_ListaTramiteCulmMasiva[index].EstadoActual.Equals("DESISTIDO"))
                        this.NotifiOpcion = "E";
                    else if (m_ListaTramiteCulmMasiva[index].EstadoActual == "ABANDONO")
                        this.NotifiOpcion = "B";
                    else if (m_ListaTramiteCulmMasiva[index].EstadoActual == "DENEGADO")
                        this.NotifiOpcion = "D";
                    m_listaSeleccionada.Add(this.m_ListaTramiteCulmMasiva[index]);
                }
            }

            if (m_listaSeleccionada.Count == 0) {
                System.Windows.Forms.MessageBox.Show("No se ha seleccionado ningún registros para su Notifición.",
                    "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            // With three ticked rows, the prompt reads "¿Está seguro de notificar 3 Expedientes
            // ?". Any answer other than Yes ends the method without changes.
            if(System.Windows.Forms.MessageBox.Show(("¿Está seguro de notificar " + m_listaSeleccionada.Count.ToString()) + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int cont = 0;
                foreach (Tramite l_Tramite in m_listaSeleccionada)
                {
                    // The request is stored in a field rather than a local because
                    // mtd_notificar_out_date reads this.tramiteInmActual, not a parameter. This
                    // assignment must happen before NotificarSine is called.
                    this.tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(l_Tramite.NumeroTramite, false);
                    // A request that can no longer be read stops the whole batch after a message.
                    // Requests already processed stay notified.
                    if (tramiteInmActual != null)
                    {
                        if (this.NotificarSine(this.tramiteInmActual))
                        {
                            cont = cont + 1;
                        }
                        else
                            break;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }
                }

                // The success message and reload happen only when cont > 0. A batch that failed on
                // its first request leaves the list as it was.
                if (cont > 0)
                {
                    System.Windows.Forms.MessageBox.Show(("Se notificaron con exito " + cont.ToString()) + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.CargarTramites();
                }
            }

        }

        /// <summary>
        /// Registers an official notice document for the request and then sends the mailbox notice.
        /// The document type comes from ParametroMaestro and serves as both the document id and the
        /// numbering sequence, and the sumilla comes from NotifiOpcion. If sending returns false,
        /// or anything in the block throws, the method annuls the document and returns false.
        /// </summary>
        private bool NotificarSine(TramiteInm m_tramite) {
            if (m_tramite != null) {
                // l_DocumentoOficial starts as an empty instance so the catch block can call the
                // annul even when registration itself threw; in that case it passes the empty
                // instance's values.
                DocumentoOficial l_DocumentoOficial = new DocumentoOficial();
                try {
                    DocumentoOficial documento = new DocumentoOficial();
                    // FechaActual is called separately for emission date, send date and year, so
                    // each reads the service clock on its own.
                    documento.FechaEmision = Globales.ServicioRemoto.FechaActual();
                    documento.IdDependencia = Globales.DependenciaConfigurada;
                    documento.FechaEnvio = Globales.ServicioRemoto.FechaActual();
                    documento.NumeroTramite = m_tramite.NumeroTramite;
                    documento.IdTipoTramite = m_tramite.IdTipoTramite;
                    documento.Ano = Globales.ServicioRemoto.FechaActual().Year.ToString();
                    documento.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    documento.IdDocRef = null;
                    documento.NroDocRef = null;
                    documento.FechaDocRef = null;
                    // Reads NotifiOpcion, which TramitesNotificar sets before this runs.
                    documento.Sumilla = ObtenerEstadoSullima();
                    documento.Observaciones = "";
                    documento.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;
                    documento.RequisitoAdjunto = "";
                    documento.InicialesDirector = "";
                    documento.Activo = true;

                    string SecuenciaNumero = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                    l_DocumentoOficial = Globales.ServicioRemoto.DocumentoOficialRegistrar5(documento, SecuenciaNumero);

                    // mtd_notificar_out_date works on tramiteInmActual, not on m_tramite. When
                    // called from TramitesNotificar, the two are the same object.
                    if (mtd_notificar_out_date(l_DocumentoOficial.IdDocOficial))
                        return true;
                    else {
                        Globales.ServicioRemoto.DocumentoOficialAnular(l_DocumentoOficial.NumeroDoc,
                            l_DocumentoOficial.IdDocOficial, m_tramite.NumeroTramite);
                        return false;
                    }
                }
                catch (Exception ex) {
                    System.Windows.Forms.MessageBox.Show("Error: " + ex.Message.ToString(), "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Globales.ServicioRemoto.DocumentoOficialAnular(l_DocumentoOficial.NumeroDoc,
                        l_DocumentoOficial.IdDocOficial, m_tramite.NumeroTramite);
                    return false;
                }
            }

            System.Windows.Forms.MessageBox.Show("No existe trámite para su notificación", "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Maps the NotifiOpcion letter to the state word used as the sumilla. For any other
        /// letter, sSumilladaEstado keeps its previous contents, and that value is returned.
        /// </summary>
        private string ObtenerEstadoSullima() {
            switch (NotifiOpcion) {
                case "D":
                    this.sSumilladaEstado = "DENEGADO";
                    break;
                case "B":
                    this.sSumilladaEstado = "ABANDONO";
                    break;
                case "E":
                    this.sSumilladaEstado = "DESISTIDO";
                    break;
            }

            return sSumilladaEstado;
        }

        /// <summary>
        /// Builds and sends the mailbox notice for the request in tramiteInmActual, using text
        /// generated by the service for type 58, 113 or 126. The dictionary must contain the keys
        /// "textohtml", "cuerpo", "cabecera", "fecha", "numdoc" and "sano". If the recipient lookup
        /// does not return code "00", the method returns false without a message, and the caller
        /// then annuls the document.
        /// </summary>
        private bool mtd_notificar_out_date(string iddocumento) {
            Dictionary<string, object> rNotificacionCedulaCambioCalidad =
                new Dictionary<string, object>();
            // One of three service calls fills the dictionary, chosen by request type. The
            // extraordinary-regularization and PTP calls also pass NotifiOpcion, so the generated
            // text follows the outcome chosen in TramitesNotificar.
            if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG) //NotificacionCedulaCCMTemporal
            {
                rNotificacionCedulaCambioCalidad =
                    Globales.ServicioRemoto.NotificacionCedulaCCMTemporal(this.tramiteInmActual.NumeroTramite);
            }
            else if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX) //NotificacionRegExt
            {
                rNotificacionCedulaCambioCalidad =
                    Globales.ServicioRemoto.NotificacionRegExt(NotifiOpcion, this.tramiteInmActual.NumeroTramite);
            }
            else if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PTP) //NotificacionNuevoPTP
            {
                rNotificacionCedulaCambioCalidad =
                    Globales.ServicioRemoto.NotificacionNuevoPTP(NotifiOpcion, this.tramiteInmActual.NumeroTramite);
            }

            ExpedienteT01Out rNotExpediente = new ExpedienteT01Out();

            string sTipoAsunto = "";
            if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG) {
                sTipoAsunto = "NOTIFICACIÓN DE CAMBIO DE CALIDAD MIGRATORIA";
                rNotExpediente = Globales.ServicioRemoto.ConsultarUsuarioSine(this.tramiteInmActual.NumeroTramite,
                    TipoTramiteNot.CambioCalidadMigratoria);
            }
            else if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX) {
                sTipoAsunto = "NOTIFICACIÓN DE REGULARIZACIÓN MIGRATORIA";
                rNotExpediente = Globales.ServicioRemoto.ConsultarUsuarioSine(this.tramiteInmActual.NumeroTramite,
                    TipoTramiteNot.RegularizacionExtra);
            }
            else if (this.tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PTP) {
                sTipoAsunto = "NOTIFICACIÓN DE PERMISO TEMPORAL DE PERMANENCIA";
                rNotExpediente = Globales.ServicioRemoto.ConsultarUsuarioSine(this.tramiteInmActual.NumeroTramite,
                    TipoTramiteNot.NuevoPTP);
            }

            if (rNotExpediente != null && rNotExpediente.resultado.codigo.Equals("00")) {
                CrearNotificacionIn rq = new CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion notificacion = new Entidad.Sine.Entity.Notificacion();

                notificacion.numeroExpediente = this.tramiteInmActual.NumeroTramite;
                // The subject is the bare type phrase, without the request number that
                // NotificarCedula appends.
                notificacion.strAsunto = string.Format(sTipoAsunto + "");

                // Unlike NotificarCedula, every report field here is taken ready-made from the
                // service dictionary, not cut out of HTML.
                notificacion.texto = rNotificacionCedulaCambioCalidad["textohtml"].ToString();
                notificacion.idUsuDestino = rNotExpediente.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = rNotExpediente.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = rNotExpediente.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = rNotExpediente.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = rNotExpediente.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", rNotExpediente.expedienteT01.sNombre,
                    rNotExpediente.expedienteT01.sPaterno, rNotExpediente.expedienteT01.sMaterno);
                notificacion.strContenidoReporte = rNotificacionCedulaCambioCalidad["cuerpo"].ToString();
                notificacion.strTituloReporte = rNotificacionCedulaCambioCalidad["cabecera"].ToString();
                notificacion.strFechaReporte = rNotificacionCedulaCambioCalidad["fecha"].ToString();
                // int.Parse throws FormatException for a non-numeric numdoc or sano. Inside
                // NotificarSine, that exception is caught and the document annulled.
                notificacion.numNotificacion = int.Parse(rNotificacionCedulaCambioCalidad["numdoc"].ToString());
                notificacion.anio = int.Parse(rNotificacionCedulaCambioCalidad["sano"].ToString());

                rq.notificacion = notificacion;
                rq.opcionGuardar = 2;

                // The send always passes TipoTramiteNot.NuevoPTP, whatever request type was
                // matched above.
                CrearNotificacionOut rNotificacion =
                    Globales.ServicioRemoto.CrearNotificacionSine(rq, TipoTramiteNot.NuevoPTP);
                if (rNotificacion != null && rNotificacion.resultado.codigo.Equals("00")) {
                    return true;
                }
                else {
                    System.Windows.Forms.MessageBox.Show("La Notificación no se puede enviar.",
                        "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return false;
        }

        #endregion

        private void DenegadosMenuItem1_Click(object sender, EventArgs e) {
        }
    }
}
