/*
 * Sends reconsideration-appeal notifications for the current procedure to a remote notification
 * service and builds the documents that go with them. Each notifier asks the remote service for
 * the notice text with NotificacionCedulaReconsideracion and looks up the applicant's record with
 * ConsultarUsuarioSine. It fills a Notificacion from both and submits it with
 * CrearNotificacionSine, showing a message box and returning true only on result code "00". The
 * DocumentoRecurso overload registers the notice document, maps the resolution state to a label
 * and calls the string overload. For any label other than "FUNDADO", that overload also registers
 * a departure order, renders it as a PDF and attaches it beside the resolution image. The methods
 * share form state: var_tramite, var_tramite_inm, var_persona, tipoTramite,
 * id_tipo_reconsideracion, Imagen_Resolucion and dependencia_resolver.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.Reportes;
using System.IO;
using Torbeto.Sim.Entidad.Sine.Service;
using Torbeto.Sim.Entidad.Sine.Entity;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;


namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {

        /// <summary>
        /// Notifies the applicant using the CDN_PLAZ_RECONS parameter, which is passed as both the
        /// state argument and the last argument, with the flag set to true. Returns false without
        /// any message when the applicant lookup fails. Otherwise the message box reports the
        /// outcome of the send.
        /// </summary>
        public bool mtd_notificar_out_date(string iddocumento)
        {
            // The returned object is read below by the keys textohtml, cuerpo, usuario, gerencia,
            // cabecera, fecha, numdoc and sano, so the service must supply every one of them.
            var obj_NotificacionCedula = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Globales.UsuarioActual.IdOperador, "Holi", Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString(), iddocumento, id_tipo_reconsideracion.ToString(), true, Globales.ParametroMaestro["CDN_PLAZ_RECONS"].ToString());
            ExpedienteT01Out exp = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, TipoTramiteNot.SIM_INM_MIGRACION);
            // Only result code "00" counts as a found record. A null response or any other code
            // skips the whole send and falls through to return false with no message.
            if (exp != null && exp.resultado.codigo.Equals("00"))
            {
                CrearNotificacionIn notificacionIn = new CrearNotificacionIn();
                Notificacion notificacion = new Notificacion();
                notificacion.numeroExpediente = var_tramite.NumeroTramite;
                // The subject defaults to the change-of-status wording, and tipoTramite 57 selects
                // the residence-extension wording. With tipoTramite 57 and NumeroTramite "ABC",
                // the subject ends "PRÓRROGA DE RESIDENCIA N° TRAMITE ABC".
                string tipoReconsideracion = "RECURSO DE RECONSIDERACIÓN DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";
                switch (tipoTramite)
                {
                    case 57:
                        tipoReconsideracion = "RECURSO DE RECONSIDERACIÓN DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                        break;
                    default:
                        break;
                }
                notificacion.strAsunto = string.Format(tipoReconsideracion, var_tramite.NumeroTramite);
                notificacion.texto = obj_NotificacionCedula["textohtml"].ToString();
                // The destination and owner are both the applicant's nIdUsuario from the record.
                // The origin and creator are both nIdUsrActual from the same record.
                notificacion.idUsuDestino = exp.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = exp.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = exp.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = exp.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = exp.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                // The state, system tag and address below are constants shared by all three
                // notifiers in this file.
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                // Formats the name as given name, comma, then both surnames, so "Ana", "Ruiz",
                // "Soto" gives "Ana, Ruiz Soto".
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", exp.expedienteT01.sNombre, exp.expedienteT01.sPaterno, exp.expedienteT01.sMaterno);
                // Joins the body, user and management sections with one blank line between each
                // pair.
                notificacion.strContenidoReporte = obj_NotificacionCedula["cuerpo"].ToString() + "\n\n" + obj_NotificacionCedula["usuario"].ToString() + "\n\n" + obj_NotificacionCedula["gerencia"].ToString();
                notificacion.strTituloReporte = obj_NotificacionCedula["cabecera"].ToString();
                notificacion.strFechaReporte = obj_NotificacionCedula["fecha"].ToString();
                // int.Parse throws if numdoc or sano is not an integer. Nothing here catches it,
                // so the exception reaches the caller before anything is sent.
                notificacion.numNotificacion = int.Parse(obj_NotificacionCedula["numdoc"].ToString());
                notificacion.anio = int.Parse(obj_NotificacionCedula["sano"].ToString());      
                notificacionIn.notificacion = notificacion;
                notificacionIn.opcionGuardar = 2;
                CrearNotificacionOut notificacionOut = Globales.ServicioRemoto.CrearNotificacionSine(notificacionIn, TipoTramiteNot.SIM_INM_MIGRACION);
                // Success again requires a non-null response whose result code is "00". The
                // message box is shown before the boolean is returned to the caller.
                if (notificacionOut != null && notificacionOut.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

            }
            return false;

        }

        /// <summary>
        /// Builds the same notification as mtd_notificar_out_date. It differs by sending the text
        /// typed in txtOpinion, using the CDN_SUBS_RECONS parameter in both parameter positions and
        /// passing false for the flag.
        /// </summary>
        public bool mtd_notificar_subsanar(string iddocumento)
        {
            // Whatever the user typed in txtOpinion, empty text included, goes into the notice
            // request unchanged.
            var obj_NotificacionCedula = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Globales.UsuarioActual.IdOperador, txtOpinion.Text, Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString(), iddocumento, id_tipo_reconsideracion.ToString(), false, Globales.ParametroMaestro["CDN_SUBS_RECONS"].ToString());
            ExpedienteT01Out exp = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, TipoTramiteNot.SIM_INM_MIGRACION);
            if (exp != null && exp.resultado.codigo.Equals("00"))
            {
                CrearNotificacionIn notificacionIn = new CrearNotificacionIn();
                Notificacion notificacion = new Notificacion();
                notificacion.numeroExpediente = var_tramite.NumeroTramite;
                string tipoReconsideracion = "RECURSO DE RECONSIDERACIÓN DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";
                switch (tipoTramite)
                {
                    case 57:
                        tipoReconsideracion = "RECURSO DE RECONSIDERACIÓN DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                        break;
                    default:
                        break;
                }
                notificacion.strAsunto = string.Format(tipoReconsideracion, var_tramite.NumeroTramite);
                notificacion.texto = obj_NotificacionCedula["textohtml"].ToString();
                notificacion.idUsuDestino = exp.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = exp.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = exp.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = exp.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = exp.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", exp.expedienteT01.sNombre, exp.expedienteT01.sPaterno, exp.expedienteT01.sMaterno);
                notificacion.strContenidoReporte = obj_NotificacionCedula["cuerpo"].ToString() + "\n\n" + obj_NotificacionCedula["usuario"].ToString() + "\n\n" + obj_NotificacionCedula["gerencia"].ToString();
                notificacion.strTituloReporte = obj_NotificacionCedula["cabecera"].ToString();
                notificacion.strFechaReporte = obj_NotificacionCedula["fecha"].ToString();
                notificacion.numNotificacion = int.Parse(obj_NotificacionCedula["numdoc"].ToString());
                notificacion.anio = int.Parse(obj_NotificacionCedula["sano"].ToString());
                notificacionIn.notificacion = notificacion;
                notificacionIn.opcionGuardar = 2;
                CrearNotificacionOut notificacionOut = Globales.ServicioRemoto.CrearNotificacionSine(notificacionIn, TipoTramiteNot.SIM_INM_MIGRACION);
                if (notificacionOut != null && notificacionOut.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

            }
            return false;

        }

        /// <summary>
        /// Sends the resolution notification. estado is the text label compared against "FUNDADO"
        /// below, while pEstado is forwarded only as the last argument of the notice request. The
        /// overload taking a DocumentoRecurso passes the numeric resolution state as text. The
        /// attachments are the departure order, when one is produced, followed by the resolution.
        /// </summary>
        public bool mtd_notificar_resolucion(string iddocumento, string estado, string pEstado)
        {
            var obj_NotificacionCedula = Globales.ServicioRemoto.NotificacionCedulaReconsideracion(var_tramite.NumeroTramite, "X", Globales.UsuarioActual.IdOperador, "Holi", estado, iddocumento, id_tipo_reconsideracion.ToString(), true, pEstado);
            ExpedienteT01Out exp = Globales.ServicioRemoto.ConsultarUsuarioSine(var_tramite.NumeroTramite, TipoTramiteNot.SIM_INM_MIGRACION);
            if (exp != null && exp.resultado.codigo.Equals("00"))
            {
                // Attachments are added in order: the departure order first when it is produced,
                // and the resolution always last.
                var lst_files = new List<ArchivoAdjunto>();
                CrearNotificacionIn notificacionIn = new CrearNotificacionIn();
                Notificacion notificacion = new Notificacion();
                notificacion.numeroExpediente = var_tramite.NumeroTramite;
                string tipoReconsideracion = "RECURSO DE RECONSIDERACIÓN DEL CAMBIO DE CALIDAD MIGRATORIA N° TRAMITE {0}";
                switch (tipoTramite)
                {
                    case 57:
                        tipoReconsideracion = "RECURSO DE RECONSIDERACIÓN DE PRÓRROGA DE RESIDENCIA N° TRAMITE {0}";
                        break;
                    default:
                        break;
                }
                notificacion.strAsunto = string.Format(tipoReconsideracion, var_tramite.NumeroTramite);
                notificacion.texto = obj_NotificacionCedula["textohtml"].ToString();
                notificacion.idUsuDestino = exp.expedienteT01.nIdUsuario;
                notificacion.nIdUsuario = exp.expedienteT01.nIdUsuario;
                notificacion.idUsuOrigen = exp.expedienteT01.nIdUsrActual;
                notificacion.idUsuCreacion = exp.expedienteT01.nIdUsrActual;
                notificacion.numIdProcesoArea = exp.expedienteT01.nIdProcesoSine;
                notificacion.nroIP = Globales.EstacionActual.NumeroIP;
                notificacion.idEstadoNotificacion = 1;
                notificacion.strSistema = "MIG-SIM";
                notificacion.direccionDestino = "MANUAL";
                notificacion.strNomApeDestinoConExp = string.Format("{0}, {1} {2}", exp.expedienteT01.sNombre, exp.expedienteT01.sPaterno, exp.expedienteT01.sMaterno);
                notificacion.strContenidoReporte = obj_NotificacionCedula["cuerpo"].ToString() + "\n\n" + obj_NotificacionCedula["usuario"].ToString() + "\n\n" + obj_NotificacionCedula["gerencia"].ToString();
                notificacion.strTituloReporte = obj_NotificacionCedula["cabecera"].ToString();
                notificacion.strFechaReporte = obj_NotificacionCedula["fecha"].ToString();
                notificacion.numNotificacion = int.Parse(obj_NotificacionCedula["numdoc"].ToString());
                notificacion.anio = int.Parse(obj_NotificacionCedula["sano"].ToString());
                // Starts as an empty document so the failure branch below finds no IdDocOficial
                // when no order was registered, and then skips annulment.
                DocumentoOficial obj_doumentoOficial = new DocumentoOficial();
                // Any label other than "FUNDADO" produces a departure order. This includes the
                // empty string the DocumentoRecurso overload passes when no state parameter
                // matched.
                if (estado != "FUNDADO")
                {
                    TipoTramite tipotramite = Globales.ServicioRemoto.TipoTramiteLeer(var_tramite_inm.IdTipoTramite);
                    Dependencia dependencia = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);
                    rptOrdenSalidaDenegatoriaTramite ordenSalidad = new rptOrdenSalidaDenegatoriaTramite();
                    obj_doumentoOficial = crearOrdenSalidaDenegatoria(var_persona, var_tramite_inm);
                    // Registers the order and keeps the returned document. If its IdDocOficial is
                    // null or empty, no order is attached, but the resolution is still uploaded
                    // and the notification still sent.
                    obj_doumentoOficial = Globales.ServicioRemoto.DocumentoOficialRegistrar5(obj_doumentoOficial, Globales.ParametroMaestro["ID_OSD"]);
                    if (!String.IsNullOrEmpty(obj_doumentoOficial.IdDocOficial))
                    {
                        string numeroDocumento = "";
                        string notificacionOS = "";
                        // Dependencies "25", "90", "101" and "102" get a number with no zone part.
                        // All others append "JZ" plus the dependency Sigla, so NumeroDoc "12" with
                        // Sigla "XY" yields a number ending "-DIROP-JZXY".
                        if (Globales.DependenciaConfigurada.Trim() == "25" || Globales.DependenciaConfigurada.Trim() == "90" || Globales.DependenciaConfigurada.Trim() == "101" || Globales.DependenciaConfigurada.Trim() == "102")
                        {
                            numeroDocumento = obj_doumentoOficial.NumeroDoc + "-" + obj_doumentoOficial.Ano + "-MIGRACIONES-DIROP";
                            // The notice reference quotes the notice's numdoc and sano, not the
                            // order's own number, and ends with the procedure type's Sigla.
                            notificacionOS = "N° " + obj_NotificacionCedula["numdoc"].ToString() + "-" + obj_NotificacionCedula["sano"].ToString() + "-MIGRACIONES-DIROP-" + tipotramite.Sigla;

                        }
                        else
                        {
                            numeroDocumento = obj_doumentoOficial.NumeroDoc + "-" + obj_doumentoOficial.Ano + "-MIGRACIONES-DIROP-JZ" + dependencia.Sigla;
                            notificacionOS = "N° " + obj_NotificacionCedula["numdoc"].ToString() + "-" + obj_NotificacionCedula["sano"].ToString() + "-MIGRACIONES-DIROP-JZ" + dependencia.Sigla + "-" + tipotramite.Sigla;
                        }

                        
                        // Report parameters are set by name, so each name here must match a
                        // parameter defined in rptOrdenSalidaDenegatoriaTramite.
                        ordenSalidad.SetParameterValue("nroOrdenSalida", numeroDocumento);
                        ordenSalidad.SetParameterValue("tipoTramite", "RECURSO DE RECONSIDERACIÓN PARA TRÁMITE DE " + tipotramite.Descripcion.ToUpper());
                        ordenSalidad.SetParameterValue("nombresApellidos", var_persona.Nombre + " " + var_persona.ApellidoPaterno + " " + var_persona.ApellidoMaterno);
                        // The nationality comes from PaisMaestro keyed by the person's
                        // IdPaisNacionalidad, so that key must exist in the table.
                        ordenSalidad.SetParameterValue("sNacionalidad", Globales.PaisMaestro[var_persona.IdPaisNacionalidad].Nacionalidad);

                        string sTipoDocumento = ""; string sNumeroDocumento = "";
                        List<MovMigra> lstMovMigra = new List<MovMigra>();
                        MovMigra objMovMigra;
                        // Fetches only the most recent migratory movement, with a limit of 1, then
                        // re-reads that movement in full by its id.
                        lstMovMigra = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(var_persona.IdPersona, 1);
                        if (lstMovMigra != null && lstMovMigra.Count > 0)
                        {
                            string idmovmigratorio = lstMovMigra[0].IdMovMigratorio;
                            objMovMigra = Globales.ServicioRemoto.MovMigraLeer(idmovmigratorio);
                        }
                        else
                        {
                            objMovMigra = null;
                        }
                        // Chooses the identity document by priority: the latest stored document
                        // first, then the latest movement's document, then the last passport
                        // labelled "PAS", and finally dashes.
                        var documentoPersona = Globales.ServicioRemoto.LeerUltimoDocumentoPersona(var_persona.IdPersona);
                        if (documentoPersona != null)
                        {
                            sTipoDocumento = documentoPersona.IdDocumento;
                            sNumeroDocumento = documentoPersona.Numero;

                        }
                        else if (objMovMigra != null)
                        {
                            sTipoDocumento = objMovMigra.IdDocumento;
                            sNumeroDocumento = objMovMigra.NumeroDoc;
                        }
                        else if (var_persona.UltimoPasaporte != null && var_persona.UltimoPasaporte != "")
                        {
                            sTipoDocumento = "PAS";
                            sNumeroDocumento = var_persona.UltimoPasaporte;
                        }
                        else
                        {

                            sTipoDocumento = "-----";
                            sNumeroDocumento = "-----";
                        }

                        // Blank values print as empty text. Type "PAS" with number "X1" gives "PAS
                        // N° X1", while two blank values give " N° ".
                        ordenSalidad.SetParameterValue("sDocumento", (sTipoDocumento.Trim() == "" ? "" : sTipoDocumento) + " N° " + (sNumeroDocumento.Trim() == "" ? "" : sNumeroDocumento));
                        ordenSalidad.SetParameterValue("sNotificacion", notificacionOS);
                        ordenSalidad.SetParameterValue("sExpediente", var_tramite_inm.NumeroTramite);
                        ordenSalidad.SetParameterValue("sFechaDene", mtd_datetime_texto(Globales.ServicioRemoto.FechaActual()));
                        // The term start comes from the remote FechaHabil call with today, 15, the
                        // dependency and 0. The end and excess dates are then counted in calendar
                        // days from that start. A start on day 1 gives an end on day 16 and an
                        // excess date on day 17.
                        DateTime plazoDesde = Globales.ServicioRemoto.FechaHabil(Globales.ServicioRemoto.FechaActual(), 15, Globales.DependenciaConfigurada.ToString(), 0);
                        ordenSalidad.SetParameterValue("sFechaDesde", "Desde " + mtd_datetime_texto(plazoDesde));
                        DateTime plazoHasta = plazoDesde.AddDays(15);
                        ordenSalidad.SetParameterValue("sFechaHasta", "Hasta " + mtd_datetime_texto(plazoHasta));
                        DateTime plazoExceso = plazoDesde.AddDays(16);
                        ordenSalidad.SetParameterValue("sFechaExceso", mtd_datetime_texto(plazoExceso));
                        ordenSalidad.SetParameterValue("sPudiendoPresentar", "pudiendo presentar el recurso administrativo de apelación");
                        // Stores the same number, notice reference and dates that were printed on
                        // the report, linked to the registered order document.
                        OrdenSalidaDenegatoria obj_ordenSalidaDenegatoria = new OrdenSalidaDenegatoria();
                        obj_ordenSalidaDenegatoria.sIdDocOficial = obj_doumentoOficial.IdDocOficial;
                        obj_ordenSalidaDenegatoria.sNumeroTramite = obj_doumentoOficial.NumeroTramite;
                        // IdTipoTramite is nullable, and .Value throws if the registered document
                        // came back without a procedure type.
                        obj_ordenSalidaDenegatoria.nIdTipoTramite = obj_doumentoOficial.IdTipoTramite.Value;
                        obj_ordenSalidaDenegatoria.sNumeroDoc = obj_doumentoOficial.NumeroDoc;
                        obj_ordenSalidaDenegatoria.sAno = obj_doumentoOficial.Ano;
                        obj_ordenSalidaDenegatoria.sIdDependencia = obj_doumentoOficial.IdDependencia;
                        obj_ordenSalidaDenegatoria.dFechaEmision = obj_doumentoOficial.FechaEmision;
                        obj_ordenSalidaDenegatoria.uIdPersona = var_persona.IdPersona;
                        obj_ordenSalidaDenegatoria.sNotificacion = notificacionOS;
                        obj_ordenSalidaDenegatoria.dFechaDene = Globales.ServicioRemoto.FechaActual();
                        obj_ordenSalidaDenegatoria.dFechaDesde = plazoDesde;
                        obj_ordenSalidaDenegatoria.dFechaHasta = plazoHasta;
                        obj_ordenSalidaDenegatoria.dFechaExceso = plazoExceso;
                        obj_ordenSalidaDenegatoria.bExtPlazo = false;
                        // The order record is saved before the notification is sent. If the send
                        // fails, the else branch below annuls it together with its document.
                        Globales.ServicioRemoto.OrdenSalidaDenegatoriaRegistrar(obj_ordenSalidaDenegatoria);

                        // Exports the report as a PDF and copies the stream into arrayOS. The
                        // array's length is then reported as the attachment size.
                        Stream stream = ordenSalidad.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
                        var arrayOS = new Byte[stream.Length];
                        stream.Read(arrayOS, 0, Convert.ToInt32(stream.Length));
                        // The upload returns the identifier that is stored as strUuidArchivo. The
                        // calling thread then pauses three seconds before going on.
                        String idFileOS = Globales.ServicioRemoto.UploadFileSine(arrayOS, TipoTramiteNot.SIM_INM_MIGRACION);
                        System.Threading.Thread.Sleep(3000);
                        ArchivoAdjunto obj_archivoOS = new ArchivoAdjunto();
                        obj_archivoOS.strUuidArchivo = idFileOS;
                        obj_archivoOS.numSizeBytes = arrayOS.Length.ToString();
                        obj_archivoOS.strNombre = "OrdenSalida";
                        obj_archivoOS.strExtension = "pdf";
                        lst_files.Add(obj_archivoOS);
                    }
                }
                // The resolution image is uploaded for every state label. Imagen_Resolucion must
                // already hold the PDF bytes, and its length is reported as the size.
                String idFileRE = Globales.ServicioRemoto.UploadFileSine(Imagen_Resolucion, TipoTramiteNot.SIM_INM_MIGRACION);
                System.Threading.Thread.Sleep(3000);
                ArchivoAdjunto obj_archivoRE = new ArchivoAdjunto();
                obj_archivoRE.strUuidArchivo = idFileRE;
                obj_archivoRE.numSizeBytes = Imagen_Resolucion.Length.ToString();
                obj_archivoRE.strNombre = "Resolucion";
                obj_archivoRE.strExtension = "pdf";
                lst_files.Add(obj_archivoRE);
                notificacion.archivoAdjunto = lst_files;
                notificacionIn.notificacion = notificacion;
                notificacionIn.opcionGuardar = 2;
                CrearNotificacionOut notificacionOut = Globales.ServicioRemoto.CrearNotificacionSine(notificacionIn, TipoTramiteNot.SIM_INM_MIGRACION);
                if (notificacionOut != null && notificacionOut.resultado.codigo.Equals("00"))
                {
                    MessageBox.Show("Notificación enviada correctamente", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    // Annuls only the order document and the order record created in this method.
                    // The notice document registered by the DocumentoRecurso overload is annulled
                    // by that caller.
                    if (estado != "FUNDADO" && !String.IsNullOrEmpty(obj_doumentoOficial.IdDocOficial))
                    {
                        Globales.ServicioRemoto.DocumentoOficialAnular(obj_doumentoOficial.NumeroDoc, obj_doumentoOficial.IdDocOficial, var_tramite_inm.NumeroTramite);
                        Globales.ServicioRemoto.OrdenSalidaDenegatoriaAnular(obj_doumentoOficial.IdDocOficial);
                    }
                    MessageBox.Show("La Notificación no se puede enviar", "SINE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

            }
            return false;

        }

        /// <summary>
        /// Builds an unsaved departure-order document from the procedure and the person. The person
        /// is used only for the recipient name. Emission time, send time and year come from the
        /// local clock, while the dates on the order report come from the server's FechaActual.
        /// </summary>
        public DocumentoOficial crearOrdenSalidaDenegatoria(Persona m_Persona, TramiteInm obj_tramiteInm)
        {
            DocumentoOficial obj_DocumentoOficial = new DocumentoOficial();

            obj_DocumentoOficial.FechaEmision = System.DateTime.Now;
            obj_DocumentoOficial.IdDependencia = obj_tramiteInm.IdDependencia;
            obj_DocumentoOficial.FechaEnvio = DateTime.Now;
            obj_DocumentoOficial.NumeroTramite = obj_tramiteInm.NumeroTramite;

            obj_DocumentoOficial.IdTipoTramite = obj_tramiteInm.IdTipoTramite;
            obj_DocumentoOficial.Ano = DateTime.Now.Year.ToString();
            // The document type is the ID_OSD parameter, the same key the caller passes to
            // DocumentoOficialRegistrar5.
            obj_DocumentoOficial.IdDocumento = Globales.ParametroMaestro["ID_OSD"];
            obj_DocumentoOficial.IdDocRef = null;
            obj_DocumentoOficial.NroDocRef = null;
            obj_DocumentoOficial.FechaDocRef = null;
            obj_DocumentoOficial.Sumilla = "";
            obj_DocumentoOficial.Observaciones = "";
            obj_DocumentoOficial.Destinatario = m_Persona.Nombre + " " + m_Persona.ApellidoPaterno + " " + m_Persona.ApellidoMaterno;
            obj_DocumentoOficial.RequisitoAdjunto = "";
            obj_DocumentoOficial.InicialesDirector = "";
            obj_DocumentoOficial.Activo = true;

            return obj_DocumentoOficial;
        }


        /// <summary>
        /// Formats a date as day, Spanish month name and year joined by "de", with no zero padding.
        /// Day 5 of month 3 in year Y gives "5 de Marzo de Y". The result is used both on the order
        /// report and in the PDF heading.
        /// </summary>
        public string mtd_datetime_texto(DateTime fecha)
        {
            int mes = fecha.Month;
            string fec = "";
            string strmes = "";
            switch (mes)
            {
                case 1:
                    strmes = "Enero";
                    break;
                case 2:
                    strmes = "Febrero";
                    break;
                case 3:
                    strmes = "Marzo";
                    break;
                case 4:
                    strmes = "Abril";
                    break;
                case 5:
                    strmes = "Mayo";
                    break;
                case 6:
                    strmes = "Junio";
                    break;
                case 7:
                    strmes = "Julio";
                    break;
                case 8:
                    strmes = "Agosto";
                    break;
                case 9:
                    strmes = "Setiembre";
                    break;
                case 10:
                    strmes = "Octubre";
                    break;
                case 11:
                    strmes = "Noviembre";
                    break;
                case 12:
                    strmes = "Diciembre";
                    break;
                default:
                    strmes = "";
                    break;
            }
            // The day and year are inserted as plain integers, so single-digit days appear as one
            // digit.
            fec = fecha.Day + " de " + strmes + " de " + fecha.Year;
            return fec;

        }


        /// <summary>
        /// Registers the notice document under ID_DOC_CEDULA_NOTIF_SM and passes its IdDocOficial
        /// to the string overload. The notice document is built by crear_notificacion_fuera_plazo.
        /// If the send succeeds, a DocumentoRecurso is registered linking the appeal, the notice
        /// and the state's CDN_ parameter. If it fails, the notice document is annulled.
        /// </summary>
        public bool mtd_notificar_resolucion(DocumentoRecurso resolucion)
        {

            DocumentoOficial documento = new DocumentoOficial();
            documento = crear_notificacion_fuera_plazo();

            String idDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];

            DocumentoOficial doc_aux = Globales.ServicioRemoto.DocumentoOficialRegistrar5(documento, idDocumento);

            int idDocumentoRecurso = 0;
            string estado = "";
            // Compares EstadoActual against four state parameters in order, and the first match
            // wins. If none match, idDocumentoRecurso stays 0 and estado stays empty, and the call
            // below still runs and produces a departure order.
            if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"].ToString()))
            {
                idDocumentoRecurso = int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"].ToString());
                estado = "FUNDADO";
            }
            else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_INFD_RECONS"].ToString()))
            {
                idDocumentoRecurso = int.Parse(Globales.ParametroMaestro["CDN_INFD_RECONS"].ToString());
                estado = "INFUNDADO";
            }
            else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_IPRC_RECONS"].ToString()))
            {
                idDocumentoRecurso = int.Parse(Globales.ParametroMaestro["CDN_IPRC_RECONS"].ToString());
                estado = "IMPROCEDENTE";
            }
            else if (resolucion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SI_DEST_RECONS"].ToString()))
            {
                idDocumentoRecurso = int.Parse(Globales.ParametroMaestro["CDN_DEST_RECONS"].ToString());
                estado = "DESESTIMADO";
            }
            // The numeric state is passed as text in the pEstado position, while the label drives
            // the "FUNDADO" test inside the call.
            if (mtd_notificar_resolucion(doc_aux.IdDocOficial, estado, resolucion.EstadoActual.ToString()))
            {
                // The link record is registered only after a successful send. It uses
                // recurso_reconsideracion.IdRecursoAdm and the CDN_ value that matched above.
                DocumentoRecurso docRecurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, doc_aux, idDocumentoRecurso);
                Globales.ServicioRemoto.RegistrarDocumentoRecurso(docRecurso);
                return true;
            }
            else
            {
                // Annulment of the notice document uses var_tramite.NumeroTramite, while the
                // string overload annuls order documents with var_tramite_inm.NumeroTramite.
                Globales.ServicioRemoto.DocumentoOficialAnular(doc_aux.NumeroDoc, doc_aux.IdDocOficial, var_tramite.NumeroTramite);
                return false;
            }


            
        }

        /// <summary>
        /// Copies the PDF at pdfSinNumero to pdfConNumero and writes a two-line heading into a
        /// fixed box on page 1. EmptyTextBoxSimple is called on that box first. The ColumnText from
        /// GenerateTextBox then receives a bold line with the report number, followed by the place
        /// and emission date.
        /// </summary>
        private void crear_pdf(string pdfSinNumero, string pdfConNumero, DocumentoOficial doc)
        {
            iTextSharp.text.pdf.PdfReader readerCuardo = new iTextSharp.text.pdf.PdfReader(pdfSinNumero);
            // The stamper creates or overwrites the file at pdfConNumero. The output path must
            // differ from the input path, because the reader still has the input open.
            iTextSharp.text.pdf.PdfStamper stamperCuardo = new iTextSharp.text.pdf.PdfStamper(readerCuardo, new FileStream(pdfConNumero, FileMode.Create));

            readerCuardo.GetCropBox(1);

            // In iTextSharp the corners are lower-left x and y, then upper-right x and y, in
            // points. This gives a box 420 points wide and 45 points tall near the top of an A4
            // page.
            iTextSharp.text.Rectangle a4 = new iTextSharp.text.Rectangle(80, 705, 500, 750);
            EmptyTextBoxSimple(stamperCuardo, 1, a4);
            //para el primer texto
            iTextSharp.text.pdf.ColumnText ctBCuardo = GenerateTextBox(stamperCuardo, 1, a4);
            string cuardoR = "";
            string posto = "";
            string tipoT = "";
            // Maps tipoTramite to a short code: 57 gives PRR, 58 gives CCM and 56 gives PRP. Any
            // other value leaves the code empty, so the report number ends with a bare "-".
            switch (tipoTramite)
            {
                case 57:
                    tipoT = "PRR";
                    break;
                case 58:
                    tipoT = "CCM";
                    break;
                case 56:
                    tipoT = "PRP";
                    break;
                default:
                    tipoT = "";
                    break;
            }
            // Dependencies 27, 112 and 26 share one number format. 15, MCC, 62, ILO, 40, MCH, 20
            // and MCT use their own trimmed Sumilla. 25 has a fixed suffix. 06 gets its own zone
            // code, and every other dependency uses its PrefijoTramite.
            if (dependencia_resolver.IdDependencia.Trim() == "27" || dependencia_resolver.IdDependencia.Trim() == "112" || dependencia_resolver.IdDependencia.Trim() == "26")
            {
                // The place line is the same in every branch: the dependency Nombre, a comma and
                // the formatted FechaEmision of doc.
                cuardoR = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                posto = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ17CALLAO-" + tipoT;
            }
            else if(dependencia_resolver.IdDependencia.Trim() == "15" || dependencia_resolver.IdDependencia.Trim() == "MCC" || dependencia_resolver.IdDependencia.Trim() == "62" || dependencia_resolver.IdDependencia.Trim() == "ILO" || dependencia_resolver.IdDependencia.Trim() == "40" || dependencia_resolver.IdDependencia.Trim() == "MCH" || dependencia_resolver.IdDependencia.Trim() == "20" || dependencia_resolver.IdDependencia.Trim() == "MCT")
            {
                cuardoR = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                // NumeroDoc "7", Ano "Y", code "PRR" and Sumilla " ABC " give "INFORME N°
                // 7-Y-PRR-ABC/" followed by the fixed suffix. Sumilla is trimmed, so it must not
                // be null.
                posto = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + tipoT + "-" + dependencia_resolver.Sumilla.Trim() + "/MIGRACIONES";
            } 
            else if (dependencia_resolver.IdDependencia.Trim() == "25")
            {
                cuardoR = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                posto = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-" + tipoT + "-JZ16LIM/MIGRACIONES";
            }
            
            else
            {
                
                cuardoR = dependencia_resolver.Nombre + ", " + mtd_datetime_texto(doc.FechaEmision);
                if(dependencia_resolver.IdDependencia.Trim() == "06")
                {
                    posto = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ2PIU-" + tipoT;
                } else
                {
                    // PrefijoTramite is inserted without trimming, unlike Sumilla in the branch
                    // above.
                    posto = "INFORME N° " + doc.NumeroDoc + "-" + doc.Ano + "-MIGRACIONES-DIROP-JZ" + dependencia_resolver.PrefijoTramite + "-" + tipoT;
                }
                
            }

            iTextSharp.text.Phrase phrase1 = new iTextSharp.text.Phrase();
            // The report number is set in 12-point bold Arial with a trailing newline, so the
            // place line that follows starts on the next line in the default font.
            phrase1.Add(new iTextSharp.text.Chunk((posto) + "\n", iTextSharp.text.FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD)));
            ctBCuardo.AddText(phrase1);
            ctBCuardo.AddText(new iTextSharp.text.Phrase(cuardoR));
            // Go lays the queued text into the box. Closing the stamper writes the output file,
            // and the reader stays open until the stamper is closed, which is why the reader is
            // closed last.
            ctBCuardo.Go();
            stamperCuardo.Close();
            readerCuardo.Close();
        }


    }
}
