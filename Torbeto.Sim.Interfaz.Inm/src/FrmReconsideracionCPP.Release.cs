/*
 * Builds the DocumentoRecurso record for a reconsideration step and runs the desestimado-related
 * controls of the FrmReconsideracionCppPtp form. generarDocumentoRecurso fills the record from the
 * official document passed in, from text boxes on the form, from the current user and from the
 * estado code. For most cédula states it renders an rptCedulaNotifRE Crystal report, with a Code
 * 39 barcode of the tramite number, into PDF bytes. For the informe and resolución states it
 * instead attaches image bytes the form already holds. The remaining handlers copy titular data
 * into the desestimado fields and enable or disable them.
 */
using nsCsharp = global::System;
using nsConvert = global::System.Convert;
using nsCollection = global::System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracionCppPtp : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns a new DocumentoRecurso; it is never null. The method reads the form members
        /// var_tramite, id_tipo_reconsideracion, Imagen_Informe and Imagen_Resolucion, so these
        /// must be set before calling it with an estado that uses them. If estado matches none of
        /// the configured parameter codes, the record is returned with ImagenDocumento left at its
        /// default.
        /// </summary>
        public Torbeto.Sim.Entidad.DocumentoRecurso generarDocumentoRecurso(int idRecursoadm, Torbeto.Sim.Entidad.DocumentoOficial documento_rec, int estado)
        {
            Torbeto.Sim.Entidad.RecursoAdm var_recurso_resp = new global::Torbeto.Sim.Entidad.RecursoAdm();
            nsCollection::List<global::Torbeto.Sim.Entidad.RecursoAdm> resultado = new nsCollection::List<global::Torbeto.Sim.Entidad.RecursoAdm>();

            // The remote lookup must return at least one element. With an empty list, the index on
            // the next line throws ArgumentOutOfRangeException before any record is built.
            resultado = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.RecursoAdmLeerPorIdRecurso(idRecursoadm);

            var_recurso_resp = resultado[0];

            Torbeto.Sim.Entidad.DocumentoRecurso varDocumentoRecurso = new global::Torbeto.Sim.Entidad.DocumentoRecurso();

            varDocumentoRecurso.IdRecurso = idRecursoadm;

            // When the official document has no IdDocOficial, the emission, number, year, sending
            // date and document id fields all keep their defaults. Only the reference, recipient
            // and operator data below are filled.
            if (documento_rec.IdDocOficial != null)
            {
                varDocumentoRecurso.IdDocOficial = documento_rec.IdDocOficial;
                varDocumentoRecurso.FechaEmision = documento_rec.FechaEmision;
                // Null maps to 0, and any other value must be a plain integer string: "0123"
                // becomes 123, while "12-A" makes int.Parse throw FormatException. The same rule
                // holds for Ano on the next line.
                varDocumentoRecurso.NumeroDoc = (documento_rec.NumeroDoc == null ? 0 : int.Parse(documento_rec.NumeroDoc));
                varDocumentoRecurso.Ano = (documento_rec.Ano == null ? 0 : int.Parse(documento_rec.Ano));
                // FechaEnvio is given the emission date, so both dates on the record are equal.
                varDocumentoRecurso.FechaEnvio = documento_rec.FechaEmision;
                varDocumentoRecurso.IdDocumento = documento_rec.IdDocumento;
            }

            // The reference document type is taken from the combo's displayed Text rather than a
            // selected value. The reference number and reception date come straight from the form
            // controls.
            varDocumentoRecurso.IdDocRef = cmbTipoDocumento.Text;
            varDocumentoRecurso.NroDocRef = txtNroReferencia.Text;
            varDocumentoRecurso.FechaRepRef = dtpFechaRecepcion.Value;


            // The name is built in the order paternal, maternal, given name, each separated by one
            // space. For example, "Perez", "Lopez" and "Ana" give "Perez Lopez Ana". An empty
            // maternal box leaves two spaces in a row.
            varDocumentoRecurso.Destinatario = "" + txtPaternoIm.Text + " " + txtMaternoIm.Text + " " + txtNombreIm.Text;

            // Emisor, operator and dependency come from process-wide globals, so the record
            // reflects whoever is logged in when this runs, not who created the recurso.
            varDocumentoRecurso.Emisor = Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.Nombre;
            varDocumentoRecurso.IdOperador = Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador;
            varDocumentoRecurso.IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada;
            varDocumentoRecurso.EstadoActual = estado;


            // Each branch parses a ParametroMaestro value and compares it with estado, and the
            // first match wins. A parameter that is not numeric throws FormatException, but only
            // once evaluation reaches that comparison. If two parameters held the same number, the
            // earlier branch would shadow the later one.
            if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_PLAZ_RECONS"]))
            {
                // The plazo branch passes the parameter text itself in the fifth and last
                // positions. The returned dictionary must contain the keys cuerpo, usuario,
                // gerencia, cabecera, fecha and sano, all of which are read below.
                nsCollection::Dictionary<string, object> var_Not = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString(), documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString());
                global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE cedulaNotifRE = new global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE();


                // The message body joins three parts with a blank line between each, giving
                // cuerpo, then usuario, then gerencia. A null entry concatenates as an empty
                // string rather than throwing.
                string mensaje1 = var_Not["cuerpo"] + "\n\n" + var_Not["usuario"] + "\n\n" + var_Not["gerencia"];

                // The report's data source is a one-element list, so the report gets exactly one
                // row, which carries the barcode image bytes.
                nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt> list = new nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();

                global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt var_barra = new global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();

                // The barcode encodes the tramite number from var_tramite. The NumeroTramite
                // parameter further down comes from the txtNroTramite box instead.
                iTextSharp.text.pdf.Barcode39 codbar = new iTextSharp.text.pdf.Barcode39();
                codbar.Code = var_tramite.NumeroTramite;

                // The bars are drawn black on a white background, and the resulting System.Drawing
                // image is then turned into bytes for the report field.
                nsCsharp::Drawing.Image bitmap = codbar.CreateDrawingImage(nsCsharp::Drawing.Color.Black, nsCsharp::Drawing.Color.White).ImagenDrawing();

                nsCsharp::Drawing.ImageConverter converter = new nsCsharp::Drawing.ImageConverter();

                // ImageConverter serialises the System.Drawing image into an encoded byte array,
                // and that array is what the report field receives as the barcode picture.
                var_barra.CodigoBarra = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));

                list.Add(var_barra);


                // The data source is set before the parameter values, and the export further down
                // renders the report with both.
                cedulaNotifRE.SetDataSource(list);

                cedulaNotifRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                cedulaNotifRE.SetParameterValue("Cedula", var_Not["cabecera"].ToString());
                cedulaNotifRE.SetParameterValue("Fecha", var_Not["fecha"].ToString());
                cedulaNotifRE.SetParameterValue("Mensaje", mensaje1);
                cedulaNotifRE.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                // EncabezadoAnoLeer is called twice with the same sano value, once for Decenio and
                // once for Nombre, so each cédula makes two remote reads for the year header.
                cedulaNotifRE.SetParameterValue("sAnnoDecenio", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Decenio);
                cedulaNotifRE.SetParameterValue("sAnnoNombre", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Nombre);


                byte[] imagenBytesCedula = null;

                // The report is exported as PDF into a stream, and those bytes become the document
                // image stored on the record.
                nsCsharp::IO.Stream stream = cedulaNotifRE.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

                // The buffer is sized to the full stream length. Convert.ToInt32 on the next line
                // throws OverflowException if that length exceeds int.MaxValue.
                imagenBytesCedula = new byte[stream.Length];

                stream.Read(imagenBytesCedula, 0, nsConvert.ToInt32(stream.Length));

                // For this state, the stored document is the generated cédula PDF and not a
                // scanned image.
                varDocumentoRecurso.ImagenDocumento = imagenBytesCedula;

            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_SUBS_RECONS"]))
            {
                // The subsanación branch differs from plazo in two ways: it sends the opinion text
                // typed in txtOpinion and it passes false instead of true. The parameter code is
                // still used in both the fifth and last positions.
                nsCollection::Dictionary<string, object> var_Not = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, txtOpinion.Text, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString(), documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), false, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString());
                global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE cedulaNotifRE = new global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE();


                // The message is assembled the same way as in the plazo branch, from the three
                // dictionary entries joined by blank lines.
                string mensaje1 = var_Not["cuerpo"] + "\n\n" + var_Not["usuario"] + "\n\n" + var_Not["gerencia"];

                nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt> list = new nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();

                global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt var_barra = new global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();

                iTextSharp.text.pdf.Barcode39 codbar = new iTextSharp.text.pdf.Barcode39();
                codbar.Code = var_tramite.NumeroTramite;

                nsCsharp::Drawing.Image bitmap = codbar.CreateDrawingImage(nsCsharp::Drawing.Color.Black, nsCsharp::Drawing.Color.White).ImagenDrawing();

                nsCsharp::Drawing.ImageConverter converter = new nsCsharp::Drawing.ImageConverter();

                var_barra.CodigoBarra = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));

                list.Add(var_barra);


                cedulaNotifRE.SetDataSource(list);

                cedulaNotifRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                cedulaNotifRE.SetParameterValue("Cedula", var_Not["cabecera"].ToString());
                cedulaNotifRE.SetParameterValue("Fecha", var_Not["fecha"].ToString());
                cedulaNotifRE.SetParameterValue("Mensaje", mensaje1);
                cedulaNotifRE.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                cedulaNotifRE.SetParameterValue("sAnnoDecenio", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Decenio);
                cedulaNotifRE.SetParameterValue("sAnnoNombre", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Nombre);

                byte[] imagenBytesCedula = null;

                // The PDF is exported and copied into a buffer sized to the stream length, exactly
                // as in the plazo branch.
                nsCsharp::IO.Stream stream = cedulaNotifRE.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

                imagenBytesCedula = new byte[stream.Length];

                stream.Read(imagenBytesCedula, 0, nsConvert.ToInt32(stream.Length));

                varDocumentoRecurso.ImagenDocumento = imagenBytesCedula;

            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["INF_OPE_RECONS"]))
            {
                // The informe state attaches the image already held by the form. When
                // Imagen_Informe is null, ImagenDocumento stays unset and no error is raised.
                if (Imagen_Informe != null)
                {
                    varDocumentoRecurso.ImagenDocumento = Imagen_Informe;
                }
            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_FUND_RECONS"]))
            {
                // The fundado, improcedente, desestimado and infundado branches pass a fixed
                // outcome label in the fifth position and estado as text in the last one. The
                // plazo and subsanación branches pass the parameter string in both places.
                nsCollection::Dictionary<string, object> var_Not = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "FUNDADO", documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE cedulaNotifRE = new global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE();

                string mensaje1 = var_Not["cuerpo"] + "\n\n" + var_Not["usuario"] + "\n\n" + var_Not["gerencia"];

                nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt> list = new nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();

                global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt var_barra = new global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();

                iTextSharp.text.pdf.Barcode39 codbar = new iTextSharp.text.pdf.Barcode39();
                codbar.Code = var_tramite.NumeroTramite;

                nsCsharp::Drawing.Image bitmap = codbar.CreateDrawingImage(nsCsharp::Drawing.Color.Black, nsCsharp::Drawing.Color.White).ImagenDrawing();

                nsCsharp::Drawing.ImageConverter converter = new nsCsharp::Drawing.ImageConverter();

                var_barra.CodigoBarra = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));

                list.Add(var_barra);


                cedulaNotifRE.SetDataSource(list);

                cedulaNotifRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                cedulaNotifRE.SetParameterValue("Cedula", var_Not["cabecera"].ToString());
                cedulaNotifRE.SetParameterValue("Fecha", var_Not["fecha"].ToString());
                cedulaNotifRE.SetParameterValue("Mensaje", mensaje1);
                cedulaNotifRE.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                cedulaNotifRE.SetParameterValue("sAnnoDecenio", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Decenio);
                cedulaNotifRE.SetParameterValue("sAnnoNombre", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Nombre);

                byte[] imagenBytesCedula = null;

                // This branch exports the same PDF layout as the other cédula branches. Only the
                // notification data returned by the service differs.
                nsCsharp::IO.Stream stream = cedulaNotifRE.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

                imagenBytesCedula = new byte[stream.Length];

                stream.Read(imagenBytesCedula, 0, nsConvert.ToInt32(stream.Length));

                varDocumentoRecurso.ImagenDocumento = imagenBytesCedula;

            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_IPRC_RECONS"]))
            {
                // The improcedente cédula is built the same way as the fundado one, with only the
                // outcome label changed.
                nsCollection::Dictionary<string, object> var_Not = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "IMPROCEDENTE", documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE cedulaNotifRE = new global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE();


                string mensaje1 = var_Not["cuerpo"] + "\n\n" + var_Not["usuario"] + "\n\n" + var_Not["gerencia"];

                nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt> list = new nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();

                global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt var_barra = new global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();

                iTextSharp.text.pdf.Barcode39 codbar = new iTextSharp.text.pdf.Barcode39();
                codbar.Code = var_tramite.NumeroTramite;

                nsCsharp::Drawing.Image bitmap = codbar.CreateDrawingImage(nsCsharp::Drawing.Color.Black, nsCsharp::Drawing.Color.White).ImagenDrawing();

                nsCsharp::Drawing.ImageConverter converter = new nsCsharp::Drawing.ImageConverter();

                var_barra.CodigoBarra = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));

                list.Add(var_barra);


                cedulaNotifRE.SetDataSource(list);

                cedulaNotifRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                cedulaNotifRE.SetParameterValue("Cedula", var_Not["cabecera"].ToString());
                cedulaNotifRE.SetParameterValue("Fecha", var_Not["fecha"].ToString());
                cedulaNotifRE.SetParameterValue("Mensaje", mensaje1);
                cedulaNotifRE.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                cedulaNotifRE.SetParameterValue("sAnnoDecenio", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Decenio);
                cedulaNotifRE.SetParameterValue("sAnnoNombre", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Nombre);

                byte[] imagenBytesCedula = null;
                nsCsharp::IO.Stream stream = cedulaNotifRE.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

                imagenBytesCedula = new byte[stream.Length];

                stream.Read(imagenBytesCedula, 0, nsConvert.ToInt32(stream.Length));

                varDocumentoRecurso.ImagenDocumento = imagenBytesCedula;

            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_DEST_RECONS"]))
            {
                // The desestimado cédula follows the same steps, with its own outcome label passed
                // to the service.
                nsCollection::Dictionary<string, object> var_Not = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "DESESTIMADO", documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE cedulaNotifRE = new global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE();


                string mensaje1 = var_Not["cuerpo"] + "\n\n" + var_Not["usuario"] + "\n\n" + var_Not["gerencia"];

                nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt> list = new nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();

                global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt var_barra = new global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();

                iTextSharp.text.pdf.Barcode39 codbar = new iTextSharp.text.pdf.Barcode39();
                codbar.Code = var_tramite.NumeroTramite;

                nsCsharp::Drawing.Image bitmap = codbar.CreateDrawingImage(nsCsharp::Drawing.Color.Black, nsCsharp::Drawing.Color.White).ImagenDrawing();

                nsCsharp::Drawing.ImageConverter converter = new nsCsharp::Drawing.ImageConverter();

                var_barra.CodigoBarra = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));

                list.Add(var_barra);


                cedulaNotifRE.SetDataSource(list);

                cedulaNotifRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                cedulaNotifRE.SetParameterValue("Cedula", var_Not["cabecera"].ToString());
                cedulaNotifRE.SetParameterValue("Fecha", var_Not["fecha"].ToString());
                cedulaNotifRE.SetParameterValue("Mensaje", mensaje1);
                cedulaNotifRE.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                cedulaNotifRE.SetParameterValue("sAnnoDecenio", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Decenio);
                cedulaNotifRE.SetParameterValue("sAnnoNombre", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Nombre);

                byte[] imagenBytesCedula = null;

                nsCsharp::IO.Stream stream = cedulaNotifRE.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

                imagenBytesCedula = new byte[stream.Length];

                stream.Read(imagenBytesCedula, 0, nsConvert.ToInt32(stream.Length));

                varDocumentoRecurso.ImagenDocumento = imagenBytesCedula;

            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["CDN_INFD_RECONS"]))
            {
                // The infundado cédula follows the same steps, with its own outcome label passed
                // to the service.
                nsCollection::Dictionary<string, object> var_Not = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Torbeto.Sim.Interfaz.Comun.Globales.UsuarioActual.IdOperador, "Holi", "INFUNDADO", documento_rec.IdDocOficial, id_tipo_reconsideracion.ToString(), true, estado.ToString());
                global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE cedulaNotifRE = new global::Torbeto.Sim.Interfaz.Inm.Reportes.rptCedulaNotifRE();


                string mensaje1 = var_Not["cuerpo"] + "\n\n" + var_Not["usuario"] + "\n\n" + var_Not["gerencia"];

                nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt> list = new nsCollection::List<global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt>();

                global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt var_barra = new global::Torbeto.Sim.Interfaz.Inm.EntidadesRpt.CodigoBarraRpt();

                iTextSharp.text.pdf.Barcode39 codbar = new iTextSharp.text.pdf.Barcode39();
                codbar.Code = var_tramite.NumeroTramite;

                nsCsharp::Drawing.Image bitmap = codbar.CreateDrawingImage(nsCsharp::Drawing.Color.Black, nsCsharp::Drawing.Color.White).ImagenDrawing();

                nsCsharp::Drawing.ImageConverter converter = new nsCsharp::Drawing.ImageConverter();

                var_barra.CodigoBarra = (byte[])converter.ConvertTo(bitmap, typeof(byte[]));

                list.Add(var_barra);


                cedulaNotifRE.SetDataSource(list);

                cedulaNotifRE.SetParameterValue("NumeroTramite", var_tramite.NumeroTramite);
                cedulaNotifRE.SetParameterValue("Cedula", var_Not["cabecera"].ToString());
                cedulaNotifRE.SetParameterValue("Fecha", var_Not["fecha"].ToString());
                cedulaNotifRE.SetParameterValue("Mensaje", mensaje1);
                cedulaNotifRE.SetParameterValue("NumeroTramite", txtNroTramite.Text);
                cedulaNotifRE.SetParameterValue("sAnnoDecenio", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Decenio);
                cedulaNotifRE.SetParameterValue("sAnnoNombre", global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EncabezadoAnoLeer(var_Not["sano"].ToString()).Nombre);

                byte[] imagenBytesCedula = null;

                nsCsharp::IO.Stream stream = cedulaNotifRE.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

                imagenBytesCedula = new byte[stream.Length];

                stream.Read(imagenBytesCedula, 0, nsConvert.ToInt32(stream.Length));

                varDocumentoRecurso.ImagenDocumento = imagenBytesCedula;

            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SI_INFD_RECONS"]))
            {
                // All four resolution states share the single Imagen_Resolucion field, so
                // whichever image the form holds at call time is attached, whatever the outcome. A
                // null image leaves ImagenDocumento unset.
                if (Imagen_Resolucion != null)
                {
                    varDocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SI_FUND_RECONS"]))
            {
                if (Imagen_Resolucion != null)
                {
                    varDocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SI_IPRC_RECONS"]))
            {
                if (Imagen_Resolucion != null)
                {
                    varDocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            else if (estado == int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SI_DEST_RECONS"]))
            {
                if (Imagen_Resolucion != null)
                {
                    varDocumentoRecurso.ImagenDocumento = Imagen_Resolucion;
                }
            }
            // The caller receives the record without it being saved. Persisting it is left to the
            // caller.
            return varDocumentoRecurso;
        }

        private void grp_Resolucion_Enter(object sender, nsCsharp::EventArgs e)
        {

        }

        /// <summary>
        /// Sets Enabled on eleven controls at once: the desestimado identity fields, the
        /// presented-document type, number and reception date, and the titular checkbox itself.
        /// Passing true re-enables the identity fields even if checking the titular box had locked
        /// them earlier.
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
        /// Checking the box copies the titular's data into the desestimado fields and locks them.
        /// Unchecking blanks the fields and unlocks them. The presented-document fields are not
        /// touched in either case.
        /// </summary>
        private void chbtitular_desestimado_CheckedChanged(object sender, nsCsharp::EventArgs e)
        {
            if (chbtitular_desestimado.Checked)
            {
                // Names come from the form's text boxes, while nationality, ID type, ID number and
                // sex come from var_persona. var_persona must therefore be loaded before the box
                // is checked.
                nombre_desestimado.Text = txtNombre.Text;
                paterno_desestimado.Text = txtPaterno.Text;
                materno_desestimado.Text = txtMaterno.Text;
                // The country is chosen by SelectedValue here, but the unchecked branch clears it
                // through Text. Whether that clearing also resets the selection depends on the
                // combo's binding.
                cmbpais_desestimado.SelectedValue = var_persona.IdPaisNacionalidad;
                cmbdocidentif_deses.Text = var_persona.IdDocIdentidad;
                nroidentif_desestimado.Text = var_persona.NumDocIdentidad;
                txt_sexodesestimador.Text = var_persona.Sexo;
                // Seven identity controls are disabled so the copied titular data cannot be edited
                // while the box stays checked.
                nombre_desestimado.Enabled = false;
                paterno_desestimado.Enabled = false;
                materno_desestimado.Enabled = false;
                cmbpais_desestimado.Enabled = false;
                cmbdocidentif_deses.Enabled = false;
                nroidentif_desestimado.Enabled = false;
                txt_sexodesestimador.Enabled = false;
            }
            else
            {
                // Unchecking discards whatever the fields held, including values the user typed,
                // and not only the copied titular data.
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
        /// CheckedChanged fires both when the Fundado button gains the check and when it loses it.
        /// This handler therefore also runs when the selection moves to another button in its
        /// group.
        /// </summary>
        private void rdb_Fundado_CheckedChanged(object sender, nsCsharp::EventArgs e)
        {
            Torbeto.Sim.Entidad.DocumentoRecurso var_doc = new global::Torbeto.Sim.Entidad.DocumentoRecurso();
            // Reads the resolution document already stored for this recurso and reconsideration
            // type. A null result skips the label logic and leaves lblCambioTexto as it was.
            var_doc = global::Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm, id_tipo_reconsideracion);
            if (var_doc != null)
            {
                // The warning shows only when a resolution exists, its state differs from the
                // fundado resolution code, and Fundado is now selected. The text reminds the user
                // to change the resolution type by hand in the projected document if it is a
                // second projection. Every other case clears the label.
                if (var_doc.EstadoActual != int.Parse(Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["RE_SI_FUND_RECONS"]) && rdb_Fundado.Checked)
                {
                    lblCambioTexto.Text = "En caso de tratarse de una segunda proyección, recuerde modificar manualmente el tipo de resolución en el documento proyectado.";
                }
                else
                {
                    lblCambioTexto.Text = "";
                }
            }

            // Whatever the earlier outcome, the desestimado controls end up enabled exactly when
            // the desistimado radio button is checked, and disabled otherwise.
            if (rdbdesistimado.Checked)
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
