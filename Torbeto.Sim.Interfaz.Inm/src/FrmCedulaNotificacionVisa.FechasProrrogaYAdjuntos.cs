/*
 * Drives the date, attachment and document steps of a visa notification form. It loads stay and
 * extension data from the remote service, works out the extension expiry from the granted days,
 * and keeps that date current while the user edits the days field. It also checks the visa
 * duration, holds one PDF in memory for preview, and fills a Word template through Office interop
 * to produce the resolution. A last handler closes the procedure as withdrawn. fechaVencProPerm
 * and the paso flag link the loader to the days handler, and xArchivo links the attach button to
 * the preview button.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCedulaNotificacionVisa : System.Windows.Forms.Form
    {

        /// <summary>
        /// Needs m_Persona and m_tramiteInm to be set beforehand. The checks run in a fixed order:
        /// a saved extension wins, then an empty procedure list, then a missing migratory status,
        /// and each one disables saving. Otherwise the method looks only at the first procedure of
        /// type 58 in state "A", because both branches inside the loop break. Example: requested
        /// status 291 gives 90 days, and 292 gives 183.
        /// </summary>
        private void CargarDatosFechasPermanencia(Guid guid)
        {
            List<TramiteInm> listaTramites = Globales.ServicioRemoto.TramiteInmListarPorPersona(guid);

            CalidadMigratoria calidadMigratoria = Globales.ServicioRemoto.CalidadMigratoriaLeer(m_Persona.IdCalidad);
            // Read before the list and status checks so that an extension already on record is
            // shown even when those checks would fail.
            m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_tramiteInm.NumeroTramite, true);

            // A saved extension is displayed as stored, with its days and counter, and saving is
            // blocked so it cannot be recorded twice.
            if (m_prorroga != null )
            {
                ctlFechaProrroga.Text = m_prorroga.FechaVencimiento.ToString();
                txtDiasOtorga.Text = m_prorroga.Dias.ToString();
                lblnumpro.Text = "1";
                cmdGuardar.Enabled = false;

                return;
            }
            

            // A person with no procedures gets no message; only the save button is disabled.
            if (listaTramites.Count < 1)
            {
                cmdGuardar.Enabled = false;
                return;
            }
            if (calidadMigratoria == null)
            {
                MessageBox.Show("La persona no tiene un calidad migratoria válida.", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                cmdGuardar.Enabled = false;
                return;
            }
            foreach (TramiteInm tramite in listaTramites)
            {
                // Procedures of any other type or state are skipped without a message, so a list
                // with no match leaves the fields and save button as they were.
                if (tramite.IdTipoTramite == 58 && tramite.EstadoActual == "A")
                {
                    CambioCalMig cambioCalMig = Globales.ServicioRemoto.CambioCalMigLeer(tramite.NumeroTramite, true);
                    // A missing change-of-status record and a current status whose Tipo is not "T"
                    // both end in the message below.
                    if (cambioCalMig != null && (calidadMigratoria.Tipo.Equals("T")))
                    {
                        // Writing the days here raises txtDiasOtorga_TextChanged before
                        // fechaVencProPerm is updated. The assignment to ctlFechaProrroga below
                        // then overwrites whatever that handler wrote. Any other requested status
                        // leaves the days text as it already was.
                        if (cambioCalMig.IdCalSolicitada == 291 || cambioCalMig.IdCalSolicitada == 290)
                        {
                            txtDiasOtorga.Text = "90";
                        }
                        else
                        {
                            if (cambioCalMig.IdCalSolicitada == 292 || cambioCalMig.IdCalSolicitada == 293)
                            {
                                txtDiasOtorga.Text = "183";
                            }
                        }
                        // Kept in a field so txtDiasOtorga_TextChanged can recompute the date from
                        // the same base when the user edits the days.
                        fechaVencProPerm = Convert.ToDateTime(cambioCalMig.FechaVencimiento);
                        // Expiry is the change-of-status expiry plus the granted days plus one,
                        // counting from the day after expiry. Example: expiry 10 Jan with 90 days
                        // gives 10 Jan + 91 = 11 Apr. If neither status pair matched and the days
                        // field is empty, the bare expiry is shown.
                        ctlFechaProrroga.Text = txtDiasOtorga.Text == String.Empty ? fechaVencProPerm.ToString() : cambioCalMig.FechaVencimiento.Value.AddDays(((Convert.ToInt32(txtDiasOtorga.Text)) + 1)).ToString();
                        lblnumpro.Text = "1";
                        // Saving is enabled only on this path, where a matching change of status
                        // gave an expiry date.
                        cmdGuardar.Enabled = true;
                        break;
                    }
                    else
                    {
                        MessageBox.Show("La persona no tiene un trámite de cambio de calidad", "Mensaje", MessageBoxButtons.OK,
                                       MessageBoxIcon.Asterisk);
                        cmdGuardar.Enabled = false;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Sets the flag that allows txtDiasOtorga_TextChanged to recalculate, so the date follows
        /// user typing and not only assignments made in code.
        /// </summary>
        private void txtDiasOtorga_KeyDown(object sender, KeyEventArgs e)
        {
            paso = true;
        }



        /// <summary>
        /// Example: with fechaVencProPerm on 10 Jan, typing "30" gives 10 Jan + 31 = 10 Feb. Only
        /// the exact text "0" counts as zero, so "00" goes through the parse and yields the expiry
        /// plus one day. Without paso set, valid numbers leave the date unchanged.
        /// </summary>
        private void txtDiasOtorga_TextChanged(object sender, EventArgs e)
        {
            // Empty or zero days fall back to the bare expiry date. Text that is not a number of
            // days, or a negative number, leaves the date as it is.
            if (txtDiasOtorga.Text == String.Empty || txtDiasOtorga.Text == "0")
            {
                ctlFechaProrroga.Text = fechaVencProPerm.ToString();
                return;
            }

            if (int.TryParse(txtDiasOtorga.Text, out int dias) && dias >= 0
                  && paso)
            {
                ctlFechaProrroga.Text = fechaVencProPerm.AddDays(dias +

                                    //Se aumenta el día para completar los dias desde la fecha de vencimiento
                                    1
                                           ).ToString();
            }
        }

        /// <summary>
        /// Accepts whole numbers from 1 to 730. A value out of range, including 0 or a negative
        /// one, is replaced with 730, and that replacement raises this handler again with a valid
        /// value. Example: 900 shows the warning and becomes 730.
        /// </summary>
        private void txtDuracionVisa_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtDuracionVisa.Text))
            {
                // Text that is not a whole number is cleared. Clearing raises this handler again,
                // which asks for the days.
                if (!int.TryParse(txtDuracionVisa.Text, out int N))
                {
                    txtDuracionVisa.Text = String.Empty;
                    return;
                }
                if (N < 1 || N > 730)
                {
                    MessageBox.Show("El permiso no puede ser más de 730 días", "Atención:",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDuracionVisa.Text = "730";
                    return;
                }
            }
            else
            {
                // Shown every time the field becomes empty, including right after a non-numeric
                // entry is cleared above.
                MessageBox.Show("Ingrese el numero de dias de la visa", "Atención:",
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// An attachment is accepted only after the visa duration is filled in. The whole PDF is
        /// read into xArchivo, which btnVer_Click later writes out.
        /// </summary>
        private void btnAdjuntar_Click(object sender, EventArgs e)
        {

            if (txtDuracionVisa.Text != String.Empty)
            {
                openFileDialog.Filter = "Pdf Files|*.pdf";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    sFilePath = openFileDialog.FileName;
                    txtArchivo.Text = Path.GetFileName(sFilePath);
                    try
                    {
                        xArchivo = File.ReadAllBytes(sFilePath);
                        // Files of 5,000,000 bytes or more are refused by clearing only the
                        // displayed name. btnVer_Click checks that name, so it then declines to
                        // show a preview.
                        if (xArchivo.Length >= 5000000)
                        {
                            MessageBox.Show(" Solo se permite adjuntar archivos de 5 MB como máximo."
                                            , "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtArchivo.Text = String.Empty;
                        }
                    }
                    catch (Exception)
                    {
                        // Clears all attachment state and tells the user, so no partial file
                        // survives the failed read.
                        xArchivo = null;
                        sFilePath = String.Empty;
                        txtArchivo.Text = String.Empty;
                        MessageBox.Show("No es posible leer el archivo '" + openFileDialog.FileName + "'."
                                        , "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                MessageBox.Show("Debe ingresar el Nro dias del la Visa", "Alerta", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Writes the in-memory attachment to the user's temp folder under the displayed file name
        /// and opens it with the program associated with its type.
        /// </summary>
        private void btnVer_Click(object sender, EventArgs e)
        {

            // Crear un archivo
            string path;
            try
            {
                filename = txtArchivo.Text;
                if (String.IsNullOrEmpty(filename))
                {
                    MessageBox.Show("Debe seleccionar un documento", "Información", MessageBoxButtons.OK
                                    , MessageBoxIcon.Asterisk);
                    return;
                }
                path = Path.GetTempPath();
                filename = Path.Combine(path, filename);
                // bPaso is true only while the bytes are being written. A failure at that step, on
                // a file that already exists, is taken to mean the earlier copy is still open in a
                // viewer. Any other failure, including one from Process.Start, is rethrown.
                bPaso = true;
                File.WriteAllBytes(filename, xArchivo);
                bPaso = false;
                Process.Start(filename);
            }
            catch (Exception)
            {
                if (File.Exists(filename) && bPaso)
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                else
                    throw;
            }

        }

        /// <summary>
        /// The pattern is day, month and year, then a space and hour, minute and second. "hh" is
        /// the 12-hour clock with no AM/PM marker, so names made twelve hours apart at the same
        /// minute and second are identical.
        /// </summary>
        private string GenerarNombreArchivo(string tipoArchivo)
        {
            return tipoArchivo + "_" + DateTime.Now.ToString("ddMMyyyy hhmmss");
        }




        /// <summary>
        /// Goes through every process on the machine, matching the Word executable name in any
        /// letter case. It runs before a template is opened, after the result is saved, and when
        /// generating a document fails.
        /// </summary>
        public void ClearWordDocumentInstances()
        {
            Process[] processes = Process.GetProcesses();


            foreach (var p in processes)
            {
                // Kills only hidden Word processes (no visible main window), such as the one this
                // screen starts; Word windows the user opened are left running.
                if (p.ProcessName.ToUpper().Contains("WINWORD") && p.MainWindowHandle == IntPtr.Zero)
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// Both parameters are object because the interop calls take them by ref, but they must
        /// hold string paths, since they are cast to string. Steps: clear hidden Word processes,
        /// start a hidden Word, open the template, replace placeholders, fill the beneficiaries
        /// table, save under savaAs, clear Word again and open the saved file. If the template is
        /// missing, the method returns before saving.
        /// </summary>
        private void CreateResolucionWordDocument(object filename, object savaAs)
        {


            ClearWordDocumentInstances();
            object nullobj = Missing.Value;
            // Passing false opens the template editable, so the replacements and added rows can be
            // written before the copy is saved.
            object readOnly = false;

            Microsoft.Office.Interop.Word.Application wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            Microsoft.Office.Interop.Word.Document myWordDoc = null;

            if (File.Exists((string)filename))
            {
                wordApp.Visible = false;
                myWordDoc = wordApp.Documents.Open(ref filename, ref nullobj,
                                                   ref readOnly, ref nullobj,
                                                    ref nullobj, ref nullobj,
                                                    ref nullobj, ref nullobj,
                                                    ref nullobj, ref nullobj,
                                                    ref nullobj, ref nullobj,
                                                    ref nullobj, ref nullobj,
                                                    ref nullobj, ref nullobj);

                // FindAndReplace works on the application's Selection, so the template must be the
                // active document before the replacements run.
                myWordDoc.Activate();
                // Built from the configured dependency's name, the day number, the month name and
                // the year. The month comes from ToString("MMMM") in the current culture, and
                // ToTitleCase capitalises it.
                string fecha = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada).Nombre + ", "
                                    + DateTime.Today.Day + " de "
                                    + CultureInfo.InvariantCulture.TextInfo.ToTitleCase(DateTime.Today.ToString("MMMM"))
                                    + " del "
                                    + DateTime.Today.Year;

                string calidadMigratoria = Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Sigla + " - " + 
                            Globales.CalidadMigratoriaMaestro[m_visa.IdCalSolicitada].Descripcion;
                // Clase "T" prints TEMPORAL and any other value prints RESIDENTE. The duration
                // number and the unit chosen in the combo follow, as in "TEMPORAL - 180 " plus the
                // combo text.
                string permanencia = (m_visa.Clase == "T" ? "TEMPORAL" :
                       "RESIDENTE") + " - " + 
                       txtDuracionVisa.Text.ToString() + " " + cmbDuracionVisa.Text.ToString();
                string lugarColocar = lblConsulado.Text.ToString();
                string correoColocar = lblRepresentanteCorreo.Text.ToString();

                // Every placeholder is replaced across the document. The search is case-sensitive
                // and matches whole words, as set in FindAndReplace.
                FindAndReplace(wordApp, "$$CalidadMigra$$", calidadMigratoria);
                FindAndReplace(wordApp, "$$Permanencia$$", permanencia);
                FindAndReplace(wordApp, "$$Lugar$$", lugarColocar);
                FindAndReplace(wordApp, "$$Correo$$", correoColocar);
                // The office number comes from the remote service, keyed by the visa's procedure
                // number as text.
                FindAndReplace(wordApp, "$$OFICIO$$", Globales.ServicioRemoto.DocumentoSumillaVisa(m_visa.NumeroTramite.ToString()));
                FindAndReplace(wordApp, "$$FECHA$$", fecha);

                #region Codigo para beneficiarios en Cedula de Notificación

                object start = 0;
                object end = 0;

                myWordDoc.Range(ref start, ref end);

                // Each row of the person grid becomes one row of the Word table.
                int totalRowBenef = gvPersona.RowCount;
                int contador = 1;
                // The loop breaks after the first table whatever its title, so rows are added only
                // when the document's first table is titled "Beneficiarios".
                foreach (Microsoft.Office.Interop.Word.Table tabla in myWordDoc.Tables)
                {

                    if (tabla.Title == "Beneficiarios")
                    {
                            // contador starts at 1, so the first appended row is written as row 2
                            // and row 1 stays untouched. Example: 3 grid rows append rows and fill
                            // rows 2, 3 and 4. This holds only if the table starts with a single
                            // row. Column 5 takes the identity document and column 6 the
                            // nationality.
                            for (int i = 1; i <= totalRowBenef; i += 1)
                            {
                                contador = contador + 1;
                                tabla.Rows.Add(ref nullobj);
                                tabla.Rows[contador].Cells[1].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sNumeroTramite"].Value);
                                tabla.Rows[contador].Cells[2].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sPaterno"].Value);
                                tabla.Rows[contador].Cells[3].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sMaterno"].Value);
                                tabla.Rows[contador].Cells[4].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sNombre"].Value);
                                tabla.Rows[contador].Cells[6].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sNacionalidad"].Value);
                                tabla.Rows[contador].Cells[5].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sNumDocIdentidad"].Value);
                                tabla.Rows[contador].Cells[7].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["dFechaNacimiento"].Value);
                                tabla.Rows[contador].Cells[8].Range.Text = Convert.ToString(gvPersona.Rows[i-1].Cells["sConsulado"].Value);
                            }
                    }
                    break;
                }
                #endregion
            }
            else
            {
                MessageBox.Show("La plantilla no existe.");
                return;
            }

            // Saves the filled copy under the path chosen in the dialog; the template file itself
            // is not overwritten.
            myWordDoc.SaveAs2(ref savaAs, ref nullobj, ref nullobj,
                                         ref nullobj, ref nullobj, ref nullobj,
                                         ref nullobj, ref nullobj, ref nullobj,
                                         ref nullobj, ref nullobj, ref nullobj,
                                         ref nullobj, ref nullobj, ref nullobj,
                                         ref nullobj, ref nullobj);

            MessageBox.Show("Archivo creado correctamente.");
            ClearWordDocumentInstances();

            // The saved copy is opened for the user only if the file exists after the save.
            if (File.Exists((string)savaAs))
            {
                Process.Start((string)savaAs);
            }
        }
        /// <summary>
        /// Runs one Find.Execute on the Selection with these options: case-sensitive, whole word,
        /// no wildcards or sound-alike matching, searching forward and ignoring formatting. The
        /// replace and wrap arguments are passed as the raw numbers shown.
        /// </summary>
        private void FindAndReplace(Microsoft.Office.Interop.Word.Application wordApp, object findText, object replaceWithText)
        {
            //options
            object matchCase = true;
            object matchWholeWord = true;
            object matchWildCards = false;
            object matchSoundsLike = false;
            object matchAllWordForms = false;
            object forward = true;
            object format = false;
            object matchKashida = false;
            object matchDiacritics = false;
            object matchAlefHamza = false;
            object matchControl = false;
            object replace = 2;
            object wrap = 1;
            wordApp.Selection.Find.Execute(ref findText,
                ref matchCase, ref matchWholeWord,
                ref matchWildCards, ref matchSoundsLike,
                ref matchAllWordForms, ref forward,
                ref wrap, ref format, ref replaceWithText, ref replace,
                ref matchKashida, ref matchDiacritics,
                ref matchAlefHamza, ref matchControl);
        }

        /// <summary>
        /// With no report number yet, RegistrarDocumentoOficial must succeed before the save dialog
        /// is shown. With a number, the dialog opens at once. Both paths use the same steps: a
        /// dated default name, the multi-person template for two or more grid rows and the
        /// individual template otherwise. Any exception clears hidden Word processes and shows one
        /// generic message.
        /// </summary>
        private void btnGenerarMRE_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(ctlNroInforme.Text.ToString()))
                {
                    if (RegistrarDocumentoOficial())
                    {
                        using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                        {
                            saveFileDialog.Filter = "Archivos Docx | *.docx";
                            saveFileDialog.FileName = (GenerarNombreArchivo("Resolucion_" +
                                            m_tramiteInm.NumeroTramite.ToString())) + ".docx";
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string template = string.Empty;
                                // Example: a grid with one person uses
                                // TemplateOficioIndividual.docx; with three it uses
                                // TemplateOficio.docx. Both are looked for in a Docs folder next
                                // to the running assembly.
                                if (gvPersona.RowCount >= 2)
                                {
                                    template = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Docs\\TemplateOficio.docx");
                                }
                                else
                                {
                                    template = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Docs\\TemplateOficioIndividual.docx");
                                }
                                CreateResolucionWordDocument(template, saveFileDialog.FileName);
                            }
                        }
                    }
                }
                else
                {
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "Archivos Docx | *.docx";
                        saveFileDialog.FileName = (GenerarNombreArchivo("Resolucion_" +
                                        m_tramiteInm.NumeroTramite.ToString())) + ".docx";
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string template = string.Empty;
                            if (gvPersona.RowCount >= 2)
                            {
                                template = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Docs\\TemplateOficio.docx");
                            }
                            else
                            {
                                template = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Docs\\TemplateOficioIndividual.docx");
                            }
                            CreateResolucionWordDocument(template, saveFileDialog.FileName);
                        }
                    }
                }
            }
            catch (Exception)
            {
                ClearWordDocumentInstances();
                MessageBox.Show("Error creando resolución.");
            }
        }

        /// <summary>
        /// Widens the form from 520 to 896 pixels so the beneficiaries group, placed at x 521, lies
        /// in the newly exposed area.
        /// </summary>
        private void btnBeneficiarios_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(896, 500);
            grupoBeneficiarios.Visible = true;
            grupoBeneficiarios.Location = new System.Drawing.Point(521, 8);
            btnCerrarLista.Visible = true;
            btnBeneficiarios.Visible = false;
        }

        /// <summary>
        /// Hides the list by shrinking the form back to 520 pixels, which clips the group out of
        /// view; the group's Visible property stays true.
        /// </summary>
        private void btnCerrarLista_Click(object sender, EventArgs e)
        {
            btnBeneficiarios.Visible = true;
            btnCerrarLista.Visible = false;
            this.Size = new System.Drawing.Size(520, 500);
        }

        private void Informe_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Refuses procedures already in a closed state, and requires a justification when the
        /// unfavourable box is checked. It then runs the pre-evaluation save and asks the user
        /// twice, first as a notice and then as Yes/No. After that it records the unfavourable
        /// result, marks the exemption record, closes the visa request, stage and file, and prints.
        /// </summary>
        private void cmdSustraccion_Click(object sender, EventArgs e)
        {
            TramiteInm objTramiteInm = new TramiteInm();
            objTramiteInm = Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);

            // Any of these seven state codes counts as a finished procedure, as the message says.
            if (objTramiteInm.EstadoActual == "A" ||
                objTramiteInm.EstadoActual == "R" ||
                objTramiteInm.EstadoActual == "D" ||
                objTramiteInm.EstadoActual == "E" ||
                objTramiteInm.EstadoActual == "B" ||
                objTramiteInm.EstadoActual == "N" ||
                objTramiteInm.EstadoActual == "S")
            {
                MessageBox.Show("No se puede 'Denegar' el trámite Nro. " + sNumTram + " porque ya fue culminado",
                                "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //Valida para cuando se Guarda Desfavorable
            if (ctlrequisitosAdjunto.Text == String.Empty && chekDesfav.Checked)
            {
                MessageBox.Show("Debe escribir la Justificación correspondiente en caso sea Desfavorable el Trámite",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A result of "OK" ends the handler here; only other results go on to the confirmation
            // and closing steps.
            if (cmdGuarPreEvaluacion("S") == "OK")
            {
                return;
            }

            if (objTramiteInm != null)
            {
                try
                {

                    MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Denegar' el Trámite Nro. " +
                                    sNumTram + " ",
                                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    if (MessageBox.Show("¿Desea crear el 'N° Cédula de Notificación', enviar al Buzón Web y 'Denegar' el Trámite Nro. " +
                                        sNumTram + " ? ",
                                        "Mensaje:",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return;
                    }

                    //---Graba la Informacion de La Observacion Favorable o Desfavorable----
                    if (!GuardarDesfavorable()) return;
                    objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                    objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                    // Marks the exemption record keyed by the internal number with state "S" and a
                    // fixed status comment.
                    objExoDerPagoTramiteRecuperado.sEstado = "S";
                    objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ SUSTRACCIÓN POR QUE  SE SUSTRACCIÓN EL TRÁMITE SATISFACTORIAMENTE";
                    Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);

                    int id = objTramiteInm.IdTipoTramite;

                    // The visa request is closed with "S" only for procedure type 58; other types
                    // skip this call.
                    if (id == 55
                        )
                    {
                        Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(
                        sNumTram, "S");
                    }

                    // The success message appears before the stage and file are finalised, so a
                    // later failure still shows the error below after it.
                    System.Windows.Forms.MessageBox.Show("Se Sustrajo el trámite satisfactoriamente", "Información",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //--actualiza la grilla Finalizar Etapa
                    CargarEtapas();

                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);

                    CargarResultadoFinalTramite();

                    // Locks the form controls once the procedure is marked as finished.
                    ColocarComoFinEnabled();

                    //--Finalizar Expediente:
                    string IdDependencia = Globales.DependenciaConfigurada;
                    // Closes the file under the current operator and the configured dependency,
                    // with the last two arguments left empty.
                    Globales.ServicioRemoto.ExpedienteRevisorCuliminar(objTramiteInm.NumeroTramite,
                        Globales.UsuarioActual.IdOperador, IdDependencia, String.Empty, String.Empty);
                    // Prints by calling the print button's handler with this handler's sender and
                    // event arguments.
                    cmdImprimir_Click(sender, e);

                }
                catch (Exception ex)
                {
                    // Remote calls that ran before the exception are not undone here; the message
                    // only adds the exception text.
                    MessageBox.Show("Se presentaron problemas al 'Sustraer' el trámite Nro. " + sNumTram + ": " + ex.Message, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

        }

    }
}
