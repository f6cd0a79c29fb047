/*
 * Handles the vulnerable-request form's requirement grid, the appointment and report PDFs, the
 * extreme-vulnerability checkbox and report registration. CargarArchivo reads a user-chosen PDF
 * into xArchivoDocumento, btnCargar_Click previews it through GeneradorPDfVisor_Informe, and
 * btnGrabar_Click validates before RegistrarArchivo sends it to the remote service. After a
 * successful save, RegistrarArchivo finalizes the current stage, reloads the stored report and
 * refreshes the request. The handlers share solicitudVulnerabilidad, xArchivoDocumento,
 * sFilePathDocumento, m_expedienteDet and isHandlingEvent, so a change in one handler is seen by
 * the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using AxAcroPDFLib;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudVulnerable : Form
    {
        private void dgwRequisitoTramite_CurrentCellChanged(object sender, EventArgs e)
        {
            // A fresh default object is assigned first, so m_expedienteDet is not left pointing at
            // the previous row when the grid has no current row.
            m_expedienteDet = new ExpedienteRevisorDetalle();
            if (this.dgwRequisitoTramite.CurrentRow != null)
            {
                m_expedienteDet = (ExpedienteRevisorDetalle)this.dgwRequisitoTramite.CurrentRow.DataBoundItem;
                FilaSeleccioandaRequ = this.dgwRequisitoTramite.CurrentRow.Index;
                // Each change of current cell makes a remote call to fetch the observation text
                // for the selected detail requirement.
                var sObservacion = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ObtenerRequisitoObservadoInm(m_expedienteDet.nIdDetRequisito);
                this.txtObservacion.Text = sObservacion;

                // Rows in validation state "O" are marked read-only here, and
                // dgwRequisitoTramite_CellBeginEdit reads that flag to cancel edits on them.
                if (m_expedienteDet.sIdEstadoValidacion == "O")
                {
                    this.dgwRequisitoTramite.Rows[FilaSeleccioandaRequ].ReadOnly = true;
                }
                // Requirement 619 has no PDF to show, so the label takes the viewer's place and
                // shows sFundamentacion, or a fixed message when that is null or empty.
                if (m_expedienteDet.nIdRequisito == 619)
                {
                    if (String.IsNullOrEmpty(solicitudVulnerabilidad.sFundamentacion))
                    {
                        lblTextoRequisito.Text = "NO REGISTRA INFORMACIÓN";
                    }
                    else
                    {
                        lblTextoRequisito.Text = solicitudVulnerabilidad.sFundamentacion;
                    }

                    axAcroPDF1.Visible = false;
                    lblTextoRequisito.Visible = true;
                }
                else
                {
                    // Any other requirement restores the PDF viewer and hides and clears the
                    // label, so text from a 619 row does not carry over.
                    axAcroPDF1.Visible = true;
                    lblTextoRequisito.Visible = false;
                    lblTextoRequisito.Text = "";
                }
            }            
        }

        private void btnDocumentosAdjuntos_Click(object sender, EventArgs e)
        {
            if (solicitudVulnerabilidad != null)
            {
                // A null nIdCita is sent as 0, and a null result is reported as there being no
                // appointment file.
                byte[] xArchivo = Globales.ServicioRemoto.VisualizarCitaVulnerable(solicitudVulnerabilidad.nIdCita ?? 0);
                if (xArchivo != null)
                {
                    GenerarPdf(xArchivo);
                }
                else
                {
                    MessageBox.Show("No existe archivo de cita para mostrar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Writes the bytes to a temp file and opens it with the shell's default program. nArchivo
        /// is true only while WriteAllBytes runs, so the catch can tell a failed write over an
        /// existing file, read as the document still being open, from any other error, which goes
        /// to SimException.LanzarError.
        /// </summary>
        private void GenerarPdf(byte[] vArchivo)
        {
            bool nArchivo = false;
            string vRutaArchivo = "";
            try
            {
                if (vArchivo != null)
                {
                    // The name uses only the current second (0–59). At second 37 the path is
                    // Constancia_Cita_37.pdf, so a file opened in an earlier minute at second 37
                    // is overwritten, or the write fails if it is still open.
                    vRutaArchivo = "Constancia_Cita_" + System.DateTime.Now.Second + ".pdf";
                    string vRutaTempTemp = Path.GetTempPath();
                    vRutaArchivo = Path.Combine(vRutaTempTemp, vRutaArchivo);
                    nArchivo = true;
                    System.IO.File.WriteAllBytes(vRutaArchivo, vArchivo);
                    nArchivo = false;
                    Process.Start(vRutaArchivo);
                }
                else
                {
                    MessageBox.Show("No se encontró el informe asociado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                if (File.Exists(vRutaArchivo) && nArchivo != false)
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    SimException.LanzarError(ex);
                    return;
                }
            }
        }

        /// <summary>
        /// Column index 4 can never be edited. Other cells follow the row's ReadOnly flag set in
        /// dgwRequisitoTramite_CurrentCellChanged.
        /// </summary>
        private void dgwRequisitoTramite_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 4)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = this.dgwRequisitoTramite.Rows[e.RowIndex].ReadOnly;
            }
        }

        private void chkCondicionExtrema_CheckedChanged(object sender, EventArgs e)
        {
            // Reverting Checked inside this handler raises CheckedChanged again. The flag makes
            // that nested call return at once, so the user is not asked twice.
            if (isHandlingEvent) return;        // Flag para impedir que el evento se dispare cuando se actualiza el Checked dentro del evento
            isHandlingEvent = true;

            // Checked already holds the user's new value. On Yes that value is saved and
            // solicitudVulnerabilidad is reloaded by dependency and request number, keeping the
            // first match. On No the box is set back.
            if (chkCondicionExtrema.Checked)
            {
                if (MessageBox.Show(" ¿ Está seguro de registrar condición de Extrema Vulnerabilidad para la solicitud "
                    + lblNroTramite.Text + " ?",
                    "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Globales.ServicioRemoto.ActualizarCondicionExtrema(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable, chkCondicionExtrema.Checked);
                    List<SolicitudVulnerable> solicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(
                                               new SolicitudVulnerable()
                                               {
                                                   sDependencia = Globales.DependenciaConfigurada,
                                                   sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                               });
                    solicitudVulnerabilidad = solicitudVulnerable[0];
                }
                else
                {
                    // Setting this reverts the click without a second prompt because
                    // isHandlingEvent is still true.
                    chkCondicionExtrema.Checked = false;
                }
            }
            else
            {
                if (MessageBox.Show(" ¿ Está seguro de quitar condición de Extrema Vulnerabilidad para la solicitud "
                    + lblNroTramite.Text + " ?",
                    "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Globales.ServicioRemoto.ActualizarCondicionExtrema(solicitudVulnerabilidad.nIdPersonaSolicitudVulnerable, chkCondicionExtrema.Checked);
                    List<SolicitudVulnerable> solicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(
                                                new SolicitudVulnerable()
                                                {
                                                    sDependencia = Globales.DependenciaConfigurada,
                                                    sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                                });
                    solicitudVulnerabilidad = solicitudVulnerable[0];
                }
                else
                {
                    chkCondicionExtrema.Checked = true;
                }
            }
            isHandlingEvent = false;
        }

        private void btnBuscarInforme_Click(object sender, EventArgs e)
        {
            CargarArchivo();
        }
        private void CargarArchivo()
        {
            // Earlier state is cleared before the dialog opens, so cancelling leaves no document
            // loaded for Validar.
            sFilePathDocumento = "";
            xArchivoDocumento = null;
            this.openFileDialog1.Filter = "Pdf Files|*.pdf";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sFilePathDocumento = openFileDialog1.FileName;
                txtNombreDocumento.Text = Path.GetFileName(sFilePathDocumento);
                try
                {
                    xArchivoDocumento = File.ReadAllBytes(sFilePathDocumento);
                    // The limit is strict on bytes: a 5,000,000-byte file is rejected and a
                    // 4,999,999-byte file is accepted. A rejected file clears all three pieces of
                    // state.
                    if (xArchivoDocumento.Length >= 5000000)
                    {
                        MessageBox.Show(" Solo se permite adjuntar archivos de 5 MB como máximo.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtNombreDocumento.Text = "";
                        xArchivoDocumento = null;
                        sFilePathDocumento = "";
                    }
                    else
                    {
                        MessageBox.Show("El archivo se cargo correctamente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                    // State is cleared and the user told, so Validar sees no document after a
                    // failed read.
                    xArchivoDocumento = null;
                    sFilePathDocumento = "";
                    txtNombreDocumento.Text = "";
                    MessageBox.Show("No es posible leer el archivo '" + this.openFileDialog1.FileName + "'.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Fills the report controls from a saved report. EstadoSolicitud "A" selects "Acreditar"
        /// and "O" selects "No Acreditar". Anything else selects index 0, which btnGrabar_Click
        /// treats as no choice. FechaInforme must have a value.
        /// </summary>
        private void cargarDatosInformeVulnerabilidad(InformeSolicitudVulnerable objInforme)
        {
            txtNumeroInforme.Text = objInforme.NumeroInforme;
            dtpFechaInforme.Value = objInforme.FechaInforme.Value;
            txtNombreDocumento.Text = objInforme.Descripcion;
            if (objInforme.EstadoSolicitud == "A")
            {
                cmb_Acredita.SelectedIndex = cmb_Acredita.Items.IndexOf("Acreditar");
            }
            else if (objInforme.EstadoSolicitud == "O")
            {
                cmb_Acredita.SelectedIndex = cmb_Acredita.Items.IndexOf("No Acreditar");
            }
            else
            {
                cmb_Acredita.SelectedIndex = 0;
            }
            GeneradorPDfVisor_Informe(objInforme.InformePdf);
        }
        /// <summary>
        /// Turns the report-editing controls on or off together. RegistrarArchivo turns them off
        /// once a stored report exists.
        /// </summary>
        private void habilitarControlesInforme(Boolean estado)
        {
            btnGrabar.Enabled = estado;
            btnBuscarInforme.Enabled = estado;
            btnCargar.Enabled = estado;
            txtNumeroInforme.Enabled = estado;
            dtpFechaInforme.Enabled = estado;
            cmb_Acredita.Enabled = estado;

        }
        private void btnCargar_Click(object sender, EventArgs e)
        {
            if (xArchivoDocumento == null)
            {
                MessageBox.Show("No se ha cargado el documento", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GeneradorPDfVisor_Informe(xArchivoDocumento);
        }

        /// <summary>
        /// Each call writes a new randomly named temp file and points the embedded viewer at it, so
        /// previews never overwrite a file the viewer may still hold.
        /// </summary>
        private void GeneradorPDfVisor_Informe(byte[] xDoc)
        {
            string tempPath = Path.GetTempPath();
            string vRutaTemp = Path.Combine(tempPath, Path.GetRandomFileName() + ".pdf");
            System.IO.File.WriteAllBytes(vRutaTemp, xDoc);
            this.axAcroPDF2.src = vRutaTemp;
        }
        /// <summary>
        /// Both checks always run, so the user can see two warnings in a row. The result is false
        /// if either the document or the report number is missing.
        /// </summary>
        private Boolean Validar()
        {
            Boolean blnIsValid = true;
            if (this.xArchivoDocumento == null)
            {
                MessageBox.Show("No se ha cargado el documento", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                blnIsValid = false;
            }
            if (this.txtNumeroInforme.Text == "")
            {
                MessageBox.Show("No ha ingresado número de informe", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                blnIsValid = false;
            }
            return blnIsValid;
        }
        /// <summary>
        /// Index 0 of cmb_Acredita stands for no selection, so saving is refused until the user
        /// picks an option.
        /// </summary>
        private void btnGrabar_Click(object sender, EventArgs e)
        {
            if (Validar())
            {
                if (cmb_Acredita.SelectedIndex == 0)
                {
                    MessageBox.Show("Por favor selecciona una opción", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var estadoSolicitud = cmb_Acredita.SelectedItem.ToString();
                RegistrarArchivo(estadoSolicitud);
            }
        }

        private void RegistrarArchivo(string SelEstadoSolicitud)
        {
            // Validar runs again here, so the same warnings appear if state changed between the
            // two calls.
            if (Validar())
            {
                TramiteInm tramite = new TramiteInm();
                // The procedure is read by request number, and EtapaActual picks its current
                // stage. A null stage stops the save.
                tramite = Globales.ServicioRemoto.TramiteInmLeer(solicitudVulnerabilidad.sNumeroSolicitud, false);
                EtapaTramiteInm xEtapa = EtapaActual(tramite);
                if (xEtapa == null)
                {
                    MessageBox.Show("El Trámite no tiene etapas por Registradas.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Saving is only allowed when the current stage has id 91 and Estado "I".
                if (!(xEtapa.IdEtapa == 91 && xEtapa.Estado == "I"))
                {
                    MessageBox.Show("El Trámite no se encuentra en la etapa correcta.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // Maps the combo text to the state code, the reverse of the mapping in
                // cargarDatosInformeVulnerabilidad. Other text is passed on unchanged.
                if (SelEstadoSolicitud == "Acreditar")
                    SelEstadoSolicitud = "A";
                else if (SelEstadoSolicitud == "No Acreditar")
                    SelEstadoSolicitud = "O";

                InformeSolicitudVulnerable objInforme = new InformeSolicitudVulnerable();
                // IdDocumento 0 and Tipo 1 are sent as fixed values, and NumeroSolicitud carries
                // the request's numeric id, not its request number.
                objInforme.IdDocumento = 0;
                objInforme.Tipo = 1;
                objInforme.NumeroSolicitud = solicitudVulnerabilidad.nIdSolicitudVulnerable;
                objInforme.EstadoSolicitud = SelEstadoSolicitud;
                objInforme.InformePdf = xArchivoDocumento;
                objInforme.Descripcion = txtNombreDocumento.Text;
                objInforme.NumeroInforme = txtNumeroInforme.Text.Trim();
                objInforme.FechaInforme = dtpFechaInforme.Value;
                
                // Any positive count counts as success. Only then is the stage finalized, so after
                // one save the stage check above blocks a second save.
                int n = Globales.ServicioRemoto.ActualizarInformeVulnerable(objInforme);
                if (n > 0)
                {
                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(xEtapa);
                    MessageBox.Show("Se registro el Informe correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    InformeSolicitudVulnerable informe = new InformeSolicitudVulnerable();
                    // The report is read back with xTipo 2. A positive IdDocumento means it was
                    // stored, so it is shown and editing is locked; otherwise the controls stay
                    // editable.
                    informe = Globales.ServicioRemoto.LeerSolicitudVulnerable(new SolicitudVulnerable() { xTipo=2, nIdSolicitudVulnerable = solicitudVulnerabilidad.nIdSolicitudVulnerable }); 
                    if (informe.IdDocumento > 0)
                    {
                        cargarDatosInformeVulnerabilidad(informe);
                        habilitarControlesInforme(false);
                    }
                    else { habilitarControlesInforme(true); }

                    List<SolicitudVulnerable> solicitudVulnerable = Globales.ServicioRemoto.ListarSolicitudVulnerableporFiltro(
                                                new SolicitudVulnerable()
                                                {
                                                    sDependencia = Globales.DependenciaConfigurada,
                                                    sNumeroSolicitud = solicitudVulnerabilidad.sNumeroSolicitud
                                                });
                    // The cached request is replaced only when the filter returns at least one
                    // match.
                    if (solicitudVulnerable.Count > 0)
                        solicitudVulnerabilidad = solicitudVulnerable[0];

                }
                else
                { MessageBox.Show("No Se registro el Informe correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
        }

        private void FrmSolicitudVulnerable_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Limpiar los recursos que se están usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // dispose, before the base Form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
