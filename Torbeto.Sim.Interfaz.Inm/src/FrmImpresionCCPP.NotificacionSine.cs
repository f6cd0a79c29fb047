/*
 * Registers an official notification document for a case and delivers a matching notification
 * through the remote SINE service, then emails the foreign national. NotificarSine works on the
 * form's m_tramite. It registers the document or reads it back, then calls mtd_notificar_out_date,
 * which builds the notification from a server-supplied table. When that call reports failure, the
 * document is annulled. GeneraEnvioBuzonElectronico serves update-of-data and duplicate-card
 * cases: it ensures the document exists and checks for an earlier notification, offering its
 * signed PDF for download. Otherwise it renders a Crystal Reports PDF with a Code 39 barcode and
 * submits a notification whose title, date and body are cut out of a server HTML paragraph. The
 * smaller helpers register a document outright, or test whether a person's last generated document
 * is "CPP".
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.EntidadesRpt;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using iTextSharp.text.pdf;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Mime;
using System.Web;
using System.Windows.Forms;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmImpresionCCPP : System.Windows.Forms.Form
    {

        /// <summary>
        /// Does nothing but warn when m_tramite is null. The document type id comes from the master
        /// parameter ID_DOC_CEDULA_NOTIF_SM. A DUP_CPP case that already has such a document reuses
        /// it; every other case registers a new one first.
        /// </summary>
        private void NotificarSine()
        {
            if (m_tramite != null)
            {
                String sIdDocumentoON = Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                DocumentoOficial objDO = null;
                // existeDoc only matters together with the DUP_CPP type; other case types register
                // again even when a document of this type exists.
                Boolean existeDoc = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, sIdDocumentoON);
                Boolean flagRegistroON = true;

                if (existeDoc && m_tramite.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                {
                    // Skipping registration leaves objDO null, so the read-back step below
                    // supplies the existing document.
                    flagRegistroON = false;
                }

                if (flagRegistroON)
                {
                    DocumentoOficial objDocOficial = new DocumentoOficial()
                    {
                        FechaEmision = System.DateTime.Now,
                        IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada,
                        FechaEnvio = System.DateTime.Now,
                        NumeroTramite = m_tramite.NumeroTramite,
                        IdTipoTramite = m_tramite.IdTipoTramite,
                        Ano = System.DateTime.Now.Year.ToString(),
                        IdDocumento = sIdDocumentoON,
                        IdDocRef = null,
                        NroDocRef = null,
                        FechaDocRef = null,
                        Sumilla = "",
                        Observaciones = "",
                        Destinatario = m_tramite.Paterno + " " + m_tramite.Materno + " " + m_tramite.Nombre,
                        RequisitoAdjunto = "",
                        InicialesDirector = "",
                        Activo = true
                    };

                    // If this call returns null, the lookup below fetches the document of this
                    // type for the case instead.
                    objDO = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialRegistrar5(objDocOficial, sIdDocumentoON);
                }

                if (objDO == null)
                {
                    // Reached when registration was skipped or produced nothing; finds the
                    // document by case number and document type id.
                    objDO = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(m_tramite.NumeroTramite, sIdDocumentoON);
                }
            
                // On success the document stays in place. On false, whether the user lookup or the
                // notification creation failed, the document registered or read above is annulled.
                if (mtd_notificar_out_date(objDO.IdDocOficial))
                {
                    //--El correo electrónico de alerta ya se envía en mtd_notificar_out_date
                }
                else
                {
                    // Annulment needs the document's number, its id and the case number; the
                    // return ends the method without further messages.
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialAnular(objDO.NumeroDoc, objDO.IdDocOficial, m_tramite.NumeroTramite);
                    return;
                }                
            }
            else
            {
                // Without a loaded case no document is registered and nothing is sent.
                MessageBox.Show("No existe trámite para su notificación", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }

        /// <summary>
        /// Returns true only when the SINE user lookup and the notification creation both answer
        /// with code "00". Every other outcome returns false, which makes NotificarSine annul the
        /// document. The email result never changes the return value.
        /// </summary>
        private bool mtd_notificar_out_date(string iddocumento)
        {
            // Fetches the notification content for the case with option 2; its textohtml, cuerpo,
            // cabecera, fecha, numdoc and sano entries fill the notification below.
            var table = Globales.ServicioRemoto.NotificacionCedulaCarneCPPImpresion(2, m_tramite.NumeroTramite);

            // The user lookup always passes RegularizacionExtra, while the creation call further
            // down picks its type from the case type.
            ExpedienteT01Out resultado = Globales.ServicioRemoto.ConsultarUsuarioSine(m_tramite.NumeroTramite, TipoTramiteNot.RegularizacionExtra);


            // A null reply or any code other than "00" skips straight to the final return false.
            if (resultado != null && resultado.resultado.codigo.Equals("00"))
            {

                CrearNotificacionIn crearNotificacion = new CrearNotificacionIn();
                Notificacion notificaciones = new Notificacion();

                notificaciones.numeroExpediente = m_tramite.NumeroTramite;
                notificaciones.strAsunto = string.Format("EXPEDICIÓN DEL CARNÉ DE PERMISO DE PERMANENCIA TEMPORAL");
                notificaciones.texto = table["textohtml"].ToString();
                // The recipient and owner are the case's SINE user (nIdUsuario); the origin and
                // creator are its current user (nIdUsrActual).
                notificaciones.idUsuDestino = resultado.expedienteT01.nIdUsuario;
                notificaciones.nIdUsuario = resultado.expedienteT01.nIdUsuario;
                notificaciones.idUsuOrigen = resultado.expedienteT01.nIdUsrActual;
                notificaciones.idUsuCreacion = resultado.expedienteT01.nIdUsrActual;
                notificaciones.numIdProcesoArea = resultado.expedienteT01.nIdProcesoSine;
                notificaciones.nroIP = Globales.EstacionActual.NumeroIP;
                notificaciones.idEstadoNotificacion = 1;
                notificaciones.strSistema = "MIG-SIM";
                notificaciones.direccionDestino = "MANUAL";
                // Name order is first name, comma, then both surnames: sNombre "A", sPaterno "B",
                // sMaterno "C" gives "A, B C".
                notificaciones.strNomApeDestinoConExp =
                    string.Format("{0}, {1} {2}",
                                  resultado.expedienteT01.sNombre,
                                  resultado.expedienteT01.sPaterno,
                                  resultado.expedienteT01.sMaterno);


                notificaciones.strContenidoReporte = table["cuerpo"].ToString();
                notificaciones.strTituloReporte = table["cabecera"].ToString();
                notificaciones.strFechaReporte = table["fecha"].ToString();
                // int.Parse throws FormatException when numdoc or sano is not an integer string;
                // the exception leaves this method and NotificarSine uncaught.
                notificaciones.numNotificacion = int.Parse(table["numdoc"].ToString());
                notificaciones.anio = int.Parse(table["sano"].ToString());

                crearNotificacion.notificacion = notificaciones;
                crearNotificacion.opcionGuardar = 2;

                // A REG_MIGRA_EX case is sent as RegularizacionExtra; any other case type is sent
                // as DuplicadoCPP.
                CrearNotificacionOut notificacionCreada =
                    Globales.ServicioRemoto.CrearNotificacionSine(crearNotificacion,
                                                                  (m_tramite.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
                                                                      ? TipoTramiteNot.RegularizacionExtra
                                                                      : TipoTramiteNot.DuplicadoCPP);


                if (notificacionCreada != null && notificacionCreada.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Extranjero o_ext = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
                    // The email goes to the Email of the Extranjero read by the case's person id;
                    // if sending fails, only a warning appears and true is still returned.
                    Boolean correoEnviado = EnviarCorreo.EnviarCorreoNotificacion(o_ext.Email);
                    if (!correoEnviado)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return true;

                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar.", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Registers a document of the ID_DOC_CEDULA_NOTIF_SM type for the given case without first
        /// checking whether one exists. The recipient name is built from the Persona record.
        /// PersonaLeer runs outside the try, so its failures are not routed through SimException.
        /// </summary>
        bool GeneraDocumentoOficial(TramiteInm tramiteInm)
        {
            bool blnResultado = false;

            Persona persona = Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);

            try
            {
                DocumentoOficial objDocOficial = new DocumentoOficial()
                {
                    FechaEmision = System.DateTime.Now,
                    IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada,
                    FechaEnvio = System.DateTime.Now,
                    NumeroTramite = tramiteInm.NumeroTramite,
                    IdTipoTramite = tramiteInm.IdTipoTramite,
                    Ano = System.DateTime.Now.Year.ToString(),
                    IdDocumento = Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"],
                    IdDocRef = null,
                    NroDocRef = null,
                    FechaDocRef = null,
                    Sumilla = "",
                    Observaciones = "",
                    Destinatario = persona.ApellidoPaterno + " " + persona.ApellidoMaterno + " " + persona.Nombre,
                    RequisitoAdjunto = "",
                    InicialesDirector = "",
                    Activo = true
                };

                String IdDocumento = Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

                // The returned document is discarded; true only means the registration call did
                // not throw. If any step in the try throws, blnResultado stays false and the
                // exception goes to SimException.LanzarError.
                Globales.ServicioRemoto.DocumentoOficialRegistrar5(objDocOficial, IdDocumento);
                    blnResultado = true;

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            finally
            {
                persona = null;
            }

            return blnResultado;
        }

        /// <summary>
        /// True only for MODDAT_CONDOC_RCE or RENOV_CE cases whose person's last generated document
        /// id is exactly "CPP". Other case types return false without a server call.
        /// </summary>
        bool EsTramiteActRenovCPP(TramiteInm tTemporal)
        {
            bool resultado = false;
            if (tTemporal.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE || tTemporal.IdTipoTramite == (int)TipoTramiteIMN.RENOV_CE)
            {
                string ultimoDocumento = UltimoDocumentoGenerado(tTemporal.IdPersona);
                // The comparison is exact and case-sensitive; the empty string returned after a
                // failed lookup gives false.
                if (ultimoDocumento == "CPP")
                {
                    resultado = true;
                }

            }
            return resultado;
        }

        /// <summary>
        /// Sends a Carne carrying only the person id and returns the sIdDocumento of the Carne the
        /// server sends back. If the call throws, or a null reply makes the property read throw,
        /// the catch hands the error to SimException.LanzarError. After that, "" is returned.
        /// </summary>
        string UltimoDocumentoGenerado(Guid uIdPersona)
        {
            string resultado = "";
            Carne carne = new Carne();
            try
            {
                carne.uIdPersona = uIdPersona;
                carne = Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(carne);
                resultado = carne.sIdDocumento;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
            return resultado;
        }

        /// <summary>
        /// Works only for MODDAT_CONDOC_RCE and DUP_CPP cases, and only while the form's
        /// bImpresoNotificacion flag is false. Steps in order: ensure the document exists, fetch
        /// the message paragraph, and stop if a notification already exists. Otherwise render the
        /// report, look up the SINE user, and create the notification. The report and the
        /// notification both need the document's number and send date.
        /// </summary>
        void GeneraEnvioBuzonElectronico(TramiteInm tramiteInm)
        {
            if (tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.MODDAT_CONDOC_RCE && tramiteInm.IdTipoTramite != (int)TipoTramiteIMN.DUP_CPP)
            {
                return;
            }

            if (bImpresoNotificacion)
            {
                return;
            }

            string sIdDocumentoON = Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

            // The existence check uses the form's m_tramite case number, while registration and
            // the later reads use tramiteInm.
            var existeDoc = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialExistePorTipoTramite(m_tramite.NumeroTramite, sIdDocumentoON);

            Reportes.rptCedulaNotifACDSI reporte = new rptCedulaNotifACDSI();
            // This person's surnames and name feed both the document's Destinatario and the
            // report's nombre and apellidos parameters.
            Persona persona = Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);

            try
            {
                // A new official document is registered only when none of this type exists yet
                // for the case. The report number is later read back with
                // DocumentoOficialLeerPorTramiteTipo.
                if (!existeDoc)
                {
                    DocumentoOficial objDocRegistro = new DocumentoOficial()
                    {
                        FechaEmision = System.DateTime.Now,
                        IdDependencia = Torbeto.Sim.Interfaz.Comun.Globales.DependenciaConfigurada,
                        FechaEnvio = System.DateTime.Now,
                        NumeroTramite = tramiteInm.NumeroTramite,
                        IdTipoTramite = tramiteInm.IdTipoTramite,
                        Ano = System.DateTime.Now.Year.ToString(),
                        IdDocumento = sIdDocumentoON,
                        IdDocRef = null,
                        NroDocRef = null,
                        FechaDocRef = null,
                        Sumilla = "",
                        Observaciones = "",
                        Destinatario = persona.ApellidoPaterno + " " + persona.ApellidoMaterno + " " + persona.Nombre,
                        RequisitoAdjunto = "",
                        InicialesDirector = "",
                        Activo = true
                    };

                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialRegistrar5(objDocRegistro, sIdDocumentoON);
                } 
            }
            catch (Exception)
            {
                throw;
            }


            // Called with the trimmed case number and fixed arguments. The returned table supplies
            // sParrafo for the text, nNumeroDoc for the duplicate check and numbering, and nAnio
            // for the year.
            var table = Globales.ServicioRemoto.CrearParrafoMensajeBuzon(tramiteInm.NumeroTramite.Trim(), "A", "CDN", "Prueba");
            string notificacion = table["sParrafo"].ToString();
            // Turning both styled paragraph tags into plain "<p>" lets the "<p>" splits find every
            // paragraph boundary; "<p style=\"text-align: center;\">T</p>" becomes "<p>T</p>".
            notificacion = notificacion.Replace("<p style=\"text-align: justify;\">", "<p>")
                                       .Replace("<p style=\"text-align: center;\">", "<p>");

            string[] trozos = notificacion.Split(new string[] { "<p>" }, StringSplitOptions.None); 

            // The guard at the top guarantees one of the two branches below applies, so the
            // initial value only matters as a default.
            TipoTramiteNot tipoTramite = TipoTramiteNot.ModificacionConDocRCE;

            if ( tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
            {
                tipoTramite = TipoTramiteNot.ModificacionConDocRCE;
            }
            else if ( tramiteInm.IdTipoTramite ==  (int)TipoTramiteIMN.DUP_CPP )
            {
                tipoTramite = TipoTramiteNot.DuplicadoCPP;
            }

            //Verificar si ya no hay una notificacion para ese mensajebuzon.
            Int32 numNotificacion = Globales.ServicioRemoto.GetIdNotificacion(tramiteInm.NumeroTramite,
                                                                              Convert.ToInt32(table["nNumeroDoc"]),
                                                                              tipoTramite);

            if (numNotificacion != 0)
            {
                // Either answer ends the method after the email attempt below. Yes additionally
                // downloads the signed PDF, and saves and opens it if the user picks a file.
                var result = MessageBox.Show("La notificación ya ha sido enviada. Desea descargar la notificación?", "SIM-INM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                byte[] buffer = null;
                if (result == DialogResult.Yes)
                {
                    buffer = Globales.ServicioRemoto.GetNotificacionFirmado(numNotificacion, tipoTramite);

                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "Archivos PDF | *.pdf";

                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // WriteAllBytes replaces any existing file at that path; Process.Start
                        // opens the saved PDF with its associated program.
                        File.WriteAllBytes(sfd.FileName, buffer);
                        Process.Start(sfd.FileName);
                    }
                }

                Extranjero o_ext = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
                Boolean correoEnviado = EnviarCorreo.EnviarCorreoNotificacion(o_ext.Email);
                if (!correoEnviado)
                {
                    MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            // The year header is read for the server's current year rather than the local clock;
            // its Decenio and Nombre go into the report wrapped in double quotes.
            EncabezadoAno objEnc = Globales.ServicioRemoto.EncabezadoAnoLeer(Globales.ServicioRemoto.FechaActual().Year.ToString());

             List<CodigoBarraRpt> codigoBarraRptLista = new List<CodigoBarraRpt>();

             CodigoBarraRpt codigoBarraRpt = new CodigoBarraRpt();

             // The case number is drawn as a Code 39 barcode and converted to image bytes by
             // ImageConverter; that single CodigoBarraRpt row is the report's whole data source.
             Barcode39 code39 = new Barcode39();
             code39.Code = tramiteInm.NumeroTramite;

             System.Drawing.Image img = code39.CreateDrawingImage(Color.Black, Color.White).ImagenDrawing();

             ImageConverter converter = new ImageConverter();

             codigoBarraRpt.CodigoBarra = ((byte[])converter.ConvertTo(img, typeof(byte[])));

             codigoBarraRptLista.Add(codigoBarraRpt);

        
             reporte.SetDataSource((IEnumerable)codigoBarraRptLista);

            reporte.SetParameterValue("sAnnoDecenio", "\"" + objEnc.Decenio + "\"");
            reporte.SetParameterValue("sAnnoNombre", "\"" + objEnc.Nombre + "\"");
            reporte.SetParameterValue("NumeroTramite", tramiteInm.NumeroTramite);

            // Reading the document back gives NumeroDoc and FechaEnvio for the report; it was
            // registered above if it was missing.
            DocumentoOficial objDocOficial = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInm.NumeroTramite, Torbeto.Sim.Interfaz.Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());

            reporte.SetParameterValue("nroInforme", objDocOficial.NumeroDoc);
            String sumilla1 = String.Empty;
            Dependencia objDep = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia);
            String sumilla2 = "";
            String sumilla3 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TipoTramiteLeer(tramiteInm.IdTipoTramite).Sigla;

            // The result is the server year, "-", then a fixed suffix when the configured
            // dependency id is one of the four listed. Otherwise it is "MIGRACIONES-JZ" followed
            // by the case dependency's sigla, "-" and the case type's sigla. For example, sigla
            // "X" and type sigla "Y" give "<year>-MIGRACIONES-JZX-Y".
            sumilla1 = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.FechaActual().Year.ToString() + "-" +
                       ((Torbeto.Sim.Interfaz.Comun.Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "25" ||
                        Torbeto.Sim.Interfaz.Comun.Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "90" || Torbeto.Sim.Interfaz.Comun.Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "101" || Torbeto.Sim.Interfaz.Comun.Globales.DependenciaMaestro[Globales.DependenciaConfigurada].IdDependencia.Trim() == "102") ?
                        "MIGRACIONES-SM-PRR" : "MIGRACIONES-JZ" + objDep.Sigla + "-" + sumilla3);

            sumilla2 = sumilla1;
            reporte.SetParameterValue("Sumilla", sumilla2);
            reporte.SetParameterValue("nombre", persona.Nombre);
            reporte.SetParameterValue("apellidos", persona.ApellidoPaterno + ' ' + persona.ApellidoMaterno);

            string dia = "";

            // Days 1 to 9 are zero-padded to two digits and later days use their plain number; day
            // 7 gives "07", day 15 gives "15".
            switch (Convert.ToDateTime(objDocOficial.FechaEnvio).Day)
            {
                case 1:
                    dia = "01";
                    break;
                case 2:
                    dia += "02";
                    break;
                case 3:
                    dia = "03";
                    break;
                case 4:
                    dia = "04";
                    break;
                case 5:
                    dia = "05";
                    break;
                case 6:
                    dia = "06";
                    break;
                case 7:
                    dia = "07";
                    break;
                case 8:
                    dia = "08";
                    break;
                case 9:
                    dia = "09";
                    break;
                default:
                    dia = Convert.ToDateTime(objDocOficial.FechaEnvio).Day.ToString();
                    break;
            }
            // A case dependency whose IdUbigeo starts with "14" sets ubigeo to 1 and the place
            // "Lima". Any other dependency keeps 2 and takes the place from the dependency itself.
            Int32 ubigeo = 2;
            if (Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia).IdUbigeo.Substring(0, 2) == "14")
            {
                ubigeo = 1;
            }

            String fecha = "";

            if (ubigeo == 0 || ubigeo == 1)
            {
                fecha = "Lima, " + dia + " de ";
            }
            if (ubigeo == 2)
            {
                Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(tramiteInm.IdDependencia);
                if (dependencia.IdDependencia.Trim() == "43")
                {
                    fecha = "Puerto Maldonado, " + dia + " de ";
                }
                else
                {
                    int tama = dependencia.Nombre.Length;
                    // Keeps the first letter and lowercases the rest, so a name "ABC" gives "Abc,
                    // 07 de "; an empty name makes Substring throw.
                    fecha = (dependencia.Nombre.Substring(0, 1) + dependencia.Nombre.Substring(1, tama - 1).ToLower()) + ", " + dia + " de ";
                }
            }

            // Appends the Spanish month name of the send date, completing a string such as "Lima,
            // 07 de Marzo".
            switch (Convert.ToDateTime(objDocOficial.FechaEnvio).Month)
            {
                case 1:
                    fecha += "Enero";
                    break;
                case 2:
                    fecha += "Febrero";
                    break;
                case 3:
                    fecha += "Marzo";
                    break;
                case 4:
                    fecha += "Abril";
                    break;
                case 5:
                    fecha += "Mayo";
                    break;
                case 6:
                    fecha += "Junio";
                    break;
                case 7:
                    fecha += "Julio";
                    break;
                case 8:
                    fecha += "Agosto";
                    break;
                case 9:
                    fecha += "Septiembre";
                    break;
                case 10:
                    fecha += "Octubre";
                    break;
                case 11:
                    fecha += "Noviembre";
                    break;
                case 12:
                    fecha += "Diciembre";
                    break;
            }

            reporte.SetParameterValue("fecha", fecha);


            byte[] pdf = null;
            // The report is exported to PDF and copied from the stream into the pdf byte array.
            using (Stream stream = reporte.ExportToStream(ExportFormatType.PortableDocFormat))
            {
                pdf = new byte[stream.Length];
                stream.Read(pdf, 0, Convert.ToInt32(stream.Length - 1));
            }

            // The wait cursor covers the SINE lookup and the notification creation; the last line
            // restores it.
            this.Cursor = Cursors.WaitCursor;

            // This lookup uses the notification type chosen above, unlike mtd_notificar_out_date.
            ExpedienteT01Out resultado = Globales.ServicioRemoto.ConsultarUsuarioSine(tramiteInm.NumeroTramite, tipoTramite);

            if (resultado != null && resultado.resultado.codigo.Equals("00"))
            {
                String notificacionStr = "";

                // The subject template depends on the case type, and {0} receives the case number.
                if (tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.MODDAT_CONDOC_RCE)
                {
                    notificacionStr = "ACTUALIZACIÓN DE DATOS N° TRAMITE {0}";
                }
                else if (tramiteInm.IdTipoTramite == (int)TipoTramiteIMN.DUP_CPP)
                {
                    notificacionStr = "DUPLICADO DE CARNÉ TEMPORAL DE PERMANENCIA N° TRAMITE {0}";
                }
                

                CrearNotificacionIn crearNotificacion = new CrearNotificacionIn();
                Notificacion notificaciones = new Notificacion();

                notificaciones.numeroExpediente = tramiteInm.NumeroTramite;
                notificaciones.strAsunto = string.Format(notificacionStr, tramiteInm.NumeroTramite);
                notificaciones.texto = table["sParrafo"].ToString();
                notificaciones.idUsuDestino = resultado.expedienteT01.nIdUsuario;
                notificaciones.nIdUsuario = resultado.expedienteT01.nIdUsuario;
                notificaciones.idUsuOrigen = resultado.expedienteT01.nIdUsrActual;
                notificaciones.idUsuCreacion = resultado.expedienteT01.nIdUsrActual;
                notificaciones.numIdProcesoArea = resultado.expedienteT01.nIdProcesoSine;
                notificaciones.nroIP = Globales.EstacionActual.NumeroIP;
                notificaciones.idEstadoNotificacion = 1;
                notificaciones.strSistema = "MIG-SIM";
                notificaciones.direccionDestino = "MANUAL";
                notificaciones.strNomApeDestinoConExp =
                    string.Format("{0}, {1} {2}",
                                  resultado.expedienteT01.sNombre,
                                  resultado.expedienteT01.sPaterno,
                                  resultado.expedienteT01.sMaterno);



                // Splitting on "<p>" leaves any text before the first paragraph in element 0, the
                // title paragraph in datos[1] and the date paragraph in datos[2]. A paragraph with
                // fewer than three pieces makes the indexing below throw.
                string[] datos = notificacion.Split(new string[] { "<p>"}, StringSplitOptions.None);

                datos[datos.Length - 1] = datos[datos.Length - 1].Replace("<br/>","\r\n");

                // The title and date pieces are removed before "</p>" is stripped, because both
                // pieces still end in "</p>". Example: "<p>T</p><p>F</p><p>A &amp; B</p>" becomes
                // "<p><p><p>A &amp; B" after the removals. It then becomes "\n\n\nA &amp; B", is
                // trimmed, and decodes to "A & B".
                notificaciones.strContenidoReporte = HttpUtility.HtmlDecode(notificacion.Replace(datos[1], "").Replace(datos[2], "")
                                                                    .Replace("</p>", "").Replace("<strong>", "")
                                                                    .Replace("</strong>", "").Replace("<p>", "\n").Replace("</br>","<\n>")
                                                                    .Replace("<br>","").Replace("<br/>","")
                                                                    .Trim());
                
                // For the same example, datos[1] "T</p>" yields the title "T" once the strong and
                // closing tags are removed.
                notificaciones.strTituloReporte = HttpUtility.HtmlDecode(datos[1].Replace("<strong>", "")
                                                                     .Replace("</strong>", "").Replace("</p>", ""));

                // Likewise, datos[2] "F</p>" yields the date text "F".
                notificaciones.strFechaReporte = HttpUtility.HtmlDecode(datos[2].Replace("<p>", "").Replace("</p>", ""));

                // numNotificacion uses the same nNumeroDoc value as the GetIdNotificacion check
                // above.
                notificaciones.numNotificacion = Convert.ToInt32(table["nNumeroDoc"]);
                notificaciones.anio = Convert.ToInt32(table["nAnio"]);

                crearNotificacion.notificacion = notificaciones;
                crearNotificacion.opcionGuardar = 2;

                CrearNotificacionOut notificacionCreada =
                    Globales.ServicioRemoto.CrearNotificacionSine(crearNotificacion,
                                                                  (tipoTramite));


                // As in mtd_notificar_out_date, "00" means success; only then is the email
                // attempted, and its failure only shows a warning.
                if (notificacionCreada != null && notificacionCreada.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Extranjero o_ext = Globales.ServicioRemoto.ExtranjeroLeer(m_tramite.IdPersona);
                    Boolean correoEnviado = EnviarCorreo.EnviarCorreoNotificacion(o_ext.Email);
                    if (!correoEnviado)
                    {
                        MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Without a SINE user for the case, no notification is created, though the
                // document registered above remains.
                MessageBox.Show("No se pudo consultar el usuario", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Early returns before the wait cursor was set never changed it, so only paths that
            // reach this point need the reset.
            this.Cursor = Cursors.Default;
        }
    }
}
