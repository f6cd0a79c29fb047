/*
 * Handles requirement review for a vulnerability request: grid rows are coloured by validation
 * state, attached PDFs are paged in axAcroPDF1, and a right-click menu validates, invalidates or
 * observes a requirement. The right-click stores the row index in
 * dgwRequisitoTramite_filaSeleccionada, and every menu handler reads it, so the menu actions rely
 * on that click having happened first. Observing emails the applicant and records the observation
 * through ValidarInvalidarRequisito("O") only after the mail succeeds; the text travels through
 * the sObservacion field. cmdRegistrarEstado_Click closes the review: it checks that every
 * requirement was decided, finalizes the current stage and saves the reviewer's header and detail.
 */
#pragma warning disable 1591
#pragma warning disable 0418
#pragma warning disable 0168

namespace Torbeto.Sim.Interfaz.Inm
{
    using System.Windows.Forms;
    using Torbeto.Sim.Interfaz.Comun;
    using Torbeto.Sim.Entidad;
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;

    public partial class FrmSolicitudVulnerable : Form
    {
        /// <summary>
        /// Colours one grid row from its server-side validation record; fila must be a valid row
        /// index.
        /// </summary>
        private void PintarValidacionesTramite(int fila)
        {
            // The three ids are read from the bound columns by name and identify the requirement
            // whose validation is looked up.
            int nroidReq = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
            int idExp = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdverifExpDataGridViewTextBoxColumn1"].Value);
            int idRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);

            Torbeto.Sim.Entidad.ValidacionTramite validacion = new Torbeto.Sim.Entidad.ValidacionTramite();
            validacion.nIdDetRequisito = nroidReq;
            validacion.nIdverifExp = idExp;
            validacion.nIdRequisito = idRequisito;

            // The same object is passed as input and as the ref output, so afterwards validacion
            // holds the stored record; nidValidacion stays 0 when none exists.
            Globales.ServicioRemoto.ListarValidarTramite(validacion, ref validacion);

            // PINTAMOS Y REVISAMOS QUE EL REQUISITO NO ESTE VALIDADO
            dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.White;
            // Only cell 0 is coloured: red for "I", green for "V", orange for "O". A row with no
            // record, or in any other state, becomes editable again.
            if (validacion.nidValidacion > 0 && validacion.sidEstadoValidacion == "I")
            {
                dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.White;
                dgwRequisitoTramite.Rows[fila].Cells[0].Style.BackColor = Color.Red;
            }
            else if (validacion.nidValidacion > 0 && validacion.sidEstadoValidacion == "V")
            {
                dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.White;
                dgwRequisitoTramite.Rows[fila].Cells[0].Style.BackColor = Color.Green;
            }
            else if (validacion.nidValidacion > 0 && validacion.sidEstadoValidacion == "O")
            {
                dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.White;
                dgwRequisitoTramite.Rows[fila].Cells[0].Style.BackColor = Color.Orange;
                // An observed requirement is locked; the right-click handler also refuses to open
                // the menu for such rows.
                dgwRequisitoTramite.Rows[fila].ReadOnly = true;
            }
            else
            {
                dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.White;
                dgwRequisitoTramite.Rows[fila].ReadOnly = false;
            }

            // Requirements 621 and 620 are always hidden. cmdRegistrarEstado_Click validates them
            // automatically when it closes the review.
            if (idRequisito == 621 || idRequisito == 620)
            {
                dgwRequisitoTramite.Rows[fila].Visible = false;
            }
        }

