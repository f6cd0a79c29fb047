/*
 * Builds and stamps the documents of a reconsideration appeal on this form. It prepares an unsaved
 * denial exit-order document, writes dates in long Spanish form, and stamps a number and signature
 * line onto page one of a PDF template with iTextSharp. It also replaces tags inside a Word file
 * through Open XML, detects signature fields in a signed PDF, and registers or annuls notification
 * cedulas through Globales.ServicioRemoto. The grid of appeal documents is driven by the delete
 * and replace handlers. The form fields tipoTramite, dependencia_resolver, var_tramite and
 * recurso_reconsideracion are read here but never assigned here, so they must be set before these
 * methods run.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using DocumentFormat.OpenXml.Packaging;
using Rectangle = iTextSharp.text.Rectangle;
using Color = System.Drawing.Color;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracionCppPtp : Form
    {
        /// <summary>
        /// Set to read-only with a light yellow background once btnReemplazar_Click re-registers
        /// the denial cedula.
        /// </summary>
        private TextBox txtNroTramite;

        //Doc Nuevo
        public DocumentoOficial crearOrdenSalidaDenegatoria(Persona m_Persona, TramiteInm obj_tramiteInm)
        {//CrearOrdenSalida
            // Builds the document only in memory; nothing is sent to the service here. Dependency,
            // tramite number and tramite type come from the tramite, and the document type comes
            // from the ID_OSD master parameter. Emission and send dates both use the local clock.
            var doc = new DocumentoOficial();
            doc.FechaEmision = DateTime.Now;
            doc.IdDependencia = obj_tramiteInm.IdDependencia;
            doc.FechaEnvio = DateTime.Now;
            doc.NumeroTramite = obj_tramiteInm.NumeroTramite;
            doc.IdTipoTramite = obj_tramiteInm.IdTipoTramite;
            // The year is taken from the local clock as text, not from FechaEmision, although both
            // come from DateTime.Now.
            doc.Ano = DateTime.Now.Year.ToString();
            doc.IdDocumento = Globales.ParametroMaestro["ID_OSD"];
            // Reference fields are left null, while the text fields below are set to empty
            // strings.
            doc.IdDocRef = null;
            doc.NroDocRef = null;
            doc.FechaDocRef = null;
            doc.Sumilla = "";
            doc.Observaciones = "";
            // Name and both surnames are joined with single spaces. A null part concatenates as
            // empty, so a missing maternal surname leaves a trailing space.
            doc.Destinatario = m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno;
            doc.RequisitoAdjunto = "";
            doc.InicialesDirector = "";
            doc.Activo = true;

            return doc;
        }
        /// <summary>
        /// Returns the day, the Spanish month name and the year joined by " de ". For example, day
        /// 7 of month 9 gives "7 de Setiembre de " followed by the four-digit year. The time of day
        /// is dropped.
        /// </summary>
        public string mtd_datetime_texto(DateTime fecha)
        {
            int mes = fecha.Month;
            string dia_texto = "";
            string mes_texto = "";

            switch (mes)
            {
                case 1:
                    mes_texto = "Enero";
                    break;

                case 2:
                    mes_texto = "Febrero";
                    break;

                case 3:
                    mes_texto = "Marzo";
                    break;

                case 4:
                    mes_texto = "Abril";
                    break;

                case 5:
                    mes_texto = "Mayo";
                    break;

                case 6:
                    mes_texto = "Junio";
                    break;

                case 7:
                    mes_texto = "Julio";
                    break;

                case 8:
                    mes_texto = "Agosto";
                    break;

                case 9:
                    mes_texto = "Setiembre";
                    break;

                case 10:
                    mes_texto = "Octubre";
                    break;

                case 11:
                    mes_texto = "Noviembre";
                    break;

                case 12:
                    mes_texto = "Diciembre";
                    break;

                default:
                    mes_texto = "";
                    break;
            }

            // The day is not zero-padded, so the 3rd of a month prints as "3", not "03".
            dia_texto = fecha.Day + " de " + mes_texto + " de " + fecha.Year;

            return dia_texto;
        }
        /// <summary>
        /// Registers a notification cedula before the outcome is known. It then maps the resolution
        /// state to a cedula type and a label, and calls the three-argument overload. On success it
        /// links the cedula to the appeal as a DocumentoRecurso. On failure it annuls the cedula it
        /// just registered, so no unused cedula stays active.
        /// </summary>
        public bool mtd_notificar_resolucion(DocumentoRecurso resolucion)
        {
            DocumentoOficial doc = new DocumentoOficial();
            doc = crear_notificacion_fuera_plazo();
            string numero_cedula = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            // The returned document carries the IdDocOficial and NumeroDoc used later for linking
            // or annulment.
            DocumentoOficial cedula = Globales.ServicioRemoto.DocumentoOficialRegistrar5(doc, numero_cedula);
            // If EstadoActual matches none of the four parameters, the code stays 0 and the label
            // stays empty, and the overload is still called with them.
            int cedula_notificacion = 0;
            string estado = "";

            // Each master parameter is parsed with int.Parse at every comparison, so a non-numeric
            // value throws FormatException before any match is found.
            if (resolucion.EstadoActual== int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"].ToString()))
            {
                cedula_notificacion = int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"].ToString());
                estado = "FUNDADO";
            }
            else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"].ToString()))
            {
                cedula_notificacion = int.Parse(Globales.ParametroMaestro["CDN_INFD_RECONS"].ToString());
                estado = "INFUNDADO";
            }
            else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"].ToString()))
            {
                cedula_notificacion = int.Parse(Globales.ParametroMaestro["CDN_IPRC_RECONS"].ToString());
                estado = "IMPROCEDENTE";
            }
            else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"].ToString()))
            {
                cedula_notificacion = int.Parse(Globales.ParametroMaestro["CDN_DEST_RECONS"].ToString());
                estado = "DESESTIMADO";
            }

            // The overload receives the cedula id, the text label and the numeric state as a
            // string.
            if (mtd_notificar_resolucion(cedula.IdDocOficial, estado, resolucion.EstadoActual.ToString()) == true)
            {
                // The link uses the appeal id from recurso_reconsideracion together with the
                // cedula type chosen above.
                DocumentoRecurso recurso= generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, cedula, cedula_notificacion);
                Globales.ServicioRemoto.RegistrarDocumentoRecurso(recurso);

                return true;
            }
            else
            {
                // Annulment needs the cedula number and id plus the tramite number of var_tramite.
                Globales.ServicioRemoto.DocumentoOficialAnular(cedula.NumeroDoc, cedula.IdDocOficial, var_tramite.NumeroTramite);
                return false;
            }
        }
        #region word
        /// <summary>
        /// Reads the template at pdfSinNumero and writes a stamped copy to pdfConNumero, which is
        /// created or overwritten. On page 1 it blanks a strip, then writes a bold "INFORME N° ..."
        /// line followed by the signature line. Both the number format and the signature depend on
        /// tipoTramite and dependencia_resolver.
        /// </summary>
        private void crear_pdf(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {
            // open the reader
            PdfReader reader = new PdfReader(pdfSinNumero);
            PdfStamper stamper = new PdfStamper(reader, new FileStream(pdfConNumero, FileMode.Create));

            Rectangle cropbox = reader.GetCropBox(1);
            // PDF coordinates start at the bottom-left corner. The corners (80,705) and (500,750)
            // give a strip 420 points wide and 45 high near the top of the page.
            Rectangle textBox = new Rectangle(80 + 0, 755 - 50, 80 + 420, 750);

            //numero
            EmptyTextBoxSimple(stamper, 1, textBox);
            // The text column comes from fixed coordinates inside GenerateTextBox, not from
            // textBox.
            ColumnText ct2 = GenerateTextBox(stamper, 1, textBox);
            string firma = "";
            string numeroFinal = "";
            string tramiteDescrip = "";

            // Maps the tramite type to the code placed in the number; for example, 113 gives
            // "CPP". Any other type gives an empty code, so the number then ends in "-".
            switch (tipoTramite)
            {
                case 57: //PRORROGA DE PERMANENCIA
                    tramiteDescrip = "PRR";
                    break;

                case 58: //CAMBIO DE CALIDAD MIGRATORIA
                    tramiteDescrip = "CCM";
                    break;
                
                case 56: //PRORROGA DE PERMANENCIA
                        tramiteDescrip = "PRP";
                    break;

                case 113: //CAMBIO DE PERMANENCIA PERMANENTE
                    tramiteDescrip = "CPP";
                    break;

                case 126: //CAMBIO DE PERMANENCIA TEMPORAL
                    tramiteDescrip = "PTP";
                    break;

                default:
                    tramiteDescrip = "";
                    break;
            }
            
            //Demarcacion GG
            if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
            {
                // Ids 27, 112 and 26 share one fixed suffix. Every comparison trims IdDependencia,
                // so padded ids still match. For example, NumeroDoc 15 with type 57 gives "INFORME
                // N° 15-", then Ano, then "-MIGRACIONES-DIROP-JZ17CALLAO-PRR".
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                numeroFinal = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + tramiteDescrip;
            }
            else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || 
                     dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
            {
                // In this group the tramite code comes before the dependency's trimmed Sumilla,
                // which is followed by "/MIGRACIONES". The other branches put the tramite code
                // last.
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                numeroFinal = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + tramiteDescrip + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES";
            }
            else if (dependencia_resolver.IdDependencia.Trim() == "25")
            {
                // Id 25 uses the fixed JZ16LIM after the tramite code.
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                numeroFinal = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + tramiteDescrip + "-JZ16LIM/MIGRACIONES";
            }
            else
            {
                // The signature line is the same in every branch: the dependency name, a comma and
                // the long-form emission date.
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);

                // Id "06" has a fixed JZ2PIU segment. Any other id builds the segment from
                // PrefijoTramite, so a prefix of "5" yields "-JZ5-" before the tramite code.
                if (dependencia_resolver.IdDependencia.Trim() == "06")
                { numeroFinal = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + tramiteDescrip; }
                else
                { numeroFinal = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + tramiteDescrip; }
            }

            Phrase informeno = new Phrase();
            // The number is set in Arial 12 bold and ends with a newline, so the signature phrase,
            // in the default font, starts on the next line.
            informeno.Add(new Chunk(numeroFinal + "\n", FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));
            Phrase firmando = new Phrase();

            ct2.AddText(informeno);
            ct2.AddText(new Phrase(firma));
            // Go lays out as much of the added text as fits in the column.
            ct2.Go();

            // close the streams and voilá the file should be changed :)
            stamper.Close();
            // The stamper is closed first because closing it writes the output from the reader's
            // content.
            reader.Close();
            
        }

        /// <summary>
        /// Uses the same numbering rules as crear_pdf, but with a plain "N° " prefix and a lower
        /// box. The number and signature are written as one bold, centered chunk. The id-25 branch
        /// comes before the 15/MCC group; their ids do not overlap, so the order does not change
        /// any result.
        /// </summary>
        private void crear_pdf_resolucion(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {
            // open the reader
            PdfReader reader = new PdfReader(pdfSinNumero);
            PdfStamper stamper = new PdfStamper(reader, new FileStream(pdfConNumero, FileMode.Create));

            Rectangle cropbox = reader.GetCropBox(1);
            // The two corners span x 80 to 510 and y 580 to 630, below the strip used by
            // crear_pdf.
            Rectangle textBox = new Rectangle(80 + 0, 750 - 120, 80 + 430, 750 - 170);//Numero

            //numero
            EmptyTextBoxSimple(stamper, 1, textBox);
            // The column spans y 560 to 630, which reaches 20 points below the blanked area.
            ColumnText ct2 = GenerateTextBox02(stamper, 1, textBox);
            string firma = "";
            string numeroFinal = "";
            string tramiteDescrip = "";

            switch (tipoTramite)
            {
                case 57: //PRORROGA DE PERMANENCIA
                    tramiteDescrip = "PRR";
                    break;

                case 58: //CAMBIO DE CALIDAD MIGRATORIA
                    tramiteDescrip = "CCM";
                    break;

                case 56: //PRORROGA DE PERMANENCIA
                    tramiteDescrip = "PRP";
                    break;

                case 113: //CAMBIO DE PERMANENCIA PERMANENTE
                    tramiteDescrip = "CPP";
                    break;

                case 126: //CAMBIO DE PERMANENCIA TEMPORAL
                    tramiteDescrip = "PTP";
                    break;

                default:
                    tramiteDescrip = "";
                    break;
            }

            //Demarcacion GG
            if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
            {
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                numeroFinal = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + tramiteDescrip;
            }
            else if (dependencia_resolver.IdDependencia.Trim() == "25")
            {
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                numeroFinal = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + tramiteDescrip + "-JZ16LIM/MIGRACIONES";
            }
            else if (dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" ||
                     dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
            {
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                numeroFinal = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + tramiteDescrip + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES";
            }
            else
            {
                firma = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                if (dependencia_resolver.IdDependencia.Trim() == "06")
                { numeroFinal = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + tramiteDescrip; }
                else
                { numeroFinal = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + tramiteDescrip; }
            }

            Phrase informeno = new Phrase();
            // The number and signature go in a single bold chunk, separated by a newline.
            informeno.Add(new Chunk(numeroFinal + "\n" + firma, FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));
            Phrase firmando = new Phrase();

            // Alignment is set before the text is added, so both lines are centered.
            ct2.Alignment = Element.ALIGN_CENTER;
            ct2.AddText(informeno);
            ct2.Go();

            // close the streams and voilá the file should be changed :)
            stamper.Close();
            reader.Close();

        }

        /// <summary>
        /// Paints an opaque white rectangle on the over-content layer to hide whatever the template
        /// shows there. SaveState and RestoreState keep the white fill from carrying over to later
        /// drawing on the same layer. It must run before the text is written, because later
        /// over-content drawing lands on top of earlier drawing.
        /// </summary>
        private void EmptyTextBoxSimple(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            PdfContentByte cb = stamper.GetOverContent(pageNumber);
            cb.SaveState();
            cb.SetColorFill(new iTextSharp.text.BaseColor(255, 255, 255));
            cb.Rectangle(boxArea.Left, boxArea.Bottom, boxArea.Width, boxArea.Height);
            cb.Fill();
            cb.RestoreState();
        }

        /// <summary>
        /// Returns a column on the page's over-content layer. The corners (750,750) and (80,0) span
        /// x 80 to 750 and y 0 to 750, whatever boxArea holds, so text starts at y 750, the top of
        /// crear_pdf's blank strip.
        /// </summary>
        private ColumnText GenerateTextBox(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            PdfContentByte cb = stamper.GetOverContent(pageNumber);
            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(750f, 750f, 80f, 0f);
            return ct;
        }

        /// <summary>
        /// Uses a fixed column at x 80 to 510 and y 560 to 630; boxArea is not read.
        /// </summary>
        private ColumnText GenerateTextBox02(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            PdfContentByte cb = stamper.GetOverContent(pageNumber);
            ColumnText ct = new ColumnText(cb);
            ct.SetSimpleColumn(80, 630, 510, 560);
            return ct;
        }
        #endregion

        #region  doc2
        /// <summary>
        /// Opens the .docx at destino for editing and reads the main document part's XML as a
        /// single string. It replaces every match of etiqueta and writes the string back; the
        /// package is saved when the using block disposes it. Matching runs on raw XML, so a tag
        /// whose characters sit in separate runs will not match.
        /// </summary>
        public void mtd_cambiar_texto(string destino, string etiqueta, string reemplazo)//Cambiar texto doc.
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(destino, true))
            {
                string docText = null;
                using (StreamReader sr = new StreamReader(doc.MainDocumentPart.GetStream()))
                {
                    docText = sr.ReadToEnd();
                }

                // etiqueta is used as a regular expression, so characters such as "." or "(" act
                // as pattern syntax. reemplazo is escaped for XML and inserted literally.
                Regex regexText = new Regex(etiqueta);
                docText = regexText.Replace(docText, System.Security.SecurityElement.Escape(reemplazo).Replace("$", "$$"));

                // GetStream(FileMode.Create) truncates the part, so shorter replacement text
                // leaves none of the old bytes behind.
                using (StreamWriter sw = new StreamWriter(doc.MainDocumentPart.GetStream(FileMode.Create)))
                {
                    sw.Write(docText);
                }
            }
        }
        #endregion

        private void button1_Click_2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the bytes to a temp file named from the tramite number plus "R[F].pdf" and lists
        /// its signed signature fields. It returns true as soon as a name contains "Firma" or
        /// "Signature". The temp file is deleted on both return paths.
        /// </summary>
        public bool mtd_firma(byte[] doc_firmado)
        {
            string nombre = System.IO.Path.GetTempPath() + var_tramite.NumeroTramite + "R[F].pdf";
            File.WriteAllBytes(nombre, doc_firmado);

            PdfReader reader = new PdfReader(nombre);
            iTextSharp.text.pdf.AcroFields fields = reader.AcroFields;
            System.Collections.ArrayList names = new System.Collections.ArrayList();
            names = new System.Collections.ArrayList(new System.Collections.Generic.List<string>(fields.GetSignatureNames()));

            for (int i = 0; i < names.Count; ++i)
            {
                // Contains is case-sensitive: "Signature1" matches, "firma1" does not.
                if (names[i].ToString().Contains("Firma") || names[i].ToString().Contains("Signature"))
                {
                    File.Delete(nombre);
                    return true;
                }
            }

            File.Delete(nombre);

            return false;
        }

        /// <summary>
        /// Reloads the appeal's documents from the service and rebinds the grid. It hides the id
        /// and state columns, then sets widths and the date format. A null or empty result clears
        /// the grid. A null result also leaves inm_ListaDocumento null, which btnReemplazar_Click
        /// checks.
        /// </summary>
        public void mtd_cargar_list()
        {
            inm_ListaDocumento = Globales.ServicioRemoto.ListarDocumentoRecursoRep(recurso_reconsideracion.IdRecursoAdm);

            if (inm_ListaDocumento != null)
            {
                if (inm_ListaDocumento.Count > 0)
                {
                    // Unbinding and clearing the columns first makes the grid regenerate its
                    // columns from the new list, so the name lookups below find them.
                    dgvDocumentos.DataSource = null;
                    dgvDocumentos.Columns.Clear();
                    dgvDocumentos.Refresh();

                    dgvDocumentos.DataSource = inm_ListaDocumento;
                    // Columns are looked up by property name, so the list items must expose every
                    // name used here, or the indexer returns null and the property access throws.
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
                    dgvDocumentos.Columns.Clear();
                    dgvDocumentos.Refresh();
                }
            }
            else
            {
                dgvDocumentos.DataSource = null;
                dgvDocumentos.Columns.Clear();
                dgvDocumentos.Refresh();
            }
        }

        /// <summary>
        /// Deletion needs the permission, exactly one selected cell, and that cell on the grid's
        /// last row, so only the newest document can be removed. That row must also be the report
        /// type set by INF_OPE_RECONS, and the user must confirm. With no cell or several cells
        /// selected, nothing happens and no message is shown.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_ELIM_DOC", false, true) == true)
            {
                if (dgvDocumentos.SelectedCells.Count == 1)
                {
                    if (dgvDocumentos.SelectedCells[0].RowIndex == dgvDocumentos.RowCount - 1)
                    {
                        // Cells are read by position: cell 2 holds the document type, cell 1 the
                        // integer passed as the first delete argument, and cell 0 the text passed
                        // as the second. These positions follow the column order of the bound
                        // list, including hidden columns.
                        if (dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[2].Value.ToString() == Globales.ParametroMaestro["INF_OPE_RECONS"].ToString())//informe recons del CCM
                        {
                            if (MessageBox.Show("Ud. eliminará el informe asociado al recurso de reconsiderción." + Environment.NewLine + Environment.NewLine + "¿Desea realizar esta acción.?" + "", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Deleting the report also deletes the appeal's resolution, read
                                // from the service right after, when one has been projected. The
                                // list and the appeal data are then reloaded.
                                Globales.ServicioRemoto.DocumentoRecursoEliminar(int.Parse(dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[1].Value.ToString()), dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[0].Value.ToString());
                                DocumentoRecurso resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
                                if (resolucion != null)
                                    Globales.ServicioRemoto.DocumentoRecursoEliminar(resolucion.IdDocumentoRecurso, "");

                                // Both reloads run after the deletes, so the grid and the appeal
                                // data reflect the removal.
                                mtd_cargar_list();
                                mtd_cargar_recurso_reconsideracion();
                            }
                        }//informe del CCM
                        else
                        {
                            MessageBox.Show("Recuerde que ud no puede eliminar documentos que hayan sido notificados.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        }
                    }//ultimo
                    else
                    {
                        MessageBox.Show("Recuerde que ud no puede eliminar documentos que hayan sido notificados.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }//1 solo elemento seleccionado
            }//Tiene permiso
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, " +
                    "solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }//tiene permiso
        }

        /// <summary>
        /// Re-registers the denial cedula with a new emission date. This requires the permission, a
        /// non-empty tramite box, exactly one cedula row and inm_ListaDocumento still null. An
        /// empty tramite box does nothing silently. The old cedula is annulled, and the same object
        /// is registered again as "CDN" with the new dates. The form is then reloaded and the
        /// documents section is locked.
        /// </summary>
        private void btnReemplazar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "RECONS_CCM_REGISTRAR", false, true) == true)
            {
                if (txtNroTramiteAgregar.Text != "")
                {

                    // A non-null but empty list fails this check, just as a filled list does.
                    if (dgvCedulaNotificacion.Rows.Count == 1 && inm_ListaDocumento==null)
                    { //Verifica que la Cedula de Resolucion de Improcedencia/Desestimiento/Infundado/Fundado del CCM no haya sido notificado
                        if (MessageBox.Show("Ud. Registrará la cedula de notificación que comunico al administrado la denegatoria de la solicitud de Cambio de Calidad Migratoria." + Environment.NewLine + Environment.NewLine + "¿Desea realizar esta acción.?" + "", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            DocumentoOficial cdn = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(var_tramite.NumeroTramite);
                            // The lower bound compares the picker value with the time of day
                            // against the stored emission. The upper bound compares dates only,
                            // using the server's date. For example, an emission at 10:00 and a
                            // picker at 15:00 on the same day passes the lower bound.
                            if (dtpFechaEmision.Value > cdn.FechaEmision && dtpFechaEmision.Value.Date <= Globales.ServicioRemoto.FechaActual().Date)
                            {//Verificando que la fecha ingresada sea correcta
                                Globales.ServicioRemoto.DocumentoOficialAnular(cdn.NumeroDoc, cdn.IdDocOficial, var_tramite.NumeroTramite);
                                // The id is cleared so registration treats the object as a new
                                // document, keeping the other fields read from the service.
                                cdn.IdDocOficial = null;
                                cdn.FechaEmision = dtpFechaEmision.Value.Date;                               
                                cdn.FechaEnvio = dtpFechaEmision.Value.Date;
                                Globales.ServicioRemoto.DocumentoOficialRegistrar5(cdn, "CDN");
                                // Reloading the cedula data first refills the fields and date
                                // picker before the appeal controls are enabled and refreshed.
                                cargarDatosCedulaDenegado();
                                habilitar_recurso();
                                mtd_actualizar_dependencia();
                                car_datos_persona(var_persona);
                                mtd_doc_impugnar();
                                mtd_cargar_impugna();
                                mtd_bloquearInforme(false);
                                mtd_bloquearResolucion(false);
                                mtd_bloquearDocumentos(true);                                
                                txtNroTramite.BackColor = Color.LightYellow;
                                txtNroTramite.ReadOnly = true;
                            }
                            else
                            {
                                MessageBox.Show("La fecha de emisión de la cédula no puede ser menor al " + mtd_datetime_texto(cdn.FechaEnvio.Value) + " ni mayor al día de hoy.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Sólo puede registrar la cédula de notificación antes de registrar el recurso de reconsiderción. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }//Tiene permiso
            else
            {
                MessageBox.Show("El usuario no tiene permisos para realizar esta acción, " +
                "solicite a TICE el acceso correspondiente.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }//tiene permiso
        }

        public void mtd_cargar_list_cedula(DocumentoOficial cedula)
        {
        }

        /// <summary>
        /// Clears the cedula grid and reads the denial cedula for the tramite. The text boxes and
        /// date picker are filled only when a cedula with an id comes back; otherwise they keep
        /// their previous values.
        /// </summary>
        private void cargarDatosCedulaDenegado()
        {
            DocumentoOficial cdn = new DocumentoOficial();

            dgvCedulaNotificacion.DataSource = null;
            dgvCedulaNotificacion.Refresh();

            cdn = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(var_tramite.NumeroTramite);

            if (cdn != null && cdn.IdDocOficial != null)
            {
                txtNroCedula.Text = cdn.NumeroDoc;
                txtDependencia.Text = cdn.DescDependencia;
                // Filling this box is what satisfies the non-empty check in btnReemplazar_Click.
                txtNroTramiteAgregar.Text = var_tramite.NumeroTramite;
                txtDestinatarios.Text = cdn.Destinatario;
                txtTipoDocumento.Text = cdn.DescIdDocumento;
                // The picker receives the stored emission with its time of day, which the strict
                // lower-bound test in btnReemplazar_Click compares against.
                dtpFechaEmision.Value = cdn.FechaEmision;
                lblFechaNotificación.Text = mtd_datetime_texto(cdn.FechaEmision);
                mtd_cargar_list_cedula(cdn);
            }

        }
    }
}
