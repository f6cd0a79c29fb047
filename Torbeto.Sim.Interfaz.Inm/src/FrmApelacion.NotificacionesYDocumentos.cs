/*
 * Builds and sends appeal notifications through the remote SINE service, stamps a number-and-date
 * heading onto page one of PDF documents, replaces placeholder text inside Word files, checks
 * signed PDFs for a signature field, and drives the appeal form's document and notice-slip grids.
 * Both notification methods first get the notice content from NotificacionCedulaApelacion, then
 * look up the case file with ConsultarUsuarioSine, and send only when that lookup returns code
 * "00". The PDF methods share dependencia_resolver and mtd_datetime_texto, and
 * crear_pdf_resolucion overwrites that field, so a later crear_pdf uses the dependency it loaded.
 * Grid refreshes go through mtd_cargar_list and cargarDatosCedulaDenegado, and the button handlers
 * call them after each remote change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using System.Text.RegularExpressions;
using Torbeto.Sim.Interfaz.Comun;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Rectangle = iTextSharp.text.Rectangle;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmApelacion : Form
    {
        /// <summary>
        /// Returns true only when the SINE service accepts the notification; it returns false with
        /// no message when the case-file lookup fails, and with an error box when the send fails.
        /// The notice is generated with the CDN_PLAZ_APEL parameter and the true flag before the
        /// lookup, so it is requested even when nothing is sent.
        /// </summary>
        public bool mtd_notificar_out_date(string iddocumento)
        {
            Dictionary<string, object> objlisNotificacion = Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Globales.UsuarioActual.IdOperador, "Holi", Globales.ParametroMaestro["CDN_PLAZ_APEL"].ToString(), iddocumento, id_tipo_apelacion.ToString(), true, Globales.ParametroMaestro["CDN_PLAZ_APEL"].ToString());
            Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out Expediente = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot.INM);

            // Expediente.resultado must not be null here, and only code "00" counts as found; any
            // other code skips straight to the final return false.
            if (Expediente != null && Expediente.resultado.codigo.Equals("00"))
            {


                Entidad.Sine.Service.CrearNotificacionIn objNotificacionEnviar = new Entidad.Sine.Service.CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion objNotificacion = new Entidad.Sine.Entity.Notificacion();

                objNotificacion.numeroExpediente = var_tramite.NumeroTramite;
                string strAsunto = "";
                // A tipoTramite outside the four cases leaves strAsunto empty, so string.Format
                // yields an empty subject rather than failing.
                switch (tipoTramite)
                {
                    case 57:
                        strAsunto = "RECURSO DE APELACION DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                        break;
                    case 58:
                        strAsunto = "RECURSO DE APELACION DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";
                        break;
                    case 113:
                        strAsunto = "RECURSO DE APELACION DE REGULARIZACIÓN DE EXTRANJEROS N° TRAMITE {0}";
                        break;
                    case 126:
                        strAsunto = "RECURSO DE APELACION DE PERMISO TEMPORAL DE PERMANENCIA-RS109 N° TRAMITE {0}";
                        break;
                }
                objNotificacion.strAsunto = string.Format(strAsunto, var_tramite.NumeroTramite);
                // Every key read from objlisNotificacion must be present or the indexer throws
                // KeyNotFoundException, and a null value throws on ToString.
                objNotificacion.texto = objlisNotificacion["textohtml"].ToString();
                // Recipient and holder both come from the case file's nIdUsuario, and origin and
                // creator both come from its nIdUsrActual.
                objNotificacion.idUsuDestino = Expediente.expedienteT01.nIdUsuario;
                objNotificacion.nIdUsuario = Expediente.expedienteT01.nIdUsuario;
                objNotificacion.idUsuOrigen = Expediente.expedienteT01.nIdUsrActual;
                objNotificacion.idUsuCreacion = Expediente.expedienteT01.nIdUsrActual;
                objNotificacion.numIdProcesoArea = Expediente.expedienteT01.nIdProcesoSine;
                objNotificacion.nroIP = Globales.EstacionActual.NumeroIP;
                objNotificacion.idEstadoNotificacion = 1;
                objNotificacion.strSistema = "MIG-SIM";
                objNotificacion.direccionDestino = "MANUAL";
                // Gives "Nombre, Paterno Materno"; with an empty second surname the text ends in a
                // trailing space.
                objNotificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", Expediente.expedienteT01.sNombre, Expediente.expedienteT01.sPaterno, Expediente.expedienteT01.sMaterno);
                // The report body joins cuerpo, usuario and gerencia with a blank line between
                // each part.
                objNotificacion.strContenidoReporte = objlisNotificacion["cuerpo"].ToString() + "\n\n" + objlisNotificacion["usuario"].ToString() + "\n\n" + objlisNotificacion["gerencia"].ToString();
                objNotificacion.strTituloReporte = objlisNotificacion["cabecera"].ToString();
                objNotificacion.strFechaReporte = objlisNotificacion["fecha"].ToString();
                // numdoc and sano must hold plain integers; int.Parse throws FormatException on
                // anything else, including an empty string.
                objNotificacion.numNotificacion = int.Parse(objlisNotificacion["numdoc"].ToString());
                objNotificacion.anio = int.Parse(objlisNotificacion["sano"].ToString());
                objNotificacionEnviar.notificacion = objNotificacion;
                objNotificacionEnviar.opcionGuardar = 2;

                Torbeto.Sim.Entidad.Sine.Service.CrearNotificacionOut ListNotificacion = Globales.ServicioRemoto.CrearNotificacionSine(objNotificacionEnviar, Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot.INM);

                // A null response and a non-"00" code are both treated as a failed send.
                if (ListNotificacion != null && ListNotificacion.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow and return rules as mtd_notificar_out_date, but the notice uses the text typed
        /// in txtOpinion, the CDN_SUBS_APEL parameter in both parameter slots, and false for the
        /// flag. A change to the notification fields has to be made in both methods to keep them in
        /// step.
        /// </summary>
        public bool mtd_notificar_subsanar(string iddocumento)
        {

            Dictionary<string, object> objlisNotificacion = Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X",
                Globales.UsuarioActual.IdOperador, this.txtOpinion.Text, Globales.ParametroMaestro["CDN_SUBS_APEL"].ToString(), iddocumento, id_tipo_apelacion.ToString(), false, Globales.ParametroMaestro["CDN_SUBS_APEL"].ToString());


            Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out Expediente = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot.INM);

            if (Expediente != null && Expediente.resultado.codigo.Equals("00"))
            {


                Entidad.Sine.Service.CrearNotificacionIn objNotificacionEnviar = new Entidad.Sine.Service.CrearNotificacionIn();
                Entidad.Sine.Entity.Notificacion objNotificacion = new Entidad.Sine.Entity.Notificacion();

                objNotificacion.numeroExpediente = var_tramite.NumeroTramite;
                string strAsunto = "";
                switch (tipoTramite)
                {
                    case 57:
                        strAsunto = "RECURSO DE APELACION DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                        break;
                    case 58:
                        strAsunto = "RECURSO DE APELACION DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";
                        break;
                    case 113:
                        strAsunto = "RECURSO DE APELACION DE REGULARIZACIÓN DE EXTRANJEROS N° TRAMITE {0}";
                        break;
                    case 126:
                        strAsunto = "RECURSO DE APELACION DE PERMISO TEMPORAL DE PERMANENCIA-RS109 N° TRAMITE {0}";
                        break;
                }
                objNotificacion.strAsunto = string.Format(strAsunto, var_tramite.NumeroTramite);
                objNotificacion.texto = objlisNotificacion["textohtml"].ToString();
                objNotificacion.idUsuDestino = Expediente.expedienteT01.nIdUsuario;
                objNotificacion.nIdUsuario = Expediente.expedienteT01.nIdUsuario;
                objNotificacion.idUsuOrigen = Expediente.expedienteT01.nIdUsrActual;
                objNotificacion.idUsuCreacion = Expediente.expedienteT01.nIdUsrActual;
                objNotificacion.numIdProcesoArea = Expediente.expedienteT01.nIdProcesoSine;
                objNotificacion.nroIP = Globales.EstacionActual.NumeroIP;
                objNotificacion.idEstadoNotificacion = 1;
                objNotificacion.strSistema = "MIG-SIM";
                objNotificacion.direccionDestino = "MANUAL";
                objNotificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", Expediente.expedienteT01.sNombre, Expediente.expedienteT01.sPaterno, Expediente.expedienteT01.sMaterno);
                objNotificacion.strContenidoReporte = objlisNotificacion["cuerpo"].ToString() + "\n\n" + objlisNotificacion["usuario"].ToString() + "\n\n" + objlisNotificacion["gerencia"].ToString();
                objNotificacion.strTituloReporte = objlisNotificacion["cabecera"].ToString();
                objNotificacion.strFechaReporte = objlisNotificacion["fecha"].ToString();
                objNotificacion.numNotificacion = int.Parse(objlisNotificacion["numdoc"].ToString());
                objNotificacion.anio = int.Parse(objlisNotificacion["sano"].ToString());
                objNotificacionEnviar.notificacion = objNotificacion;
                objNotificacionEnviar.opcionGuardar = 2;

                Torbeto.Sim.Entidad.Sine.Service.CrearNotificacionOut ListNotificacion = Globales.ServicioRemoto.CrearNotificacionSine(objNotificacionEnviar, Torbeto.Sim.Entidad.Sine.Entity.TipoTramiteNot.INM);

                if (ListNotificacion != null && ListNotificacion.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Formats a date as day, month name and year with no zero padding; for example day 7 of
        /// month 9 gives "7 de Setiembre de " followed by the four-digit year. DateTime.Month is
        /// always 1 to 12, so every real date matches a named case.
        /// </summary>
        public string mtd_datetime_texto(DateTime fecha)
        {
            int mes = fecha.Month;
            string fecha_txt = "";
            string nomMes = "";
            switch (mes)
            {
                case 1:
                    nomMes = "Enero";
                    break;
                case 2:
                    nomMes = "Febrero";
                    break;
                case 3:
                    nomMes = "Marzo";
                    break;
                case 4:
                    nomMes = "Abril";
                    break;
                case 5:
                    nomMes = "Mayo";
                    break;
                case 6:
                    nomMes = "Junio";
                    break;
                case 7:
                    nomMes = "Julio";
                    break;
                case 8:
                    nomMes = "Agosto";
                    break;
                case 9:
                    nomMes = "Setiembre";
                    break;
                case 10:
                    nomMes = "Octubre";
                    break;
                case 11:
                    nomMes = "Noviembre";
                    break;
                case 12:
                    nomMes = "Diciembre";
                    break;
                default:
                    nomMes = "";
                    break;
            }
            fecha_txt = fecha.Day + " de " + nomMes + " de " + fecha.Year;
            return fecha_txt;
        }


        /// <summary>
        /// Copies pdfSinNumero to pdfConNumero and stamps on page 1 a bold "INFORME N°
        /// number-year-SGTM-MIGRACIONES-type" line followed by the dependency name and date in the
        /// default font. dependencia_resolver must already be loaded, because its Nombre is read
        /// with no null check.
        /// </summary>
        private void crear_pdf(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {
            PdfReader reader = new PdfReader(pdfSinNumero);
            // FileMode.Create overwrites any existing output file, and the output is complete only
            // after stamp.Close.
            PdfStamper stamp = new PdfStamper(reader, new FileStream(pdfConNumero, FileMode.Create));
            // The area spans x 80 to 500 and y 705 to 750 in PDF points, measured from the
            // bottom-left corner of the page.
            Rectangle boxArea = new Rectangle(80f, 705f, 500f, 750f);
            // The white fill goes on before the text; both use the page's over-content layer, so
            // the text is drawn on top of the blanked area.
            EmptyTextBoxSimple(stamp, 1, boxArea);
            ColumnText ct = GenerateTextBox(stamp, 1, boxArea);

            string strNVisita = "";
            string strVisitantes = "";

            string tipoDocumento = stipoTramiteDesc;
            strNVisita = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
            strVisitantes = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-SGTM-MIGRACIONES-" + tipoDocumento;

            Phrase paragraph = new Phrase();
            paragraph.Add(new Chunk(strVisitantes + "\n", FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));

            ct.AddText(paragraph);
            ct.AddText(new Phrase(strNVisita));


            // Go lays out the queued phrases into the column; text that does not fit the column is
            // not drawn.
            ct.Go();

            // The stamper is closed before the reader because closing it writes the output, which
            // still reads pages from the reader.
            stamp.Close();
            reader.Close();
        }

        /// <summary>
        /// Stamps page 1 of the resolution with a centred, bold two-line block: "N°
        /// number-year-DGTFM-MIGRACIONES-type" and then the dependency name and date. The white
        /// fill spans x 100 to 510 and y 520 to 570, which is the same band that GenerateTextBox02
        /// uses for the text.
        /// </summary>
        private void crear_pdf_resolucion(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {
            PdfReader reader = new PdfReader(pdfSinNumero);
            PdfStamper stamp = new PdfStamper(reader, new FileStream(pdfConNumero, FileMode.Create));
            Rectangle boxArea = new Rectangle(100f, 570f, 510f, 520f);
            EmptyTextBoxSimple(stamp, 1, boxArea);
            ColumnText ct = GenerateTextBox02(stamp, 1, boxArea);

            string strNVisita = "";
            string strVisitantes = "";
            // This replaces the form's shared dependencia_resolver with dependency "25", so the
            // same object is used by this heading and by any later crear_pdf call.
            dependencia_resolver = Globales.ServicioRemoto.DependenciaLeer("25");

            string tipoDocumento = stipoTramiteDesc;
            strNVisita = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
            strVisitantes = "N° " + doc.NumeroDoc + "-" + doc.Ano + "-DGTFM-MIGRACIONES-" + tipoDocumento;

            var phrase = new Phrase();
            // Both lines go into a single bold chunk, unlike crear_pdf, where only the first line
            // is bold.
            phrase.Add(new Chunk(strVisitantes + "\n" + strNVisita, FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));

            ct.Alignment = Element.ALIGN_CENTER;
            ct.AddText(phrase);
            ct.Go();

            stamp.Close();
            reader.Close();
        }
        /// <summary>
        /// The column is fixed at x 100 to 510 and y 520 to 570; it does not read the boxArea
        /// argument.
        /// </summary>
        private ColumnText GenerateTextBox02(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            PdfContentByte canvas = stamper.GetOverContent(pageNumber);
            ColumnText ct = new ColumnText(canvas);
            ct.SetSimpleColumn(100f, 570f, 510f, 520f);
            return ct;
        }

        /// <summary>
        /// Paints a solid white rectangle over boxArea on the given page to hide the template's
        /// existing text there. SaveState and RestoreState keep the white fill colour from carrying
        /// over to later drawing on the same over-content.
        /// </summary>
        private void EmptyTextBoxSimple(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            PdfContentByte canvas = stamper.GetOverContent(pageNumber);
            canvas.SaveState();
            canvas.SetColorFill(new iTextSharp.text.BaseColor(255, 255, 255));
            canvas.Rectangle(boxArea.Left, boxArea.Bottom, boxArea.Width, boxArea.Height);
            canvas.Fill();

            canvas.RestoreState();
        }

        /// <summary>
        /// The column spans x 80 to 750 and y 0 to 750, so the text starts at the top edge of the
        /// blanked area and can continue down the page; it does not read the boxArea argument.
        /// </summary>
        private ColumnText GenerateTextBox(PdfStamper stamper, int pageNumber, Rectangle boxArea)
        {
            PdfContentByte canvas = stamper.GetOverContent(pageNumber);
            ColumnText ct = new ColumnText(canvas);
            ct.SetSimpleColumn(750f, 750f, 80f, 0f);
            return ct;
        }

        /// <summary>
        /// Runs a regular-expression replace on the raw XML of the Word file's main part and saves
        /// the result in place when the package is disposed. The tag must appear as unbroken text
        /// in that XML; if Word has split it across runs, nothing matches.
        /// </summary>
        public void mtd_cambiar_texto(String destino, String etiqueta, String reemplazo)
        {
            using (WordprocessingDocument package = WordprocessingDocument.Open(destino, true))
            {
                string docText = null;
                using (StreamReader sr = new StreamReader(package.MainDocumentPart.GetStream()))
                {
                    docText = sr.ReadToEnd();
                }
                // etiqueta is read as a regular-expression pattern, so characters such as dots or
                // brackets in it act as pattern syntax, and every match is replaced.
                Regex regexText = new Regex(etiqueta);
                // SecurityElement.Escape turns XML-special characters into entities so the
                // inserted text keeps the XML valid, and doubling "$" stops Regex from reading it
                // as a group reference; for example, "$100" is inserted literally.
                docText = regexText.Replace(docText, System.Security.SecurityElement.Escape(reemplazo).Replace("$", "$$"));

                // Opening the part stream with FileMode.Create truncates it, so no leftover tail
                // of the old, longer XML remains after the write.
                using (StreamWriter sw = new StreamWriter(package.MainDocumentPart.GetStream(FileMode.Create)))
                {
                    sw.Write(docText);
                }
            }
        }

        private void button1_Click_2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the bytes to a temporary file named after the case number and returns true if any
        /// signature field name contains "Firma" or "Signature", with a case-sensitive match. The
        /// temporary file is deleted on both the true and the false return.
        /// </summary>
        public bool mtd_firma(Byte[] doc_firmado)
        {
            string docTemp = Path.GetTempPath() + var_tramite.NumeroTramite + "R" + "[F].pdf";
            File.WriteAllBytes(docTemp, doc_firmado);

            PdfReader reader = new PdfReader(docTemp);
            AcroFields fields = reader.AcroFields;
            System.Collections.ArrayList names = new System.Collections.ArrayList();

            names = new System.Collections.ArrayList(new List<string>(fields.GetSignatureNames()));

            for (int k = 0; k < names.Count; ++k)
            {
                if (names[k].ToString().Contains("Firma") || names[k].ToString().Contains("Signature"))
                {
                    File.Delete(docTemp);
                    return true;
                }
            }
            File.Delete(docTemp);
            return false;
        }
        /// <summary>
        /// Reloads the appeal's documents into dgvDocumentos. A null result leaves the grid
        /// unchanged, and an empty list clears it.
        /// </summary>
        public void mtd_cargar_list()
        {
            inm_ListaDocumento = Globales.ServicioRemoto.ListarDocumentoRecursoRep_Apelacion(recurso_reconsideracion.IdRecursoAdm);
            if (inm_ListaDocumento != null)
            {
                if (inm_ListaDocumento.Count > 0)
                {
                        dgvDocumentos.DataSource = null;
                        dgvDocumentos.Columns.Clear();
                        dgvDocumentos.Refresh();
                        dgvDocumentos.DataSource = inm_ListaDocumento;
                        // The ID columns are hidden, not removed, because btnEliminar_Click reads
                        // them by cell index; every column name used below must exist on the bound
                        // type or Columns returns null and the property access throws.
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
        }

        /// <summary>
        /// Lets the user delete only the informe, and only when it is the last row of the document
        /// grid, so documents can be removed only in reverse order. With no selection or several
        /// selected cells, the method does nothing and shows no message.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_CCM_ELIM_DOC", false, true))
            {
                if (dgvDocumentos.SelectedCells.Count == 1)
                {
                    if (dgvDocumentos.SelectedCells[0].RowIndex == dgvDocumentos.RowCount - 1)
                    {

                        // Cells are read by position in the bound column order, counting hidden
                        // columns: cell 3 holds the document type compared with INF_OPE_APEL, cell
                        // 2 holds the integer ID, and cell 1 holds the second key passed to the
                        // delete call.
                        if (dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[3].Value.ToString() == Globales.ParametroMaestro["INF_OPE_APEL"].ToString())
                        {
                            if (MessageBox.Show("Ud. eliminará el informe asociado al recurso de apelación.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            {
                                Globales.ServicioRemoto.DocumentoRecursoEliminar(int.Parse(dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[2].Value.ToString()), dgvDocumentos.Rows[dgvDocumentos.SelectedCells[0].RowIndex].Cells[1].Value.ToString());
                                // Deleting the report also deletes the resolution read for this
                                // appeal, when one has been projected.
                                DocumentoRecurso doc_resolucion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_apelacion);
                                if (doc_resolucion != null)
                                    Globales.ServicioRemoto.DocumentoRecursoEliminar(doc_resolucion.IdDocumentoRecurso, "");

                                // Both views are reloaded after the deletes so the grid and the
                                // appeal data show the removed documents.
                                mtd_cargar_list();
                                mtd_cargar_recurso_Apelacion();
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
        /// Replaces the denial notice slip with a new one dated from dtpFechaEmision. This is
        /// allowed only while the slip grid has exactly one row and no appeal documents are loaded.
        /// The permission key is built from the procedure description, for example "APELA_" +
        /// stipoTramiteDesc + "_REGISTRAR".
        /// </summary>
        private void btnReemplazar_Click(object sender, EventArgs e)
        {
            if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APELA_"+ stipoTramiteDesc+"_REGISTRAR", false, true))
            {


                // txtNroTramiteAgregar is filled by cargarDatosCedulaDenegado, so an empty box
                // means no denial slip has been loaded.
                if (txtNroTramiteAgregar.Text!="")
                {
                    // inm_ListaDocumento must be null; after mtd_cargar_list it holds a list even
                    // when the list is empty, so this branch is closed from then on.
                    if (dgvCedulaNotificacion.Rows.Count == 1 && inm_ListaDocumento == null)
                    {
                        if (MessageBox.Show("Ud. Registrará la cedula de notificación que comunico al administrado la denegatoria de la solicitud de Cambio de Calidad Migratoria.\r\n\r\n¿Desea realizar esta acción.?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            DocumentoOficial doc = Globales.ServicioRemoto.DocumentoRecursoLeerCedulaDenegado(var_tramite.NumeroTramite);
                            // The new date must be strictly later than the current slip's emission
                            // date and no later than the server's current date, comparing date
                            // parts only; either failure falls through to the message below.
                            if (dtpFechaEmision.Value > doc.FechaEmision)
                            {
                                DateTime fecha = dtpFechaEmision.Value;
                                if (fecha.Date <= Globales.ServicioRemoto.FechaActual().Date)
                                {
                                    //Anulando la cedula de notificación
                                    Globales.ServicioRemoto.DocumentoOficialAnular(doc.NumeroDoc, doc.IdDocOficial, this.var_tramite.NumeroTramite);

                                    //Agregando los campos que necesita para poder ingresar el recurso de apelacion
                                    doc.IdDocOficial = null;
                                    doc.FechaEmision = dtpFechaEmision.Value.Date;
                                    doc.FechaEnvio = dtpFechaEmision.Value.Date;
                                    Globales.ServicioRemoto.DocumentoOficialRegistrar_Apelacion(doc, "CDN");
                                    // These refreshes depend on the new slip being registered
                                    // first: the slip data is reloaded, the appeal inputs are
                                    // re-enabled, and the report and resolution sections are
                                    // unlocked while the document section is locked.
                                    cargarDatosCedulaDenegado();
                                    habilitar_recurso();
                                    mtd_actualizar_dependencia();
                                    car_datos_persona(var_persona);

                                    mtd_doc_impugnar();
                                    mtd_cargar_impugna();

                                    mtd_bloquearInforme(false);
                                    mtd_bloquearResolucion(false);
                                    mtd_bloquearDocumentos(true);
                                    txtNroTramite.BackColor = System.Drawing.Color.LightYellow;
                                    txtNroTramite.ReadOnly = true;
                                    return;
                                }
                            }
                            // Reads FechaEnvio.Value, so the slip must have a send date here or an
                            // InvalidOperationException is thrown.
                            MessageBox.Show("La fecha de emisión de la cédula no puede ser menor al " + mtd_datetime_texto(doc.FechaEnvio.Value) + " ni mayor al día de hoy.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);

                        }
                    }
                    else
                    {
                        MessageBox.Show("Sólo puede registrar la cédula de notificación antes de registrar el recurso de apelación. ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Question);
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
        /// Clears the slip grid and fills the slip text boxes from the denial notice returned for
        /// the case. A null result or a null IdDocOficial leaves the boxes as they were.
        /// </summary>
        private void cargarDatosCedulaDenegado()
        {
            DocumentoOficial cedula_denegado = new DocumentoOficial();
            
            dgvCedulaNotificacion.DataSource = null;
            dgvCedulaNotificacion.Refresh();
            cedula_denegado = Globales.ServicioRemoto.DocumentoRecursoRegistrarApelacion(var_tramite.NumeroTramite);

            if (cedula_denegado != null && cedula_denegado.IdDocOficial!=null)
            {
                txtNroCedula.Text = cedula_denegado.NumeroDoc;
                txtDependencia.Text = cedula_denegado.DescDependencia;
                // Setting this box is what lets btnReemplazar_Click pass its non-empty check.
                txtNroTramiteAgregar.Text = this.var_tramite.NumeroTramite;
                txtDestinatarios.Text = cedula_denegado.Destinatario;
                txtTipoDocumento.Text = cedula_denegado.DescIdDocumento;

                // Assigning a date outside the DateTimePicker's MinDate to MaxDate range throws
                // ArgumentOutOfRangeException.
                dtpFechaEmision.Value = cedula_denegado.FechaEmision;
                lblFechaNotificación.Text = mtd_datetime_texto(cedula_denegado.FechaEmision);

                mtd_cargar_list_cedula(cedula_denegado);
            }
        }
    }
}