        /// <summary>
        /// Opens the validation menu on a right-click over a data row; header clicks give RowIndex
        /// -1 and are ignored.
        /// </summary>
        private void dgwRequisitoTramite_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex > -1)
                {
                    //buscando si hay registro de requisitos
                    
                    Expediente EXPEDIENTE = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteSimple(lblNroTramite.Text.Trim());
                    Tramite m_Tramite = Globales.ServicioRemoto.TramiteLeer(lblNroTramite.Text.Trim());
                    List<DetalleExpediente> detalleexpediente = null;
                    if (EXPEDIENTE != null)
                    {
                        detalleexpediente = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(EXPEDIENTE.NumeroExpediente);                       
                    }
                    
                    // The condition reads as (detail list non-empty) OR (vulnerable record found),
                    // so either one is enough to allow the menu.
                    var objeVulx = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramiteVulnerSimple(lblNroTramite.Text.Trim());

                    if (detalleexpediente != null && detalleexpediente.Count > 0 || objeVulx != null)
                    {
                        if (!dgwRequisitoTramite.ReadOnly)
                        {
                            // Selecting the row and storing its index here is what the menu
                            // handlers later use to find the requirement they act on.
                            dgwRequisitoTramite.Rows[e.RowIndex].Selected = true;
                            dgwRequisitoTramite_filaSeleccionada = e.RowIndex;
                            Torbeto.Sim.Entidad.ExpedienteRevisorDetalle dato = (Torbeto.Sim.Entidad.ExpedienteRevisorDetalle)dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].DataBoundItem;
                            // The menu is withheld for read-only rows and for requirements already
                            // observed ("O").
                            if (dgwRequisitoTramite.Rows[e.RowIndex].ReadOnly == false && dato.sIdEstadoValidacion != "O")
                                contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a row is entered, loads the documents of that requirement into
        /// listaDocumentosPorReq, shows the first one and sets the paging buttons.
        /// </summary>
        private void dgwRequisitoTramite_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

            if (dgwRequisitoTramite.Rows.Count > 0 && dgwRequisitoTramite.Rows[e.RowIndex] != null)
            {
                ExpedienteRevisorDetalle dato = (ExpedienteRevisorDetalle)dgwRequisitoTramite.Rows[e.RowIndex].DataBoundItem;
                // The counter label is reset first so it reads 0 until the final count is known.
                listaDocumentosPorReq.Clear();
                lblCantidadDocumentos.Text = "0";
                if (listaDocumentos2.Count > 0)
                {

                    // Stops at the first entry of listaDocumentos2 with the same nIdDetRequisito.
                    // Each non-matching entry seen before it blanks the viewer and the data label.
                    foreach (ExpedienteRevisorDetalle row in listaDocumentos2)
                    {
                        if (row.nIdDetRequisito == dato.nIdDetRequisito)
                        {
                            // Requirement 195 is the only one whose documents are fetched from the
                            // server as a list. The paging counters start at document 1, list
                            // index 0, out of nFin.
                            if (dato.nIdRequisito == 195)
                            {
                                listaDocumentosPorReq = Globales.ServicioRemoto.ListaDocRequisitoAdjuntos(row.nIdDetRequisito);
                                if (listaDocumentosPorReq.Count > 0)
                                {
                                    nFin = listaDocumentosPorReq.Count;
                                    nInicio = 1;
                                    nSeleccion = 0;
                                }

                                lblDatosReq.Text = "Ninguno.";

                                break;
                            }
                            else
                            {
                                if (row.nIdCitaRequisito != 0 || row.nIdCitaRequisito != null)
                                {
                                    CitaRequisitoRegExt objCitaReqRegExt = new CitaRequisitoRegExt();

                                    // Requirements 150, 149, 210, 140 and 346 show the document
                                    // type and number from the appointment data; 345 shows the
                                    // address; any other shows "Ninguno.".
                                    if (dato.nIdRequisito == 150 || dato.nIdRequisito == 149 || dato.nIdRequisito == 210 || dato.nIdRequisito == 140 || dato.nIdRequisito == 346)
                                    {
                                        objCitaReqRegExt = Globales.ServicioRemoto.RequisitosCitaRegExtReqxIdCitaReq(row.nIdCitaRequisito);
                                        lblDatosReq.Text = "Tipo Doc.: " + objCitaReqRegExt.sIdTipoDocumento + " Num. Doc: " + objCitaReqRegExt.sNumeroDocumento;
                                    }
                                    else if(dato.nIdRequisito == 345)
                                    {
                                        objCitaReqRegExt = Globales.ServicioRemoto.RequisitosCitaRegExtReqxIdCitaReq(row.nIdCitaRequisito);
                                        lblDatosReq.Text = "Dirección: " + objCitaReqRegExt.sDireccion;
                                    }
                                    else
                                        lblDatosReq.Text = "Ninguno.";
                                }

                                // For every requirement except 195, the matched entry itself is
                                // the only document shown.
                                listaDocumentosPorReq.Add(row);

                                break;
                            }
                        }
                        else
                        {
                            axAcroPDF1.LoadFile("Empty");
                            lblDatosReq.Text = "Ninguno.";
                        }

                    }

                    if (listaDocumentosPorReq.Count > 0)
                    {
                        // Only the first document is rendered; the Atrás and Siguiente buttons
                        // page through the rest.
                        foreach (ExpedienteRevisorDetalle row in listaDocumentosPorReq)
                        {
                            GeneradorPDfVisor(row.xImagenDocumento);
                            break;
                        }
                    }
                    else
                    {
                        lblCantidadDocumentos.Text = "0";
                        lblDescripcionDocum.Text = "  Ning.Docume.";
                        btnAtras.Enabled = false;
                        btnSiguiente.Enabled = false;
                    }

                    // With one document both buttons are off. With more, only Siguiente starts
                    // enabled, because the view begins at the first document.
                    if (listaDocumentosPorReq.Count == 1)
                    {
                        lblDescripcionDocum.Text = "  Documento 1";
                        btnAtras.Enabled = false;
                        btnSiguiente.Enabled = false;
                    }

                    else if (listaDocumentosPorReq.Count > 1)
                    {
                        lblDescripcionDocum.Text = "  Documento 1";
                        btnAtras.Enabled = false;
                        btnSiguiente.Enabled = true;
                    }
                }
                // The label always ends with the final list size, including 0 when
                // listaDocumentos2 is empty.
                lblCantidadDocumentos.Text = listaDocumentosPorReq.Count.ToString();
            }
        }

        /// <summary>
        /// Writes the bytes to a new file with a random name and a .pdf extension in the temp
        /// folder, then points the viewer at it. Each document therefore gets its own path.
        /// </summary>
        private void GeneradorPDfVisor(byte[] xDoc)
        {
            string rutaArchivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pdf");
            File.WriteAllBytes(rutaArchivo, xDoc);
            axAcroPDF1.src = rutaArchivo;
        }

        /// <summary>
        /// Steps back one document. nSeleccion is the 0-based list index and nInicio the 1-based
        /// number on the label.
        /// </summary>
        private void btnAtras_Click(object sender, EventArgs e)
        {
            if (nInicio <= nFin)
            {
                nSeleccion -= 1;
                GeneradorPDfVisor(listaDocumentosPorReq[nSeleccion].xImagenDocumento);
                nInicio -= 1;
                lblDescripcionDocum.Text = "  Documento " + nInicio;

                // Trace with 3 documents, viewing document 3: the first click gives nSeleccion 1,
                // nInicio 2 and both buttons on. The second click gives 0 and 1; this branch
                // disables Siguiente, but the nSeleccion check below then sets Atrás off and
                // Siguiente on.
                if (nInicio == 1)
                {
                    btnAtras.Enabled = true;
                    btnSiguiente.Enabled = false;
                }
                else
                {
                    btnAtras.Enabled = true;
                    btnSiguiente.Enabled = true;
                }

                // Runs after the branch above and overrides it at the first document, so Atrás can
                // never step below index 0.
                if (nSeleccion <= 0)
                {
                    btnAtras.Enabled = false;
                    btnSiguiente.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Steps forward one document. Trace with 3 documents from the start: 0/1 becomes 1/2 with
        /// both buttons on, then 2/3, where nInicio equals Count and Siguiente is disabled.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            if (nInicio <= nFin)
            {
                nSeleccion++;
                GeneradorPDfVisor(listaDocumentosPorReq[nSeleccion].xImagenDocumento);

                nInicio++;
                lblDescripcionDocum.Text = "  Documento " + nInicio;

                if (nInicio == listaDocumentosPorReq.Count)
                {
                    btnAtras.Enabled = true;
                    btnSiguiente.Enabled = false;
                }
                else
                {
                    btnAtras.Enabled = true;
                    btnSiguiente.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the validation-record dialog modally for the row stored at the last right-click.
        /// </summary>
        private void RegistrarValidacionMenuItem_Click(object sender, EventArgs e)
        {
            int nroidReq = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
            int idExp = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdverifExpDataGridViewTextBoxColumn1"].Value);
            int idReq = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);
            string nroTramite = lblNroTramite.Text;

            FrmValidacionTramite validacion = new FrmValidacionTramite(nroidReq, idExp, idReq, nroTramite);

            validacion.ShowDialog();
        }

        private void ValidarReqMenuItem_Click(object sender, EventArgs e)
        {
            ValidarInvalidarRequisito("V");
        }

        private void InvalidarReqMenuItem_Click(object sender, EventArgs e)
        {
            ValidarInvalidarRequisito("I");
        }

        /// <summary>
        /// Sets the selected requirement's validation state to estado ("V", "I" or "O"), but only
        /// while the procedure's current state is "P"; otherwise only a warning is shown.
        /// </summary>
        private void ValidarInvalidarRequisito(string estado)
        {
            // REVISAMOS QUE EL TRAMITE SIGA EN PROCESO
            Torbeto.Sim.Entidad.TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNroTramite.Text, false);

            if (tramiteInm.EstadoActual == "P")
            {
                Torbeto.Sim.Entidad.ValidacionTramite validacion = new Torbeto.Sim.Entidad.ValidacionTramite();
                validacion.nIdDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                validacion.nIdverifExp = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdverifExpDataGridViewTextBoxColumn1"].Value);
                validacion.nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);

                Globales.ServicioRemoto.ListarValidarTramite(validacion, ref validacion);

                try
                {
                    // SI EL IDVALIDACION ESTA EN 0, AGREGAMOS
                    if (validacion.nidValidacion == 0)
                    {
                        Torbeto.Sim.Entidad.ValidarTramiteInm vali = new Torbeto.Sim.Entidad.ValidarTramiteInm();
                        vali.nidValidacion = validacion.nidValidacion;
                        vali.nIdDetRequisito = validacion.nIdDetRequisito;
                        vali.nIdverifExp = validacion.nIdverifExp;
                        vali.nIdRequisito = validacion.nIdRequisito;
                        vali.dFechaValidacion = Globales.ServicioRemoto.FechaActual();
                        vali.sNumeroTramite = lblNroTramite.Text;
                        vali.sidEstadoValidacion = "N";

                        Globales.ServicioRemoto.RegistrarValidacionTramite(vali, null, null);
                        Globales.ServicioRemoto.ListarValidarTramite(validacion, ref validacion);
                    }
                    // si presiona el boton de Observar Requisito valida y observa... los requisitos de manera individual
                    if (estado == "O")
                    {
                        // The observation text comes from the sObservacion field, which
                        // observarRequisitoToolStripMenuItem_Click sets before calling with "O".
                        validacion.desSustento = sObservacion;
                        validacion.sNumeroTramite = lblNroTramite.Text;
                        int resultado = Globales.ServicioRemoto.RegistrarRequisitoObservadoInm(validacion);

                        // The state becomes "O" and the request goes back to "N" only when the
                        // observation insert returns a positive result.
                        if (resultado > 0)
                        {
                            Globales.ServicioRemoto.ValidarInvalidarTramite(validacion.nidValidacion, estado);

                            Globales.ServicioRemoto.ActualizarEstadoSolicitud(lblNroTramite.Text, "N");
                        }
                        else
                        {
                            MessageBox.Show("La observación no se pudo registrar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        Globales.ServicioRemoto.ValidarInvalidarTramite(validacion.nidValidacion, estado);
                    }

                    // The grid is reformatted and the selection cleared after each change.
                    FormatearRequisitoTramite();
                    dgwRequisitoTramite.ClearSelection();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                MessageBox.Show("El estado de Tramite ya no lo permite.", "Validación Trámite", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Observes the selected requirement: asks for the observation text, emails the applicant,
        /// and only after a successful send marks the requirement observed.
        /// </summary>
        private void observarRequisitoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // revisamos que el req no sea Ficha de Cita.
            if (Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value) == 478 
                || Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value) == 621
                || Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value) == 619
                || Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value) == 2)
            {
                MessageBox.Show("El requisito no puede ser observado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Cleared first so that a cancelled dialog leaves no earlier text behind.
            sObservacion = "";
            FrmSolicitudVulnerableObservacion frm = new FrmSolicitudVulnerableObservacion();
            frm.txtTramite.Text = m_expediente.sNumeroTramite;
            frm.xTipoMensaje = 0;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                sObservacion = frm.txtObservacion.Text;

                // The subject line covers both kinds of request. The HTML body embeds the
                // procedure number and the entered observation.
                string asunto = "SOLICITUD DE ACREDITACIÓN DE VULNERABILIDAD PARA CAMBIO DE CALIDAD OBSERVADO // " +
                                "SOLICITUD DE ACREDITACIÓN DE VULNERABILIDAD PARA PRORROGA DE RESIDENCIA OBSERVADO";

                string observacion = "Estimado(a) Ciudadano(a): <br/><br/>" +
                                     "Tengo el agrado de dirigirme a usted, para saludarlo(a) cordialmente y a la vez informarle que después de realizar la revisión y/o análisis de la documentación presentada, su solicitud N°" + m_expediente.sNumeroTramite + " cuenta con requisitos observados los cuales debera subsanar según las siguientes indicaciones:." +
                                     "<br/><br/>" + "-" + sObservacion + "<br/><br/>" +
                                     "En tal sentido, en cumplimiento de la Ley N° 27444, Ley del Procedimiento Administrativo General, sírvase a <strong>Subsanar</strong> su solicitud en un plazo máximo de dos (2) días hábiles, a través de nuestra agencia virtual https://portal.example/agencia-virtual/identidad. " +
                                     "<br/><br/>Reciba nuestro cordial saludo." +
                                     "<br/><br/><br/>Atentamente,<br/>Oficina Central de Trámites" +
                                     "<br/><br/>" +
                                     "IMPORTANTE: Este correo es informativo, favor no responder a esta dirección de correo, ya que no se encuentra habilitada para recibir mensajes.";
                if (personaVuln != null)
                {
                    // A missing or empty email stops the flow with a message, and nothing is
                    // recorded.
                    if ((personaVuln.sEmail != null) && (personaVuln.sEmail != ""))
                    {
                        if (!ValidarCorreo(personaVuln.sEmail))
                        {
                            MessageBox.Show("El Correo Electrónico es inválido: " + personaVuln.sEmail, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                        else
                        {
                            string email_resultado = Globales.ServicioRemoto.EnvioCorreoInm(personaVuln.sEmail, observacion, asunto, m_expediente.sNumeroTramite, 129, null, "");

                            // An empty string from EnvioCorreoInm is taken as success. Only then
                            // is the requirement marked "O" and its row locked.
                            if (email_resultado.Equals(""))
                            {
                                ValidarInvalidarRequisito("O");
                                dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].ReadOnly = true;
                                MessageBox.Show("Correo Electrónico enviado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else
                            {
                                MessageBox.Show("No pudo enviar el correo electrónico al Correo Electrónico " + personaVuln.sEmail + ".", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        
                    }else
                    {
                        MessageBox.Show("No registra Correo Elecrónico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("No se pudo encontrar a la persona.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private bool ValidarCorreo(string email)
        {
            string expresion = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (Regex.IsMatch(email, expresion))
            {
                if (Regex.Replace(email, expresion, String.Empty).Length == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Only when m_expediente.sEstado is "R" does the checkbox set or clear column 0 on every
        /// row; in any other state it changes nothing.
        /// </summary>
        private void chkTodoRequisito_CheckedChanged(object sender, EventArgs e)
        {
            if (m_expediente.sEstado == "R")
            {
                foreach (DataGridViewRow row in dgwRequisitoTramite.Rows)
                {
                    if (chkTodoRequisito.Checked == true)
                    {
                        row.Cells[0].Value = true;
                    }
                    else
                    {
                        row.Cells[0].Value = false;
                    }
                }
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes the review. It applies when xTipo is 0 or 2; when xTipo is 1 it only names an
        /// observed requirement and stops. Any exception ends up in a message box.
        /// </summary>
        private void cmdRegistrarEstado_Click(object sender, EventArgs e)
        {
            try
            {
                if (xTipo == 0 || xTipo == 2)
                {
                    if (m_expediente != null)
                    {
                        // The list is the grid's own data source, so the edits made further down
                        // change the same objects the grid shows.
                        m_ListaRequsitos = (List<ExpedienteRevisorDetalle>)dgwRequisitoTramite.DataSource;
                        foreach (var requisito in m_ListaRequsitos)
                        {
                            // MUESTRE UN MENSAJE DE ERROR CUANDO ESTEN TODOS LOS REQUISITOS NO MARCADOS

                            if (requisito.AproboRevisor == false && requisito.bObligatorio == true && requisito.bPresentado == true)
                            {
                                if (requisito.sObservacion == "" || requisito.sObservacion == null)
                                {
                                    MessageBox.Show("El requisito. " + requisito.NomRequisito + " \r No está marcado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            if (requisito.AproboRevisor == false && requisito.bPresentado == true)
                            {
                                if (requisito.sObservacion == "" || requisito.sObservacion == null)
                                {
                                    MessageBox.Show("El requisito. " + requisito.NomRequisito + " \r No está marcado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            // The hidden requirements 621 and 620 with no state are given a "V"
                            // record automatically, but only if none exists on the server.
                            if (requisito.nIdRequisito == 621 || requisito.nIdRequisito == 620)
                            {
                                if (requisito.sIdEstadoValidacion == null)
                                {
                                    Torbeto.Sim.Entidad.ValidacionTramite validacion = new Torbeto.Sim.Entidad.ValidacionTramite();
                                    validacion.nIdDetRequisito = requisito.nIdDetRequisito;
                                    validacion.nIdverifExp = requisito.nIdverifExp;
                                    validacion.nIdRequisito = requisito.nIdRequisito;

                                    Globales.ServicioRemoto.ListarValidarTramite(validacion, ref validacion);
                                    if (validacion.nidValidacion == 0)
                                    {
                                        Torbeto.Sim.Entidad.ValidarTramiteInm vali = new Torbeto.Sim.Entidad.ValidarTramiteInm();
                                        vali.nidValidacion = validacion.nidValidacion;
                                        vali.nIdDetRequisito = validacion.nIdDetRequisito;
                                        vali.nIdverifExp = validacion.nIdverifExp;
                                        vali.nIdRequisito = validacion.nIdRequisito;
                                        vali.dFechaValidacion = Globales.ServicioRemoto.FechaActual();
                                        vali.sNumeroTramite = lblNroTramite.Text;
                                        vali.sidEstadoValidacion = "V";

                                        Globales.ServicioRemoto.RegistrarValidacionTramite(vali, null, null);
                                    }
                                }
                            }
                        }

                        // ANTES DE FINALIZAR.. CONSULTAMOS PARA VERIFICAR QUE TODOS LOS REQUISITOS ESTEN VALIDADOS...

                        List<ExpedienteRevisorDetalle> validaReqNovalidadosRevisor = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);
                        // Rechecks against the server: every requirement must now be "V", "I" or
                        // "O", and the first that is not is named and stops the process.
                        foreach (var requisitoX in validaReqNovalidadosRevisor)
                        {
                            if (requisitoX.sIdEstadoValidacion != "V" && requisitoX.sIdEstadoValidacion != "I" && requisitoX.sIdEstadoValidacion != "O")
                            {
                                MessageBox.Show("El requisito. " + requisitoX.NomRequisito + " \r No está validado o invalidado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // CONFIRMACION DE QUE LOS REQUISITOS SE REVISARON
                        if (MessageBox.Show(" Los requisitos fueron revisados, ¿ Ud. continuará ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) return;

                        // j runs alongside the foreach, so m_ListaRequsitos[j] is the same item as
                        // rowi.
                        var j = 0;
                        foreach (ExpedienteRevisorDetalle rowi in m_ListaRequsitos)
                        {
                            // Unapproved requirements that are mandatory or were presented are
                            // saved as not presented, and every row is saved with opcion 2.
                            if (rowi.AproboRevisor == false && rowi.bObligatorio == true)
                            {
                                m_ListaRequsitos[j].bPresentado = false;
                            }
                            if (rowi.AproboRevisor == false && rowi.bPresentado == true)
                            {
                                m_ListaRequsitos[j].bPresentado = false;
                            }
                            m_ListaRequsitos[j].opcion = 2;
                            j++;
                        }
                        Expediente objExpediente = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(lblNroTramite.Text);
                        // Only the first detail of the procedure's file is checked; without one,
                        // nothing is saved.
                        DetalleExpediente detaExpediente = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(objExpediente.NumeroExpediente).FirstOrDefault();
                        if (detaExpediente != null)
                        {
                            Torbeto.Sim.Entidad.TramiteInm m_tramiteInm = new Torbeto.Sim.Entidad.TramiteInm();
                            m_tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(objExpediente.NumeroTramite, false);
                            if (m_expediente != null)
                            {
                                try
                                {
                                    // A file already in state "A" skips everything below, so a
                                    // review that was closed before is not saved twice.
                                    if (m_expediente.sEstado != "A")
                                    {
                                        var etapa = EtapaActual(m_tramiteInm);
                                        if (etapa == null)
                                        {
                                            MessageBox.Show("La solicitud no tiene etapas por Registradas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }

                                        // The stage is finalized only while it is stage 46 and
                                        // still in state "I". The request then moves to state "E";
                                        // any other stage stops the process before anything is
                                        // saved.
                                        if (etapa.IdEtapa == 46 && etapa.Estado == "I")
                                        {
                                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(etapa);
                                            Globales.ServicioRemoto.ActualizarEstadoSolicitud(lblNroTramite.Text, "E");
                                        }
                                        else
                                        {
                                            MessageBox.Show("La solicitud no se encuentra en la etapa correcta.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }

                                        // The header is marked "A" with opcion 7 and saved first;
                                        // the detail rows are saved after it.
                                        m_expediente.DFechaCance = Globales.ServicioRemoto.FechaActual();
                                        m_expediente.sEstado = "A";
                                        m_expediente.opcion = 7;
                                        Globales.ServicioRemoto.ExpedienteAgregarRevisor(m_expediente, out idRowRevisor);          // Registrar cabecera de Requisito del Revisor
                                        Globales.ServicioRemoto.ExpedienteAgregarRevisorDetalle(m_ListaRequsitos);                    // Registrar Detalle de Requisitos del Revisor
                                        CargarTramite();
                                        // vuelvo a cargar.....
                                        List<SolicitudVulnerable> listaSolicitud = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(new SolicitudVulnerable() { sDependencia = Globales.DependenciaConfigurada, sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud });
                                        if (listaSolicitud.Count > 0)
                                        {
                                            solicitudVulnerabilidad = listaSolicitud[0];
                                        }
                                        CargarEtapaActual();
                                        tbcReguMigra.SelectedIndex = 3;
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("No se encontro el detalle del registro para su procesamiento.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("No se encontro registro para su procesamiento.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (xTipo == 1)
                {
                    List<Torbeto.Sim.Entidad.ExpedienteRevisorDetalle> listaDocumentosObservados = new List<Torbeto.Sim.Entidad.ExpedienteRevisorDetalle>();
                    listaDocumentosObservados = Globales.ServicioRemoto.ListaDeRequisitosPorTramiteParaRevisor(m_expediente.nIdverifExp);

                    // When no requirement is "O", reqObservado is null and reading it throws; the
                    // outer catch then shows the exception message.
                    var reqObservado = listaDocumentosObservados.FirstOrDefault(i => i.sIdEstadoValidacion == "O");
                    MessageBox.Show("Usted tiene un requisito: " + reqObservado.NomRequisito + " observado no puede culminar la Revisión.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #region Metodos

        /// <summary>
        /// Busca en la lista de etapas del trámite la etapa activa
        /// </summary>
        /// <param name="m_tramiteInm"></param>
        /// <returns></returns>
        public EtapaTramiteInm EtapaActual(TramiteInm m_tramiteInm)
        {
            try
            {
                EtapaTramiteInm EtapaActual = null;
                List<EtapaTramiteInm> ListaEtapas = new List<EtapaTramiteInm>();
                ListaEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite);

                if (ListaEtapas.Count > 0)
                {
                    //logica para obtener la etapa actual del Tramite

                    foreach (EtapaTramiteInm etapa_tramite in ListaEtapas)
                    {
                        if (etapa_tramite.Estado == "I")
                        {
                            EtapaActual = etapa_tramite;
                            break;
                        }
                        // Runs on every pass that does not break, so after a full loop with no "I"
                        // stage the last element remains.
                        EtapaActual = ListaEtapas[ListaEtapas.Count - 1];
                    }
                }
                return EtapaActual;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                return null;
            }

        }

        #endregion
    }
}
