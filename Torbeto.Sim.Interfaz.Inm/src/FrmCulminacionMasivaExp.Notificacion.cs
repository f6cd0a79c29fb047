/*
 * Handles the notification side of bulk culmination of immigration procedures on this form. It
 * approves and closes a PRP procedure, sends a notice to the SINE electronic mailbox, and issues
 * notification certificates for the rows the user ticked. The status combo handler shows or hides
 * controls according to the procedure type tag and the chosen status, sets xTipo, and empties the
 * grid and the selection list. The notify button sends types 113 and 126 to TramitesNotificar,
 * which loads each ticked procedure into tramiteInmActual and calls NotificarSine to register a
 * document and e-mail the foreigner. The form fields NotifiOpcion, tramiteInmActual, m_etapaActual
 * and sSumilladaEstado pass state between these calls, so the order of calls matters.
 */
namespace Torbeto.Sim.Interfaz.Inm{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Seguridad;
    using Torbeto.Sim.Entidad.Reportes;
    using SineEntity = Torbeto.Sim.Entidad.Sine.Entity;
    using SineService = Torbeto.Sim.Entidad.Sine.Service;

    public partial class FrmCulminacionMasivaExp : Form
    {
        #region Aprobar - Culminarl Tramites

        #region PRP

        /// <summary>
        /// Aprobar, culminar e notificar PRP (Prorroga de Permanencia)
        /// </summary>
        public bool AprobarCulminarPRP(string NumeroTramite, string Estado)
        {
            // Defaults to "SI". It is replaced by the remote parameter only when PRP is selected
            // and at least one row is chosen.
            string snotificar = "SI";
            if (this.cmbTipoTramite.Text == "PRP") //Prorroga de Permanencia
            {
                // lblSeccionados holds the selection count as text, so "0" means nothing is
                // ticked. This guard applies only when the type combo reads "PRP".
                if (this.lblSeccionados.Text == "0")//Validar si se a elegido un Registros
                {
                    MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    // * get parametro si notificar tramite
                    snotificar = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                }      
            }
            // The steps from here run for any value of cmbTipoTramite, in this order: register
            // certificate 56, culminate with state "A", load the stages, finalize the current
            // stage, close the reviewer's file, and record the notification send.
            RegistrarCedula(NumeroTramite, 56, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(NumeroTramite, "A");
            // m_etapaActual is read on the next line, right after CargarEtapas runs for this
            // procedure number. Keep these two calls in this order.
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            // Needs a selected dependency. A null SelectedValue makes ToString throw
            // NullReferenceException.
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");

            // The same code 56 goes to RegistrarCedula above and to the send record below. It also
            // matches the "56" PRP branch in NotificarCedula.
            string Nombre = "PRP_56_CULM_TRAM";
            Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(56, NumeroTramite, Nombre);
            return true;
        }

        #endregion

        /// <summary>
        /// Notificar cédula al buzón electrónico SINE
        /// </summary>
        public bool NotificarCedula(string NumeroTramite, string sestado, string idTipoTramite)
        {
            // The returned dictionary is read under three keys: sParrafo, nNumeroDoc and nAnio. A
            // missing key throws KeyNotFoundException.
            Dictionary<string, object> mensajeBuzon = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(NumeroTramite.Trim(), sestado, "CDN", "");
            string sParrafo = mensajeBuzon["sParrafo"].ToString();
            // Removes the two inline style attributes so that paragraph tags become plain "<p>".
            // The split further down only recognises plain "<p>".
            sParrafo = sParrafo.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

            SineService.ExpedienteT01Out expedienteT01Out = null;
            string sTipoTramite = "";
            // Maps the procedure code to the subject text and the SINE lookup type. Code "58" is
            // tested by its own if, and "57" and "56" by the else-if chain. Any other code leaves
            // expedienteT01Out null, which ends in the error message at the bottom.
            if (idTipoTramite == "55")
            {
                sTipoTramite = "SOLICITUD DE VISA";
                expedienteT01Out = Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite, SineEntity.TipoTramiteNot.ProrrogaPermanencia);
            }
            if (idTipoTramite == "58")
            {
                sTipoTramite = "CAMBIO DE CALIDAD MIGRATORIA";
                expedienteT01Out = Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite, SineEntity.TipoTramiteNot.CambioCalidadMigratoria);
            }
            else if (idTipoTramite == "57")
            {
                sTipoTramite = "PRORROGA DE RESIDENCIA";
                expedienteT01Out = Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite, SineEntity.TipoTramiteNot.ProrrogaResidencia);
            }
            else if (idTipoTramite == "56")
            {
                sTipoTramite = "PRORROGA DE PERMANENCIA";
                expedienteT01Out = Globales.ServicioRemoto.ConsultarUsuarioSine(NumeroTramite, SineEntity.TipoTramiteNot.ProrrogaPermanencia);
            }

