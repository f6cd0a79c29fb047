/*
 * Builds an appeal-document record and, for notification states, renders the cedula PDF that goes
 * with it. The stored appeal is fetched remotely, issued-document data is copied from the
 * DocumentoOficial argument, reference data is read from the form's controls, and sender data
 * comes from the Globales current user. The state code then picks one branch. Notification
 * branches call NotificacionCedulaApelacion, feed the returned map into an rptCedulaNotifRE report
 * with a Code 39 barcode, and export it to PDF bytes. Report and resolution branches attach the
 * preloaded Imagen_Informe or Imagen_Resolucion field instead. The form fields var_tramite and
 * id_tipo_apelacion and those image fields are read from form state, so they must be set before a
 * call that reaches a branch using them.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using Seguridad = Torbeto.Sim.Interfaz.Comun.Globales;
using AxAcroPDFLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using CrystalDecisions.CrystalReports.Engine;
using SIM = Torbeto.Sim.Entidad;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Microsoft.Office.Interop.Excel;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Interop.Word;
using Application = Microsoft.Office.Interop.Word.Application;
using Border = Microsoft.Office.Interop.Word.Border;
using Table = Microsoft.Office.Interop.Word.Table;
using Operador = Torbeto.Sim.Entidad.Operador;
using Comun_Usuario = Torbeto.Sim.Interfaz.Comun.Globales;
using Interz = Microsoft.Office.Interop.Excel;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmApelacion : Form
    {
        /// <summary>
        /// Builds the appeal document record for the given appeal and state. The recipient, issuer,
        /// operator and reference data are always filled in. ImagenDocumento is filled only when
        /// estado matches one of the configured master parameters. It is left unset when no branch
        /// matches, or when a matched branch's preloaded image is null.
        /// </summary>
        public Torbeto.Sim.Entidad.DocumentoRecurso generarDocumentoRecurso(int idRecursoadm, Torbeto.Sim.Entidad.DocumentoOficial documento_rec, int estado)
        {
            List<Torbeto.Sim.Entidad.RecursoAdm> recurso = new List<Torbeto.Sim.Entidad.RecursoAdm>();
            // The remote read returns a list of appeals for the given id. Only its first element
            // is used below, and any further rows are ignored.
            recurso = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.RecursoAdmLeerPorIdRecurso(idRecursoadm);
            Torbeto.Sim.Entidad.RecursoAdm var = new Torbeto.Sim.Entidad.RecursoAdm();
            // Indexing the first element throws if the service returns an empty list for
            // idRecursoadm. The method cannot proceed without a stored appeal.
            var = recurso[0];

            Torbeto.Sim.Entidad.DocumentoRecurso DocumentoRecurso = new Torbeto.Sim.Entidad.DocumentoRecurso();
            // IdRecurso comes from the argument rather than from the fetched row, so the record
            // carries the id the caller asked for.
            DocumentoRecurso.IdRecurso = idRecursoadm;
            // The issued-document fields are copied only when the official document already has an
            // id. Otherwise they keep their defaults, and the record carries only the reference
            // and sender data below.
            if (documento_rec.IdDocOficial != null)
            {
                // The notification branches pass the same documento_rec.IdDocOficial to
                // NotificacionCedulaApelacion as the sixth argument. That call sits outside this
                // if, so the value is passed even when it is null and nothing was copied here.
                DocumentoRecurso.IdDocOficial = documento_rec.IdDocOficial;
                // The issue date is copied as it stands. It is not compared with the appeal's own
                // dates or with the reception date read from the form below.
                DocumentoRecurso.FechaEmision = documento_rec.FechaEmision;
                // A null NumeroDoc is stored as 0. An empty or non-numeric string still reaches
                // Int32.Parse and throws FormatException.
                DocumentoRecurso.NumeroDoc = Int32.Parse((documento_rec.NumeroDoc == null) ? "0" : documento_rec.NumeroDoc);
                // Same rule as NumeroDoc: null becomes 0, and any other non-numeric text throws.
                DocumentoRecurso.Ano = Int32.Parse((documento_rec.Ano == null) ? "0" : documento_rec.Ano);
                // The send date is taken from the issue date, so both are the same value at this
                // point.
                DocumentoRecurso.FechaEnvio = documento_rec.FechaEmision;
                DocumentoRecurso.IdDocumento = documento_rec.IdDocumento;
            }
            // The combo box's Text is stored, which is the displayed entry rather than a selected
            // value or key. The record therefore carries the visible label of the reference
            // document type, or whatever text the user typed if the combo allows editing.
            DocumentoRecurso.IdDocRef = cmbTipoDocumento.Text;
            // The reference number is taken exactly as typed, with no trimming or validation.
            // Surrounding spaces and an empty box are both stored as they are.
            DocumentoRecurso.NroDocRef = txtNroReferencia.Text;
            // DateTimePicker.Value is a full DateTime, so any time of day held by the picker
            // travels with the reception date into FechaRepRef.
            DocumentoRecurso.FechaRepRef = dtpFechaRecepcion.Value;
            // Surnames and given name are joined with single spaces in that order. An empty middle
            // part leaves a double space, as in "A  C".
            DocumentoRecurso.Destinatario = txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text;
            // Emisor and IdOperador are read from the logged-in user held in
            // Globales.UsuarioActual. A current user must therefore be set before this method is
            // called, even for states that attach no image.
            DocumentoRecurso.Emisor = Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.Nombre;
            // The same operator id is also sent to the notification service as the third argument
            // in every notification branch below, so the record and the service log name the same
            // operator.
            DocumentoRecurso.IdOperador = Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador;
            // The dependency comes from the global configuration, not from the fetched appeal row.
            // It therefore reflects whichever dependency this workstation has configured at call
            // time.
            DocumentoRecurso.IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada;
            // EstadoActual is set before any state branch is chosen. It holds estado even when no
            // branch matches and the record leaves with no image.
            DocumentoRecurso.EstadoActual = estado;

            // Branch order matters. Each state code is read from Globales.ParametroMaestro and
            // parsed with Int32.Parse, top to bottom, and the first match wins. If two parameters
            // hold the same number, only the earlier branch ever runs. A parameter that is not
            // numeric throws FormatException here, even when estado would have matched a later
            // branch.
            if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_PLAZ_APEL"]))
            {
                // This branch passes the configured CDN_PLAZ_APEL code twice, once in the fifth
                // argument and again in the last. The FUND, IPRC, DEST, NULD, SUST and DESI
                // branches instead pass a fixed result word and estado.ToString(). The eighth
                // argument is true here, as in those branches.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", Globales.ParametroMaestro["CDN_PLAZ_APEL"].ToString(), documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, Globales.ParametroMaestro["CDN_PLAZ_APEL"].ToString());
                // The report object is created only after NotificacionCedulaApelacion has
                // returned. An exception from the remote call therefore leaves nothing to fill or
                // export, and no ImagenDocumento is set.
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                // The cedula body is the returned "cuerpo", "usuario" and "gerencia" entries,
                // separated by blank lines. Example: "A\n\nB\n\nC". Every key read from
                // mapBitacora must be present, or the indexer throws before any report is built.
                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                // The single barcode row is wrapped in a list because the list is what
                // SetDataSource receives as the report's rows. One call produces exactly one
                // CodigoBarraRpt.
                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                // The barcode encodes the procedure number as Code 39, drawn black on white.
                // ImageConverter then turns the image into a byte array for the report's
                // CodigoBarra field.
                Barcode39 barcode = new Barcode39();
                // var_tramite must already be loaded on the form. Its NumeroTramite is the barcode
                // content, the first argument of the notification call above, and the first value
                // given to the NumeroTramite parameter.
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                // ImageConverter.ConvertTo returns object, so the cast to byte[] is needed before
                // the bytes can fill the CodigoBarra field of the report row.
                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                // The report's data source is a one-element list holding only the barcode. All
                // other content arrives through parameters.
                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                // Cedula and Fecha take the returned "cabecera" and "fecha" entries as plain text.
                // The date is passed as whatever string the map holds, with no parsing or
                // formatting in this method.
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                // This sets NumeroTramite a second time, now from the form's text box. The report
                // therefore shows txtNroTramite.Text rather than var_tramite.NumeroTramite.
                // Reordering these two calls changes which value is printed.
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                // The year heading comes from the "sano" entry of mapBitacora. Decenio and Nombre
                // are each fetched with a separate remote call on the same key.
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                // The report is exported to PDF in memory. The buffer is sized from the stream
                // length before the bytes are copied into ImagenDocumento.
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                // The buffer is exactly as long as the export. A 48000-byte PDF stream, for
                // example, yields a 48000-element array.
                byteArray = new byte[stream.Length];
                // Convert.ToInt32 narrows the stream's long length to the int count that Read
                // takes. A length above Int32.MaxValue would throw OverflowException here.
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                // ImagenDocumento holds the whole exported cedula PDF, of which the barcode is
                // only one part.
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_SUBS_APEL"]))
            {
                // Unlike the other notification branches, this one sends the operator's txtOpinion
                // text and passes false as the eighth argument. It passes the configured
                // CDN_SUBS_APEL code in the same two places as the CDN_PLAZ_APEL branch.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, txtOpinion.Text, Globales.ParametroMaestro["CDN_SUBS_APEL"].ToString(), documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), false, Globales.ParametroMaestro["CDN_SUBS_APEL"].ToString());
                // From here on, the CDN_SUBS_APEL branch builds and exports the cedula in the same
                // steps as the CDN_PLAZ_APEL branch. Only the notification call above differs, so
                // the opinion text and the false flag can change only what the service returns in
                // the map.
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                // The same keys are needed for this state: cuerpo, usuario and gerencia must all
                // be in the map returned for CDN_SUBS_APEL, or the indexer throws before the
                // report is filled.
                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                // As in the first branch, the barcode encodes var_tramite.NumeroTramite, not the
                // text box value that ends up in the NumeroTramite parameter.
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                // Overrides the NumeroTramite set a few lines above. The text box value is the one
                // the report receives.
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                // The "sano" key must also be in the map returned for this state. The header
                // lookup uses it before the export runs.
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                // As with the CDN_PLAZ_APEL branch, the record's image is the PDF of this cedula.
                // The opinion text itself is not stored on the record.
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["INF_OPE_APEL"]))
            {
                // Report state: there is no PDF generation here. Imagen_Informe must already be
                // loaded, and when it is null the document keeps no image.
                if (Imagen_Informe != null)
                {
                    // Assigning the field shares the same array rather than copying it. Later
                    // changes to the contents of that array are seen through this record as well.
                    DocumentoRecurso.ImagenDocumento = Imagen_Informe;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_FUND_APEL"]))
            {
                // The result word passed in the fifth argument names the outcome for the service.
                // Here and in the following outcome branches, the raw estado is sent as the last
                // argument.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "FUNDADO", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                // The FUNDADO call differs from the IPRC, DEST, INFD, NULD, SUST and DESI calls
                // only in its result word. The fourth argument is the fixed "Holi" text here, not
                // txtOpinion.Text as in the CDN_SUBS_APEL branch.
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                // The message again joins cuerpo, usuario and gerencia with blank lines, so the
                // same three keys must be present for the FUNDADO result.
                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                // ExportToStream runs synchronously on the calling thread, so the form waits for
                // the PDF before the method can return the record.
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                // Because the branches form one else-if chain, a call that reaches this assignment
                // tests no further states. The same call can never also attach a resolution image.
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_IPRC_APEL"]))
            {
                // IMPROCEDENTE is the result word for this state. The other arguments match the
                // FUNDADO call, including true in the eighth place and estado as the last
                // argument.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "IMPROCEDENTE", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                // The exported PDF replaces the default image exactly as in the earlier
                // notification branches.
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_DEST_APEL"]))
            {
                // DESESTIMADO is the result word for this state. The rest of the branch repeats
                // the cedula build unchanged, so any edit to the shared steps must be repeated
                // here as well.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "DESESTIMADO", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_INFD_APEL"]))
            {
                // CDN_INFD_APEL and RE_SM_INFD_APEL are separate parameters. Because this branch
                // is tested first, the INFD resolution branch further down is reached only when
                // its configured code differs from this one.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "INFUNDADO", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                // With the INFUNDADO result, the record again receives a freshly generated cedula
                // rather than any preloaded image.
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_NULD_APEL"]))
            {
                // NULIDAD is the result word for this state, sent with the same operator, document
                // id and appeal-type arguments as the other outcome calls.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "NULIDAD", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_SUST_APEL"]))
            {
                // SUSTRACCION is the result word for this state. Like the others, its cedula
                // header depends on the "sano" entry the service returns.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "SUSTRACCION", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["CDN_DESI_APEL"]))
            {
                // DESISTIDO is the last outcome that generates a cedula. Every state tested after
                // this branch attaches a preloaded image instead of building a PDF.
                Dictionary<string, object> mapBitacora = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaApelacion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "DESISTIDO", documento_rec.IdDocOficial, id_tipo_apelacion.ToString(), true, estado.ToString());
                rptCedulaNotifRE obj_rptCedulaRE = new rptCedulaNotifRE();

                string fMensaje = mapBitacora["cuerpo"].ToString() + "\n\n" + mapBitacora["usuario"].ToString() + "\n\n" + mapBitacora["gerencia"].ToString();

                List<CodigoBarraRpt> listacodigobarras = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigobarrarpt = new CodigoBarraRpt();
                Barcode39 barcode = new Barcode39();
                barcode.Code = var_tramite.NumeroTramite;
                System.Drawing.Image bc128Image = barcode.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

                ImageConverter converter = new ImageConverter();

                codigobarrarpt.CodigoBarra = (byte[])converter.ConvertTo(bc128Image, typeof(byte[]));

                listacodigobarras.Add(codigobarrarpt);

                obj_rptCedulaRE.SetDataSource(listacodigobarras);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                obj_rptCedulaRE.SetParameterValue("Cedula", mapBitacora["cabecera"].ToString());
                obj_rptCedulaRE.SetParameterValue("Fecha", mapBitacora["fecha"].ToString());
                obj_rptCedulaRE.SetParameterValue("Mensaje", fMensaje);
                obj_rptCedulaRE.SetParameterValue("NumeroTramite", this.txtNroTramite.Text);
                obj_rptCedulaRE.SetParameterValue("sAnnoDecenio", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Decenio);
                obj_rptCedulaRE.SetParameterValue("sAnnoNombre", Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(mapBitacora["sano"].ToString()).Nombre);
                byte[] byteArray = null;
                Stream stream = obj_rptCedulaRE.ExportToStream(ExportFormatType.PortableDocFormat);
                byteArray = new byte[stream.Length];
                stream.Read(byteArray, 0, Convert.ToInt32(stream.Length));
                // This is the last PDF export in the method. The record returned for any later
                // state holds no generated document.
                DocumentoRecurso.ImagenDocumento = byteArray;
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_INFD_APEL"]))
            {
                // Resolution states attach the preloaded Imagen_Resolucion as is. A null image
                // leaves ImagenDocumento unset rather than failing.
                if (Imagen_Resolucion != null)
                {
                    // Imagen_Resolucion is shared by reference, like Imagen_Informe above. Every
                    // resolution branch below attaches this same field, so which resolution state
                    // matched decides only that an image is attached, never which one.
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL"])
                || estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"])
                || estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"]))
            {
                // This branch is reached when estado equals any of the three FUND resolution
                // parameters. The || chain short-circuits left to right, so the APRO and PRON
                // values are parsed only when the earlier comparisons fail.
                if (Imagen_Resolucion != null)
                {
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_IPRC_APEL"]))
            {
                // The IPRC resolution state is handled the same way. The image attached is
                // whatever the form last loaded into Imagen_Resolucion.
                if (Imagen_Resolucion != null)
                {
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_DEST_APEL"]))
            {
                // The DEST resolution state attaches the same preloaded field. Nothing here checks
                // that the image belongs to this appeal.
                if (Imagen_Resolucion != null)
                {
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_NULD_APEL"]))
            {
                // The NULD resolution state follows the same rule: a null Imagen_Resolucion leaves
                // the record without an image.
                if (Imagen_Resolucion != null)
                {
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_SUST_APEL"]))
            {
                // The SUST resolution state attaches the same field as the other resolution
                // states.
                if (Imagen_Resolucion != null)
                {
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == System.Int32.Parse(Globales.ParametroMaestro["RE_SM_DESI_APEL"]))
            {
                // This is the last state tested. If estado matches none of the parameters, every
                // Int32.Parse above has run and the record is returned with ImagenDocumento at its
                // default.
                if (Imagen_Resolucion != null)
                {
                    // With a match here, the record leaves with the shared resolution image and
                    // the EstadoActual set earlier.
                    DocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }

            // The record is returned without being saved. Persisting it is left to the caller.
            return DocumentoRecurso;
        }
    }
}
