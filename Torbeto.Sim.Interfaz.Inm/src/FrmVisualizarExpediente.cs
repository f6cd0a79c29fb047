/*
 * Fills and handles the requirements grid of the expedient held in m_expediente.
 * FormatearRequisitoTramite walks every row. It colours the row through PintarValidacionesTramite,
 * binds the row's document combo cell to attachment lists fetched from Globales.ServicioRemoto,
 * and uses the row's metadata to set a tooltip and, for one requisite, the bAntecedentePenal flag.
 * Picking a combo entry reaches dgvComboDocumentos_SelectedIndexChanged, which is wired in
 * EditingControlShowing; it writes the entry's bytes to a temporary PDF, opens it and registers an
 * audit record. Clicking a requisite name dispatches on the requisite id to a dialog or report
 * built from that requisite's metadata.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmVisualizarExpediente : Form
    {
        /// <summary>
        /// Formats every row of dgwRequisitoTramite, making several remote calls per row: the
        /// validation lookup, the attachment list, the metadata and sometimes the verification list
        /// and the criminal-record query. The cost therefore grows with the row count.
        /// </summary>
        private void FormatearRequisitoTramite()
        {
            int fila = 0;
            int columna = 0;


            // Each row must carry values in the requisite and detail id columns. The ToString call
            // on a null Value throws before any formatting of that row happens.
            for (fila = 0; fila < dgwRequisitoTramite.Rows.Count; fila++)
            {
                int nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value.ToString());
                PintarValidacionesTramite(fila);
                // Only the column named listaDocumentos is acted on, so the combo work runs once
                // per row when that column exists and not at all otherwise.
                for (columna = 0; columna < dgwRequisitoTramite.Columns.Count; columna++)
                {
                    if (dgwRequisitoTramite.Columns[columna].Name == "listaDocumentos")
                    {
                        DataGridViewComboBoxCell cmbDocumento = dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"] as DataGridViewComboBoxCell;
                        int nIdDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                        List<ExpedienteRevisorDetalle> listaDocumensAdjuntos = Globales.ServicioRemoto.ListaDocRequisitoAdjuntos(nIdDetRequisito);

                        // Trámite types 113 and 126 get a grouped list: requirement documents
                        // under a header with value "0", then verification documents under a
                        // header with value "00". Every other type gets a single list with a
                        // placeholder first.
                        if (m_expediente.nIdTipoTramite == 113)
                        {
                            if (listaDocumensAdjuntos.Count > 0)
                            {
                                ExpedienteRevisorDetalle objItemDocRequi = new ExpedienteRevisorDetalle();
                                objItemDocRequi.nidDetalleAdjunto = "0";
                                objItemDocRequi.sDesDocAdjunto = "--- Requisitos ---";
                                // The header goes in only when there are documents, and always at
                                // index 0. The selection handler ignores index 0, so the header
                                // never opens a file.
                                listaDocumensAdjuntos.Insert(0, objItemDocRequi);
                            }
                            //Group 2
                            List<ExpedienteRevisorDetalle> listaDocumentosVerificacionComplementos = Globales.ServicioRemoto.ListaDocRequisitoAdjuntos_FileReq_FileVeri(nIdDetRequisito);
                            // This second remote list is fetched for the same detail id. Its "00"
                            // header is recognised by the selection handler, which returns early,
                            // so this header can sit mid-list without being opened.
                            if (listaDocumentosVerificacionComplementos.Count > 0)
                            {
                                ExpedienteRevisorDetalle objItemDocVeri = new ExpedienteRevisorDetalle();
                                objItemDocVeri.nidDetalleAdjunto = "00";
                                objItemDocVeri.sDesDocAdjunto = "--- Verificación ---";
                                listaDocumentosVerificacionComplementos.Insert(0, objItemDocVeri);
                            }
                            // Example: two requirement documents and one verification document
                            // give five entries: "--- Requisitos ---", doc, doc, "--- Verificación
                            // ---", doc.
                            listaDocumensAdjuntos.AddRange(listaDocumentosVerificacionComplementos);
                            // The list becomes the cell's DataSource. Values come from
                            // nidDetalleAdjunto and the shown text from sDesDocAdjunto.
                            cmbDocumento.DataSource = listaDocumensAdjuntos;
                            cmbDocumento.ValueMember = "nidDetalleAdjunto";
                            cmbDocumento.DisplayMember = "sDesDocAdjunto";
                        }
                        else if (m_expediente.nIdTipoTramite == 126)
                        {
                            if (listaDocumensAdjuntos.Count > 0)
                            {
                                ExpedienteRevisorDetalle objItemDocRequi = new ExpedienteRevisorDetalle();
                                objItemDocRequi.nidDetalleAdjunto = "0";
                                objItemDocRequi.sDesDocAdjunto = "--- Requisitos ---";
                                listaDocumensAdjuntos.Insert(0, objItemDocRequi);
                            }
                            else if (nIdRequisito == 530)
                            {
                                ExpedienteRevisorDetalle item = new ExpedienteRevisorDetalle();
                                item.xImagenDocumento = GenerarPdfInformacionComplementaria(ctlTramite.Text);
                                item.sDesDocAdjunto = "Documento 1";
                                listaDocumensAdjuntos.Add(item);
                                ExpedienteRevisorDetalle objItemDocRequi = new ExpedienteRevisorDetalle();
                                objItemDocRequi.nidDetalleAdjunto = "0";
                                objItemDocRequi.sDesDocAdjunto = "--- Requisitos ---";
                                // The header is inserted after the generated item, so that item
                                // ends up at index 1, where the selection handler will open it.
                                listaDocumensAdjuntos.Insert(0, objItemDocRequi);
                            }
                            //Group 2
                            List<ExpedienteRevisorDetalle> listaDocumentosVerificacionComplementos = Globales.ServicioRemoto.ListaDocRequisitoAdjuntos_FileReq_FileVeri(nIdDetRequisito);
                            if (listaDocumentosVerificacionComplementos.Count > 0)
                            {
                                ExpedienteRevisorDetalle objItemDocVeri = new ExpedienteRevisorDetalle();
                                objItemDocVeri.nidDetalleAdjunto = "00";
                                objItemDocVeri.sDesDocAdjunto = "--- Verificación ---";
                                listaDocumentosVerificacionComplementos.Insert(0, objItemDocVeri);
                            }
                            listaDocumensAdjuntos.AddRange(listaDocumentosVerificacionComplementos);
                            cmbDocumento.DataSource = listaDocumensAdjuntos;
                            cmbDocumento.ValueMember = "nidDetalleAdjunto";
                            cmbDocumento.DisplayMember = "sDesDocAdjunto";
                        }
                        else
                        {
                            // For other types the placeholder with value "0" is inserted and
                            // selected through Value, so the cell first shows " ..Seleccione.. "
                            // rather than a document.
                            if (listaDocumensAdjuntos.Count > 0)
                            {
                                ExpedienteRevisorDetalle objItemDocRequi = new ExpedienteRevisorDetalle();
                                objItemDocRequi.nidDetalleAdjunto = "0";
                                objItemDocRequi.sDesDocAdjunto = " ..Seleccione.. ";
                                listaDocumensAdjuntos.Insert(0, objItemDocRequi);
                                cmbDocumento.DataSource = listaDocumensAdjuntos;
                                cmbDocumento.ValueMember = "nidDetalleAdjunto";
                                cmbDocumento.DisplayMember = "sDesDocAdjunto";
                                cmbDocumento.Value = listaDocumensAdjuntos[0].nidDetalleAdjunto;
                            }
                            else
                            {
                                // Rows without any attachment lose their combo contents. The
                                // editing cell object is disposed, and the cell's NullValue is
                                // cleared so an empty cell displays nothing.
                                cmbDocumento.Dispose();
                                dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"].Style.NullValue = null;
                                dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"].Dispose();
                            }
                        }

                    }
                }


                // The ids are read again from the row after the column loop. This metadata lookup
                // uses the detail id.
                int nidDetRequisitoTx = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value.ToString());

                EvaluarTramiteInmDetalleMetaData objDetalleMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nidDetRequisitoTx);
                // Rows with no metadata keep only their colour and combo. They get no tooltip and
                // cannot change bAntecedentePenal.
                if (objDetalleMetaData == null)
                    continue;
                if (!string.IsNullOrEmpty(objDetalleMetaData.sDescripcionDetalle))
                {
                    // The metadata description, trimmed, becomes the tooltip of the requisite name
                    // cell.
                    dgwRequisitoTramite.Rows[fila].Cells["nomRequisitoDataGridViewTextBoxColumn"].ToolTipText = objDetalleMetaData.sDescripcionDetalle.Trim();
                }

                // Requisite 146 with a document date triggers a criminal-record lookup.
                // sTextoDeclaracion is split on "@@" and its first piece is sent as the hour; for
                // example, "10:30@@x" gives sHora "10:30". Split always returns at least one
                // element, so index 0 exists whenever the text is not null.
                if (nIdRequisito == 146 && objDetalleMetaData.dFechaDocumento.HasValue)//Antecedentes Penales
                {
                    string[] arrSeparador = objDetalleMetaData.sTextoDeclaracion.Split(new string[] { "@@" }, StringSplitOptions.None);
                    AntecedentesPenales objAntecedentePenal = new AntecedentesPenales();
                    objAntecedentePenal.sNumeroTramite = ctlTramite.Text.Trim();
                    // Rows whose metadata has no document date are skipped above.
                    objAntecedentePenal.dFechaPago = objDetalleMetaData.dFechaDocumento.Value;
                    objAntecedentePenal.sSecuenciaRecibo = objDetalleMetaData.sNumeroDocumento.Trim();
                    objAntecedentePenal.sHora = arrSeparador[0];
                    // The service returns the filled record, which replaces the local one. A null
                    // bPoseeAntecedentes is treated as true. If several rows carry requisite 146,
                    // the last one processed sets the flag.
                    objAntecedentePenal = Globales.ServicioRemoto.MostrarAntecedentePenal(objAntecedentePenal);
                    bAntecedentePenal = (objAntecedentePenal.bPoseeAntecedentes == null ? true : objAntecedentePenal.bPoseeAntecedentes.Value);
                }
            }

        }

        /// <summary>
        /// Colours one row from its validation state. The row is painted yellow first and turns
        /// white only when the service reports a validation id above zero with state "V" or "I".
        /// Rows with no validation, or with any other state, stay yellow.
        /// </summary>
        private void PintarValidacionesTramite(int fila)
        {
            int nIdDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
            int nIdVerifRequi = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdverifExp"].Value);
            int nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);

            ValidacionTramite objValidacion = new ValidacionTramite();
            objValidacion.nIdDetRequisito = nIdDetRequisito;
            objValidacion.nIdverifExp = nIdVerifRequi;
            objValidacion.nIdRequisito = nIdRequisito;
            // The same object is passed by value and by ref, so the service's reply can replace or
            // fill objValidacion; the checks below read that result.
            Globales.ServicioRemoto.ListarValidarTramite(objValidacion, ref objValidacion);

            dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.Yellow;

            if (objValidacion.nidValidacion > 0)
            {
                if (objValidacion.sidEstadoValidacion == "V" || objValidacion.sidEstadoValidacion == "I")
                {
                    dgwRequisitoTramite.Rows[fila].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }


        /// <summary>
        /// The grid reuses its combo editing control across cells. The handler is removed before it
        /// is added so exactly one subscription remains; otherwise each edit would add another and
        /// a single selection would open the document several times.
        /// </summary>
        private void dgwRequisitoTramite_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                DataGridViewComboBoxEditingControl comboBox = e.Control as DataGridViewComboBoxEditingControl;
                comboBox.SelectedIndexChanged -= new EventHandler(dgvComboDocumentos_SelectedIndexChanged);
                comboBox.SelectedIndexChanged += new EventHandler(dgvComboDocumentos_SelectedIndexChanged);
            }
        }


        /// <summary>
        /// Opens the attachment chosen in a document combo. Index 0 (the header or placeholder) is
        /// ignored. The current row's DataBoundItem must be an ExpedienteRevisorDetalle, since it
        /// supplies the requisite id and name used in the file name and audit text.
        /// </summary>
        private void dgvComboDocumentos_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb != null && cmb.SelectedIndex > 0)
            {
                ExpedienteRevisorDetalle exped = (ExpedienteRevisorDetalle)dgwRequisitoTramite.CurrentRow.DataBoundItem;
                String nmbArch = "";
                Boolean controlError = false;
                try
                {
                    ExpedienteRevisorDetalle itemComboSeleccionado = (ExpedienteRevisorDetalle)cmb.SelectedItem;
                    // The "00" verification header carries no document, so selecting it does
                    // nothing.
                    if (itemComboSeleccionado.nidDetalleAdjunto == "00")
                    {
                        return;
                    }
                    // Example: trámite "T-1", requisite 146 and description "Documento 1" give
                    // "T-1 REQ146 Documento 1.pdf" in the temp folder. The same selection always
                    // maps to the same path, so reopening it rewrites that file.
                    nmbArch = m_expediente.sNumeroTramite + " REQ" + exped.nIdRequisito + " " + itemComboSeleccionado.sDesDocAdjunto + ".pdf";
                    byte[] imgdatos = itemComboSeleccionado.xImagenDocumento;

                    String servidorPersonal = System.IO.Path.GetTempPath();
                    nmbArch = System.IO.Path.Combine(servidorPersonal, nmbArch);

                    // controlError is true only while the file is being written. The catch can
                    // then tell a failed write over an existing file from any other error.
                    controlError = true;
                    System.IO.File.WriteAllBytes(nmbArch, imgdatos);
                    controlError = false;
                    // Process.Start with a file path hands it to the program associated with the
                    // PDF extension.
                    System.Diagnostics.Process.Start(nmbArch);


                    #region PISTA_AUDITORIA
                    // The audit entry is registered only after the file has been written and
                    // launched. It is keyed by the trámite number and records the requisite name,
                    // the detail id and the attachment id.
                    AuditoriaOpe objPista = new AuditoriaOpe();
                    objPista.IdAccionOpe = "VERDOCREQ";
                    objPista.ClavePrimaria = m_expediente.sNumeroTramite;
                    objPista.DataAuditar = "Se abrio el documento adjunto del requisito: " + exped.NomRequisito + ", con nIdDetRequisito: " + itemComboSeleccionado.nIdDetRequisito + ", con nidDetalleAdjunto: " + itemComboSeleccionado.nidDetalleAdjunto;
                    objPista.Referencia = null;
                    Globales.ServicioRemoto.AuditoriaOpeOCRRegistrar(objPista, objPista.IdAccionOpe);
                    #endregion

                }
                catch (Exception)
                {
                    // A failed write to an existing file is reported as the document being already
                    // open. Every other failure, including any from Process.Start or the audit
                    // call, is rethrown with its original stack.
                    if (System.IO.File.Exists(nmbArch) && controlError != false)
                    {
                        MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        throw;
                    }
                }



            }
        }

        /// <summary>
        /// Reacts only to clicks in the requisite name column. The detail id and requisite id of
        /// the clicked row pick what is shown.
        /// </summary>
        private void dgwRequisitoTramite_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgwRequisitoTramite.Columns[e.ColumnIndex].Name == "nomRequisitoDataGridViewTextBoxColumn")
            {
                int nidDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[e.RowIndex].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value.ToString());
                int nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[e.RowIndex].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value.ToString());

                // Unlisted requisite ids do nothing. Ids 236 to 238 fall through to a bare break,
                // and 147 and 478 both open the representative.
                switch (nIdRequisito)
                {

                    case 146://Antecedentes penales
                        MostrarAntecedentesPenales(nidDetRequisito);
                        break;

                    case 147://Vigencia poder
                        MostrarRepresentanteLegal(nidDetRequisito);
                        break;

                    case 158://Declaracion renovación
                        MostrarUltimaActividad(nidDetRequisito);
                        break;
                    ///NUMERAL 16.b Informe Escalafonario
                    case 236://Informe Escalafonario                        
                    case 237://Informe Escalafonario 
                    case 238://Informe Escalafonario
                        break;
                    case 478://Vigencia poder representante
                        MostrarRepresentanteLegal(nidDetRequisito);
                        break;
                    ///NUMERAL 16.d comprobante de pago 6%
                    case 233:
                        MostrarTrabajadorDependiente(nidDetRequisito);
                        break;
                    ///NUMERAL 16.e comprobante de pago 1.5%
                    case 234:
                        MostrarTrabajadorIndependiente(nidDetRequisito);
                        break;
                    ///NUMERAL 16.f Declaración Jurada
                    case 235:
                        MostrarDeclaracionJurada(nidDetRequisito);
                        break;
                    case 239://Dni o CE
                        MostrarDNIoCE(nidDetRequisito);
                        break;
                    case 304://Datos del contrato
                        MostrarDatosContrato(nidDetRequisito);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the legal representative only when metadata exists with a positive id. The
        /// representative is found through stage 11 of the trámite. When the link lookup returns a
        /// non-null sVinculo it replaces the one on the loaded record before the read-only
        /// FrmRegAgregado dialog opens.
        /// </summary>
        private void MostrarRepresentanteLegal(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData objDetalleMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (objDetalleMetaData != null && objDetalleMetaData.nidDetalleMetadata > 0)
            {

                ExpedienteRevisor Expe = m_expediente;
                EtapaTramiteInm objEtapaTramiteInm = Globales.ServicioRemoto.EtapaTramiteInmLeer(Expe.sNumeroTramite, 11);

                Agregado objRepresentante = Globales.ServicioRemoto.AgregadoLeer(objEtapaTramiteInm.IdRepresentante);
                if (objRepresentante != null)
                {
                    Agregado objRepresentante2 = Globales.ServicioRemoto.AgregadoLeerVinculo(objEtapaTramiteInm.IdRepresentante, Expe.sNumeroTramite);
                    if (objRepresentante2 != null && objRepresentante2.sVinculo != null)
                    {
                        objRepresentante.sVinculo = objRepresentante2.sVinculo;
                    }
                    FrmRegAgregado Frm = new FrmRegAgregado(objRepresentante, true, "FrmRevisorTramite");
                    Frm.ShowDialog();
                }

            }
        }
        /// <summary>
        /// With valid metadata, fills the declaration report. The activity text is looked up in
        /// Globales.ProfesionMaestro by the metadata's sIdProfesion, the detail text comes from
        /// sTextoDeclaracion, and the report is opened in preview.
        /// </summary>
        private void MostrarUltimaActividad(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData objDetalleMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (objDetalleMetaData != null && objDetalleMetaData.nidDetalleMetadata > 0)
            {
                rptDeclaracionActividades objactividadesDec = new rptDeclaracionActividades();
                objactividadesDec.SetParameterValue("sActividad", Globales.ProfesionMaestro[objDetalleMetaData.sIdProfesion].Descripcion);
                objactividadesDec.SetParameterValue("sDetActividad", objDetalleMetaData.sTextoDeclaracion);

                Torbeto.Sim.Interfaz.Comun.Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, objactividadesDec, this);
            }
        }

        /// <summary>
        /// Passes the detail id and the trimmed trámite number to a modal dialog that loads the
        /// criminal-record data itself.
        /// </summary>
        private void MostrarAntecedentesPenales(int nIdDetRequisito)
        {
            FrmAntecedentesPenales Frm = new FrmAntecedentesPenales(nIdDetRequisito, ctlTramite.Text.Trim());
            Frm.ShowDialog();
        }
        /// <summary>
        /// Modal dialog that receives only the detail id.
        /// </summary>
        private void MostrarTrabajadorDependiente(int nIdDetRequisito)
        {
            FrmTrabajadorDependiente Frm = new FrmTrabajadorDependiente(nIdDetRequisito);
            Frm.ShowDialog();
        }

        /// <summary>
        /// Modal dialog that receives only the detail id.
        /// </summary>
        private void MostrarTrabajadorIndependiente(int nIdDetRequisito)
        {
            FrmTrabajadorIndependiente Frm = new FrmTrabajadorIndependiente(nIdDetRequisito);
            Frm.ShowDialog();
        }


        /// <summary>
        /// Shows the declaration text in a message box, but only when metadata exists with a
        /// positive id and a non-empty text.
        /// </summary>
        private void MostrarDeclaracionJurada(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData objDetalleMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (objDetalleMetaData != null && objDetalleMetaData.nidDetalleMetadata > 0 && !string.IsNullOrEmpty(objDetalleMetaData.sTextoDeclaracion))
            {
                MessageBox.Show("Quien suscribe(representante legal que lo contrata) " + objDetalleMetaData.sTextoDeclaracion + " es generente general", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Here sTextoDeclaracion holds a Guid in text form. The Guid constructor throws
        /// FormatException if the trimmed text is not a valid Guid, and nothing catches it here.
        /// </summary>
        private void MostrarDNIoCE(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData objDetalleMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            if (objDetalleMetaData != null && objDetalleMetaData.nidDetalleMetadata > 0 && !string.IsNullOrEmpty(objDetalleMetaData.sTextoDeclaracion))
            {
                Agregado objAgregado = Globales.ServicioRemoto.AgregadoLeer(new Guid(objDetalleMetaData.sTextoDeclaracion.Trim()));
                if (objAgregado != null)
                {
                    FrmRegAgregado frm = new FrmRegAgregado(objAgregado, true, "FrmRevisorTramite");
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Modal dialog that receives only the detail id.
        /// </summary>
        private void MostrarDatosContrato(int nIdDetRequisito)
        {
            FrmDatosContratoTrabajo Frm = new FrmDatosContratoTrabajo(nIdDetRequisito);
            Frm.ShowDialog();
        }
        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes a byte array to a temporary PDF and opens it. A null array only shows a message,
        /// and any exception is passed to SimException.LanzarError.
        /// </summary>
        private void GeneraDocumento(Byte[] vArchivo)
        {
            try
            {
                if (vArchivo != null)
                {

                    string sCurrentDirectory;
                    string sFileAdjuntarInforme;
                    // The name uses the trámite text plus the current second; for example, "T-1"
                    // at second 7 gives "T-1-7.pdf". Names therefore repeat within a minute's
                    // cycle, which is why an existing file is deleted below.
                    string sTempFolder = ctlTramite.Text + "-" + Convert.ToString(DateTime.Now.Second).ToString();
                    String sFilePath = "";
                    sCurrentDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                    sCurrentDirectory = System.IO.Path.GetTempPath();
                    // GetTempPath returns a path ending in a directory separator, so plain
                    // concatenation yields a valid file path.
                    sFilePath = sCurrentDirectory + sTempFolder + ".pdf";

                    // If the path already exists the old file is deleted before the document is
                    // written and opened.
                    if (System.IO.File.Exists(sFilePath))
                    {
                        System.IO.File.Delete(sFilePath);
                    }
                    {
                        sFileAdjuntarInforme = sFilePath;
                        System.IO.FileStream fileStream;

                        // FileMode.Create creates the file or truncates an existing one. The
                        // stream is closed before the viewer is started so the file is not held
                        // open by this process.
                        fileStream = new System.IO.FileStream(sFileAdjuntarInforme, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

                        fileStream.Write(vArchivo, 0, vArchivo.Length);
                        fileStream.Close();

                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = sFilePath;
                        p.Start();
                        // Close releases only the Process object; the viewer that opened the PDF
                        // keeps running.
                        p.Close();
                    }
                }
                else
                {
                    MessageBox.Show("No se existe el documento adjunto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }



            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);

            }


        }



    }
}