            // Blocks the UI thread for one second before the lookup result is checked.
            Thread.Sleep(1000);

            // "00" is the success code checked on SINE responses, here for the user lookup and
            // again below for notification creation.
            if (expedienteT01Out != null && expedienteT01Out.resultado.codigo.Equals("00"))
            {
                SineService.CrearNotificacionIn notificacionIn = new SineService.CrearNotificacionIn();
                SineEntity.Notificacion notificacion = new SineEntity.Notificacion();
                notificacion.numeroExpediente = NumeroTramite;
                // For example, code "56" and procedure 123 give the subject "PRORROGA DE
                // PERMANENCIA N° TRAMITE 123".
                notificacion.strAsunto = string.Format(sTipoTramite + " N° TRAMITE {0}", NumeroTramite);

                // The list of beneficiary persons is filled only for approval ("A"). For other
                // states listaPersonas is left unset.
                if (sestado == "A")
                {
                    notificacion.listaPersonas = new List<SineEntity.PersonaInfo>();
                    // PersonaBeneficiaria is a form field, so each call overwrites what the
                    // previous procedure stored there.
                    PersonaBeneficiaria = Globales.ServicioRemoto.ListarPersonaBeneficiaria(NumeroTramite);
                    int totalPersonas = PersonaBeneficiaria.Rows.Count;
                    int nOrden = 0;
                    for (int i = 0; i < totalPersonas; i++)
                    {
                        nOrden++;
                        SineEntity.PersonaInfo persona = new SineEntity.PersonaInfo();
                        // The order number is 1-based: the first row gets "1", the second "2".
                        persona.nNumOrden = nOrden.ToString();
                        // Columns are read by fixed position: 1 first names, 2 paternal surname, 3
                        // maternal surname, 4 birth date, 11 nationality, 14 document type and 15
                        // document number. A change in the table's column order breaks this
                        // mapping without any error.
                        persona.sPaterno = PersonaBeneficiaria.Rows[i][2].ToString();
                        persona.sMaterno = PersonaBeneficiaria.Rows[i][3].ToString();
                        persona.sNombres = PersonaBeneficiaria.Rows[i][1].ToString();
                        persona.sTipoDoc = PersonaBeneficiaria.Rows[i][14].ToString();
                        persona.sNumeroDoc = PersonaBeneficiaria.Rows[i][15].ToString();
                        persona.sDescripNacionalidad = PersonaBeneficiaria.Rows[i][11].ToString();
                        persona.dFechaNacimiento = PersonaBeneficiaria.Rows[i][4].ToString();
                        notificacion.listaPersonas.Add(persona);
                    }
                }

                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                // Builds the name as "Nombre, Paterno Materno" from the SINE user record.
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", expedienteT01Out.expedienteT01.sNombre, expedienteT01Out.expedienteT01.sPaterno, expedienteT01Out.expedienteT01.sMaterno);
                // texto takes the paragraph straight from the dictionary, not the style-stripped
                // sParrafo.
                notificacion.texto = mensajeBuzon["sParrafo"].ToString();
                // The destination ids come from the SINE user found by the lookup, and the origin
                // and creator ids from nIdUsrActual in the same record.
                notificacion.idUsuDestino = expedienteT01Out.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = expedienteT01Out.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = expedienteT01Out.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = expedienteT01Out.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = expedienteT01Out.expedienteT01.nIdProcesoSine;

                if (sestado == "A")
                {
                    // For approval, the first table block is cut out of the text. The cut runs
                    // from "<TABLE" to the end of the first "TABLE>", and 6 is the length of
                    // "TABLE>". For example, "a<TABLE b>x</TABLE>c" gives inicio 1 and fin 13, so
                    // the result is "a" + "c". If either marker is absent, IndexOf returns -1 and
                    // Substring throws ArgumentOutOfRangeException.
                    int inicioTabla = sParrafo.IndexOf("<TABLE");
                    int finTabla = sParrafo.IndexOf("TABLE>");
                    int largo = sParrafo.Length;
                    string sinTabla = sParrafo.Substring(0, inicioTabla) + sParrafo.Substring(finTabla + 6, largo - (finTabla + 6));
                    // Each double line break becomes two paragraph closings after the table is
                    // removed.
                    sinTabla = sinTabla.Replace("</br></br>", "</p></p>");
                    sParrafo = sinTabla;
                }

                // Splitting on "<p>" makes partes[0] the text before the first paragraph.
                // partes[1] is then used as the title and partes[3] as the date. Fewer than four
                // pieces throws IndexOutOfRangeException.
                string[] partes = sParrafo.Split(new string[] { "<p>" }, StringSplitOptions.None);
                // The date is kept as it was before the "<br/>" replacement, so the exact text can
                // still be found and removed from the body.
                string fechaSinCambio = partes[3];
                partes[3] = partes[3].Replace("<br/>", "\r\n");

                // Builds the body by removing the title and date text from sParrafo, dropping the
                // strong and paragraph tags, turning each "<p>" into a newline, then HTML-decoding
                // entities and trimming.
                notificacion.strContenidoReporte = HttpUtility.HtmlDecode(sParrafo.Replace(partes[1], "").Replace(fechaSinCambio, "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "\n").Trim());
                notificacion.strTituloReporte = HttpUtility.HtmlDecode(partes[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                notificacion.strFechaReporte = HttpUtility.HtmlDecode(partes[3].Replace("<p>", "").Replace("</p>", ""));
                // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for a
                // null value.
                notificacion.numNotificacion = Convert.ToInt32(mensajeBuzon["nNumeroDoc"]);
                notificacion.anio = Convert.ToInt32(mensajeBuzon["nAnio"]);

                notificacionIn.notificacion = notificacion;
                notificacionIn.opcionGuardar = 2;

                // The SINE type for creation is CambioCalidadMigratoria for "58" and
                // ProrrogaPermanencia for "56". Every other code, including "55" and "57", gets
                // ProrrogaResidencia.
                SineService.CrearNotificacionOut notificacionOut = Globales.ServicioRemoto.CrearNotificacionSine(notificacionIn, idTipoTramite == "58" ? SineEntity.TipoTramiteNot.CambioCalidadMigratoria : (idTipoTramite == "56" ? SineEntity.TipoTramiteNot.ProrrogaPermanencia : SineEntity.TipoTramiteNot.ProrrogaResidencia));
                if (notificacionOut != null && notificacionOut.resultado.codigo.Equals("00"))
                {
                    // The e-mail address is read through the form field tramiteInmActual, not
                    // through NumeroTramite. That field must already hold the procedure being
                    // notified.
                    Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteInmActual.IdPersona);

                    // A failed e-mail only shows a warning. The method still returns true once
                    // SINE has accepted the notification.
                    bool correoenviado = EnviarCorreo.EnviarCorreoNotificacion(extranjero.Email);
                    if (!correoenviado)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return true;
                }
                // Shows the SINE message when a response exists, and an empty reason when the call
                // returned null.
                MessageBox.Show("Se presentaron problemas: " + (notificacionOut != null ? notificacionOut.resultado.mensaje : ""), "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            MessageBox.Show("Se presentaron problemas: " + (expedienteT01Out != null ? expedienteT01Out.resultado.mensaje : ""), "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        /// <summary>
        /// Cambio del estado de búsqueda seleccionado
        /// </summary>
        private void cmbEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag must hold a boxed int: a null or other type makes the cast throw. Types 57 and
            // 58 always get the approve button instead of notify.
            if ((int)txtTipoTramite.Tag == 58 || (int)txtTipoTramite.Tag == 57)
            {//57 PRORROGA DE RESIDENCIA, 58 CAMBIO DE CALIDAD MIGRATORIA  
                btnNotificar.Visible = false;
                cmdAprobarEtapa.Visible = true;
            }
            #region SVE
            if ((int)txtTipoTramite.Tag == 113)
            {
                // The first letter of the status text chooses notify mode. D, S, E and B are the
                // same codes TramitesNotificar assigns for denied, theft, withdrawn and abandoned.
                // Empty status text makes Substring throw.
                if (cmbEstado.Text.Substring(0, 1) == "D" || cmbEstado.Text.Substring(0, 1) == "S" || cmbEstado.Text.Substring(0, 1) == "E" || cmbEstado.Text.Substring(0, 1) == "B")
                {
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = true;
                    cmdAprobarEtapa.Visible = false;

                    // The "50 - Los 50 primeros" option sits at index 3 when the list has four
                    // items. It is removed in notify mode and added back in approval mode, so the
                    // list holds three or four items.
                    if (cmbCantidadSelec.Items.Count == 4)
                    {
                        cmbCantidadSelec.Items.RemoveAt(3);
                    }
                    xTipo = 2;
                }
                else if (cmbEstado.Text.Substring(0, 3) == "Pre")
                {
                    // xTipo is set to 1 in the approval branch, 2 in the notify branch and 3 in
                    // the pre-approved branch.
                    xTipo = 3;
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                }
                else
                {
                    label6.Visible = true;
                    cmbEstadoEtapa.Visible = true;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                    if (cmbCantidadSelec.Items.Count == 3)
                    {
                        cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                    }
                    xTipo = 1;
                }
            }
            #endregion
            #region PRP
            // Type 126 gets the same layout rules as type 113 above.
            if ((int)txtTipoTramite.Tag == 126) //PRORROGA de PERMANENCIA
            {
                if (cmbEstado.Text.Substring(0, 1) == "D" || cmbEstado.Text.Substring(0, 1) == "S" || cmbEstado.Text.Substring(0, 1) == "E" || cmbEstado.Text.Substring(0, 1) == "B")
                {
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = true;
                    cmdAprobarEtapa.Visible = false;

                    if (cmbCantidadSelec.Items.Count == 4)
                    {
                        cmbCantidadSelec.Items.RemoveAt(3);
                    }
                    xTipo = 2;
                }
                else if (cmbEstado.Text.Substring(0, 3) == "Pre")
                {
                    xTipo = 3;
                    label6.Visible = false;
                    cmbEstadoEtapa.Visible = false;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                }
                else
                {
                    label6.Visible = true;
                    cmbEstadoEtapa.Visible = true;
                    btnNotificar.Visible = false;
                    cmdAprobarEtapa.Visible = true;
                    if (cmbCantidadSelec.Items.Count == 3)
                    {
                        cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
                    }
                    xTipo = 1;
                }
            } //PRORROGA de PERMANENCIA
            else
            {
                // This else belongs only to the 126 check. It therefore also runs for 113 and adds
                // the fourth option back whenever the list holds three items.
                if (cmbCantidadSelec.Items.Count == 3) cmbCantidadSelec.Items.Add("50 - Los 50 primeros");
            }
            #endregion

            // Compares the whole status text exactly. Any other spelling hides the verify button.
            if (cmbEstado.Text == "Pre-Aprobado") //Mostrar solo en Prorroga de Permanencia.
            {
                btnVerificarDNV.Visible = true;
            }
            else
            {
                btnVerificarDNV.Visible = false;
            }

            //Grilla Trámites a Culminar de forma Masiva.
            dgvTramiteCulminacionMasiva.DataSource = null;
            // Any status change throws away the grid and the selection, so the user must query
            // again before notifying or approving.
            lblCantidadSelec.Visible = false;
            cmbCantidadSelec.Visible = false;


            // Clearing the list and resetting both counters keeps lbCantidad and lblSeccionados in
            // step with the emptied grid.
            m_ListaTramiteCulmMasiva.Clear();
            lbCantidad.Text = m_ListaTramiteCulmMasiva.Count.ToString();
            lblSeccionados.Text = "0";
        }

        private void btnNotificar_Click(object sender, EventArgs e)
        {
            #region SVE
            // Types 113 and 126 share the same notify routine. Any other type tag makes the button
            // do nothing.
            if ((int)txtTipoTramite.Tag == 113)
            {
                TramitesNotificar();            
                return;
            }
            #endregion
            #region PRP
            if ((int)this.txtTipoTramite.Tag == 126) //Prorroga de Permanencia
            {
                TramitesNotificar();
            }
            #endregion
        }

        /// <summary>
        /// Tramtes a Notificar
        /// </summary>
        private void TramitesNotificar()
        {
            List<Tramite> ListaTramiteNotificarMasiva = new List<Tramite>();        
            // The empty check uses the grid's row count, but the loop walks
            // m_ListaTramiteCulmMasiva and keeps only entries with ActivoSe set.
            if (dgvTramiteCulminacionMasiva.RowCount == 0)
            {
                MessageBox.Show("No existe registros para Notificar.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            for (int i = 0; i < m_ListaTramiteCulmMasiva.Count; i++)
            {
                if (m_ListaTramiteCulmMasiva[i].ActivoSe)
                {
                    // NotifiOpcion is one form field, overwritten for each ticked row. After the
                    // loop it holds the code of the last ticked row whose status matched, and
                    // ObtenerEstadoSullima reads it for every document in the batch. A status
                    // outside these four leaves the earlier value in place.
                    if (m_ListaTramiteCulmMasiva[i].EstadoActual.Equals("DESISTIDO"))
                    {
                        NotifiOpcion = "E";
                    }
                    else if (m_ListaTramiteCulmMasiva[i].EstadoActual.Equals("ABANDONO"))
                    {
                        NotifiOpcion = "B";
                    }
                    else if (m_ListaTramiteCulmMasiva[i].EstadoActual.Equals("DENEGADO"))
                    {
                        NotifiOpcion = "D";
                    }
                    else if (m_ListaTramiteCulmMasiva[i].EstadoActual.Equals("SUSTRACCION"))
                    {
                        NotifiOpcion = "S";
                    }
                    ListaTramiteNotificarMasiva.Add(m_ListaTramiteCulmMasiva[i]);
                }
            }

            if (ListaTramiteNotificarMasiva.Count == 0)
            {
                MessageBox.Show("No se ha seleccionado ningún registros para su Notifición.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The confirmation shows how many ticked procedures will be processed. Answering No
            // leaves everything unchanged.
            if (MessageBox.Show("¿Está seguro de notificar " + ListaTramiteNotificarMasiva.Count.ToString() + " Expedientes ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int contNot = 0;
                foreach (Tramite n in ListaTramiteNotificarMasiva)
                {
                    // The result is kept in tramiteInmActual because NotificarCedula reads the
                    // applicant from that field.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(n.NumeroTramite,false);

                    if (tramiteInmActual != null)
                    {
                        // Stops at the first failed notification. Earlier ones stay done, and
                        // contNot counts only the successes.
                        if (!NotificarSine(tramiteInmActual))
                        {
                            break;
                        }
                        contNot += 1;
                    }
                    else
                    {
                        MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                }

                // The procedures are reloaded only when at least one notification succeeded.
                if (contNot > 0)
                {
                    MessageBox.Show("Se notificaron con exito " + contNot.ToString() + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CargarTramites();
                }
            }
        }

        /// <summary>
        /// Notificar Sine [V4]
        /// Fecha modificación: 11/10/2016
        /// </summary>
        private bool NotificarSine(TramiteInm m_tramite)
        {
            if (m_tramite != null)
            {
                // doc is declared outside the try so that the catch can void it. If the failure
                // happens before registration, DocumentoOficialAnular receives the values of this
                // fresh, unregistered object.
                DocumentoOficial doc = new DocumentoOficial();

                try
                {
                    DocumentoOficial ctrDoc = new DocumentoOficial();
                    ctrDoc.FechaEmision = DateTime.Now;
                    ctrDoc.IdDependencia = Globales.DependenciaConfigurada;
                    ctrDoc.FechaEnvio = DateTime.Now;

                    ctrDoc.NumeroTramite = m_tramite.NumeroTramite;
                    ctrDoc.IdTipoTramite = m_tramite.IdTipoTramite;

                    ctrDoc.Ano = DateTime.Now.Year.ToString();

                    // The document type id is read from the master parameter table. The same key
                    // is passed again as the document code to DocumentoOficialRegistrar5.
                    ctrDoc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                    ctrDoc.IdDocRef = null;
                    ctrDoc.NroDocRef = null;
                    ctrDoc.FechaDocRef = null;

                    // The summary text is the status chosen through NotifiOpcion, which
                    // TramitesNotificar set before this call.
                    ctrDoc.Sumilla = ObtenerEstadoSullima();
                    ctrDoc.Observaciones = "";
                    // The recipient is written as "Paterno Materno Nombre", surnames first.
                    ctrDoc.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;

                    ctrDoc.RequisitoAdjunto = "";
                    ctrDoc.InicialesDirector = "";
                    ctrDoc.Activo = true;

                    // m_etapaActual is read on the next line, right after CargarEtapas runs for
                    // this procedure number. Keep that order.
                    CargarEtapas(m_tramite.NumeroTramite);
                    ctrDoc.IdEtapaTramite = m_etapaActual.IdEtapaTramite;

                    string codigoDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                    doc = Globales.ServicioRemoto.DocumentoOficialRegistrar5(ctrDoc, codigoDocumento);

                    // The new document id goes to mtd_notificar_out_date. On false, the document
                    // just registered is voided and false is returned, which stops the batch loop.
                    if (mtd_notificar_out_date(doc.IdDocOficial))
                    {
                        Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);

                        // A failed e-mail only shows a warning. The notification still counts as
                        // successful.
                        bool correoenviado = EnviarCorreo.EnviarCorreoNotificacion(extranjero.Email);

                        if (!correoenviado)
                        {
                            MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        return true;
                    }
                    else
                    {
                        Globales.ServicioRemoto.DocumentoOficialAnular(doc.NumeroDoc, doc.IdDocOficial, m_tramite.NumeroTramite);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is shown to the user and the document is voided. False is
                    // returned, so the batch stops.
                    MessageBox.Show("Error: " + ex.Message.ToString(), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Globales.ServicioRemoto.DocumentoOficialAnular(doc.NumeroDoc, doc.IdDocOficial, m_tramite.NumeroTramite);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No existe trámite para su notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Registers the same notification certificate as NotificarSine, but with an empty summary,
        /// no SINE step and no e-mail. The registration result is discarded, and exceptions go to
        /// SimException.LanzarError before false is returned.
        /// </summary>
        private bool Generar_Cedula_CPP(TramiteInm m_tramite)
        {
            if (m_tramite != null)
            {
                try
                {
                    DocumentoOficial ctrDoc = new DocumentoOficial();
                    ctrDoc.FechaEmision = DateTime.Now;
                    ctrDoc.IdDependencia = Globales.DependenciaConfigurada;
                    ctrDoc.FechaEnvio = DateTime.Now;

                    ctrDoc.NumeroTramite = m_tramite.NumeroTramite;
                    ctrDoc.IdTipoTramite = m_tramite.IdTipoTramite;

                    ctrDoc.Ano = DateTime.Now.Year.ToString();        

                    ctrDoc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                    ctrDoc.IdDocRef = null;
                    ctrDoc.NroDocRef = null;
                    ctrDoc.FechaDocRef = null;

                    ctrDoc.Sumilla = "";
                    ctrDoc.Observaciones = "";
                    ctrDoc.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;

                    ctrDoc.RequisitoAdjunto = "";
                    ctrDoc.InicialesDirector = "";
                    ctrDoc.Activo = true;

                    // m_etapaActual is read on the next line, right after CargarEtapas runs for
                    // this procedure number.
                    CargarEtapas(m_tramite.NumeroTramite);
                    ctrDoc.IdEtapaTramite = m_etapaActual.IdEtapaTramite;

                    string codigoDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                    Globales.ServicioRemoto.DocumentoOficialRegistrar5(ctrDoc, codigoDocumento);              

                    return true;
                    
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    return false;
                }

            }
            else
            {
                MessageBox.Show("No existe trámite para registrar cédula", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Registrar cédula de notificación
        /// </summary>
        private bool Generar_Cedula_PTP(TramiteInm m_tramite)
        {
            // The body matches Generar_Cedula_CPP step for step: empty summary, current stage from
            // CargarEtapas, registration only, and exceptions passed to SimException.LanzarError.
            if (m_tramite != null)
            {
                try
                {
                    DocumentoOficial ctrDoc = new DocumentoOficial();
                    ctrDoc.FechaEmision = DateTime.Now;
                    ctrDoc.IdDependencia = Globales.DependenciaConfigurada;
                    ctrDoc.FechaEnvio = DateTime.Now;

                    ctrDoc.NumeroTramite = m_tramite.NumeroTramite;
                    ctrDoc.IdTipoTramite = m_tramite.IdTipoTramite;

                    ctrDoc.Ano = DateTime.Now.Year.ToString();

                    ctrDoc.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                    ctrDoc.IdDocRef = null;
                    ctrDoc.NroDocRef = null;
                    ctrDoc.FechaDocRef = null;

                    ctrDoc.Sumilla = "";
                    ctrDoc.Observaciones = "";
                    ctrDoc.Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre;

                    ctrDoc.RequisitoAdjunto = "";
                    ctrDoc.InicialesDirector = "";
                    ctrDoc.Activo = true;

                    CargarEtapas(m_tramite.NumeroTramite);
                    ctrDoc.IdEtapaTramite = m_etapaActual.IdEtapaTramite;

                    string codigoDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                    Globales.ServicioRemoto.DocumentoOficialRegistrar5(ctrDoc, codigoDocumento);

                    return true;

                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    return false;
                }

            }
            else
            {
                MessageBox.Show("No existe trámite para registrar cédula", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Obtner Estado que se encuentran las filas seleccionadas
        /// </summary>
        private string ObtenerEstadoSullima()
        {
            // Maps the one-letter code to the status word used as the document summary. An unknown
            // or unset code changes nothing, so the method returns whatever sSumilladaEstado held
            // from an earlier call.
            switch (NotifiOpcion)
            {
                case "D":
                    sSumilladaEstado = "DENEGADO";
                    break;
                case "S":
                    sSumilladaEstado = "SUSTRACCION";
                    break;
                case "B":
                    sSumilladaEstado = "ABANDONO";
                    break;
                case "E":
                    sSumilladaEstado = "DESISTIDO";
                    break;
                default:
                    break;
            }

            // The value is also kept in the form field sSumilladaEstado, which is why an unmatched
            // code reuses the previous word.
            return sSumilladaEstado;
        }
       
        #endregion

    }
}
