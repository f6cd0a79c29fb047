/*
 * Builds the DocumentoRecurso record for one step of a reconsideration appeal, and drives the form
 * fields that capture the desisting party. generarDocumentoRecurso reads the appeal from the
 * remote service and fills the record from the official document, the form fields and the
 * signed-in user. It then picks the attached file by comparing the state code with numeric codes
 * kept in Globales.ParametroMaestro. Notice states get a freshly rendered Crystal Reports PDF,
 * while report and resolution states reuse a file the form already holds. That method relies on
 * form state set elsewhere in the partial class (var_tramite, id_tipo_reconsideracion,
 * Imagen_Informe, Imagen_Resolucion), which must be loaded before it is called. The remaining
 * handlers switch the desisting-party fields on or off and copy the main person's data into them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System.IO;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
 




namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {
        #region GRABAR DOCUMENTO RECURSO
        /// <summary>
        /// Returns a record that this method builds but does not store itself. documento_rec must
        /// not be null, because its IdDocOficial is read in every field initializer. estado chooses
        /// which file, if any, lands in ImagenDocumento.
        /// </summary>
        public DocumentoRecurso generarDocumentoRecurso(int idRecursoadm, DocumentoOficial documento_rec, int estado)

        {


            List<RecursoAdm> var_recurso_adm = new List<RecursoAdm>();

            var_recurso_adm = Globales.ServicioRemoto.RecursoAdmLeerPorIdRecurso(idRecursoadm);


            RecursoAdm oRecurso_adm_obje = new RecursoAdm();

            // Only the first appeal of the service result is taken. An empty list makes this
            // indexer throw ArgumentOutOfRangeException before the record is built.
            oRecurso_adm_obje = var_recurso_adm[0];



            // The emission date, number, year and send date are filled only when the official
            // document has an IdDocOficial; otherwise they stay null (the year 0). A null NumeroDoc or Ano
            // becomes 0, but a non-numeric one makes int.Parse throw. FechaEnvio reuses
            // FechaEmision, so both dates are always equal.
            DocumentoRecurso ack = new DocumentoRecurso()
            {

                IdRecurso = idRecursoadm,
                IdDocOficial = (documento_rec.IdDocOficial != null) ? documento_rec.IdDocOficial : documento_rec.IdDocOficial,
                FechaEmision = (documento_rec.IdDocOficial != null) ? documento_rec.FechaEmision : (DateTime?)null,
                NumeroDoc = (documento_rec.IdDocOficial != null) ? (documento_rec.NumeroDoc == null ? 0 : int.Parse(documento_rec.NumeroDoc)) : (int?)null,
                Ano = (documento_rec.IdDocOficial != null) ? (documento_rec.Ano == null ? 0 : int.Parse(documento_rec.Ano)) : 0,
                FechaEnvio = (documento_rec.IdDocOficial != null) ? documento_rec.FechaEmision : (DateTime?)null,
                IdDocRef = cmbTipoDocumento.Text,
                NroDocRef = txtNroReferencia.Text,
                FechaRepRef = dtpFechaRecepcion.Value,
                Destinatario = txtPaternoIm.Text + ' ' + txtMaternoIm.Text + ' ' + txtNombreIm.Text,

                Emisor = Globales.UsuarioActual.Nombre,
                IdOperador = Globales.UsuarioActual.IdOperador,
                IdDependencia = Globales.DependenciaConfigurada,
                EstadoActual = estado


            };

            // IdDocumento is copied only when an official document is linked; otherwise it keeps
            // the DocumentoRecurso default.
            if (documento_rec.IdDocOficial != null)
            {
                ack.IdDocumento = documento_rec.IdDocumento;
            }

            // Each state code is read from ParametroMaestro and parsed at the moment of
            // comparison. A missing key throws KeyNotFoundException, and a non-numeric value makes
            // int.Parse throw, as soon as the chain reaches that test. Branches are tried in order
            // and the first equal code wins. A state that matches none returns the record with
            // ImagenDocumento not set by this method.
            if (estado == int.Parse(Globales.ParametroMaestro["CDN_PLAZ_RECONS"]))
            {
                // The out-of-term notice text is requested with the raw CDN_PLAZ_RECONS string
                // passed twice, as the fifth and the last argument, with the boolean set to true
                // and a fixed literal in the fourth place. If that parameter is stored as "07",
                // estado 7 matches and the service receives "07" unchanged. The returned
                // dictionary must contain cuerpo, usuario, gerencia, cabecera, fecha and sano with
                // non-null values, or the reads below throw.
                Dictionary<string, object> contenido_fr = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite,
                                                                                                                "X",
                                                                                                                Globales.UsuarioActual.IdOperador,
                                                                                                                "Holi",
                                                                                                                (Globales.ParametroMaestro["CDN_PLAZ_RECONS"]).ToString(),
                                                                                                                documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true,
                (Globales.ParametroMaestro["CDN_PLAZ_RECONS"]).ToString());
                // Every notice branch creates its own rptCedulaNotifRE, so data source and
                // parameter values never carry over from an earlier call.
                rptCedulaNotifRE var_fuera_plazo_rpt;
                var_fuera_plazo_rpt = new rptCedulaNotifRE();

                // The message joins three parts with a blank line between each pair. With cuerpo
                // "A", usuario "B" and gerencia "C" it becomes "A\n\nB\n\nC".
                string message_fr = contenido_fr["cuerpo"].ToString() + "\n\n" + contenido_fr["usuario"].ToString() + "\n\n" + contenido_fr["gerencia"].ToString();
                // The report takes CodigoBarraRpt rows as its data source; a single row carries
                // the one barcode image.
                List<CodigoBarraRpt> codigoBarralist_fr = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigoBarra_fr = new CodigoBarraRpt();


                // The barcode encodes var_tramite.NumeroTramite with iTextSharp's Code 39
                // generator, drawn black on white.
                iTextSharp.text.pdf.Barcode39 barcode39_fr = new iTextSharp.text.pdf.Barcode39();
                barcode39_fr.Code = var_tramite.NumeroTramite;

                System.Drawing.Image image_fr = barcode39_fr.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter converter_fr = new ImageConverter();
                // ImageConverter turns the drawn image into a byte array, the form in which the
                // report row's CodigoBarra field holds it.
                codigoBarra_fr.CodigoBarra = (Byte[])converter_fr.ConvertTo(image_fr, typeof(Byte[]));
                ////// fin codigo de barra ///////

                codigoBarralist_fr.Add(codigoBarra_fr);



                // The data source must be set before the parameters below. All text reaches the
                // report as parameters, not as row data.
                var_fuera_plazo_rpt.SetDataSource(codigoBarralist_fr);



                var_fuera_plazo_rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                var_fuera_plazo_rpt.SetParameterValue("Cedula", contenido_fr["cabecera"].ToString());
                var_fuera_plazo_rpt.SetParameterValue("Fecha", contenido_fr["fecha"].ToString());
                var_fuera_plazo_rpt.SetParameterValue("Mensaje", message_fr);
                // This second NumeroTramite assignment replaces the one above, so the printed
                // number comes from txtNroTramite while the barcode encodes
                // var_tramite.NumeroTramite. The two agree only when the text box shows the loaded
                // procedure's number.
                var_fuera_plazo_rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                // The year header is looked up by the sano value twice, once for Decenio and once
                // for Nombre, so each notice makes two remote calls with the same key.
                var_fuera_plazo_rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(contenido_fr["sano"].ToString()).Decenio);
                var_fuera_plazo_rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(contenido_fr["sano"].ToString()).Nombre);



                // The export steps below are repeated in every notice branch.
                byte[] Buffer_Pdf = null;
                MemoryStream reporte_fr = new MemoryStream();
                // ExportToStream renders the filled report as PDF. The cast to MemoryStream gives
                // a known Length, so the whole PDF can be copied into one array.
                reporte_fr = (MemoryStream)var_fuera_plazo_rpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                Buffer_Pdf = new byte[reporte_fr.Length];
                // The buffer is sized from the stream length. Convert.ToInt32 throws
                // OverflowException only for a PDF longer than int.MaxValue bytes.
                reporte_fr.Read(Buffer_Pdf, 0, Convert.ToInt32(reporte_fr.Length)); //Total que se calcula el peso

                // The rendered PDF becomes the record's attached document.
                ack.ImagenDocumento = Buffer_Pdf;
            }
            else if (estado == int.Parse(Globales.ParametroMaestro["CDN_SUBS_RECONS"]))
            {
                // The CDN_SUBS_RECONS notice differs from the other notices in two arguments: the
                // fourth is the text typed in txtOpinion instead of the fixed literal, and the
                // boolean is false. As in the out-of-term branch, the raw parameter string is
                // passed twice.
                Dictionary<string, object> contenido_reconsideracion = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite,
                                                                                                             "X",
                                                                                                             Globales.UsuarioActual.IdOperador,
                                                                                                             txtOpinion.Text,
                                                                                                             (Globales.ParametroMaestro["CDN_SUBS_RECONS"]).ToString(),
                                                                                                             documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), false,
                (Globales.ParametroMaestro["CDN_SUBS_RECONS"]).ToString());
                rptCedulaNotifRE var_subs_recon_rpt;
                var_subs_recon_rpt = new rptCedulaNotifRE();

                // From here on, the branch repeats the out-of-term pipeline: message assembly, a
                // one-row barcode source, the same parameters and the PDF export.
                string message_subs_recons = contenido_reconsideracion["cuerpo"].ToString() + "\n\n" + contenido_reconsideracion["usuario"].ToString() + "\n\n" + contenido_reconsideracion["gerencia"].ToString();


                List<CodigoBarraRpt> codigoBarralist_subs_recons = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigoBarra_subs_recons = new CodigoBarraRpt();


                iTextSharp.text.pdf.Barcode39 barcode39_subs_recon = new iTextSharp.text.pdf.Barcode39();
                barcode39_subs_recon.Code = var_tramite.NumeroTramite;

                System.Drawing.Image image = barcode39_subs_recon.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter converter = new ImageConverter();
                codigoBarra_subs_recons.CodigoBarra = (Byte[])converter.ConvertTo(image, typeof(Byte[]));
                ////// fin codigo de barra ///////

                codigoBarralist_subs_recons.Add(codigoBarra_subs_recons);



                var_subs_recon_rpt.SetDataSource(codigoBarralist_subs_recons);

                var_subs_recon_rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                var_subs_recon_rpt.SetParameterValue("Cedula", contenido_reconsideracion["cabecera"].ToString());
                var_subs_recon_rpt.SetParameterValue("Fecha", contenido_reconsideracion["fecha"].ToString());
                var_subs_recon_rpt.SetParameterValue("Mensaje", message_subs_recons);
                // As in the out-of-term branch, this later NumeroTramite value is the one the
                // export uses.
                var_subs_recon_rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                var_subs_recon_rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(contenido_reconsideracion["sano"].ToString()).Decenio);
                var_subs_recon_rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(contenido_reconsideracion["sano"].ToString()).Nombre);


                byte[] Buffer_Pdf = null;
                MemoryStream reporte_rc = new MemoryStream();
                // The exported PDF is copied into a buffer exactly as in the first branch.
                reporte_rc = (MemoryStream)var_subs_recon_rpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                Buffer_Pdf = new byte[reporte_rc.Length];
                reporte_rc.Read(Buffer_Pdf, 0, Convert.ToInt32(reporte_rc.Length)); //Total que se calcula el peso

                ack.ImagenDocumento = Buffer_Pdf;
            }



            else if (estado == int.Parse(Globales.ParametroMaestro["INF_OPE_RECONS"]))
            {
                // The INF_OPE_RECONS state attaches the file the form already holds in
                // Imagen_Informe. When that field is null, ImagenDocumento is left unset rather
                // than cleared.
                if (Imagen_Informe != null)
                {
                    ack.ImagenDocumento = Imagen_Informe;
                }
            }



            else if (estado == int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]))
            {
                // The CDN_FUND_RECONS notice passes the fixed word FUNDADO as the fifth argument
                // and estado.ToString() as the last, instead of the raw parameter string. A stored
                // code "07" therefore reaches the service as "7". Everything after the service
                // call follows the out-of-term pipeline.
                Dictionary<string, object> var_cedula_fundada = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite,
                                                                                                            "X",
                                                                                                            Globales.UsuarioActual.IdOperador,
                                                                                                            "Holi",
                                                                                                            "FUNDADO",
                                                                                                            documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                rptCedulaNotifRE var_cedula_fundada_rpt;
                var_cedula_fundada_rpt = new rptCedulaNotifRE();

                string message_fundada = var_cedula_fundada["cuerpo"].ToString() + "\n\n" + var_cedula_fundada["usuario"].ToString() + "\n\n" + var_cedula_fundada["gerencia"].ToString();
                List<CodigoBarraRpt> codigoBarralist_fun = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigoBarra_fun = new CodigoBarraRpt();


                iTextSharp.text.pdf.Barcode39 barcode39_fun = new iTextSharp.text.pdf.Barcode39();
                barcode39_fun.Code = var_tramite.NumeroTramite;

                System.Drawing.Image image_fun = barcode39_fun.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter converter_fun = new ImageConverter();
                codigoBarra_fun.CodigoBarra = (Byte[])converter_fun.ConvertTo(image_fun, typeof(Byte[]));
                ////// fin codigo de barra ///////

                codigoBarralist_fun.Add(codigoBarra_fun);



                var_cedula_fundada_rpt.SetDataSource(codigoBarralist_fun);

                var_cedula_fundada_rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                var_cedula_fundada_rpt.SetParameterValue("Cedula", var_cedula_fundada["cabecera"].ToString());
                var_cedula_fundada_rpt.SetParameterValue("Fecha", var_cedula_fundada["fecha"].ToString());
                var_cedula_fundada_rpt.SetParameterValue("Mensaje", message_fundada);
                var_cedula_fundada_rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                var_cedula_fundada_rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_fundada["sano"].ToString()).Decenio);
                var_cedula_fundada_rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_fundada["sano"].ToString()).Nombre);


                byte[] Buffer_Pdf = null;
                MemoryStream reporte_fund = new MemoryStream();
                reporte_fund = (MemoryStream)var_cedula_fundada_rpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                Buffer_Pdf = new byte[reporte_fund.Length];
                reporte_fund.Read(Buffer_Pdf, 0, Convert.ToInt32(reporte_fund.Length)); //Total que se calcula el peso



                ack.ImagenDocumento = Buffer_Pdf;
            }
            else if (estado == int.Parse(Globales.ParametroMaestro["CDN_IPRC_RECONS"]))
            {
                // The CDN_IPRC_RECONS notice has the same shape as the founded notice, with
                // IMPROCEDENTE as the outcome word.
                Dictionary<string, object> var_cedula_improcedente = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite,
                                                                                                        "X",
                                                                                                        Globales.UsuarioActual.IdOperador,
                                                                                                        "Holi",
                                                                                                        "IMPROCEDENTE",
                                                                                                        documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                rptCedulaNotifRE var_cedula_reconcideracion_rpt;
                var_cedula_reconcideracion_rpt = new rptCedulaNotifRE();

                string message_porimproceden = var_cedula_improcedente["cuerpo"].ToString() + "\n\n" + var_cedula_improcedente["usuario"].ToString() + "\n\n" + var_cedula_improcedente["gerencia"].ToString();

                List<CodigoBarraRpt> codigoBarralist_improceden = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigoBarra_improceden = new CodigoBarraRpt();


                iTextSharp.text.pdf.Barcode39 barcode39_improceden = new iTextSharp.text.pdf.Barcode39();
                barcode39_improceden.Code = var_tramite.NumeroTramite;

                System.Drawing.Image image_improceden = barcode39_improceden.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter converter_improceden = new ImageConverter();
                codigoBarra_improceden.CodigoBarra = (Byte[])converter_improceden.ConvertTo(image_improceden, typeof(Byte[]));
                ////// fin codigo de barra ///////
                codigoBarralist_improceden.Add(codigoBarra_improceden);



                var_cedula_reconcideracion_rpt.SetDataSource(codigoBarralist_improceden);

                var_cedula_reconcideracion_rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                var_cedula_reconcideracion_rpt.SetParameterValue("Cedula", var_cedula_improcedente["cabecera"].ToString());
                var_cedula_reconcideracion_rpt.SetParameterValue("Fecha", var_cedula_improcedente["fecha"].ToString());
                var_cedula_reconcideracion_rpt.SetParameterValue("Mensaje", message_porimproceden);
                var_cedula_reconcideracion_rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                var_cedula_reconcideracion_rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_improcedente["sano"].ToString()).Decenio);
                var_cedula_reconcideracion_rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_improcedente["sano"].ToString()).Nombre);

                byte[] Buffer_Pdf = null;
                MemoryStream reporte_impr = new MemoryStream();
                reporte_impr = (MemoryStream)var_cedula_reconcideracion_rpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                Buffer_Pdf = new byte[reporte_impr.Length];
                reporte_impr.Read(Buffer_Pdf, 0, Convert.ToInt32(reporte_impr.Length)); //Total que se calcula el peso



                ack.ImagenDocumento = Buffer_Pdf;


            }
            else if (estado == int.Parse(Globales.ParametroMaestro["CDN_DEST_RECONS"]))
            {
                // The CDN_DEST_RECONS notice uses DESESTIMADO as the outcome word. It reuses the
                // founded branch's local names, but each set is scoped to its own block, so
                // nothing is shared between branches.
                Dictionary<string, object> var_cedula_fundada = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite,
                                                                                                            "X",
                                                                                                            Globales.UsuarioActual.IdOperador,
                                                                                                            "Holi",
                                                                                                            "DESESTIMADO",
                                                                                                            documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                rptCedulaNotifRE var_cedula_fundada_rpt;
                var_cedula_fundada_rpt = new rptCedulaNotifRE();

                string message_fundada = var_cedula_fundada["cuerpo"].ToString() + "\n\n" + var_cedula_fundada["usuario"].ToString() + "\n\n" + var_cedula_fundada["gerencia"].ToString();
                List<CodigoBarraRpt> codigoBarralist_fun = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigoBarra_fun = new CodigoBarraRpt();


                iTextSharp.text.pdf.Barcode39 barcode39_fun = new iTextSharp.text.pdf.Barcode39();
                barcode39_fun.Code = var_tramite.NumeroTramite;

                System.Drawing.Image image_fun = barcode39_fun.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter converter_fun = new ImageConverter();
                codigoBarra_fun.CodigoBarra = (Byte[])converter_fun.ConvertTo(image_fun, typeof(Byte[]));
                ////// fin codigo de barra ///////

                codigoBarralist_fun.Add(codigoBarra_fun);



                var_cedula_fundada_rpt.SetDataSource(codigoBarralist_fun);

                var_cedula_fundada_rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                var_cedula_fundada_rpt.SetParameterValue("Cedula", var_cedula_fundada["cabecera"].ToString());
                var_cedula_fundada_rpt.SetParameterValue("Fecha", var_cedula_fundada["fecha"].ToString());
                var_cedula_fundada_rpt.SetParameterValue("Mensaje", message_fundada);
                var_cedula_fundada_rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                var_cedula_fundada_rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_fundada["sano"].ToString()).Decenio);
                var_cedula_fundada_rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_fundada["sano"].ToString()).Nombre);


                byte[] Buffer_Pdf = null;
                MemoryStream reporte_det = new MemoryStream();
                reporte_det = (MemoryStream)var_cedula_fundada_rpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                Buffer_Pdf = new byte[reporte_det.Length];
                reporte_det.Read(Buffer_Pdf, 0, Convert.ToInt32(reporte_det.Length)); //Total que se calcula el peso


                ack.ImagenDocumento = Buffer_Pdf;



            }
            else if (estado == int.Parse(Globales.ParametroMaestro["CDN_INFD_RECONS"]))
            {
                // The CDN_INFD_RECONS notice uses INFUNDADO as the outcome word; otherwise it is
                // built exactly like the other outcome notices.
                Dictionary<string, object> var_cedula_infundado = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite,
                                                                                                            "X",
                                                                                                            Globales.UsuarioActual.IdOperador,
                                                                                                            "Holi",
                                                                                                            "INFUNDADO",
                                                                                                            documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                rptCedulaNotifRE var_cedula_fundada_rpt;
                var_cedula_fundada_rpt = new rptCedulaNotifRE();

                string message_fundada = var_cedula_infundado["cuerpo"].ToString() + "\n\n" + var_cedula_infundado["usuario"].ToString() + "\n\n" + var_cedula_infundado["gerencia"].ToString();

                List<CodigoBarraRpt> codigoBarralist_fun = new List<CodigoBarraRpt>();
                CodigoBarraRpt codigoBarra_fun = new CodigoBarraRpt();


                iTextSharp.text.pdf.Barcode39 barcode39_fun = new iTextSharp.text.pdf.Barcode39();
                barcode39_fun.Code = var_tramite.NumeroTramite;

                System.Drawing.Image image_fun = barcode39_fun.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();
                ImageConverter converter_fun = new ImageConverter();
                codigoBarra_fun.CodigoBarra = (Byte[])converter_fun.ConvertTo(image_fun, typeof(Byte[]));
                ////// fin codigo de barra ///////
                codigoBarralist_fun.Add(codigoBarra_fun);



                var_cedula_fundada_rpt.SetDataSource(codigoBarralist_fun);

                var_cedula_fundada_rpt.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                var_cedula_fundada_rpt.SetParameterValue("Cedula", var_cedula_infundado["cabecera"].ToString());
                var_cedula_fundada_rpt.SetParameterValue("Fecha", var_cedula_infundado["fecha"].ToString());
                var_cedula_fundada_rpt.SetParameterValue("Mensaje", message_fundada);
                var_cedula_fundada_rpt.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                var_cedula_fundada_rpt.SetParameterValue("sAnnoDecenio", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_infundado["sano"].ToString()).Decenio);
                var_cedula_fundada_rpt.SetParameterValue("sAnnoNombre", Globales.ServicioRemoto.EncabezadoAnoLeer(var_cedula_infundado["sano"].ToString()).Nombre);


                byte[] Buffer_Pdf = null;
                MemoryStream reporte_fun = new MemoryStream();
                reporte_fun = (MemoryStream)var_cedula_fundada_rpt.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                Buffer_Pdf = new byte[reporte_fun.Length];
                reporte_fun.Read(Buffer_Pdf, 0, Convert.ToInt32(reporte_fun.Length)); //Total que se calcula el peso


                ack.ImagenDocumento = Buffer_Pdf;



            }

            else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"]))
            {

                // All four resolution states attach the same field, Imagen_Resolucion, so
                // whichever resolution file the form last loaded goes into the record. A null
                // field leaves ImagenDocumento unset.
                if (Imagen_Resolucion != null)
                {
                    ack.ImagenDocumento = Imagen_Resolucion;
                }

            }

            else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
            {

                // The RE_SI_FUND_RECONS state attaches Imagen_Resolucion under the same null check
                // as the state above.
                if (Imagen_Resolucion != null)
                {
                    ack.ImagenDocumento = Imagen_Resolucion;
                }
            }

            else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"])) {
                // The RE_SI_IPRC_RECONS state attaches Imagen_Resolucion under the same null
                // check.
                if (Imagen_Resolucion != null)
                {
                    ack.ImagenDocumento = Imagen_Resolucion;
                }
            }

        else if (estado == int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"])) {
                // The RE_SI_DEST_RECONS state is the last test in the chain. Any estado that does
                // not match it, or an earlier code, falls through to the return with no attachment
                // chosen here.
                if (Imagen_Resolucion != null)
                {
                    ack.ImagenDocumento = Imagen_Resolucion;
                }
            }


            // The caller receives the record with the chosen file, or with ImagenDocumento unset
            // for unmatched states and null form files.
            return ack;






        }
        #endregion
        private void grp_Resolucion_Enter(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Turns the eleven desisting-party controls on or off together, the titular check box
        /// included. chbtitular_desestimado_CheckedChanged later changes seven of them on its own.
        /// </summary>
        public void mtd_bloquear_desestimar(bool estado)
        {
            nombre_desestimado.Enabled = estado;
            paterno_desestimado.Enabled = estado;
            materno_desestimado.Enabled = estado;
            cmbpais_desestimado.Enabled = estado;
            cmbdocidentif_deses.Enabled = estado;
            nroidentif_desestimado.Enabled = estado;
            txt_sexodesestimador.Enabled = estado;
            cmbdocpresenta_desemtimado.Enabled = estado;
            nrodocumento_desestimado.Enabled = estado;
            dtprecepciondesestimado.Enabled = estado;
            chbtitular_desestimado.Enabled = estado;


        }
        /// <summary>
        /// Ticking the titular check box copies the main person's identity into the desisting-party
        /// fields and locks them. cmbdocpresenta_desemtimado, nrodocumento_desestimado and
        /// dtprecepciondesestimado are never touched here and keep what the user entered.
        /// </summary>
        private void chbtitular_desestimado_CheckedChanged(object sender, EventArgs e)
        {
            if (chbtitular_desestimado.Checked == true)
            {
                // The names come from the form's own text boxes. Country, document type, number
                // and sex come from var_persona, which must already hold the loaded person when
                // the box is ticked.
                nombre_desestimado.Text = txtNombre.Text;
                paterno_desestimado.Text = txtPaterno.Text;
                materno_desestimado.Text = txtMaterno.Text;
                // The country is chosen by value through IdPaisNacionalidad, while the document
                // type is written as Text. The country combo therefore shows a choice only when
                // that value is among its items.
                cmbpais_desestimado.SelectedValue = var_persona.IdPaisNacionalidad;
                cmbdocidentif_deses.Text = var_persona.IdDocIdentidad;
                nroidentif_desestimado.Text = var_persona.NumDocIdentidad;
                txt_sexodesestimador.Text = var_persona.Sexo;

                // y bloqueos


                nombre_desestimado.Enabled = false;
                // These seven controls stay locked while the box is ticked, so the copied identity
                // cannot be edited.
                paterno_desestimado.Enabled = false;
                materno_desestimado.Enabled = false;
                cmbpais_desestimado.Enabled = false;
                cmbdocidentif_deses.Enabled = false;
                nroidentif_desestimado.Enabled = false;
                txt_sexodesestimador.Enabled = false;



            }
            else
            {
                // Unticking clears the seven identity fields, the country combo through its Text.
                // It then re-enables them whatever state mtd_bloquear_desestimar last set.
                nombre_desestimado.Text = "";
                paterno_desestimado.Text = "";
                materno_desestimado.Text = "";
                cmbpais_desestimado.Text = "";
                cmbdocidentif_deses.Text = "";
                nroidentif_desestimado.Text = "";
                txt_sexodesestimador.Text = "";
                nombre_desestimado.Enabled = true;
                paterno_desestimado.Enabled = true;
                materno_desestimado.Enabled = true;
                cmbpais_desestimado.Enabled = true;
                cmbdocidentif_deses.Enabled = true;
                nroidentif_desestimado.Enabled = true;
                txt_sexodesestimador.Enabled = true;
            }


        }

        /// <summary>
        /// Runs on every change of rdb_Fundado, both when it becomes checked and when it is
        /// cleared. Each run queries the remote service again for this appeal's current resolution
        /// document.
        /// </summary>
        private void rdb_Fundado_CheckedChanged(object sender, EventArgs e)
        {

            DocumentoRecurso actual_document_recon = new DocumentoRecurso();
            // The lookup key is the form's recurso_reconsideracion.IdRecursoAdm together with
            // id_tipo_reconsideracion.
            actual_document_recon = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);

            // When no resolution is stored yet, the label keeps whatever text it had.
            if (actual_document_recon != null)
            {
                // The reminder shows only when a resolution already exists in a state other than
                // RE_SI_FUND_RECONS and the founded option is now checked. For example, a stored
                // resolution in the RE_SI_INFD_RECONS state with rdb_Fundado checked shows the
                // note to change the resolution type by hand in the projected document. Clearing
                // the option empties the label.
                if (actual_document_recon.EstadoActual != int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]) && rdb_Fundado.Checked == true)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }



            // The desisting-party panel follows rdbdesistimado as it stands when this handler
            // runs: it is enabled only while that option is checked.
            if (rdbdesistimado.Checked == true)
            {

                mtd_bloquear_desestimar(true);
            }
            else
            {

                mtd_bloquear_desestimar(false);
            }


        }
    }
}
