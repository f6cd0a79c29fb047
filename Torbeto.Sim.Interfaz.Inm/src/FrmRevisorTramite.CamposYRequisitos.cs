/*
 * Keeps the reviewer screen's shared state and runs its requirement grid: filling it, opening
 * attached documents, showing each requirement's detail, and validating or invalidating
 * requirements. Load calls ListarOrganigrama, DenegarExpVencPlazoLimSubsa and the date-search
 * handler, in that order. For the selected case (m_expediente, the current row of
 * dgwTramitesAsignados and lblNroTramite), FormatearRequisitoTramite fills each requirement row's
 * document combo and reads the criminal-record state. A click on a requirement name opens a viewer
 * chosen by requirement id, and picking a document in a combo writes it to the temp folder and
 * opens it. A right click stores the row index in dgwRequisitoTramite_filaSeleccionada, and the
 * context-menu handlers read that index to validate, invalidate or register a requirement once the
 * case is confirmed to be in state "P".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Reportes;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;

namespace Torbeto.Sim.Interfaz.Inm
{
    // Fields the reviewer screen's handlers share, and its requirement-grid and background-check handlers.
    public partial class FrmRevisorTramite
    {
        /// <summary>
        /// Only builds the designer controls; the case lists are filled later, starting from Load.
        /// </summary>
        public FrmRevisorTramite()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cases shown in the assigned grid. ListarTramitesParaVerificador replaces a null list
        /// with an empty one before filtering.
        /// </summary>
        private List<ExpedienteRevisor> m_ExpedientesRev = new List<ExpedienteRevisor>();
        private List<ExpedienteRevisor> m_ExpedientesRevAlt = new List<ExpedienteRevisor>();
        /// <summary>
        /// The case under review. esVerificarAntecedenteMercosur, smi_agregar_Click,
        /// validarNombresViajeroTramite, mostrarReporteAntecedentesInm and the grid's right-click
        /// menu read it, so it must be set before they run.
        /// </summary>
        private ExpedienteRevisor m_expediente;
        private ExpedienteRevisorDetalle m_expedienteDet;
        private List<ExpedienteRevisorDetalle> m_ListaRequsitos = new List<ExpedienteRevisorDetalle>();
        private List<EtapaTramiteInm> m_listaEtapaTramite;
        private EtapaTramiteInm etapaActual;
        private DocumentoOficial m_DocumentoOficios;
        private DocumentoOficial m_DocumentoResolucion;
        private List<CalidadMigratoria> m_Lista_Interpol;
        private object n_organigrama;
        private Persona obj_person;
        /// <summary>
        /// One report instance reused for every preview. mostrarReporteAntecedentesInm replaces its
        /// data source each time and closes it after showing.
        /// </summary>
        private RptAntecedentes rptAntecedentes = new RptAntecedentes();
        /// <summary>
        /// PDF bytes of the vulnerability report. Null makes btnInformeVulnerable_Click show a
        /// warning instead of opening a file.
        /// </summary>
        private byte[] ArchivoInformeVul;
        private string _estado;
        /// <summary>
        /// Text stored as the observation's desSustento when ValidarInvalidarRequisito runs with
        /// state "O".
        /// </summary>
        private string _sObservacion;
        private bool _bDiaAumentado;
        /// <summary>
        /// Written by FormatearRequisitoTramite from requirement 146; an unknown answer from the
        /// service counts as true.
        /// </summary>
        private bool bAntecedentePenal;
        /// <summary>
        /// Certificate state read for requirement 146. It keeps its previous value when no row has
        /// that requirement with a document date.
        /// </summary>
        private int nIdEstadoCertiAntePenal;
        private int nIdRequisitoInvalido;
        private int idRowRevisor;
        /// <summary>
        /// Counter that gates validarNombresViajeroTramite: its check runs only while this is 0.
        /// </summary>
        private int DenegTram;
        private int FilaSeleccioanda;
        private int FilaSeleccioandaRequ;
        /// <summary>
        /// Row index saved by a right click on the requirement grid. The menu handlers read it
        /// instead of the current row, so it must still point at a row in the grid.
        /// </summary>
        private int dgwRequisitoTramite_filaSeleccionada;

        private void FrmRevisorTramite_Load(object sender, EventArgs e)
        {
            ListarOrganigrama();
            // Cases whose correction deadline passed are denied when the reviewer opens the screen.
            DenegarExpVencPlazoLimSubsa();
            // The search handler is called with null sender and arguments, so it must not rely on
            // them.
            btnBuscarTramiteFecha_Click(null, null);
        }

        /// <summary>
        /// Shows the loaded cases under the filter chosen with the radio buttons.
        /// </summary>
        private void ListarTramitesParaVerificador()
        {
            // A null list becomes empty so the filter handlers below can enumerate it.
            if (m_ExpedientesRev == null)
                m_ExpedientesRev = new List<ExpedienteRevisor>();
            // The radio-button handlers are called directly with null arguments. When neither of
            // the first two buttons is checked, the handler for all cases runs.
            if (rbFaltanRevisar.Checked)
                rbFaltanRevisar_CheckedChanged(null, null);
            else if (rb.Checked)
                rb_CheckedChanged(null, null);
            else
                rbTodos_CheckedChanged(null, null);
        }

        /// <summary>
        /// Shows the record-history button (hidden by the designer) only when the applicant has a history of records.
        /// </summary>
        private void VerificarPersonaAntce(Guid idPersona)
        {
            // The button shows only for a non-null result whose IdPersona is not Guid.Empty; a
            // null result hides it as well.
            Persona persona = Globales.ServicioRemoto.PersonaLeerAnteceLeer(idPersona);
            btnVerHistorialAntece.Visible = persona != null && persona.IdPersona != Guid.Empty;
        }

        private void btnInformeVulnerable_Click(object sender, EventArgs e)
        {
            if (ArchivoInformeVul == null)
            {
                MessageBox.Show("No se encontró documento asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Every call writes to the same file name. A copy still held open by a viewer makes
            // WriteAllBytes throw IOException, which is reported as an open document; other
            // exceptions are not caught here.
            string sPdf = Path.Combine(Path.GetTempPath(), "InformeVulnerable.pdf");
            try
            {
                File.WriteAllBytes(sPdf, ArchivoInformeVul);
                Process.Start(sPdf);
            }
            catch (IOException)
            {
                MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fills each requirement row's document combo with its attachments, puts the
        /// requirement's description in the tooltip and, for requirement 146 (criminal record),
        /// reads the record's state into nIdEstadoCertiAntePenal and bAntecedentePenal (as
        /// FrmSolicitudVulnerable does).
        /// </summary>
        private void FormatearRequisitoTramite()
        {
            // Makes two service calls per row, so the time taken grows with the number of
            // requirements.
            for (int fila = 0; fila < dgwRequisitoTramite.Rows.Count; fila++)
            {
                int nIdDetalle = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                int idRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[fila].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);

                DataGridViewComboBoxCell celdaDetalle = dgwRequisitoTramite.Rows[fila].Cells["listaDocumentos"] as DataGridViewComboBoxCell;
                List<ExpedienteRevisorDetalle> listaDetalle = Globales.ServicioRemoto.ListaDocRequisitoAdjuntos(nIdDetalle);
                // With no attachments, the row's combo is left without a data source.
                if (celdaDetalle != null && listaDetalle.Count > 0)
                {
                    // A placeholder goes at index 0 with value "0", and the combo starts on it.
                    // dgvComboDocumentos_SelectedIndexChanged opens only items above index 0. For
                    // example, two attachments give a list of three, and picking the third entry
                    // opens the second attachment.
                    listaDetalle.Insert(0, new ExpedienteRevisorDetalle() { nidDetalleAdjunto = "0", sDesDocAdjunto = " ..Seleccione.. " });
                    celdaDetalle.DataSource = listaDetalle;
                    celdaDetalle.ValueMember = "nidDetalleAdjunto";
                    celdaDetalle.DisplayMember = "sDesDocAdjunto";
                    celdaDetalle.Value = listaDetalle[0].nidDetalleAdjunto;
                }

                EvaluarTramiteInmDetalleMetaData docMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetalle);
                // Without metadata, the row gets neither a tooltip nor the criminal-record read.
                if (docMetaData == null)
                    continue;
                if (!string.IsNullOrEmpty(docMetaData.sDescripcionDetalle))
                    dgwRequisitoTramite.Rows[fila].Cells["nomRequisitoDataGridViewTextBoxColumn"].ToolTipText = docMetaData.sDescripcionDetalle.Trim();

                // Only requirement 146 with a document date triggers the record lookup. Each such
                // row overwrites the two fields, so the last one in grid order wins.
                if (idRequisito == 146 && docMetaData.dFechaDocumento != null)
                {
                    // The declaration text is split on "@@" and only the first piece is used, as
                    // sHora. "A@@B" gives "A", and a null text gives one empty piece, so index 0
                    // always exists.
                    string[] datosAntecedente = (docMetaData.sTextoDeclaracion ?? "").Split(new string[] { "@@" }, StringSplitOptions.None);
                    AntecedentesPenales objAntecedente = new AntecedentesPenales();
                    objAntecedente.sNumeroTramite = lblNroTramite.Text.Trim();
                    objAntecedente.dFechaPago = docMetaData.dFechaDocumento.Value;
                    objAntecedente.sSecuenciaRecibo = (docMetaData.sNumeroDocumento ?? "").Trim();
                    objAntecedente.sHora = datosAntecedente[0];
                    objAntecedente = Globales.ServicioRemoto.MostrarAntecedentePenal(objAntecedente);
                    nIdEstadoCertiAntePenal = objAntecedente.nIdEstadoCertificadoTramite;
                    // A null bPoseeAntecedentes is taken as having records.
                    bAntecedentePenal = objAntecedente.bPoseeAntecedentes == null ? true : objAntecedente.bPoseeAntecedentes.Value;
                }
            }
        }

        /// <summary>
        /// A right click on a requirement row selects it and opens the verification menu for it.
        /// </summary>
        private void dgwRequisitoTramite_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row -1 is the header, and a read-only grid shows no menu.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1 && !dgwRequisitoTramite.ReadOnly)
            {
                dgwRequisitoTramite.Rows[e.RowIndex].Selected = true;
                // Kept for the context-menu handlers, which run after this click and cannot take
                // the row from their own event.
                dgwRequisitoTramite_filaSeleccionada = e.RowIndex;
                contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        private void dgwRequisitoTramite_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The single click (dgwRequisitoTramite_CellContentClick) already opens the detail.
        }

        // Same as FrmRevisorTramiteVisa.btnVerHistorialAntece_Click.
        private void btnVerHistorialAntece_Click(object sender, EventArgs e)
        {
            this.ListarHistorialExtranjeAnte();
        }

        // Same as FrmRevisorTramiteVisa.ListarHistorialExtranjeAnte (this screen keeps the applicant in obj_person).
        private void ListarHistorialExtranjeAnte()
        {
            // Both checks stop with the same message before the current row is cast.
            if (this.dgwTramitesAsignados.Rows.Count == 0)
            {
                MessageBox.Show("No existe ningún registro.\r\nBúsque y seleccione un registro continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.dgwTramitesAsignados.SelectedRows == null)
            {
                MessageBox.Show("No existe ningún registro.\r\nBúsque y seleccione un registro continuar.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // CurrentRow must be bound to an ExpedienteRevisor; a null CurrentRow throws here.
            ExpedienteRevisor expendienteRevisor = (ExpedienteRevisor)this.dgwTramitesAsignados.CurrentRow.DataBoundItem;
            Persona persona = new Persona();
            // The history is read from the service only when obj_person is set; otherwise the
            // newly constructed Persona is tested below.
            if (this.obj_person != null)
            {
                persona = Globales.ServicioRemoto.PersonaLeerAnteceLeer(expendienteRevisor.uIdPersona);
            }
            // Compares the id's text with Guid.Empty's text form. Only a different id opens the
            // history dialog, and Guid.Empty falls through to the message.
            if (persona.IdPersona.ToString() != "00000000-0000-0000-0000-000000000000")
            {
                int nreferencia = 0;
                FrmListarExtranjeroBloqDes frm = new FrmListarExtranjeroBloqDes(persona, nreferencia);
                frm.ShowDialog();

                return;
            }
            MessageBox.Show("La persona no cuenta con historial.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        // Same as FrmRevisorTramiteVisa.dgwRequisitoTramite_EditingControlShowing.
        /// <summary>
        /// The grid reuses one editing control across cells. The handler is removed before it is
        /// added so that it is attached once, and one selection does not open the document several
        /// times.
        /// </summary>
        private void dgwRequisitoTramite_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                DataGridViewComboBoxEditingControl combo = e.Control as DataGridViewComboBoxEditingControl;
                // Removing a handler that is not attached does nothing. The pair therefore leaves
                // exactly one subscription, whether or not this control was shown before.
                combo.SelectedIndexChanged -= new EventHandler(dgvComboDocumentos_SelectedIndexChanged);
                combo.SelectedIndexChanged += new EventHandler(dgvComboDocumentos_SelectedIndexChanged);
            }
        }

        // Same as FrmRevisorTramiteVisa.dgvComboDocumentos_SelectedIndexChanged.
        /// <summary>
        /// Opens the scanned image of the selected attached document by writing it to the temp
        /// folder and handing the file to the shell. The associated application decides how it is
        /// displayed.
        /// </summary>
        private void dgvComboDocumentos_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo != null)
            {
                // Index 0 is the "..Seleccione.." placeholder added by FormatearRequisitoTramite,
                // so selecting it opens nothing.
                if (combo.SelectedIndex > 0)
                {
                    ExpedienteRevisor row = (ExpedienteRevisor)dgwTramitesAsignados.CurrentRow.DataBoundItem;
                    string ruta = "";
                    bool escribioArchivoCopia = false;
                    try
                    {
                        ExpedienteRevisorDetalle item = (ExpedienteRevisorDetalle)combo.SelectedItem;
                        byte[] bytes = item.xImagenDocumento;
                        string path = Path.GetTempPath();
                        // The file is named after the combo's visible text, so two documents with
                        // the same description overwrite each other in the temp folder.
                        ruta = Path.Combine(path, combo.Text);
                        // The flag is true only while WriteAllBytes runs. An exception there, with
                        // the file already present, is shown as an open document. Any other
                        // exception is rethrown, including one from Process.Start or Path.Combine,
                        // or a failed write that left no file.
                        escribioArchivoCopia = true;
                        File.WriteAllBytes(ruta, bytes);
                        escribioArchivoCopia = false;
                        Process.Start(ruta);

                    }
                    catch (Exception ex)
                    {
                        if (File.Exists(ruta) && escribioArchivoCopia != false)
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
        }

        // Same as FrmRevisorTramiteVisa.dgwTramitesAsignados_DataBindingComplete.
        private void dgwTramitesAsignados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Calls the service once per bound row each time binding completes.
            foreach (DataGridViewRow fila in dgwTramitesAsignados.Rows)
            {
               // Every row must be bound to an ExpedienteRevisor.
               ExpedienteRevisor expediente = ( ExpedienteRevisor ) fila.DataBoundItem;

                if (Globales.ServicioRemoto.TramiteValidarEstatusSubsanacion(expediente.sNumeroTramite))
                {
                    // Orange marks the cases for which the service reports true on the correction
                    // status.
                    fila.DefaultCellStyle.BackColor = Color.Orange;
                }
            }
        }

        // Same as FrmRevisorTramiteVisa.esVerificarAntecedenteMercosur.
        /// <summary>
        /// Reads the procedure again from the service instead of using the copy held by the form,
        /// so the answer reflects the server's current flag.
        /// </summary>
        private bool esVerificarAntecedenteMercosur()
        {
            bool esMercossur = false;
            ExpedienteRevisor expedienteRevisor = new ExpedienteRevisor();
            // m_expediente must be set, or this line throws before the try block.
            expedienteRevisor = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(m_expediente.sNumeroTramite);
            try
            {
                // Value is read before the null test, so a null flag throws
                // InvalidOperationException and the catch returns false. A null expedienteRevisor
                // ends the same way.
                if (expedienteRevisor.bEvaAcuerdoMercoSur.Value && expedienteRevisor.bEvaAcuerdoMercoSur != null)
                {
                    esMercossur = true;
                }
                else {
                    esMercossur = false;
                }
            }
            catch (Exception ex)
            {
                esMercossur = false;
            }
            return esMercossur;

        }

        // Same as FrmRevisorTramiteVisa.smi_agregar_Click.
        private void smi_agregar_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Opens the correction dialog for the current case. Only OK refreshes the case
                // data, by re-running the current-cell handler with null arguments.
                FrmTramiteSubsanaReq frm = new FrmTramiteSubsanaReq(m_expediente.sNumeroTramite);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    dgwTramitesAsignados_CurrentCellChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            finally
            {
                // The cursor is restored even when the dialog or the refresh throws.
                this.Cursor = Cursors.Default;
            }
        }

        // Same as FrmRevisorTramiteVisa.validarNombresViajeroTramite.
        private void validarNombresViajeroTramite()
        {
            // Runs only while DenegTram is 0, and only for OtorgamientoVisadoPorProrroga cases.
            if (DenegTram == 0 && m_expediente.nIdTipoTramite == ( int ) TipoTramite.EnumTipoTramite.OtorgamientoVisadoPorProrroga )
            {
               Persona datosPersonaTramite;
               List<TramiteInm> ListaTramitesIgualNombresViajero = null;
                datosPersonaTramite = Globales.ServicioRemoto.PersonaLeer(m_expediente.uIdPersona);
                // Lists every case of the person read through the case's uIdPersona.
                ListaTramitesIgualNombresViajero = Globales.ServicioRemoto.TramiteInmListarPorPersona(datosPersonaTramite.IdPersona);

                if (ListaTramitesIgualNombresViajero != null && ListaTramitesIgualNombresViajero.Count > 0)
                {
                    foreach (TramiteInm trami in ListaTramitesIgualNombresViajero)
                    {
                        // The first case in state "D" opens the alert once with the whole list,
                        // and then the loop stops.
                        if (trami.EstadoActual == "D")
                        {
                           FrmPersonAlerta _frm = new FrmPersonAlerta(ListaTramitesIgualNombresViajero, datosPersonaTramite);
                            _frm.ShowDialog();
                            break;
                        }
                    }
                    // Incremented whenever the person has any cases, whether or not one was in
                    // state "D". Later calls skip the check until DenegTram is set back to 0.
                    DenegTram = DenegTram + 1;
                }
            }
        }

        // Same as FrmRevisorTramiteVisa.mostrarReporteAntecedentesInm.
        /// <summary>
        /// Loads the stored verification for the current procedure number and shows it as a print
        /// preview. It depends on m_expediente already being set.
        /// </summary>
        void mostrarReporteAntecedentesInm()
        {
            VerificacionAntecedentesInm verificacionAntecedentesInm = Globales.ServicioRemoto.getConsultaVerificacionPorTramiteDetallado(m_expediente.sNumeroTramite);
            // A verification missing any audit object or its police person list throws here,
            // before the report is touched.
            List<VerificacionAntecedentesInmRpt> lstInmRpt = convertirVerificacionRpt(verificacionAntecedentesInm);
            this.rptAntecedentes.SetDataSource(lstInmRpt);
            // The operador parameter shows the logged-in user's name.
            this.rptAntecedentes.SetParameterValue("operador", Globales.UsuarioActual.Nombre);
            ParametrosDevice parametrosDevice = new ParametrosDevice();
            // The preview runs without the device chooser.
            parametrosDevice.MostrarDevice = false;
            Impresion.Preliminar(parametrosDevice, this.rptAntecedentes, this);
            // Closed after the preview returns; the next call reuses the same instance with new
            // data.
            this.rptAntecedentes.Close();
        }

        // Same as FrmRevisorTramiteVisa.convertirVerificacionRpt.
        /// <summary>
        /// Flattens one verification and its judicial, criminal and police audits into report rows,
        /// one row per person in the police detail list. Header and audit values are repeated on
        /// every row. For example, 3 police detail persons give 3 rows with identical _VA, _JU, _PN
        /// and _PO columns and different _DET_POL columns. Precondition: the three audit objects
        /// and listaPersonas must not be null, or a NullReferenceException is thrown before any row
        /// is built.
        /// </summary>
        private List<VerificacionAntecedentesInmRpt> convertirVerificacionRpt(VerificacionAntecedentesInm verificacionAntecedentesInm)
        {
            bool bActivo_VA = verificacionAntecedentesInm.bActivo;
            DateTime dFechahoraAud_VA = verificacionAntecedentesInm.dFechahoraAud;
            // A null birth date becomes "". Otherwise the date's ToString text, in the current
            // culture, is copied.
            String dFechaNacimiento_VA = verificacionAntecedentesInm.dFechaNacimiento == null ? "" : verificacionAntecedentesInm.dFechaNacimiento.ToString();
            int nIdEstadoVerificacion_VA = verificacionAntecedentesInm.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_VA = verificacionAntecedentesInm.nIdVerificacionAntecedentes;
            string sDniUsuario_VA = verificacionAntecedentesInm.sDniUsuario == null ? "" : verificacionAntecedentesInm.sDniUsuario;
            string sEstadoVerificacion_VA = verificacionAntecedentesInm.sEstadoVerificacion == null ? "" : verificacionAntecedentesInm.sEstadoVerificacion;
            string sIdDocIdentidad_VA = verificacionAntecedentesInm.sIdDocIdentidad == null ? "" : verificacionAntecedentesInm.sIdDocIdentidad;
            string sIdPaisNacionalidad_VA = verificacionAntecedentesInm.sIdPaisNacionalidad == null ? "" : verificacionAntecedentesInm.sIdPaisNacionalidad;
            string sIpAuditoria_VA = verificacionAntecedentesInm.sIpAuditoria == null ? "" : verificacionAntecedentesInm.sIpAuditoria;
            string sMacAuditoria_VA = verificacionAntecedentesInm.sMacAuditoria == null ? "" : verificacionAntecedentesInm.sMacAuditoria;
            string sNombrePc_VA = verificacionAntecedentesInm.sNombrePc == null ? "" : verificacionAntecedentesInm.sNombrePc;
            string sModoConsulta_VA = verificacionAntecedentesInm.sModoConsulta == null ? "" : verificacionAntecedentesInm.sModoConsulta;
            string sNombres_VA = verificacionAntecedentesInm.sNombres == null ? "" : verificacionAntecedentesInm.sNombres;
            string sNombreUsuario_VA = verificacionAntecedentesInm.sNombreUsuario == null ? "" : verificacionAntecedentesInm.sNombreUsuario;
            string sNumDocIdentidad_VA = verificacionAntecedentesInm.sNumDocIdentidad == null ? "" : verificacionAntecedentesInm.sNumDocIdentidad;
            string sNumeroTramite_VA = verificacionAntecedentesInm.sNumeroTramite == null ? "" : verificacionAntecedentesInm.sNumeroTramite;
            string sObservaciones_VA = verificacionAntecedentesInm.sObservaciones == null ? "" : verificacionAntecedentesInm.sObservaciones;
            string sPrimerApellido_VA = verificacionAntecedentesInm.sPrimerApellido == null ? "" : verificacionAntecedentesInm.sPrimerApellido;
            string sSegundoApellido_VA = verificacionAntecedentesInm.sSegundoApellido == null ? "" : verificacionAntecedentesInm.sSegundoApellido;
            //JUDICIALES
            AuditoriaInmJudiciales auditoriaInmJudiciales = verificacionAntecedentesInm.auditoriaInmJudiciales;
            // bError is read as text here, with null mapped to "" like the other strings.
            string bError_JU = auditoriaInmJudiciales.bError == null ? "" : auditoriaInmJudiciales.bError;
            DateTime dFechaHoraRegistra_JU = auditoriaInmJudiciales.dFechaHoraRegistra;
            int nIdAuditoriaJudiciales_JU = auditoriaInmJudiciales.nIdAuditoriaJudiciales;
            int nIdEstadoVerificacion_JU = auditoriaInmJudiciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_JU = auditoriaInmJudiciales.nIdVerificacionAntecedentes;
            string sApemat_JU = auditoriaInmJudiciales.sApemat == null ? "" : auditoriaInmJudiciales.sApemat;
            string sApepat_JU = auditoriaInmJudiciales.sApepat == null ? "" : auditoriaInmJudiciales.sApepat;
            string sEstadoVerificacion_JU = auditoriaInmJudiciales.sEstadoVerificacion == null ? "" : auditoriaInmJudiciales.sEstadoVerificacion;
            string sMensajeError_JU = auditoriaInmJudiciales.sMensajeError == null ? "" : auditoriaInmJudiciales.sMensajeError;
            string sMensajeResponse_JU = auditoriaInmJudiciales.sMensajeResponse == null ? "" : auditoriaInmJudiciales.sMensajeResponse;
            string sNombres_JU = auditoriaInmJudiciales.sNombres == null ? "" : auditoriaInmJudiciales.sNombres;
            //PENALES
            AuditoriaInmPenales auditoriaInmPenales = verificacionAntecedentesInm.auditoriaInmPenales;
            string bError_PN = auditoriaInmPenales.bError == null ? "" : auditoriaInmPenales.bError;
            DateTime dFechaHoraRegistra_PN = auditoriaInmPenales.dFechaHoraRegistra;
            int nIdAuditoriaPenales_PN = auditoriaInmPenales.nIdAuditoriaPenales;
            int nIdEstadoVerificacion_PN = auditoriaInmPenales.nIdEstadoVerificacion;
            string sApellidoMaterno_PN = auditoriaInmPenales.sApellidoMaterno == null ? "" : auditoriaInmPenales.sApellidoMaterno;
            string sApellidoPaterno_PN = auditoriaInmPenales.sApellidoPaterno == null ? "" : auditoriaInmPenales.sApellidoPaterno;
            string sAudDireccionMac_PN = auditoriaInmPenales.sAudDireccionMac == null ? "" : auditoriaInmPenales.sAudDireccionMac;
            string sAudIp_PN = auditoriaInmPenales.sAudIp == null ? "" : auditoriaInmPenales.sAudIp;
            string sAudNombrePc_PN = auditoriaInmPenales.sAudNombrePc == null ? "" : auditoriaInmPenales.sAudNombrePc;
            string sAudnombreUsuario_PN = auditoriaInmPenales.sAudnombreUsuario == null ? "" : auditoriaInmPenales.sAudnombreUsuario;
            string sCodigoRespuesta_PN = auditoriaInmPenales.sCodigoRespuesta == null ? "" : auditoriaInmPenales.sCodigoRespuesta;
            string sDni_PN = auditoriaInmPenales.sDni == null ? "" : auditoriaInmPenales.sDni;
            string sEstadoVerificacion_PN = auditoriaInmPenales.sEstadoVerificacion == null ? "" : auditoriaInmPenales.sEstadoVerificacion;
            string sMensajeError_PN = auditoriaInmPenales.sMensajeError == null ? "" : auditoriaInmPenales.sMensajeError;
            string sMensajeRespuesta_PN = auditoriaInmPenales.sMensajeRespuesta == null ? "" : auditoriaInmPenales.sMensajeRespuesta;
            string sMotivoConsulta_PN = auditoriaInmPenales.sMotivoConsulta == null ? "" : auditoriaInmPenales.sMotivoConsulta;
            string sNombre1_PN = auditoriaInmPenales.sNombre1 == null ? "" : auditoriaInmPenales.sNombre1;
            string sNombre2_PN = auditoriaInmPenales.sNombre2 == null ? "" : auditoriaInmPenales.sNombre2;
            string sNombre3_PN = auditoriaInmPenales.sNombre3 == null ? "" : auditoriaInmPenales.sNombre3;
            string sProcesoEntidadConsultante_PN = auditoriaInmPenales.sProcesoEntidadConsultante == null ? "" : auditoriaInmPenales.sProcesoEntidadConsultante;
            string sRucEntidadConsultante_PN = auditoriaInmPenales.sRucEntidadConsultante == null ? "" : auditoriaInmPenales.sRucEntidadConsultante;
            //POLICIALES
            AuditoriaInmPoliciales auditoriaInmPoliciales = verificacionAntecedentesInm.auditoriaInmPoliciales;
            string bError_PO = auditoriaInmPoliciales.bError == null ? "" : auditoriaInmPoliciales.bError;
            // The police audit date is kept as text, while the registration dates of every audit
            // are copied as DateTime.
            string dFechaHoraAud_PO = auditoriaInmPoliciales.dFechaHoraAud == null ? "" : auditoriaInmPoliciales.dFechaHoraAud.ToString();
            DateTime dFechaHoraRegistra_PO = auditoriaInmPoliciales.dFechaHoraRegistra;
            int nIdAuditoriaPoliciales_PO = auditoriaInmPoliciales.nIdAuditoriaPoliciales;
            int nIdEstadoVerificacion_PO = auditoriaInmPoliciales.nIdEstadoVerificacion;
            int nIdVerificacionAntecedentes_PO = auditoriaInmPoliciales.nIdVerificacionAntecedentes;
            string sClienteIp_PO = auditoriaInmPoliciales.sClienteIp == null ? "" : auditoriaInmPoliciales.sClienteIp;
            string sClienteMac_PO = auditoriaInmPoliciales.sClienteMac == null ? "" : auditoriaInmPoliciales.sClienteMac;
            string sCodigoRespuesta_PO = auditoriaInmPoliciales.sCodigoRespuesta == null ? "" : auditoriaInmPoliciales.sCodigoRespuesta;
            string sEstadoVerificacion_PO = auditoriaInmPoliciales.sEstadoVerificacion == null ? "" : auditoriaInmPoliciales.sEstadoVerificacion;
            string sIdDocIdentidad_PO = auditoriaInmPoliciales.sIdDocIdentidad == null ? "" : auditoriaInmPoliciales.sIdDocIdentidad;
            string sMaterno_PO = auditoriaInmPoliciales.sMaterno == null ? "" : auditoriaInmPoliciales.sMaterno;
            string sMensajeError_PO = auditoriaInmPoliciales.sMensajeError == null ? "" : auditoriaInmPoliciales.sMensajeError;
            string sMensajeRespuesta_PO = auditoriaInmPoliciales.sMensajeRespuesta == null ? "" : auditoriaInmPoliciales.sMensajeRespuesta;
            string sNombre_PO = auditoriaInmPoliciales.sNombre == null ? "" : auditoriaInmPoliciales.sNombre;
            string sNumDocIdentidad_PO = auditoriaInmPoliciales.sNumDocIdentidad == null ? "" : auditoriaInmPoliciales.sNumDocIdentidad;
            string sPaterno_PO = auditoriaInmPoliciales.sPaterno == null ? "" : auditoriaInmPoliciales.sPaterno;

            List<VerificacionAntecedentesInmRpt> lstInmRpt = new List<VerificacionAntecedentesInmRpt>();
            // One row per police detail person. An empty list still yields a single row below, so
            // the report always gets at least one row.
            if (auditoriaInmPoliciales.listaPersonas.Count > 0)
            {
                foreach (AuditoriaInmpolicialDetalle auditoriaInmpolicialDetalle in auditoriaInmPoliciales.listaPersonas)
                {
                    VerificacionAntecedentesInmRpt vrpt = new VerificacionAntecedentesInmRpt();

                    vrpt.bActivo_VA = bActivo_VA;
                    vrpt.dFechahoraAud_VA = dFechahoraAud_VA;
                    vrpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                    vrpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                    vrpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                    vrpt.sDniUsuario_VA = sDniUsuario_VA;
                    vrpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                    vrpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                    vrpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                    vrpt.sIpAuditoria_VA = sIpAuditoria_VA;
                    vrpt.sMacAuditoria_VA = sMacAuditoria_VA;
                    vrpt.sNombrePc_VA = sNombrePc_VA;
                    vrpt.sModoConsulta_VA = sModoConsulta_VA;
                    vrpt.sNombres_VA = sNombres_VA;
                    vrpt.sNombreUsuario_VA = sNombreUsuario_VA;
                    vrpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                    vrpt.sNumeroTramite_VA = sNumeroTramite_VA;
                    vrpt.sObservaciones_VA = sObservaciones_VA;
                    vrpt.sPrimerApellido_VA = sPrimerApellido_VA;
                    vrpt.sSegundoApellido_VA = sSegundoApellido_VA;
                    vrpt.bError_JU = bError_JU;
                    vrpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                    vrpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                    vrpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                    vrpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                    vrpt.sApemat_JU = sApemat_JU;
                    vrpt.sApepat_JU = sApepat_JU;
                    vrpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                    vrpt.sMensajeError_JU = sMensajeError_JU;
                    vrpt.sMensajeResponse_JU = sMensajeResponse_JU;
                    vrpt.sNombres_JU = sNombres_JU;
                    vrpt.bError_PN = bError_PN;
                    vrpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                    vrpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                    vrpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                    vrpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                    vrpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                    vrpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                    vrpt.sAudIp_PN = sAudIp_PN;
                    vrpt.sAudNombrePc_PN = sAudNombrePc_PN;
                    vrpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                    vrpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                    vrpt.sDni_PN = sDni_PN;
                    vrpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                    vrpt.sMensajeError_PN = sMensajeError_PN;
                    vrpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                    vrpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                    vrpt.sNombre1_PN = sNombre1_PN;
                    vrpt.sNombre2_PN = sNombre2_PN;
                    vrpt.sNombre3_PN = sNombre3_PN;
                    vrpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                    vrpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                    vrpt.bError_PO = bError_PO;
                    vrpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                    vrpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                    vrpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                    vrpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                    vrpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                    vrpt.sClienteIp_PO = sClienteIp_PO;
                    vrpt.sClienteMac_PO = sClienteMac_PO;
                    vrpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                    vrpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                    vrpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                    vrpt.sMaterno_PO = sMaterno_PO;
                    vrpt.sMensajeError_PO = sMensajeError_PO;
                    vrpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                    vrpt.sNombre_PO = sNombre_PO;
                    vrpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                    vrpt.sPaterno_PO = sPaterno_PO;
                    //DETALLE POLICIALES
                    vrpt.dFechaHoraRegistra_DET_POL = auditoriaInmpolicialDetalle.dFechaHoraRegistra;
                    //POR CADA DETALLE
                    vrpt.sApellidoMaterno_DET_POL = auditoriaInmpolicialDetalle.sApellidoMaterno == null ? "" : auditoriaInmpolicialDetalle.sApellidoMaterno;
                    // Each per-person text is copied with null mapped to "", so the report never
                    // receives null strings.
                    vrpt.sApellidoPaterno_DET_POL = auditoriaInmpolicialDetalle.sApellidoPaterno == null ? "" : auditoriaInmpolicialDetalle.sApellidoPaterno;
                    vrpt.sCodigoMensaje_DET_POL = auditoriaInmpolicialDetalle.sCodigoMensaje == null ? "" : auditoriaInmpolicialDetalle.sCodigoMensaje;
                    vrpt.sCodigoPersona_DET_POL = auditoriaInmpolicialDetalle.sCodigoPersona == null ? "" : auditoriaInmpolicialDetalle.sCodigoPersona;
                    vrpt.sContextura_DET_POL = auditoriaInmpolicialDetalle.sContextura == null ? "" : auditoriaInmpolicialDetalle.sContextura;
                    vrpt.sDescripcionMensaje_DET_POL = auditoriaInmpolicialDetalle.sDescripcionMensaje == null ? "" : auditoriaInmpolicialDetalle.sDescripcionMensaje;
                    vrpt.sDobleIdentidad_DET_POL = auditoriaInmpolicialDetalle.sDobleIdentidad == null ? "" : auditoriaInmpolicialDetalle.sDobleIdentidad;
                    vrpt.sFechaNacimiento_DET_POL = auditoriaInmpolicialDetalle.sFechaNacimiento == null ? "" : auditoriaInmpolicialDetalle.sFechaNacimiento;
                    vrpt.sLugarNacimiento_DET_POL = auditoriaInmpolicialDetalle.sLugarNacimiento == null ? "" : auditoriaInmpolicialDetalle.sLugarNacimiento;
                    vrpt.sNombreCompleto_DET_POL = auditoriaInmpolicialDetalle.sNombreCompleto == null ? "" : auditoriaInmpolicialDetalle.sNombreCompleto;
                    vrpt.sNombreMadre_DET_POL = auditoriaInmpolicialDetalle.sNombreMadre == null ? "" : auditoriaInmpolicialDetalle.sNombreMadre;
                    vrpt.sNombrePadre_DET_POL = auditoriaInmpolicialDetalle.sNombrePadre == null ? "" : auditoriaInmpolicialDetalle.sNombrePadre;
                    vrpt.sNombres_DET_POL = auditoriaInmpolicialDetalle.sNombres == null ? "" : auditoriaInmpolicialDetalle.sNombres;
                    vrpt.sNroDocumento_DET_POL = auditoriaInmpolicialDetalle.sNroDocumento == null ? "" : auditoriaInmpolicialDetalle.sNroDocumento;
                    vrpt.sSexo_DET_POL = auditoriaInmpolicialDetalle.sSexo == null ? "" : auditoriaInmpolicialDetalle.sSexo;
                    vrpt.sTipoDocumento_DET_POL = auditoriaInmpolicialDetalle.sTipoDocumento == null ? "" : auditoriaInmpolicialDetalle.sTipoDocumento;
                    vrpt.sTalla_DET_POL = auditoriaInmpolicialDetalle.sTalla == null ? "" : auditoriaInmpolicialDetalle.sTalla;
                    lstInmRpt.Add(vrpt);
                }
            }
            else {
                // Same header and audit values as in the loop, with every per-person text left
                // empty.
                VerificacionAntecedentesInmRpt vrpt = new VerificacionAntecedentesInmRpt();

                vrpt.bActivo_VA = bActivo_VA;
                vrpt.dFechahoraAud_VA = dFechahoraAud_VA;
                vrpt.dFechaNacimiento_VA = dFechaNacimiento_VA;
                vrpt.nIdEstadoVerificacion_VA = nIdEstadoVerificacion_VA;
                vrpt.nIdVerificacionAntecedentes_VA = nIdVerificacionAntecedentes_VA;
                vrpt.sDniUsuario_VA = sDniUsuario_VA;
                vrpt.sEstadoVerificacion_VA = sEstadoVerificacion_VA;
                vrpt.sIdDocIdentidad_VA = sIdDocIdentidad_VA;
                vrpt.sIdPaisNacionalidad_VA = sIdPaisNacionalidad_VA;
                vrpt.sIpAuditoria_VA = sIpAuditoria_VA;
                vrpt.sMacAuditoria_VA = sMacAuditoria_VA;
                vrpt.sNombrePc_VA = sNombrePc_VA;
                vrpt.sModoConsulta_VA = sModoConsulta_VA;
                vrpt.sNombres_VA = sNombres_VA;
                vrpt.sNombreUsuario_VA = sNombreUsuario_VA;
                vrpt.sNumDocIdentidad_VA = sNumDocIdentidad_VA;
                vrpt.sNumeroTramite_VA = sNumeroTramite_VA;
                vrpt.sObservaciones_VA = sObservaciones_VA;
                vrpt.sPrimerApellido_VA = sPrimerApellido_VA;
                vrpt.sSegundoApellido_VA = sSegundoApellido_VA;
                vrpt.bError_JU = bError_JU;
                vrpt.dFechaHoraRegistra_JU = dFechaHoraRegistra_JU;
                vrpt.nIdAuditoriaJudiciales_JU = nIdAuditoriaJudiciales_JU;
                vrpt.nIdEstadoVerificacion_JU = nIdEstadoVerificacion_JU;
                vrpt.nIdVerificacionAntecedentes_JU = nIdVerificacionAntecedentes_JU;
                vrpt.sApemat_JU = sApemat_JU;
                vrpt.sApepat_JU = sApepat_JU;
                vrpt.sEstadoVerificacion_JU = sEstadoVerificacion_JU;
                vrpt.sMensajeError_JU = sMensajeError_JU;
                vrpt.sMensajeResponse_JU = sMensajeResponse_JU;
                vrpt.sNombres_JU = sNombres_JU;
                vrpt.bError_PN = bError_PN;
                vrpt.dFechaHoraRegistra_PN = dFechaHoraRegistra_PN;
                vrpt.nIdAuditoriaPenales_PN = nIdAuditoriaPenales_PN;
                vrpt.nIdEstadoVerificacion_PN = nIdEstadoVerificacion_PN;
                vrpt.sApellidoMaterno_PN = sApellidoMaterno_PN;
                vrpt.sApellidoPaterno_PN = sApellidoPaterno_PN;
                vrpt.sAudDireccionMac_PN = sAudDireccionMac_PN;
                vrpt.sAudIp_PN = sAudIp_PN;
                vrpt.sAudNombrePc_PN = sAudNombrePc_PN;
                vrpt.sAudnombreUsuario_PN = sAudnombreUsuario_PN;
                vrpt.sCodigoRespuesta_PN = sCodigoRespuesta_PN;
                vrpt.sDni_PN = sDni_PN;
                vrpt.sEstadoVerificacion_PN = sEstadoVerificacion_PN;
                vrpt.sMensajeError_PN = sMensajeError_PN;
                vrpt.sMensajeRespuesta_PN = sMensajeRespuesta_PN;
                vrpt.sMotivoConsulta_PN = sMotivoConsulta_PN;
                vrpt.sNombre1_PN = sNombre1_PN;
                vrpt.sNombre2_PN = sNombre2_PN;
                vrpt.sNombre3_PN = sNombre3_PN;
                vrpt.sProcesoEntidadConsultante_PN = sProcesoEntidadConsultante_PN;
                vrpt.sRucEntidadConsultante_PN = sRucEntidadConsultante_PN;
                vrpt.bError_PO = bError_PO;
                vrpt.dFechaHoraAud_PO = dFechaHoraAud_PO;
                vrpt.dFechaHoraRegistra_PO = dFechaHoraRegistra_PO;
                vrpt.nIdAuditoriaPoliciales_PO = nIdAuditoriaPoliciales_PO;
                vrpt.nIdEstadoVerificacion_PO = nIdEstadoVerificacion_PO;
                vrpt.nIdVerificacionAntecedentes_PO = nIdVerificacionAntecedentes_PO;
                vrpt.sClienteIp_PO = sClienteIp_PO;
                vrpt.sClienteMac_PO = sClienteMac_PO;
                vrpt.sCodigoRespuesta_PO = sCodigoRespuesta_PO;
                vrpt.sEstadoVerificacion_PO = sEstadoVerificacion_PO;
                vrpt.sIdDocIdentidad_PO = sIdDocIdentidad_PO;
                vrpt.sMaterno_PO = sMaterno_PO;
                vrpt.sMensajeError_PO = sMensajeError_PO;
                vrpt.sMensajeRespuesta_PO = sMensajeRespuesta_PO;
                vrpt.sNombre_PO = sNombre_PO;
                vrpt.sNumDocIdentidad_PO = sNumDocIdentidad_PO;
                vrpt.sPaterno_PO = sPaterno_PO;
                //DETALLE POLICIALES
                vrpt.dFechaHoraRegistra_DET_POL = auditoriaInmPenales.dFechaHoraRegistra;
                vrpt.sApellidoMaterno_DET_POL = "";
                vrpt.sApellidoPaterno_DET_POL = "";
                vrpt.sCodigoMensaje_DET_POL = "";
                vrpt.sCodigoPersona_DET_POL = "";
                vrpt.sContextura_DET_POL = "";
                vrpt.sDescripcionMensaje_DET_POL = "";
                vrpt.sDobleIdentidad_DET_POL = "";
                vrpt.sFechaNacimiento_DET_POL = "";
                vrpt.sLugarNacimiento_DET_POL = "";
                vrpt.sNombreCompleto_DET_POL = "";
                vrpt.sNombreMadre_DET_POL = "";
                vrpt.sNombrePadre_DET_POL = "";
                vrpt.sNombres_DET_POL = "";
                vrpt.sNroDocumento_DET_POL = "";
                vrpt.sSexo_DET_POL = "";
                vrpt.sTipoDocumento_DET_POL = "";
                vrpt.sTalla_DET_POL = "";
                lstInmRpt.Add(vrpt);
            }
            // Holds one row per police detail person, or exactly one row when that list is empty.
            return lstInmRpt;
        }

        // Same as FrmRevisorTramiteVisa.FrmRevisorTramite_Shown.
        private void FrmRevisorTramite_Shown(object sender, EventArgs e)
        {
            // Runs after the form is shown, so any alert appears over the visible reviewer screen.
            this.ValidarTramitesPorAlerta();
        }

        // Same as FrmRevisorTramiteVisa.ValidarTramitesPorAlerta.
        private void ValidarTramitesPorAlerta()
        {
            List<TramiteObservadosDnv> listaTramiteObsDnv = new List<TramiteObservadosDnv>();
            // Lists the current operator's cases, using the filter values xTipo 3 and nTipoTramite
            // 55.
            listaTramiteObsDnv = Globales.ServicioRemoto.ListarTramiteObservadosDnv(new TramiteObservadosDnv() { xTipo = 3, dFechHabilitaSub = null, dFechSubReevalua = null, nTipoTramite = 55, nIdOperdadorInm = Globales.UsuarioActual.IdOperador });
            if (listaTramiteObsDnv.Count > 0)
            {
                string tramitesObs = "";
                // With one case, the message appears only if that case is "PENDIENTE".
                if (listaTramiteObsDnv.Count == 1)
                {
                    if (listaTramiteObsDnv[0].sEstadoSub == "PENDIENTE")
                    {
                        MessageBox.Show("El expediente " + listaTramiteObsDnv[0].sNumeroTramite + ", registran alertas en el SIM-DNV, realice la subsanación a través del módulo de revisión correspondiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    // With several cases, the pending numbers are joined with ", " and the last
                    // index gets no separator; cases "A", "B" and "C", all pending, give "A, B,
                    // C".
                    for (int i = 0; i < listaTramiteObsDnv.Count; i++)
                    {
                        if (listaTramiteObsDnv[i].sEstadoSub == "PENDIENTE")
                        {
                            if (i == listaTramiteObsDnv.Count - 1)
                            {
                                tramitesObs += listaTramiteObsDnv[i].sNumeroTramite;
                            }
                            else
                            {
                                tramitesObs = tramitesObs + listaTramiteObsDnv[i].sNumeroTramite + ", ";
                            }
                        }
                    }
                    // Shown once after the loop, with every pending number collected into one
                    // message.
                    MessageBox.Show("Los expedientes " + tramitesObs + ", registran alertas en el SIM-DNV, realice la subsanación a través del módulo de revisión correspondiente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        // Same as FrmRevisorTramiteVisa.ValidarTramiteSubsanar.
        /// <summary>
        /// Rules in order: dependencies 26, 27 and 112 pass early on date, a non-empty detail list
        /// and state "P", with no session check. Every other case must be on or after the cutoff,
        /// match the session on its first detail if it has any, and be in state "P".
        /// </summary>
        private bool ValidarTramiteSubsanar(string numeroTramite)
        {
           // Cutoff compared with the case's FechaHora; a case dated earlier fails the general
           // rules below.
           DateTime FechaLimiteValidacion = DateTime.Parse("03/06/2020");
           Tramite tramite = Globales.ServicioRemoto.TramiteLeer(numeroTramite);
           TramiteInm TramiteInm = Globales.ServicioRemoto.TramiteInmLeer(numeroTramite, false);
            // Session id that the first expediente detail must match, for cases that do not pass
            // the dependency rule.
            int IdSesion = 9977726; //ID solicitud tramite: visa ejecutivo
           // Four service reads happen before any rule is checked. Only the detail list is tested
           // for null before use.
           Expediente datosExp = Globales.ServicioRemoto.ExpedienteLeerPorNumeroTramite(tramite.NumeroTramite);
           List<DetalleExpediente> datosDetExp = Globales.ServicioRemoto.DetalleExpedienteListarPorExpediente(datosExp.NumeroExpediente);
            // A case from dependency 26, 27 or 112 that misses the early pass still falls through
            // to the general rules. For example, one on or after the cutoff, in state "P" and with
            // no details, passes there, because the session check is skipped for an empty list.
            if (tramite.IdDependencia.Trim() == "26" || tramite.IdDependencia.Trim() == "27" || tramite.IdDependencia.Trim() == "112")
            {
                if (tramite.FechaHora.CompareTo(FechaLimiteValidacion) >= 0 && datosDetExp != null && datosDetExp.Count > 0 && TramiteInm.EstadoActual.Equals("P"))
                {
                    return true;
                }
            }
            if (tramite.FechaHora.CompareTo(FechaLimiteValidacion) < 0)
            {
                return false;
            }
            if (datosDetExp != null && datosDetExp.Count > 0)
            {
               // Only the first detail's IdSesion is compared.
               int datosDet = datosDetExp[0].IdSesion;
                if (IdSesion != datosDet)
                {
                    return false;
                }
            }
            if (!TramiteInm.EstadoActual.Equals("P"))
            {
                return false;
            }
            return true;
        }

        // Same as FrmRevisorTramiteVisa.ConseguirRepresentante.
        /// <summary>
        /// Never returns null. No metadata or no selected row gives an empty Agregado, and a
        /// missing representative gives one with sVinculo set to "".
        /// </summary>
        private Agregado ConseguirRepresentante(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData oEntidadSolicitudMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            // Requires saved metadata for the requirement detail and a selected case row;
            // otherwise an empty Agregado is returned.
            if (oEntidadSolicitudMetaData != null && oEntidadSolicitudMetaData.nidDetalleMetadata > 0 && oEntidadSolicitudMetaData.nidDetalleMetadata != null && dgwTramitesAsignados.CurrentRow != null)
            {
               ExpedienteRevisor expedinete = ( ExpedienteRevisor ) dgwTramitesAsignados.CurrentRow.DataBoundItem;
               // The representative's id comes from the case's AgregarRepresentante stage.
               EtapaTramiteInm etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmLeer(expedinete.sNumeroTramite, ( int ) EtapaTramiteInm.EnumEtapaTramiteInm.AgregarRepresentante );
               Agregado conseguirAgregado = Globales.ServicioRemoto.AgregadoLeer(etapaTramite.IdRepresentante);
                if (conseguirAgregado != null)
                {
                    // The link is read with a second call for the same representative and case.
                    conseguirAgregado.sVinculo = Globales.ServicioRemoto.AgregadoLeerVinculo(etapaTramite.IdRepresentante, expedinete.sNumeroTramite).sVinculo;
                }
                else
                {
                    conseguirAgregado = new Agregado();
                    conseguirAgregado.sVinculo = "";
                }
                return conseguirAgregado;
            }
            else
            {
                return new Agregado();
            }
        }

        // Same as FrmRevisorTramiteVisa.MostrarAntecedentesPenales.
        private void MostrarAntecedentesPenales(int nIdDetRequisito)
        {
            // The viewer gets the detail id and the trimmed case number from the label.
            FrmAntecedentesPenales oFrmAntecedentesPenales = new FrmAntecedentesPenales(nIdDetRequisito, lblNroTramite.Text.Trim());
            oFrmAntecedentesPenales.ShowDialog();
        }

        // Same as FrmRevisorTramiteVisa.MostrarRepresentanteLegal.
        private void MostrarRepresentanteLegal(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData oEntidadSolicitudMetaData = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            // Same lookup as ConseguirRepresentante, but the result is shown in FrmRegAgregado
            // instead of returned. With no representative, nothing is shown.
            if (oEntidadSolicitudMetaData != null && oEntidadSolicitudMetaData.nidDetalleMetadata > 0 && oEntidadSolicitudMetaData.nidDetalleMetadata != null && dgwTramitesAsignados.CurrentRow != null)
            {
               ExpedienteRevisor expedinete = ( ExpedienteRevisor ) dgwTramitesAsignados.CurrentRow.DataBoundItem;
               EtapaTramiteInm etapaTramite = Globales.ServicioRemoto.EtapaTramiteInmLeer(expedinete.sNumeroTramite, ( int ) EtapaTramiteInm.EnumEtapaTramiteInm.AgregarRepresentante );
               Agregado conseguirAgregado = Globales.ServicioRemoto.AgregadoLeer(etapaTramite.IdRepresentante);
                if (conseguirAgregado != null)
                {
                    conseguirAgregado.sVinculo = Globales.ServicioRemoto.AgregadoLeerVinculo(etapaTramite.IdRepresentante, expedinete.sNumeroTramite).sVinculo;
                   FrmRegAgregado frm = new FrmRegAgregado(conseguirAgregado, true, "FrmRevisorTramiteVisa");
                    frm.ShowDialog();
                }
            }
        }

        // Same as FrmRevisorTramiteVisa.MostrarUltimaActividad.
        private void MostrarUltimaActividad(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData parametroMetaDataDetalle = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            // The activity report is shown only when metadata for the detail exists.
            if (parametroMetaDataDetalle != null && parametroMetaDataDetalle.nidDetalleMetadata > 0 && parametroMetaDataDetalle.nidDetalleMetadata != null)
            {
              Reportes.rptDeclaracionActividades frmReporte = new Reportes.rptDeclaracionActividades();
                // The profession description comes from Globales.ProfesionMaestro, keyed by the
                // metadata's sIdProfesion; the declaration text goes in as sDetActividad.
                frmReporte.SetParameterValue("sActividad", Globales.ProfesionMaestro[parametroMetaDataDetalle.sIdProfesion].Descripcion);
                frmReporte.SetParameterValue("sDetActividad", parametroMetaDataDetalle.sTextoDeclaracion);
                Impresion.Preliminar(new ParametrosDevice { MostrarDevice = true }, frmReporte, this);
            }
        }

        // Same as FrmRevisorTramiteVisa.MostrarTrabajadorDependiente.
        private void MostrarTrabajadorDependiente(int nIdDetRequisito)
        {
           // Each of these viewers receives only the requirement detail id and loads its own data.
           FrmTrabajadorDependiente oFrmTrabajadorDependiente = new FrmTrabajadorDependiente( nIdDetRequisito );
            oFrmTrabajadorDependiente.ShowDialog();
        }

        // Same as FrmRevisorTramiteVisa.MostrarTrabajadorIndependiente.
        private void MostrarTrabajadorIndependiente(int nIdDetRequisito)
        {
           FrmTrabajadorIndependiente oFrmTrabajadorIndependiente = new FrmTrabajadorIndependiente( nIdDetRequisito );
            oFrmTrabajadorIndependiente.ShowDialog();
        }

        // Same as FrmRevisorTramiteVisa.MostrarDeclaracionJurada.
        private void MostrarDeclaracionJurada(int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData parametroMetaDataDetalle = Globales.ServicioRemoto.MostrarDetalleMetaData(nIdDetRequisito);
            // The message appears only when declaration text is present.
            if (parametroMetaDataDetalle != null && parametroMetaDataDetalle.nidDetalleMetadata > 0 && parametroMetaDataDetalle.nidDetalleMetadata != null && !string.IsNullOrEmpty(parametroMetaDataDetalle.sTextoDeclaracion))
            {
                MessageBox.Show("Quien suscribe(representante legal que lo contrata) " + parametroMetaDataDetalle.sTextoDeclaracion + " es generente general", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Same as FrmRevisorTramiteVisa.MostrarDNIoCE.
        private void MostrarDNIoCE( int nIdDetRequisito)
        {
            EvaluarTramiteInmDetalleMetaData parametroMetaDataDetalle = Globales.ServicioRemoto.MostrarDetalleMetaData( nIdDetRequisito );
            if( parametroMetaDataDetalle != null && parametroMetaDataDetalle.nidDetalleMetadata > 0 && parametroMetaDataDetalle.nidDetalleMetadata != null && !string.IsNullOrEmpty( parametroMetaDataDetalle.sTextoDeclaracion ) )
            {
               ExpedienteRevisor expedinteActual = ( ExpedienteRevisor )dgwTramitesAsignados.CurrentRow.DataBoundItem;
               // The declaration text is parsed as the added person's Guid. Text that is not a
               // Guid makes the Guid constructor throw FormatException.
               Agregado agregadoleido = Globales.ServicioRemoto.AgregadoLeer(new Guid(parametroMetaDataDetalle.sTextoDeclaracion.Trim()));
                if(agregadoleido != null)
                {
                   FrmRegAgregado frm = new FrmRegAgregado(agregadoleido, true, "FrmRevisorTramiteVisa");
                    frm.ShowDialog();
                }
            }
        }

        // Same as FrmRevisorTramiteVisa.MostrarDatosContrato.
        private void MostrarDatosContrato(int nIdDetRequisito)
        {
           FrmDatosContratoTrabajo frm = new FrmDatosContratoTrabajo( nIdDetRequisito );
            frm.ShowDialog();
        }

        // Same as FrmSolicitudVulnerable.InvalidarReqMenuItem_Click.
        private void InvalidarReqMenuItem_Click(object sender, EventArgs e)
        {
            ValidarInvalidarRequisito("I");
        }

        // Same as FrmSolicitudVulnerable.ValidarReqMenuItem_Click.
        private void ValidarReqMenuItem_Click(object sender, EventArgs e)
        {
            ValidarInvalidarRequisito("V");
        }

        // Same as FrmSolicitudVulnerable.RegistrarValidacionMenuItem_Click.
        private void RegistrarValidacionMenuItem_Click(object sender, EventArgs e)
        {
            // The three ids come from the row saved by the right click, not from the current row.
            int nroidReq = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
            int idExp = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdverifExpDataGridViewTextBoxColumn1"].Value);
            int idReq = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);
            string nroTramite = lblNroTramite.Text;

            FrmValidacionTramite validacion = new FrmValidacionTramite(nroidReq, idExp, idReq, nroTramite);

            validacion.ShowDialog();
        }

        // Same as FrmSolicitudVulnerable.ValidarInvalidarRequisito.
        private void ValidarInvalidarRequisito(string estado)
        {
            // REVISAMOS QUE EL TRAMITE SIGA EN PROCESO
            Torbeto.Sim.Entidad.TramiteInm tramiteInm = Globales.ServicioRemoto.TramiteInmLeer(lblNroTramite.Text, false);

            // The case is read again, so a state change made since loading is seen; only "P"
            // allows the change.
            if (tramiteInm.EstadoActual == "P")
            {
                Torbeto.Sim.Entidad.ValidacionTramite validacion = new Torbeto.Sim.Entidad.ValidacionTramite();
                validacion.nIdDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value);
                validacion.nIdverifExp = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdverifExpDataGridViewTextBoxColumn1"].Value);
                validacion.nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[dgwRequisitoTramite_filaSeleccionada].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value);

                // Fills validacion through the ref parameter with any existing validation for the
                // requirement; nidValidacion 0 means none exists yet.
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
                        // A new validation starts in state "N" and is read again at once, so that
                        // its assigned id is used in the state change below.
                        vali.sidEstadoValidacion = "N";

                        Globales.ServicioRemoto.RegistrarValidacionTramite(vali, null, null);
                        Globales.ServicioRemoto.ListarValidarTramite(validacion, ref validacion);
                    }
                    // si presiona el boton de Observar Requisito valida y observa... los requisitos de manera individual
                    if (estado == "O")
                    {
                        validacion.desSustento = _sObservacion;
                        validacion.sNumeroTramite = lblNroTramite.Text;
                        // The validation state and the request state change only when this returns
                        // a value above 0.
                        int resultado = Globales.ServicioRemoto.RegistrarRequisitoObservadoInm(validacion);

                        if (resultado > 0)
                        {
                            Globales.ServicioRemoto.ValidarInvalidarTramite(validacion.nidValidacion, estado);

                            // After a recorded observation, the request's state is set to "N" as
                            // well.
                            Globales.ServicioRemoto.ActualizarEstadoSolicitud(lblNroTramite.Text, "N");
                        }
                        else
                        {
                            MessageBox.Show("La observación no se pudo registrar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Any state other than "O" is applied directly; the menu passes "V" and
                        // "I".
                        Globales.ServicioRemoto.ValidarInvalidarTramite(validacion.nidValidacion, estado);
                    }

                    // Reloads the combos and the criminal-record fields, so the grid reflects the
                    // change.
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

        // Same as FrmVisualizarExpediente.dgwRequisitoTramite_CellContentClick.
        private void dgwRequisitoTramite_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the requirement-name column open a viewer.
            if (dgwRequisitoTramite.Columns[e.ColumnIndex].Name == "nomRequisitoDataGridViewTextBoxColumn")
            {
                int nidDetRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[e.RowIndex].Cells["nIdDetRequisitoDataGridViewTextBoxColumn"].Value.ToString());
                int nIdRequisito = Convert.ToInt32(dgwRequisitoTramite.Rows[e.RowIndex].Cells["nIdRequisitoDataGridViewTextBoxColumn"].Value.ToString());

                // Each requirement id opens its own viewer. For example, 147 and 478 both open the
                // representative, 236 to 238 do nothing, and ids not listed are ignored.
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

        // Same as FrmVisualizarExpediente.dgwRequisitoTramite_MouseClick.
        private void dgwRequisitoTramite_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks are handled here.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var hitTest = dgwRequisitoTramite.HitTest(e.X, e.Y);

                // The menu opens only on empty grid area (hit type None, row -1), and only when
                // ValidarTramiteSubsanar accepts the case. m_expediente must be set.
                if (hitTest.Type == DataGridViewHitTestType.None)
                {


                    int currentMouseOverRow = hitTest.RowIndex;
                    if (currentMouseOverRow == -1 && ValidarTramiteSubsanar(m_expediente.sNumeroTramite))
                        cmsRequisito.Show(dgwRequisitoTramite, e.Location);
                }
            }
        }

        // Same as FrmVisualizarExpediente.btnObservadoDnv_Click.
        private void btnObservadoDnv_Click(object sender, EventArgs e)
        {
            // Opens the observed-case dialog for the shown case number, with xTipo set to 2.
            Inm.FrmTramiteObservadoArchivo frm = new FrmTramiteObservadoArchivo();
            frm.lblTramite.Text = lblNroTramite.Text;
            frm.xTipo = 2;
            frm.ShowDialog();
        }
    }
}
