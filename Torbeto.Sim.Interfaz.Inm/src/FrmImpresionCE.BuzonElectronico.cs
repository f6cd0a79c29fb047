/*
 * Builds and delivers the notification of a resident-card procedure to a foreign national's
 * electronic mailbox, and saves the pre-print record for a new resident card. The mailbox flow
 * registers an official document, asks the remote service for the message paragraph and its
 * document number, and looks for an existing notification. If one exists, it offers the signed PDF
 * for download. Otherwise it fills a Crystal Reports notice, queries the mailbox user and creates
 * the notification, sending an email after an existing or a created notification. The pre-print
 * method gathers card, registration and procedure data into one record and sends it to the remote
 * service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic.PowerPacks;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torbeto.Sim.Interfaz.Comun.EntidadesRpt;
using CrystalDecisions.CrystalReports.Engine;
using System.Security.AccessControl;
using Shape = Microsoft.Office.Interop.Excel.Shape;
using System.Web;
using CrystalDecisions.Shared;
using Torbeto.Sim.Interfaz.Inm.Reportes;

using Torbeto.Sim.Entidad.Sine.Entity;


namespace Torbeto.Sim.Interfaz.Inm {
    partial class FrmImpresionCE : Form {

        /// <summary>
        /// Only three procedure types are handled: data modification with documents, card renewal
        /// and card duplicate. Every other type returns before anything is created or sent.
        /// </summary>
        private void GeneraEnvioBuzonElectronicoModDatosRCE(TramiteInm tramiteInm)
        {
            if (tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE &&
                    tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE &&
                    tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)
            {
                return;
            }

            // The form-level flag bImpresoNotificacion, set outside this method, stops the whole
            // mailbox flow, including document registration, once it is true.
            if (bImpresoNotificacion)
            {
                return;
            }

            // The report object is created here but is only filled and exported on the path where
            // no notification exists yet.
            rptCedulaNotifACDSI crystalReport = new rptCedulaNotifACDSI();

            // The person read here supplies the addressee text of the official document and the
            // name and surname parameters of the report.
            Persona persona = Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
            
            #region CrearDocumento
            DocumentoOficial documentoOficial;
            // Holds the default type, which the mapping from the procedure type below replaces.
            TipoTramiteNot iTipoTramiteNot = TipoTramiteNot.ModificacionConDocRCE;

            try
            {
                documentoOficial = new DocumentoOficial();

                // Emission and sending dates and the year come from the local clock. The report
                // header further down uses the server date from FechaActual instead.
                documentoOficial.FechaEmision = DateTime.Now;
                documentoOficial.IdDependencia = Globales.DependenciaConfigurada;
                documentoOficial.FechaEnvio = DateTime.Now;
                documentoOficial.NumeroTramite = tramiteInm.NumeroTramite;
                documentoOficial.IdTipoTramite = tramiteInm.IdTipoTramite;
                documentoOficial.Ano = DateTime.Now.Year.ToString();
                // The same master parameter is used as the document type here and is passed
                // separately to the registration call below.
                documentoOficial.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                documentoOficial.IdDocRef = null;
                documentoOficial.NroDocRef = null;
                documentoOficial.FechaDocRef = null;
                documentoOficial.Sumilla = "";
                documentoOficial.Observaciones = "";
                // The addressee is written surname-first, for example "Paterno Materno Nombre",
                // joined by single spaces.
                documentoOficial.Destinatario = persona.ApellidoPaterno + " " + persona.ApellidoMaterno + " " + persona.Nombre;
                documentoOficial.RequisitoAdjunto = "";
                documentoOficial.InicialesDirector = "";
                documentoOficial.Activo = true;

                string IdDocCedulaNotif = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
                // Registration happens before the existing-notification check. It therefore also
                // runs when that check later returns early.
                Globales.ServicioRemoto.DocumentoOficialRegistrar5(documentoOficial, IdDocCedulaNotif);
            }
            catch (Exception)
            {
                // The catch only rethrows, so a failed registration leaves the method before any
                // message or notification work.
                throw;
            }
            #endregion CrearDocumento
            
            #region Mensaje
            // The returned dictionary is read for three keys in this method: "sParrafo" holds the
            // HTML message, "nNumeroDoc" the notification number and "nAnio" the year.
            Dictionary<String, Object> parametros = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramiteInm.NumeroTramite.Trim(), "A", "CDN", "Prueba");

            String evento = parametros["sParrafo"].ToString();
            // Justified and centred paragraph openings are reduced to a bare "<p>". The split on
            // "<p>" below then breaks the message at every paragraph, whatever its alignment.
            evento = evento.Replace("<p style=\"text-align: justify;\">", "<p>").Replace("<p style=\"text-align: center;\">", "<p>");

            String[] separator = { "<p>" };
            // After the split, element 0 is any text before the first paragraph, element 1 is the
            // title paragraph and element 2 the date paragraph. The notification fields further
            // down rely on this order.
            String[] resultado = evento.Split(separator, StringSplitOptions.None);

            #endregion Mensaje

            #region InsertarNotificacion 2014
            // Maps the procedure type to the notification type used for the lookup, the user query
            // and the creation call.
            if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE)
            {
                iTipoTramiteNot = TipoTramiteNot.ModificacionConDocRCE;
            }
            else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
            {
                iTipoTramiteNot = TipoTramiteNot.RenovacionCE;
            }
            else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)
            {
                iTipoTramiteNot = TipoTramiteNot.DuplicadoCE;
            }
            
            // The lookup is keyed on procedure number, notification number and notification type.
            // A result of 0 means no notification exists yet and the method goes on to build a new
            // one.
            Int32 idNotificacionExists = Globales.ServicioRemoto.GetIdNotificacion(tramiteInm.NumeroTramite, Convert.ToInt32(parametros["nNumeroDoc"]), iTipoTramiteNot);
            if (idNotificacionExists != 0)
            { //Existe notificacion con ese tramite, numeroDoc y Tipo de Tramite

                // Answering No skips only the download. The email below is still sent and the
                // method still returns.
                DialogResult diaRe = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                Byte[] bytes = null;
                if (diaRe == DialogResult.Yes)
                {
                    // The signed PDF is fetched only after the user accepts. It is written to disk
                    // only if the save dialog is confirmed, and the saved file is then opened with
                    // its associated program.
                    bytes = Globales.ServicioRemoto.GetNotificacionFirmado(idNotificacionExists, iTipoTramiteNot);
                    SaveFileDialog fse = new SaveFileDialog();
                    fse.Filter = "Archivos PDF | *.pdf";
                    if (fse.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllBytes(fse.FileName, bytes);
                        Process.Start(fse.FileName);
                    }
                }



                #region ENVIO DE CORREO ELECTRONICO (2014)

                // The email address comes from the foreign-national record of the form's
                // m_tramite, not from the tramiteInm parameter.
                Extranjero aux = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramite.IdPersona);

                String coreccionEnvio = aux.Email;

                // A false return only shows a warning; the flow is not interrupted.
                Boolean EnvioCorreo = EnviarCorreo.EnviarCorreoNotificacion(coreccionEnvio);
                if (!EnvioCorreo)
                {
                    MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                #endregion

                // Leaves without creating a new notification, because one already exists for this
                // key.
                return;
            }
            #endregion InsertarNotificacion

            // Si llega hasta aqui no tiene notificacion
            #region GenerarPDF
            EncabezadoAno encabezado = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());
            // The report data source is a list holding one row: a Code 39 barcode of the procedure
            // number, stored as image bytes.
            List<CodigoBarraRpt> codigoBarraColl = new List<CodigoBarraRpt>();
            CodigoBarraRpt codigoBarra = new CodigoBarraRpt();
            Barcode39 code39 = new Barcode39();
            code39.Code = tramiteInm.NumeroTramite;
            // Renders the barcode black on white and converts it to a System.Drawing image.
            // ImageConverter then turns that image into the byte array the report row expects.
            System.Drawing.Image img = code39.CreateDrawingImage(System.Drawing.Color.Black, System.Drawing.Color.White).ImagenDrawing();
            ImageConverter converter = new ImageConverter();
            codigoBarra.CodigoBarra = (byte[])converter.ConvertTo(img, typeof(byte[]));
            codigoBarraColl.Add(codigoBarra);

            crystalReport.SetDataSource(codigoBarraColl);

            // The decade and year-name texts are wrapped in literal double quotes before they
            // reach the report.
            crystalReport.SetParameterValue("sAnnoDecenio", "\"" + encabezado.Decenio + "\"");
            crystalReport.SetParameterValue("sAnnoNombre", "\"" + encabezado.Nombre + "\"");
            crystalReport.SetParameterValue("NumeroTramite", tramiteInm.NumeroTramite);

            // Colocamos datos del Registro Actual de la Tabla DocumentoOficial del tramite seleccionado y el documento CDSI
            DocumentoOficial documentoOficial1 = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInm.NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

            // The report number comes from the official document reread by procedure number and
            // notice type, which is the record registered at the start of this method.
            crystalReport.SetParameterValue("nroInforme", documentoOficial1.NumeroDoc);
            string Sumilla = "";
            Dependencia Dep = Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia);
            string sigla = "";
            string idsigla = Globales.ServicioRemoto.TipoTramiteLeer(tramiteInm.IdTipoTramite).Sigla;
            int idTipoTramite = tramiteInm.IdTipoTramite;
            // The reference is the server year, a hyphen, then a suffix chosen by the configured
            // dependency. For ids 25, 90, 101 or 102 the suffix is "MIGRACIONES-SM-PRR". Any other
            // id gives "MIGRACIONES-JZ" plus the procedure dependency's acronym, a hyphen and the
            // procedure type's acronym. With acronyms "X" and "Y" that is
            // "<year>-MIGRACIONES-JZX-Y".
            Sumilla = Globales.ServicioRemoto.FechaActual().Year + "-" + (Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ||
                                                                           Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" ||
                                                                           Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" ||
                                                                           Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102" ?
                                                                           "MIGRACIONES-SM-PRR" :
                                                                           "MIGRACIONES-JZ" + Dep.Sigla + "-" + idsigla);

            sigla = Sumilla;

            crystalReport.SetParameterValue("Sumilla", sigla);
            crystalReport.SetParameterValue("nombre", persona.Nombre);
            // The surnames are joined with a char space, giving "Paterno Materno".
            crystalReport.SetParameterValue("apellidos", persona.ApellidoPaterno + ' ' + persona.ApellidoMaterno);

            #region FECHA
            String fecha = "";

            // Builds a two-digit day from the sending date: day 1 gives "01", days 2 to 9 give
            // "02" to "09", and days above 9 use their own number, so day 15 gives "15".
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 1) { fecha = "01"; }
            else { fecha += "02"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 3) { fecha = "03"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 4) { fecha = "04"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 5) { fecha = "05"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 6) { fecha = "06"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 7) { fecha = "07"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 8) { fecha = "08"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day == 9) { fecha = "09"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Day > 9) { fecha = Convert.ToDateTime(documentoOficial1.FechaEnvio).Day.ToString(); }

            int miDependencia = 2;

            // A location code starting with "14" selects Lima as the place name. Every other
            // dependency keeps the value 2 and takes its place name from the dependency record.
            if (Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia).IdUbigeo.Substring(0, 2) == "14")
                miDependencia = 1;

            String sFecha = "";
            if (miDependencia == 0 || miDependencia == 1)
            {
                sFecha = "Lima, " + fecha + " de ";
            }
            if (miDependencia == 2)
            {

                Dependencia pDependencia = Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia);
                // Dependency "43" has a fixed place name. Every other dependency uses its own
                // name, which must have at least one character for the substrings below.
                if (pDependencia.IdDependencia.Trim() == "43")
                {
                    sFecha = "Puerto Maldonado, " + fecha + " de ";
                }
                else
                {
                    int LongitudLista = pDependencia.Nombre.Length;
                    // Keeps the first letter as stored and lowercases the rest, so a name stored
                    // as "ABCD" becomes "Abcd, 07 de ".
                    sFecha = pDependencia.Nombre.Substring(0, 1) + pDependencia.Nombre.Substring(1, LongitudLista - 1).ToLower() + ", " + fecha + " de ";
                }
            }

            // Appends the Spanish month name of the sending date, completing a text such as "Lima,
            // 05 de Marzo".
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 1) { sFecha = sFecha + "Enero"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 2) { sFecha = sFecha + "Febrero"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 3) { sFecha = sFecha + "Marzo"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 4) { sFecha = sFecha + "Abril"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 5) { sFecha = sFecha + "Mayo"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 6) { sFecha = sFecha + "Junio"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 7) { sFecha = sFecha + "Julio"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 8) { sFecha = sFecha + "Agosto"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 9) { sFecha = sFecha + "Septiembre"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 10) { sFecha = sFecha + "Octubre"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 11) { sFecha = sFecha + "Noviembre"; }
            if (Convert.ToDateTime(documentoOficial1.FechaEnvio).Month == 12) { sFecha = sFecha + "Diciembre"; }
            #endregion FECHA

            crystalReport.SetParameterValue("fecha", sFecha);

            Byte[] arrReporte = null;
            // Exports the filled report as PDF through Crystal Reports and copies the stream into
            // a byte array sized to the stream length.
            System.IO.Stream oStream = crystalReport.ExportToStream(ExportFormatType.PortableDocFormat);
            arrReporte = new Byte[oStream.Length];
            oStream.Read(arrReporte, 0, Convert.ToInt32(oStream.Length - 1));
            #endregion GenerarPDF

            // The wait cursor covers the remote user query and notification creation and is reset
            // after the outcome messages.
            this.Cursor = Cursors.WaitCursor;

            #region InsertarNotificacion
            // Asks the mailbox service for the user tied to this procedure. A non-null reply with
            // result code "00" is treated as success; anything else ends with an error message.
            Torbeto.Sim.Entidad.Sine.Service.ExpedienteT01Out operacion = Globales.ServicioRemoto.ConsultarUsuarioSine(tramiteInm.NumeroTramite, iTipoTramiteNot);

            if (operacion != null && operacion.resultado.codigo.Equals("00"))
            {
                // Formar el asunto de la notificacion
                string strAsunto = "";
                // The subject template depends on the procedure type. Its {0} placeholder is
                // filled with the procedure number below.
                if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE)
                {
                    strAsunto = "ACTUALIZACIÓN DE DATOS N° TRAMITE {0}";
                }
                else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.RENOV_CE)
                {
                    strAsunto = "RENOVACIÓN DE CARNÉ DE EXTRANJERÍA N° TRAMITE {0}";
                }
                else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)
                {
                    strAsunto = "DUPLICADO DE CARNÉ DE EXTRANJERÍA N° TRAMITE {0}";
                }

                Torbeto.Sim.Entidad.Sine.Service.CrearNotificacionIn operacionNotificacion = new Torbeto.Sim.Entidad.Sine.Service.CrearNotificacionIn();
                Torbeto.Sim.Entidad.Sine.Entity.Notificacion notificacion = new Torbeto.Sim.Entidad.Sine.Entity.Notificacion();
                notificacion.numeroExpediente = tramiteInm.NumeroTramite;
                // Example: renewal of procedure N gives "RENOVACIÓN DE CARNÉ DE EXTRANJERÍA N°
                // TRAMITE N".
                notificacion.strAsunto = string.Format(strAsunto, tramiteInm.NumeroTramite);
                notificacion.texto = parametros["sParrafo"].ToString();
                // The addressee and the owning user are both the user id returned by the query.
                notificacion.idUsuDestino = operacion.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = operacion.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = Convert.ToInt32(operacion.expedienteT01.nIdUsrActual); //Envio desde Backend
                notificacion.idUsuCreacion = Convert.ToInt32(operacion.expedienteT01.nIdUsrActual); //Envio desde Backend
                notificacion.numIdProcesoArea = operacion.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = (int)Torbeto.Sim.Entidad.Sine.Entity.EstadoNotificacion.CREADO;
                // The system tag, the manual destination and the created state are fixed values.
                // Only the texts, users, numbers and IP change per call.
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                // The addressee name is written as "Nombre, Paterno Materno".
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", operacion.expedienteT01.sNombre,
                    operacion.expedienteT01.sPaterno,
                    operacion.expedienteT01.sMaterno);
                resultado[resultado.Length - 1] = resultado[resultado.Length - 1].Replace("<br/>", "\r\n");
                // The report body is the whole message minus its title and date paragraphs. Bold
                // tags, closing paragraphs and line-break tags are stripped, every "<p>" becomes a
                // newline, and HTML entities are decoded.
                notificacion.strContenidoReporte = HttpUtility.HtmlDecode(evento.Replace(resultado[1], "").Replace(resultado[2], "").Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>", "<\n>").Replace("<br>", "").Replace("<br/>", "").Trim());
                // The title is taken from the paragraph at index 1, with bold and
                // closing-paragraph tags removed and entities decoded.
                notificacion.strTituloReporte = HttpUtility.HtmlDecode(resultado[1].Replace("<strong>", "").Replace("</strong>", "").Replace("</p>", ""));
                // The date line comes from the paragraph at index 2.
                notificacion.strFechaReporte = HttpUtility.HtmlDecode(resultado[2].Replace("<p>", "").Replace("</p>", ""));
                // Notification number and year come from the same dictionary as the message. They
                // tie the new notification to the lookup done earlier with "nNumeroDoc".
                notificacion.numNotificacion = Convert.ToInt32(parametros["nNumeroDoc"]);
                notificacion.anio = Convert.ToInt32(parametros["nAnio"]);
                operacionNotificacion.notificacion = notificacion;

                // The save option value 2 is sent to the service without further interpretation in
                // this method.
                operacionNotificacion.opcionGuardar = 2;

                Torbeto.Sim.Entidad.Sine.Service.CrearNotificacionOut operacionNotificacionOut = Globales.ServicioRemoto.CrearNotificacionSine(operacionNotificacion, iTipoTramiteNot);
                // Success again requires a non-null reply with result code "00". Only then is the
                // email sent, to the address of the form's m_tramite person.
                if (operacionNotificacionOut != null && operacionNotificacionOut.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    #region ENVIO DE CORREO ELECTRONICO (2014)

                    Extranjero aux = Globales.ServicioRemoto.ExtranjeroLeer(this.m_tramite.IdPersona);

                    String coreccionEnvio = aux.Email;
                    Boolean EnvioCorreo = EnviarCorreo.EnviarCorreoNotificacion(coreccionEnvio);
                    if (!EnvioCorreo)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                }
                else
                {
                    // A creation failure only shows an error. No email is attempted.
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;    
            #endregion InsertarNotificacion
        }


        /// <summary>
        /// Reports whether the form's procedure has a registered modification under code "NUDOVI"
        /// or, if not, under "TIDOVI". The second query runs only when the first returns false.
        /// </summary>
        private bool VerificaModificacionDocumentoViaje() {
            bool existe = false;

            existe = Globales.ServicioRemoto.ModificacionRceExiste(this.m_tramite.NumeroTramite, "NUDOVI");
            if(!existe){
                existe = Globales.ServicioRemoto.ModificacionRceExiste(this.m_tramite.NumeroTramite, "TIDOVI");
            }

            return existe;
        }

        /// <summary>
        /// Builds the pre-print record for a new resident card from the person's current card, the
        /// card's registration and the given procedure. It returns true once the service call
        /// completes. It returns false when there is no card, no registration, or when an error is
        /// handled.
        /// </summary>
        private Boolean GrabarPreImpresionCE(TramiteInm tramiteInmActual)
        {
            // Expiry dates are based on the server date, not the local clock.
            DateTime fechaActual = Globales.ServicioRemoto.FechaActual();

            try
            {
                // The card is looked up by person id, so its procedure number can differ from the
                // one passed in.
                CarnetExtranjeria carnet = Globales.ServicioRemoto.CarnetExtranjeriaLeerTramite(tramiteInmActual.IdPersona);

                if (carnet == null)
                {
                    return false;
                }

                //Validacion para tema de cancelaciones
                Tramite tramite = Globales.ServicioRemoto.TramiteLeer(carnet.NumeroTramite);
                // When the card's procedure has no cancellation reason, the service is asked to
                // update it before the record is built.
                if (tramite.IdMotivoCancelacion == null)
                {
                    Globales.ServicioRemoto.TramiteActualizarMotivoCancelacion(carnet.NumeroTramite);
                }
                tramite = null;

                InscripcionRce inscripcionRce = new InscripcionRce();
                // The registration lookup depends on how the card was issued. Cards from a
                // registration procedure read the registration by number with InscripcionRceLeer;
                // other cards use InscripcionRceLeerTramite.
                if (carnet.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && carnet.IdTipoTramite != null)
                {
                    inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeer(carnet.NumeroTramite, false);
                }
                else
                {
                    inscripcionRce = Globales.ServicioRemoto.InscripcionRceLeerTramite(carnet.NumeroTramite, false);
                }

                // Without a registration the user is told to migrate the data, and nothing is
                // saved.
                if (inscripcionRce == null && inscripcionRce == null)
                {
                    MessageBox.Show("No Tiene Registro de Inscripción en RCE, Migrar Data", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                // The procedure is reread from the service by number rather than using the passed
                // object. The carnet-return procedure is then resolved from it.
                TramiteInm tramiteAnterior = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                TramiteInm TramiteRetornoCarnet = RetornaTramiteCarnet(tramiteAnterior);
                RetornaTramiteCarnet(tramiteAnterior);
                TramiteRetornoCarnet = Globales.ServicioRemoto.TramiteInmLeer(TramiteRetornoCarnet.NumeroTramite, true);

                InscripcionRce InscripEmisionCarnet = new InscripcionRce();

                // Validity start, resolution expiry, registration id and start type come from the
                // registration. The previous card number comes from the card being replaced.
                InscripEmisionCarnet.Anulado = inscripcionRce.Anulado;
                InscripEmisionCarnet.FechaInicio = inscripcionRce.FechaInicio;
                InscripEmisionCarnet.FechaVencRes = inscripcionRce.FechaVencRes;

                InscripEmisionCarnet.IdInscripcion = inscripcionRce.IdInscripcion;
                InscripEmisionCarnet.TipoInicio = inscripcionRce.TipoInicio;
                InscripEmisionCarnet.NroCarnetAnterior = carnet.NumeroCarnet;


                Persona pPersona;
                pPersona = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
                Int32 iCalidadMigra = pPersona.IdCalidad;

                // Persons with migratory status 313 get an age-based validity: 18 or older
                // receives 5 years and under 18 receives 3. Every other status receives 4 years.
                if (iCalidadMigra == 313)
                {
                    //Calcular edad de la persona
                    Int32 edad = 0;
                    // Age is computed from birth date to the server date, both without time.
                    // Someone one day short of turning 18 therefore gets the 3-year term.
                    edad = Funciones.CalcularEdad(pPersona.FechaNacimiento.Date, fechaActual.Date);
                    if (edad >= 18)
                    {

                        //ADULTO
                        InscripEmisionCarnet.FechaCaducidad = fechaActual.AddYears(5);
                    }
                    else
                    {
                        //MENOR DE 18
                        InscripEmisionCarnet.FechaCaducidad = fechaActual.AddYears(3);
                    }

                }
                else
                {

                    InscripEmisionCarnet.FechaCaducidad = fechaActual.AddYears(4);
                }

                // From here to the end of the copy, the procedure state, dependencies, users,
                // documents, guarantor and representative, images and payments come from the
                // procedure passed in.
                InscripEmisionCarnet.Automatico = tramiteInmActual.Automatico;
                InscripEmisionCarnet.Cancelado = tramiteInmActual.Cancelado;
                InscripEmisionCarnet.Completo = tramiteInmActual.Completo;
                InscripEmisionCarnet.Culminado = tramiteInmActual.Culminado;
                InscripEmisionCarnet.Torbeto = tramiteInmActual.Torbeto;
                InscripEmisionCarnet.Errado = tramiteInmActual.Errado;
                InscripEmisionCarnet.EstadoActual = tramiteInmActual.EstadoActual;
                InscripEmisionCarnet.EtapaTramite = tramiteInmActual.EtapaTramite;
                InscripEmisionCarnet.FechaDocSalida = tramiteInmActual.FechaDocSalida;
                InscripEmisionCarnet.FechaFin = tramiteInmActual.FechaFin;
                InscripEmisionCarnet.FechaHora = tramiteInmActual.FechaHora;
                InscripEmisionCarnet.FechaHoraReg = tramiteInmActual.FechaHoraReg;
                InscripEmisionCarnet.Gratuito = tramiteInmActual.Gratuito;
                InscripEmisionCarnet.IdAreaActual = tramiteInmActual.IdAreaActual;
                InscripEmisionCarnet.IdDepActual = tramiteInmActual.IdDepActual;
                InscripEmisionCarnet.IdDependencia = tramiteInmActual.IdDependencia;
                InscripEmisionCarnet.IdDepOrigen = tramiteInmActual.IdDepOrigen;
                InscripEmisionCarnet.IdDocGarante = tramiteInmActual.IdDocGarante;
                InscripEmisionCarnet.IdDocRepresentante = tramiteInmActual.IdDocRepresentante;
                InscripEmisionCarnet.IdDocSalida = tramiteInmActual.IdDocSalida;
                InscripEmisionCarnet.IdEtapaActual = tramiteInmActual.IdEtapaActual;
                InscripEmisionCarnet.IdGarante = tramiteInmActual.IdGarante;
                InscripEmisionCarnet.IdMotivoCancelacion = tramiteInmActual.IdMotivoCancelacion;
                InscripEmisionCarnet.IdMotivoTramite = tramiteInmActual.IdMotivoTramite;
                InscripEmisionCarnet.IdMovMigratorio = tramiteInmActual.IdMovMigratorio;
                InscripEmisionCarnet.IdOrganizacion = tramiteInmActual.IdOrganizacion;
                InscripEmisionCarnet.IdPersona = tramiteInmActual.IdPersona;
                InscripEmisionCarnet.IdRepresentante = tramiteInmActual.IdRepresentante;
                InscripEmisionCarnet.IdTipoTramite = tramiteInmActual.IdTipoTramite;
                InscripEmisionCarnet.IdTramiteActual = tramiteInmActual.IdTramiteActual;
                InscripEmisionCarnet.IdUltimaEtapa = tramiteInmActual.IdUltimaEtapa;
                InscripEmisionCarnet.IdUltimoEvento = tramiteInmActual.IdUltimoEvento;
                InscripEmisionCarnet.IdUltTipoEvento = tramiteInmActual.IdUltTipoEvento;
                InscripEmisionCarnet.IdUsrActual = tramiteInmActual.IdUsrActual;
                InscripEmisionCarnet.IdUsrDigita = tramiteInmActual.IdUsrDigita;
                InscripEmisionCarnet.Imagenes = tramiteInmActual.Imagenes;
                InscripEmisionCarnet.ImportadoProv = tramiteInmActual.ImportadoProv;
                InscripEmisionCarnet.NroDocGarante = tramiteInmActual.NroDocGarante;
                InscripEmisionCarnet.NroDocRepresentante = tramiteInmActual.NroDocRepresentante;
                InscripEmisionCarnet.NroDocSalida = tramiteInmActual.NroDocSalida;
                // The record is keyed by the card's procedure number. The procedure being printed
                // is kept separately in NumTramiteDup below.
                InscripEmisionCarnet.NumeroTramite = carnet.NumeroTramite;
                InscripEmisionCarnet.NumeroTramiteOrigen = tramiteInmActual.NumeroTramiteOrigen;
                InscripEmisionCarnet.Observaciones = tramiteInmActual.Observaciones;
                InscripEmisionCarnet.Pagos = tramiteInmActual.Pagos;
                InscripEmisionCarnet.Retenido = tramiteInmActual.Retenido;

                InscripEmisionCarnet.NumTramiteDup = tramiteInmActual.NumeroTramite;

                // The configured dependency of this workstation is sent along with the record.
                Globales.ServicioRemoto.TramiteInmPreImpresionCE(InscripEmisionCarnet, Globales.DependenciaConfigurada);

                return true;

            }
            catch (Exception ex)
            {
                // Errors are passed to SimException.LanzarError. If that call returns, the method
                // reports false.
                SimException.LanzarError(ex);
                return false;
            }
        }


    }
}
