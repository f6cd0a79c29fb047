/*
 * Stamps a resolution number and the resolving office with the issue date onto the first page of
 * an existing PDF. It also replaces regex-matched text inside a Word document and checks whether a
 * signed PDF carries a signature that verifies. The remaining handlers fill the grid of documents
 * attached to the appeal, delete the last report together with its linked resolution, and
 * re-register the notification certificate with a new emission date. They also open or preview the
 * certificate for the resolution, and build a DocumentoRecurso from the form's controls. Most
 * methods read state held on the form (var_tramite, recurso_reconsideracion,
 * id_tipo_reconsideracion, tipoTramite, dependencia_resolver, inm_ListaDocumento), so that state
 * must be loaded before these handlers run. Pressing F4 resets the form so a new procedure number
 * can be entered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Negocio.Comun;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using Torbeto.Sim.Entidad.Sine.Entity;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Diagnostics;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// Reads pdfSinNumero and whitens a fixed band on page 1. It then writes two centered bold
        /// lines into that band, the document number and then the office name with the text date,
        /// and saves the result as pdfConNumero. The whitening must come first so that the text is
        /// drawn over the white fill and not hidden under it.
        /// </summary>
        private void crear_pdf_resolucion(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {

            PdfReader pdfReader = new PdfReader(pdfSinNumero);
            // FileMode.Create overwrites any existing file at pdfConNumero; the stamped output is
            // only complete after stamper.Close below.
            PdfStamper stamper = new PdfStamper(pdfReader, new FileStream(pdfConNumero, FileMode.Create));
            //Get the WIDTH and HEIGHT of the PDF document
            iTextSharp.text.Rectangle mediabox = pdfReader.GetCropBox(1);
            // In iTextSharp, Left and Bottom are taken from the first corner and Width and Height
            // from the differences. So (80,630)-(510,580) gives Left 80, Bottom 630, Width 430 and
            // Height -50, and the fill covers x 80–510, y 580–630.
            iTextSharp.text.Rectangle boxArea = new iTextSharp.text.Rectangle(80f, 630f, 510f, 580f);
            EmptyTextBoxSimple(stamper, 1, boxArea);
            // The column spans x 80–510 and y 560–630, so the two lines start at the top of the
            // whitened band and share its width.
            ColumnText columnText2 = GenerateTextBox02(stamper, 1, boxArea);
            string S_dependencia = "";
            string S_num_doc_dih = "";
            string sigla = "";

            // The procedure type selects the suffix: 57 gives PRR, 58 gives CCM and 56 gives PRP.
            // Any other value leaves it empty, so the number then ends in a bare hyphen.
            switch (tipoTramite)
            {
                case 57:
                    sigla = "PRR";
                    break;
                case 58:
                    sigla = "CCM";
                    break;
                case 56:
                    sigla = "PRP";
                    break;
                default:
                    sigla = "";
                    break;
            }

            // Every branch builds the same office/date line; only the layout of the number differs
            // by office id. Ids are compared after Trim, so padded values such as "27 " still
            // match.
            if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
            {
                S_dependencia = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                S_num_doc_dih = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + sigla;

            }
            else if (dependencia_resolver.IdDependencia.Trim() == "25")
            {
                S_dependencia = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                // For office 25 the suffix comes before the fixed office code, e.g. NumeroDoc 15
                // with CCM gives "N° 15-<Ano>-CCM-JZ16LIM/…".
                S_num_doc_dih = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + sigla + "-" + "JZ16LIM/MIGRACIONES";

            }
            else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC"  || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
            {
                S_dependencia = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                // For this group the office's own Sumilla, trimmed, is placed between the suffix
                // and the fixed ending, so Sumilla must not be null here.
                S_num_doc_dih = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + sigla + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES";

            }
            else
            {
                S_dependencia = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);

                // Inside the fallback, office 06 has a fixed code. All other offices build the
                // code from "JZ" plus PrefijoTramite, e.g. prefix 5 and PRP give "…-JZ5-PRP".
                if (dependencia_resolver.IdDependencia.Trim() == "06")
                {
                    S_num_doc_dih = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + sigla;
                }
                else
                {
                    S_num_doc_dih = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + sigla;
                }
            }
            Phrase chunk = new Phrase();
            // Both lines go into a single chunk separated by "\n", so they share Arial 12 bold and
            // the center alignment set next.
            chunk.Add(new Chunk(S_num_doc_dih + "\n" + S_dependencia, FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));
            Phrase chunk2 = new Phrase();

            columnText2.Alignment = Element.ALIGN_CENTER;
            columnText2.AddText(chunk);
            // Go lays the text out inside the column bounds; text that does not fit the column's
            // height is not drawn.
            columnText2.Go();

            //Update the PDF document
            stamper.Close();
            // The reader is closed only after stamper.Close has written the output, because the
            // stamper copies the pages from this reader while closing.
            pdfReader.Close();
        }

        /// <summary>
        /// Paints an opaque white rectangle over boxArea on the page's over-content layer, hiding
        /// whatever the original page shows there.
        /// </summary>
        private void EmptyTextBoxSimple(PdfStamper stamper, int pageNumber, iTextSharp.text.Rectangle boxArea)
        {
            // The over-content layer is drawn above the page's existing content, which is what
            // lets the fill cover it.
            PdfContentByte overContent = stamper.GetOverContent(pageNumber);

            //Whiten the colour of the rectangle prior to redrawing
            overContent.SaveState();
            overContent.SetColorFill(new iTextSharp.text.BaseColor(255, 255, 255));
            overContent.Rectangle(boxArea.Left, boxArea.Bottom, boxArea.Width, boxArea.Height);
            overContent.Fill();
            overContent.RestoreState();
        }

        /// <summary>
        /// Returns a ColumnText bound to the page's over-content layer with fixed bounds
        /// (750,750)-(80,0); the bounds do not come from boxArea. The caller must add text and call
        /// Go for anything to be drawn.
        /// </summary>
        private ColumnText GenerateTextBox(PdfStamper stamper, int pageNumber, iTextSharp.text.Rectangle boxArea)
        {
            PdfContentByte overContent = stamper.GetOverContent(pageNumber);
            ColumnText columnText = new ColumnText(overContent);

            columnText.SetSimpleColumn(750f, 750f, 80f, 0f);

            return columnText;
        }
        /// <summary>
        /// Same as GenerateTextBox but with the fixed bounds x 80–510, y 560–630 that
        /// crear_pdf_resolucion writes into. pageNumber selects the page layer and boxArea is not
        /// read.
        /// </summary>
        private ColumnText GenerateTextBox02(PdfStamper stamper, int pageNumber, iTextSharp.text.Rectangle boxArea)
        {
            PdfContentByte overContent = stamper.GetOverContent(pageNumber);
            ColumnText columnText = new ColumnText(overContent);

            columnText.SetSimpleColumn(80f, 630f, 510f, 560f);

            return columnText;
        }

        /// <summary>
        /// Opens the .docx at destino for writing, loads the main part's XML as one string, and
        /// replaces every match of the regex etiqueta. The part is then rewritten, and the package
        /// is saved when the using block disposes it.
        /// </summary>
        public void mtd_cambiar_texto(string destino, string etiqueta, string reemplazo)
        {
            using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(destino, true))
            {
                string docText = null;
                using (StreamReader sr = new StreamReader(doc.MainDocumentPart.GetStream()))
                {
                    docText = sr.ReadToEnd();
                }

                // etiqueta is used as a regular expression against the raw XML, not the visible
                // text. A placeholder only matches if its characters sit together in the XML with
                // no markup between them, and regex metacharacters in it are not literal.
                System.Text.RegularExpressions.Regex regexText = new System.Text.RegularExpressions.Regex(etiqueta);
                // Escape turns &, <, >, " and ' into XML entities so the replacement cannot break
                // the markup. Doubling "$" stops Regex.Replace from reading it as a group
                // reference, e.g. "A&B $5" is written as "A&amp;B $5".
                docText = regexText.Replace(docText, System.Security.SecurityElement.Escape(reemplazo).Replace("$", "$$"));

                // FileMode.Create truncates the part before writing, so the whole modified XML
                // replaces the old content and no tail of the longer original remains.
                using (StreamWriter sw = new StreamWriter(doc.MainDocumentPart.GetStream(FileMode.Create)))
                {
                    sw.Write(docText);
                }
            }

        }
        private void button1_Click_2(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Writes the signed bytes to a temp PDF named after the procedure number, lists its
        /// signature fields, and returns true as soon as one qualifying signature verifies. The
        /// temp file is deleted on both return paths; exceptions from reading the PDF reach the
        /// caller.
        /// </summary>
        public bool mtd_firma(byte[] doc_firmado)
        {
            string tempPath = Path.GetTempPath() + this.var_tramite.NumeroTramite + "R[F].pdf";
            File.WriteAllBytes(tempPath, doc_firmado);

            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(tempPath);
            iTextSharp.text.pdf.AcroFields formulario = reader.AcroFields;
            ArrayList listafirmas = new ArrayList();
            // GetSignatureNames lists the signature fields that actually contain a signature; an
            // unsigned PDF gives an empty list and the method returns false.
            listafirmas = new ArrayList(new List<string>(formulario.GetSignatureNames()));

            for (int j = 0; j < listafirmas.Count; j++)
            {
                string nombreFirma = listafirmas[j].ToString();
                // The name test is case-sensitive. "Signature1" qualifies but "firma1" or "sig1"
                // do not, even if their signature would verify.
                if ((nombreFirma.Contains("Firma") || nombreFirma.Contains("Signature")) && mtd_firma_valida(formulario, nombreFirma))
                {
                    File.Delete(tempPath);
                    return true;
                }
            }

            File.Delete(tempPath);
            return false;
        }

        /// <summary>
        /// Returns true only when VerifySignature yields a PKCS#7 object and its Verify succeeds.
        /// Any exception while parsing or verifying is turned into false, so a damaged signature
        /// reads as not valid.
        /// </summary>
        private static bool mtd_firma_valida(iTextSharp.text.pdf.AcroFields formulario, string nombreFirma)
        {
            try
            {
                var pkcs7 = formulario.VerifySignature(nombreFirma);
                return pkcs7 != null && pkcs7.Verify();
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Reloads inm_ListaDocumento for the current appeal and rebinds the grid. A null or empty
        /// result leaves the grid with no source and no columns. inm_ListaDocumento stays null only
        /// when the service returns null, which btnReemplazar_Click depends on.
        /// </summary>
        public void mtd_cargar_list()
        {
            inm_ListaDocumento = Globales.ServicioRemoto.ListarDocumentoRecursoRep(this.recurso_reconsideracion.IdRecursoAdm);

            //Limpiar datagridview
            if (inm_ListaDocumento != null)
            {
                if (inm_ListaDocumento.Count > 0)
                {
                    dgvDocumentos.DataSource = null;
                    this.dgvDocumentos.Columns.Clear();
                    this.dgvDocumentos.Refresh();

                    //llenar datagridview
                    this.dgvDocumentos.DataSource = inm_ListaDocumento;

                    // These lookups use the list's property names, so the element type must expose
                    // IdDocOficial, idDocumentoRecurso, estado and the other named columns.
                    dgvDocumentos.Columns["IdDocOficial"].Visible = false;
                    dgvDocumentos.Columns["idDocumentoRecurso"].Visible = false;
                    dgvDocumentos.Columns["estado"].Visible = false;

                    dgvDocumentos.Columns["fechaEmision"].Width = 100;
                    dgvDocumentos.Columns["fechaEmision"].DefaultCellStyle.Format = "dd/MM/yyyy";
                    dgvDocumentos.Columns["NumeroDocumento"].Width = 100;
                    dgvDocumentos.Columns["AnioDocumento"].Width = 100;
                    dgvDocumentos.Columns["Dependencia"].Width = 200;
                    dgvDocumentos.Columns["Documento"].Width = 200;
                    dgvDocumentos.Columns["Usuario"].Width = 200;
                    dgvDocumentos.Columns["TipoDocumento"].Width = 700;
                    dgvDocumentos.Refresh();
                }
                else
                {
                    dgvDocumentos.DataSource = null;
                    this.dgvDocumentos.Columns.Clear();
                    this.dgvDocumentos.Refresh();

                }
            }
            else
            {
                dgvDocumentos.DataSource = null;
                this.dgvDocumentos.Columns.Clear();
                this.dgvDocumentos.Refresh();

            }

        }



        /// <summary>
        /// Deletes a report only if the user holds RECONS_CCM_ELIM_DOC, exactly one cell is
        /// selected, it is in the last grid row, and that row's third cell equals the
        /// INF_OPE_RECONS master parameter. With zero or several cells selected, nothing happens
        /// and no message is shown.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {

            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_ELIM_DOC", false, true))
            {
                if (dgvDocumentos.SelectedCells.Count == 1)
                {

                    // Only the last row may be removed; any earlier row is treated as a notified
                    // document and refused with a message.
                    if (dgvDocumentos.SelectedCells[0].RowIndex == (dgvDocumentos.RowCount - 1))
                    {

                        if (dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[2].Value.ToString() == Globales.ParametroMaestro["INF_OPE_RECONS"].ToString())
                        {
                            {
                                if (MessageBox.Show("Ud. eliminará el informe asociado al recurso de reconsiderción.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // Int32.Parse throws if cell 1 does not hold an integer.
                                    Globales.ServicioRemoto.DocumentoRecursoEliminar(Int32.Parse(dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[1].Value.ToString()), dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[0].Value.ToString());

                                    // After the report is deleted, the resolution linked to the
                                    // same appeal is also deleted, when one has been projected.
                                    // The grid is reloaded in either case.
                                    DocumentoRecurso documento_recurso = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(this.recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);

                                    // The linked resolution is deleted with an empty string as the
                                    // second argument, where the report deletion passed the value
                                    // from cell 0.
                                    if (documento_recurso != null)
                                        Globales.ServicioRemoto.DocumentoRecursoEliminar(documento_recurso.IdDocumentoRecurso, "");

                                    // The grid is reloaded first so inm_ListaDocumento matches the
                                    // server, then the appeal data is refreshed.
                                    mtd_cargar_list();
                                    mtd_cargar_recurso_reconsideracion();
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Recuerde que ud no puede eliminar documentos que hayan sido notificados.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Recuerde que ud no puede eliminar documentos que hayan sido notificados.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }

        /// <summary>
        /// Re-registers the denial notification certificate with the date from dtpFechaEmision. The
        /// old certificate is annulled and a copy is registered with the new emission and send
        /// date, then the form is reloaded. This is only allowed before any appeal document exists.
        /// </summary>
        private void btnReemplazar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_REGISTRAR", false, true))
            {
                // txtNroTramiteAgregar is filled by cargarDatosCedulaDenegado, so an empty box
                // means no certificate has been loaded.
                if (this.txtNroTramiteAgregar.Text != "")
                {
                    // inm_ListaDocumento must be null, not just empty. If the service returned an
                    // empty list, this check fails and the message below is shown.
                    if (this.dgvCedulaNotificacion.Rows.Count == 1 && this.inm_ListaDocumento == null)
                    {
                        if (MessageBox.Show("Ud. Registrará la cedula de notificación que comunico al administrado la denegatoria de la solicitud de Cambio de Calidad Migratoria.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            DocumentoOficial doc_cedula = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(this.var_tramite.NumeroTramite);

                            // The new date must be strictly later than the stored emission time,
                            // full timestamp included. It must also fall on or before today's date
                            // from the server, not from the local clock.
                            if (this.dtpFechaEmision.Value > doc_cedula.FechaEmision)
                            {
                                if (this.dtpFechaEmision.Value.Date <= Globales.ServicioRemoto.FechaActual().Date)
                                {
                                    // Anular documento
                                    Globales.ServicioRemoto.DocumentoOficialAnular(doc_cedula.NumeroDoc, doc_cedula.IdDocOficial, this.var_tramite.NumeroTramite);

                                    // The id is cleared so the object registered next does not
                                    // carry the annulled document's id; number and other fields
                                    // are kept.
                                    doc_cedula.IdDocOficial = null;
                                    doc_cedula.FechaEmision = this.dtpFechaEmision.Value.Date;
                                    doc_cedula.FechaEnvio = this.dtpFechaEmision.Value.Date;

                                    // "CDN" is the document type code passed to the registering
                                    // service.
                                    Globales.ServicioRemoto.DocumentoOficialRegistrar5(doc_cedula, "CDN");

                                    // cargarDatosCedulaDenegado runs first so the certificate
                                    // fields show the newly registered document before the
                                    // dependent sections are refreshed and locked.
                                    cargarDatosCedulaDenegado();
                                    habilitar_recurso();
                                    mtd_actualizar_dependencia();
                                    car_datos_persona(this.var_persona);
                                    mtd_doc_impugnar();
                                    mtd_cargar_impugna();

                                    mtd_bloquearInforme(false);
                                    mtd_bloquearResolucion(false);

                                    // The documents section is locked and the procedure number is
                                    // made read-only, tying the form to this procedure until F4
                                    // resets it.
                                    mtd_bloquearDocumentos(true);

                                    txtNroTramite.BackColor = Color.LightYellow;
                                    txtNroTramite.ReadOnly = true;
                                }
                                else
                                {
                                    MessageBox.Show("La fecha de emisión de la cédula no puede ser menor al " + mtd_datetime_texto(doc_cedula.FechaEnvio.Value) + " ni mayor al día de hoy.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                                }
                            }
                            else
                            {
                                MessageBox.Show("La fecha de emisión de la cédula no puede ser menor al " + mtd_datetime_texto(doc_cedula.FechaEnvio.Value) + " ni mayor al día de hoy.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Sólo puede registrar la cédula de notificación antes de registrar el recurso de reconsiderción. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
        }


        public void mtd_cargar_list_cedula(DocumentoOficial cedula)
        {
        }


        /// <summary>
        /// Clears the certificate grid and reads the denial certificate of the current procedure.
        /// If none exists, the text fields keep their previous values. A certificate without
        /// IdDocOficial is ignored.
        /// </summary>
        private void cargarDatosCedulaDenegado()
        {

            DocumentoOficial documento = new DocumentoOficial();
            dgvCedulaNotificacion.DataSource = null; dgvCedulaNotificacion.Refresh();

            documento = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(this.var_tramite.NumeroTramite);

            if (documento == null) return;
            if (documento.IdDocOficial != null)
            {
                txtNroCedula.Text = documento.NumeroDoc;
                txtDependencia.Text = documento.DescDependencia;
                // Filling this box is what lets btnReemplazar_Click pass its non-empty check.
                txtNroTramiteAgregar.Text = this.var_tramite.NumeroTramite;
                txtDestinatarios.Text = documento.Destinatario;
                txtTipoDocumento.Text = documento.DescIdDocumento;
                dtpFechaEmision.Value = documento.FechaEmision;
                lblFechaNotificación.Text = mtd_datetime_texto(documento.FechaEmision);

                //Mostramos el detalle de la cedula
                mtd_cargar_list_cedula(documento);
            }
        }

        /// <summary>
        /// Shows the certificate for the resolution. If Imagen_Cedula_Resolucion holds bytes, it
        /// writes them to a temp file and opens it with the associated application. Otherwise it
        /// builds a Crystal Reports preview from the projected resolution, or asks for one to be
        /// projected first. Any exception not caught inside ends in the "document in use" message.
        /// </summary>
        private void btnCedulaResolucion_Click(object sender, EventArgs e)
        {
            try
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_V_RESOLU", false, true))
                {
                    byte[] b = Imagen_Cedula_Resolucion;
                    string tempPath;

                    if (Imagen_Cedula_Resolucion != null)
                    {

                        try
                        {
                            string path = "";

                            string ruta = Path.GetDirectoryName(Application.ExecutablePath);

                            tempPath = Path.GetTempPath();
                            path = tempPath + "\\PDFCR" + this.var_tramite.NumeroTramite + ".docx";
                            DocumentoRecurso documento_rec = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaResol(this.recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);

                            // The file name and extension follow the certificate record's
                            // IdDocOficial. A non-empty id gives "PDFCR<n>.pdf", an empty id gives
                            // "PDFCR<n>.docx", and a null id gives "PDFR<n>.docx".
                            if (documento_rec.IdDocOficial != null)
                            {
                                if (documento_rec.IdDocOficial != "")
                                {
                                    path = tempPath + "\\PDFCR" + this.var_tramite.NumeroTramite + ".pdf";
                                }
                                else
                                {
                                    path = tempPath + "\\PDFCR" + this.var_tramite.NumeroTramite + ".docx";
                                }
                            }
                            else
                            {
                                path = tempPath + "\\PDFR" + this.var_tramite.NumeroTramite + ".docx";
                            }


                            // An existing file is deleted before the bytes are written. If another
                            // program has it open, the delete throws and the inner catch shows its
                            // message.
                            if (System.IO.File.Exists(path))
                            {
                                System.IO.File.Delete(path);
                            }

                            string filePath = path;
                            FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                            fs.Write(b, 0, b.Length);
                            fs.Close();

                            // Starting the file path relies on the shell opening it with the
                            // application registered for the extension. Close releases only this
                            // Process handle and leaves the opened program running.
                            Process pro = new Process();
                            pro.StartInfo.FileName = path;
                            pro.Start();
                            pro.Close();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Recuerde cerrar las carpetas abiertas");
                        }
                    }
                    else
                    {
                        DocumentoRecurso documento_rec = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(this.recurso_reconsideracion.IdRecursoAdm, this.id_tipo_reconsideracion);
                        if (documento_rec != null)
                        {
                            string estado_documento = "";
                            // The stored state is matched against four master parameters to pick
                            // the wording. A state matching none passes an empty string to the
                            // notification service.
                            if (documento_rec.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_FUND_RECONS"])
                            {
                                estado_documento = "FUNDADO";
                            }
                            else if (documento_rec.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_INFD_RECONS"])
                            {
                                estado_documento = "INFUNDADO";
                            }
                            else if (documento_rec.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_IPRC_RECONS"])
                            {
                                estado_documento = "IMPROCEDENTE";
                            }
                            else if (documento_rec.EstadoActual.ToString() == Globales.ParametroMaestro["RE_SI_DEST_RECONS"])
                            {
                                estado_documento = "DESESTIMADO";
                            }

                            // The returned dictionary must contain cuerpo, usuario, gerencia,
                            // cabecera, fecha and sano. A missing key throws and ends in the outer
                            // catch.
                            Dictionary<string, object> lista_opcionales = Globales.ServicioRemoto.NotificacionCedulaReconsideracionResolBase(this.var_tramite.NumeroTramite, "X", dtpFechaRecepcion.Value, Globales.UsuarioActual.IdOperador, "", estado_documento, this.id_tipo_reconsideracion.ToString(), true, documento_rec.EstadoActual.ToString(), this.dtprecepciondesestimado.Value);

                            rptCedulaNotifRE rpt = new rptCedulaNotifRE();
                            // The message body is built from three parts, each separated by a
                            // blank line.
                            string cuerpo = lista_opcionales["cuerpo"].ToString() + "\n\n" +
                                                    lista_opcionales["usuario"].ToString() + "\n\n" +
                                                    lista_opcionales["gerencia"].ToString();
                            List<CodigoBarraRpt> dc = new List<CodigoBarraRpt>();
                            CodigoBarraRpt cbrt = new CodigoBarraRpt();
                            // A Code 39 barcode of the procedure number is drawn black on white
                            // and converted to bytes for the report's single data row.
                            Barcode39 code39 = new Barcode39();
                            code39.Code = this.var_tramite.NumeroTramite;
                            Image im = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                            ImageConverter b1 = new ImageConverter();
                            cbrt.CodigoBarra = (byte[])b1.ConvertTo(im, typeof(byte[]));
                            dc.Add(cbrt);
                            rpt.SetDataSource(dc);
                            rpt.SetParameterValue("NumeroTramite", this.var_tramite.NumeroTramite);
                            rpt.SetParameterValue("Cedula", lista_opcionales["cabecera"].ToString());
                            rpt.SetParameterValue("Fecha", lista_opcionales["fecha"].ToString());
                            rpt.SetParameterValue("Mensaje", cuerpo);
                            // NumeroTramite is set a second time, so the report shows
                            // txtNroTramite.Text and not var_tramite.NumeroTramite.
                            rpt.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                            // The year header is read with the "sano" value from the notification
                            // data; decade and name come from two separate calls with the same
                            // key.
                            rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(lista_opcionales["sano"].ToString()).Decenio);
                            rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(lista_opcionales["sano"].ToString()).Nombre);
                            Impresion.Preliminar(new ParametrosDevice() { MostrarDevice = true }, rpt, this);
                        }
                        else
                        {
                            MessageBox.Show("Debe proyectar la resolución antes de realizar esta acción.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }

                    }
                }
                else
                {
                    MessageBox.Show("El usuario no tiene permisos para realizar esta acción, solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("El documento esta siendo utilizado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void btnSalir_Click(object sender, EventArgs e)
            {
            this.Close();
        }

        private void txtsexo_impugnador_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void txtsexo_impugnador_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only F, M (either case) and backspace (char 8) reach the box; every other key is
            // marked handled and discarded.
            e.Handled = !(e.KeyChar == 'F' || e.KeyChar == 'M' || e.KeyChar == 'f' || e.KeyChar == 'm' || e.KeyChar == (char)8);

        }

        private void txt_sexodesestimador_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(e.KeyChar == 'F' || e.KeyChar == 'M' || e.KeyChar == 'f' || e.KeyChar == 'm' || e.KeyChar == (char)8);
        }

        private void gbxTramite_Enter(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnExit02_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// F4 resets the form for a new search. It re-enables and clears the procedure number,
        /// clears person and appeal data, unlocks the resolution, report and document sections, and
        /// hides btnHabilitar_Reconsid.
        /// </summary>
        private void FrmReconsideracion_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                this.txtNroTramite.Enabled = true;
                this.txtNroTramite.Text = "";
                this.txtasunto.Text = "";
                this.txtNroTramite.BackColor = Color.White;
                this.limpiar_datos_persona();
                this.limpiar_datos_recurso();

                mtd_bloquearResolucion(false);
                mtd_bloquearInforme(false);
                mtd_bloquearDocumentos(false);

                bloquear_datos_recurso(false);

                txtNroTramite.ReadOnly = false;
                btnHabilitar_Reconsid.Visible = false;
            }
        }

        private void FrmReconsideracion_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form see F4 before the focused control, so the KeyDown reset
            // works from any field.
            this.KeyPreview = true;
            this.KeyDown += FrmReconsideracion_KeyDown;
        }

        /// <summary>
        /// Performs the same F4 reset as FrmReconsideracion_KeyUp, wired to KeyDown at load time.
        /// </summary>
        private void FrmReconsideracion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                this.txtNroTramite.Enabled = true;
                this.txtNroTramite.Text = "";
                this.txtasunto.Text = "";
                this.txtNroTramite.BackColor = Color.White;
                this.limpiar_datos_persona();
                this.limpiar_datos_recurso();

                mtd_bloquearResolucion(false);
                mtd_bloquearInforme(false);
                mtd_bloquearDocumentos(false);

                bloquear_datos_recurso(false);

                txtNroTramite.ReadOnly = false;
                btnHabilitar_Reconsid.Visible = false;
            }
        }

        private void txtNroTramite_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a DocumentoRecurso for appeal idRecursoadm in state estado. Document fields are
        /// copied from documento_rec, reference and recipient data come from the form's controls,
        /// and operator and office come from Globales. For two states it also attaches document
        /// bytes. Nothing is saved here; the record is only returned.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecursoHabilitar(int idRecursoadm, DocumentoOficial documento_rec, int estado)
        {
            List<RecursoAdm> ls_recursos = new List<RecursoAdm>();
            ls_recursos = Globales.ServicioRemoto.RecursoAdmLeerPorIdRecurso(idRecursoadm);
            RecursoAdm recursos = new RecursoAdm();
            // The appeal list must have at least one element; an empty result makes this indexer
            // throw.
            recursos = ls_recursos[0];

            DocumentoRecurso documento_rec1 = new DocumentoRecurso();
            documento_rec1.IdRecurso = idRecursoadm;

            // Document fields are copied only when documento_rec has an IdDocOficial. Null
            // NumeroDoc or Ano become 0, and "0042" parses to 42; non-numeric text throws.
            if (documento_rec.IdDocOficial != null)
            {
                documento_rec1.IdDocOficial = documento_rec.IdDocOficial;
                documento_rec1.FechaEmision = documento_rec.FechaEmision;
                documento_rec1.NumeroDoc = documento_rec.NumeroDoc == null ? 0 : Int32.Parse(documento_rec.NumeroDoc);
                documento_rec1.Ano = documento_rec.Ano == null ? 0 : Int32.Parse(documento_rec.Ano);
                // FechaEnvio is set from FechaEmision, so both dates are equal on the built
                // record.
                documento_rec1.FechaEnvio = documento_rec.FechaEmision;
                documento_rec1.IdDocumento = documento_rec.IdDocumento;
            }


            documento_rec1.IdDocRef = cmbTipoDocumento.Text;
            documento_rec1.NroDocRef = txtNroReferencia.Text;
            documento_rec1.FechaRepRef = dtpFechaRecepcion.Value;


            // The recipient is the paternal surname, maternal surname and given names joined by
            // single spaces.
            documento_rec1.Destinatario = txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text;
            documento_rec1.Emisor = Globales.UsuarioActual.Nombre;
            documento_rec1.IdOperador = Globales.UsuarioActual.IdOperador;
            documento_rec1.IdDependencia = Globales.DependenciaConfigurada;

            documento_rec1.EstadoActual = estado;


            // The master parameter is parsed on every call, so it must be an integer string. In
            // this state the signed notification is attached only when GetIdNotificacion returns a
            // non-zero id, and Firmado is set to false either way.
            if (estado == int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]))
            {
                int idNot = Globales.ServicioRemoto.GetIdNotificacion(this.var_tramite.NumeroTramite, int.Parse(documento_rec1.NumeroDoc.Value.ToString()), TipoTramiteNot.Rectificacion);
                if (idNot != 0)
                {
                    var doc = Globales.ServicioRemoto.GetNotificacionFirmado(idNot, TipoTramiteNot.Rectificacion);
                    documento_rec1.ImagenDocumento = doc;
                }

                documento_rec1.Firmado = false;
            }

            // For this state the user chooses a resolution file. Answering Yes marks the record
            // signed even if the dialog is then cancelled, which leaves ImagenDocumento null.
            // Answering No clears the image and leaves Firmado unchanged.
            if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
            {
                if (MessageBox.Show("Estimado usuario, seleccione Ud. la resolución que declaro el recurso como fundado. ", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    OpenFileDialog dr = new OpenFileDialog();
                    DialogResult result = dr.ShowDialog();
                    byte[] bytestream = null;
                    if (result == DialogResult.OK)
                    {
                        bytestream = System.IO.File.ReadAllBytes(dr.FileName);

                    }
                    documento_rec1.ImagenDocumento = bytestream;
                    documento_rec1.Firmado = true;
                }
                else
                {
                    documento_rec1.ImagenDocumento = null;
                }
            }
            return documento_rec1;
        }

    }
}
