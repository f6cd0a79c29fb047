/*
 * Carries out the bulk approval and denial of immigration procedures by type (CCM, SOL, PRR, PRP),
 * sends pre-evaluation notifications for CPP and PTP batches, and merges PDF files. Most
 * culmination paths follow one order of remote calls: register a notification notice, culminate
 * the procedure, load and finalize its last stage, close the reviewer record, then queue a
 * notification lot. Shared form fields carry state between these calls. CargarEtapas sets
 * m_etapaActual just before EtapaTramiteInmFinalizar reads it, and AprobarCulminarCCM fills CCM
 * and m_CCM2 before ObtenerFechaVencVisa reads them. tramiteInmActual holds the procedure being
 * notified, and NotifiOpcion chooses how it is notified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.IO;

using iTextSharp.text.pdf;
using Document = iTextSharp.text.Document;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCulminacionMasivaExp : Form {

        /// <summary>
        /// Writes every page of each input file, in array order, into outFile with iTextSharp's
        /// PdfCopy. FileMode.Create overwrites any existing file at that path, and the stream is
        /// disposed by the using block after the writer and document are closed.
        /// </summary>
        public static void CombineMultiplePDFs(string[] fileNames, string outFile)
        {
            // step 1: creation of a document-object
            var document = new Document();

            //create newFileStream object which will be disposed at the end
            using (var newFileStream = new FileStream(outFile, FileMode.Create))
            {
                // step 2: we create a writer that listens to the document
                var writer = new PdfCopy(document, newFileStream);

                // step 3: we open the document
                document.Open();

                foreach (var fileName in fileNames)
                {
                    // we create a reader for a certain document
                    var reader = new PdfReader(fileName);
                    // Turns named destinations into explicit ones so that links inside the copied
                    // pages still resolve once the pages sit in the merged file.
                    reader.ConsolidateNamedDestinations();

                    // step 4: we add content
                    for (var i = 1; i <= reader.NumberOfPages; i++)
                    {
                        // iTextSharp numbers pages from 1, so the loop runs from 1 up to and
                        // including NumberOfPages.
                        var page = writer.GetImportedPage(reader, i);
                        writer.AddPage(page);
                    }

                    // Form fields are copied only when the source file has an AcroForm, so plain
                    // PDFs add pages and nothing else.
                    var form = reader.AcroForm;
                    if (form != null)
                    {
                        writer.CopyAcroForm(reader);
                    }

                    // Each reader is closed after its pages and form are copied, before the next
                    // file is opened.
                    reader.Close();
                }

                // step 5: we close the document and writer
                writer.Close();
                document.Close();
            }//disposes the newFileStream object
        }
        #region Notificar

        /// <summary>
        /// Notifica la Cancelación de Pre Evaluacion para el caso Especial de Cancelación de CCM
        /// </summary>
        /// <param name="ListTramiteParaNotfica"></param>
		private void NotificarPreEvaluacionCPP(List<Tramite> ListTramiteParaNotfica)
        {
            // An empty list does nothing, and no message is shown.
            if (ListTramiteParaNotfica.Count > 0)
            {
                // Counts only the procedures notified successfully, and the closing message
                // reports this count only when it is above zero.
                int iTotal = 0;
                foreach (Tramite tramite in ListTramiteParaNotfica)
                {                    
                    // Reloads each procedure into the shared field tramiteInmActual, and the
                    // notification helpers below receive that fresh copy.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramite.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        #region Notificar

                        // NotifiOpcion picks the path. The single-letter codes go through
                        // NotificarSine. The three CPP lot codes generate a notice and register a
                        // dispatch under that code. Any other value stops the batch with a
                        // warning.
                        if (NotifiOpcion == "D" || NotifiOpcion == "S" || NotifiOpcion == "N" || NotifiOpcion == "B" || NotifiOpcion == "E")
                        {
                            if (!NotificarSine(tramiteInmActual))
                            {
                                // A failed NotificarSine ends the whole batch. Procedures already
                                // notified stay counted and are reported.
                                break;
                            }
                            iTotal++;

                        }
                        else if(NotifiOpcion == "CPP_113_AP_ET75" || NotifiOpcion == "CPP_113_DE_ET75" || NotifiOpcion == "CPP_113_AB_ET75")
                        {
                            Generar_Cedula_CPP(tramiteInmActual);
                            string sLote = NotifiOpcion;
                            // The option code itself is sent as the lot name, together with the
                            // procedure's type id and number.
                            string sResult = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite,tramiteInmActual.NumeroTramite, sLote);
                            if (sResult != "OK")
                            {                    
                                // A result other than "OK" skips only this procedure, and the loop
                                // goes on. For example, with three procedures where the second
                                // returns an error, the message reports 2.
                                continue;  
                            }
                            iTotal++;
                        }
                        else
                        {
                            // With an unrecognized option the first procedure already triggers
                            // this warning, so iTotal stays 0 and no success message appears.
                            MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        #endregion
                    }
                    else
                    {
                        // A procedure that can't be read back stops the batch. Those processed
                        // before it remain counted.
                        MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                }

                if (iTotal > 0)
                {
                    // The count is joined into the success message, for example "Se notificaron
                    // con exito 3 Expedientes."
                    MessageBox.Show("Se notificaron con exito " + iTotal.ToString() + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }
        /// <summary>
        /// Notifica la Cancelación de Pre Evaluacion para el caso Especial de Cancelación de PTP
        /// </summary>
        /// <param name="ListTramiteParaNotfica"></param>
		private void NotificarPreEvaluacionPTP(List<Tramite> ListTramiteParaNotfica)
        {
            // Same flow as the CPP variant, with one difference: the second branch accepts the
            // three PTP lot codes and builds the notice with Generar_Cedula_PTP.
            if (ListTramiteParaNotfica.Count > 0)
            {
                int iTotal = 0;
                foreach (Tramite tramite in ListTramiteParaNotfica)
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramite.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        #region Notificar

                        if (NotifiOpcion == "D" || NotifiOpcion == "S" || NotifiOpcion == "N" || NotifiOpcion == "B" || NotifiOpcion == "E")
                        {
                            if (!NotificarSine(tramiteInmActual))
                            {
                                // A NotificarSine failure stops the remaining procedures, exactly
                                // as in the CPP path.
                                break;
                            }
                            iTotal++;

                        }
                        else if (NotifiOpcion == "PTP_126_AP_ET75" || NotifiOpcion == "PTP_126_DE_ET75" || NotifiOpcion == "PTP_126_AB_ET75")
                        {
                            Generar_Cedula_PTP(tramiteInmActual);
                            string sLote = NotifiOpcion;
                            string sResult = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite, tramiteInmActual.NumeroTramite, sLote);
                            if (sResult != "OK")
                            {
                                // A dispatch that doesn't return "OK" is left uncounted, and the
                                // batch goes on.
                                continue;  
                            }
                            iTotal++;

                        }
                        else
                        {
                            MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }

                        #endregion
                    }
                    else
                    {
                        // An unreadable procedure ends the batch with a warning. Counts so far are
                        // still reported below.
                        MessageBox.Show("No se puede procesar la notificación. Realiza nuevamente la consulta.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                }

                if (iTotal > 0)
                {
                    MessageBox.Show("Se notificaron con exito " + iTotal.ToString() + " Expedientes.", "Informativo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

        }

        #endregion

        private void cmbTipoTramite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the procedure list for the selected type, then clears the grid and hides the
            // quantity selector so that no rows from the earlier type stay selectable.
            CargarTramite(cmbTipoTramite.SelectedItem.ToString());
            dgvTramiteCulminacionMasiva.DataSource = null;
            lblCantidadSelec.Visible = false;
            cmbCantidadSelec.Visible = false;
            

            // Enables the state combo for CCM, PRR and PRP. Nothing here disables it for other
            // types, so it keeps whatever enabled state it had.
            if (cmbTipoTramite.Text == "CCM" || cmbTipoTramite.Text == "PRR" || cmbTipoTramite.Text == "PRP")
            {
                cmbEstado.Enabled = true;
            }

        }

        DateTime movMigra(Guid uidPersona)
        {
            DateTime Fechamov;
            // Fetches up to 10 movements for the person and also keeps them in the listamov field.
            listamov = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(uidPersona, 10);
            if (listamov != null)
            {
                // Returns the FechaControl of the first movement with Tipo "E", in the order the
                // service returns them.
                foreach (var movmig in listamov)
                {
                    if (movmig.Tipo == "E")
                    {
                        Fechamov = movmig.FechaControl;
                        return Fechamov;
                    }
                }
                // When no movement has Tipo "E", or the list is null, the fallback is FechaActu.
                Fechamov = FechaActu;
                return Fechamov;
            }
            else
            {
                Fechamov = FechaActu;
                return Fechamov;

            }

        }

        private void RegistrarCedula(string NumeroTramite, int idtipotramite ,string observaciones)
        {
            // Builds the notification notice for one procedure. The document id comes from the
            // ID_DOC_CEDULA_NOTIF_SM parameter, and the observations go into RequisitoAdjunto.
            DocumentoOficial docOfi = new DocumentoOficial();
            // Uses the server's date, not the local clock, for the send date, the issue date and
            // the year field.
            DateTime fecha = Globales.ServicioRemoto.FechaActual();
            // Requires a dependency selected in cmbDependencia. A null SelectedValue would throw
            // here.
            docOfi.IdDependencia = cmbDependencia.SelectedValue.ToString();
            docOfi.FechaEnvio = fecha;
            docOfi.FechaEmision = fecha;
            docOfi.Ano = fecha.Year.ToString();
            docOfi.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            docOfi.Sumilla = "";
            docOfi.Observaciones = "";
            docOfi.RequisitoAdjunto = observaciones;
            docOfi.Destinatario = "";
            docOfi.InicialesDirector = "/";
            docOfi.NumeroTramite = NumeroTramite;
            docOfi.IdDocRef = "TAM";
            docOfi.IdTipoTramite = idtipotramite;
            docOfi.Activo = true;
            // Loads the procedure's stages so that the notice is linked to the latest stage. This
            // overwrites m_etapaActual.
            CargarEtapas(NumeroTramite);
            docOfi.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
            Globales.ServicioRemoto.DocumentoOficialRegistrar2(docOfi, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }

        private void RegistrarCedulaVisa(string NumeroTramite, int idtipotramite ,string observaciones)
        {
            // Differs from RegistrarCedula in three ways: it sets a fixed summary text, it
            // references the ID_DOC_RESOLGERENC document, and it sets no stage id.
            DocumentoOficial docOfi = new DocumentoOficial();
            DateTime fecha = Globales.ServicioRemoto.FechaActual();
            docOfi.IdDependencia = cmbDependencia.SelectedValue.ToString();
            docOfi.FechaEnvio = fecha;
            docOfi.FechaEmision = fecha;
            docOfi.Ano = fecha.Year.ToString();
            docOfi.IdDocumento = Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"];
            docOfi.Sumilla = "Comunica Autorizacion de VISA a favor del ciudadano extranjero que se indica";
            docOfi.Observaciones = "";
            docOfi.RequisitoAdjunto = observaciones;
            docOfi.Destinatario = "";
            docOfi.InicialesDirector = "/";
            docOfi.NumeroTramite = NumeroTramite;
            docOfi.IdDocRef = Globales.ParametroMaestro["ID_DOC_RESOLGERENC"];
            docOfi.IdTipoTramite = idtipotramite;
            docOfi.Activo = true;
            Globales.ServicioRemoto.DocumentoOficialRegistrar2(docOfi, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"]);
        }


        public void AprobarCulminarCCM(String NumeroTramite, String Estado)
        {

            RegistrarCedula(NumeroTramite, 58, "");
            // Loads the stored request into m_CCM2 and builds the update in the CCM field. If the
            // request is null, nothing else runs, but the notice registered above stays.
            m_CCM2 = Globales.ServicioRemoto.CambioCalMigLeer(NumeroTramite, false);
            if (m_CCM2 != null)
            {
                CCM.IdCalAnterior = Convert.ToInt32(m_CCM2.IdCalAnterior);
                CCM.IdCalSolicitada = Convert.ToInt32(m_CCM2.IdCalSolicitada);
                CCM.NumeroTramite = NumeroTramite;

                CalidadMigratoria c = new CalidadMigratoria();
                // The requested migratory quality decides how the expiry date and the permanence
                // are set below.
                c = Globales.ServicioRemoto.CalidadMigratoriaLeer(m_CCM2.IdCalSolicitada);
                DocumentoOficial docOfi = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(NumeroTramite, Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                CambioCalMig cambioCalidadMig = CCM;

                DateTime datecmcfecha = Convert.ToDateTime(docOfi.FechaEnvio);
                // FechaAprobacion must be set before ObtenerFechaVencVisa runs, because that
                // method adds the permanence to CCM.FechaAprobacion.
                cambioCalidadMig.FechaAprobacion = datecmcfecha.Date;
                string datecmcfecha2 = "";
                // For RENTISTA, INMIGRANTE and PERMANENTE, the expiry equals the notice date.
                // Every other quality gets a date derived from TipoPermanencia and Permanencia.
                if (c.Descripcion.Trim() != "RENTISTA" && c.Descripcion.Trim() != "INMIGRANTE" && c.Descripcion.Trim() != "PERMANENTE")
                {
                    if (c.Descripcion.Trim() == "SUSPENDIDA" || c.Descripcion.Trim() == "CONSULAR" || c.Descripcion.Trim() == "DIPLOMATICO" || c.Descripcion.Trim() == "DIPLOMATICA" || c.Descripcion.Trim() == "OFICIAL" || c.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || c.Descripcion.Trim() == "HUMANITARIA" || c.Descripcion.Trim() == "INTERCAMBIO" || c.Descripcion.Trim() == "COOPERANTE")
                    {
                        datecmcfecha2 = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                    }
                    else
                    {
                        datecmcfecha2 = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                    }
                    // ObtenerFechaVencVisa returns an empty string for an unknown permanence type,
                    // and the notice date is then used as the expiry date.
                    CCM.FechaVencimiento = datecmcfecha2 != "" ? Convert.ToDateTime(datecmcfecha2) : datecmcfecha.Date;
                }
                else
                {
                    datecmcfecha = Convert.ToDateTime(docOfi.FechaEnvio);
                    cambioCalidadMig.FechaVencimiento = datecmcfecha.Date;
                }

                // Sets the permanence by quality type. "T" uses days with the requested amount.
                // "I" uses years with zero. Any other type leaves CCM's previous TipoPermanencia
                // and Permanencia in place.
                switch (c.Tipo)
                {
                    case "T":
                        CCM.TipoPermanencia = "D";
                        CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                        break;
                    case "R":
                        if (c.Descripcion.Trim() == "SUSPENDIDA" || c.Descripcion.Trim() == "CONSULAR" || c.Descripcion.Trim() == "DIPLOMATICO" || c.Descripcion.Trim() == "DIPLOMATICA" || c.Descripcion.Trim() == "OFICIAL" || c.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || c.Descripcion.Trim() == "HUMANITARIA" || c.Descripcion.Trim() == "INTERCAMBIO" || c.Descripcion.Trim() == "COOPERANTE")
                        {
                            // For the listed special qualities other than SUSPENDIDA, a yearly
                            // permanence above 1 is rejected. For example, "A" with 3 shows the
                            // warning and returns before anything is saved, though the notice is
                            // already registered.
                            if (m_CCM2.TipoPermanencia == "A" && Convert.ToInt32(m_CCM2.Permanencia) > 1 && c.Descripcion.Trim() != "SUSPENDIDA")
                            {
                                MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            CCM.TipoPermanencia = m_CCM2.TipoPermanencia;
                        }
                        else
                        {
                            CCM.TipoPermanencia = "A";
                        }
                        // RENTISTA and PERMANENTE store zero permanence. Other residence qualities
                        // keep the requested amount.
                        if (c.Descripcion.Trim() == "RENTISTA" || c.Descripcion.Trim() == "PERMANENTE")
                        {
                            CCM.Permanencia = 0;
                        }
                        else
                        {
                            CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                        }
                        break;
                    case "I":                        
                        CCM.TipoPermanencia = "A";
                        CCM.Permanencia = 0;
                        break;
                }

                // Copies the agreement and residence flags from the stored request so that the
                // update doesn't clear them, then saves CCM.
                CCM.AcuerdoMercoSur = m_CCM2.AcuerdoMercoSur;
                CCM.ConvenioArgentina = m_CCM2.ConvenioArgentina;
                CCM.RegularResidencia = m_CCM2.RegularResidencia;
                CCM.FamResPeru = m_CCM2.FamResPeru;
                CCM.ConvAcueVencIndef = m_CCM2.ConvAcueVencIndef;
                Globales.ServicioRemoto.CambioCalMigModificar(CCM);
                // Finalizes the latest stage and closes the reviewer record for the current
                // operator and the selected dependency.
                CargarEtapas(NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");

                TramiteCCMCE cme = new TramiteCCMCE();
                Persona oPersona = new Persona();
                Extranjero oExtranjero = new Extranjero();
                Tramite tramite2 = Globales.ServicioRemoto.TramiteLeer(NumeroTramite);
                oPersona = Globales.ServicioRemoto.PersonaLeer(tramite2.IdPersona);
                oExtranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramite2.IdPersona);
                // Takes the first identity document listed for the person.
                DocPersona documentoPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramite2.IdPersona)[0];

                cme.ID = tramite2.IdPersona;
                cme.IdTipoTramite = tramite2.IdTipoTramite;
                cme.NumeroTramite = tramite2.NumeroTramite;
                cme.TipoDocumento = documentoPersona.IdDocumento;
                cme.NumeroDocumento = documentoPersona.Numero;
                cme.Nacionalidad = oPersona.IdPaisNacionalidad;
                cme.PrimerApellido = oPersona.ApellidoPaterno;
                cme.SegundoApellido = oPersona.ApellidoMaterno;
                cme.Nombre = oPersona.Nombre;
                // The birth date goes to the service as a yyyy-MM-dd string built by
                // convertirFecha.
                cme.FechaNacimiento = convertirFecha(oPersona.FechaNacimiento);
                cme.Correo = oExtranjero.Email;

                // For requested quality ids other than 290 through 293, the procedure is
                // culminated through TramiteInmCulminarCMM. A reply other than "OK" only shows its
                // Mensaje, and processing goes on.
                if (m_CCM2.IdCalSolicitada != 290 && m_CCM2.IdCalSolicitada != 291 && m_CCM2.IdCalSolicitada != 292 && m_CCM2.IdCalSolicitada != 293)
                {
                    Dictionary<string, object> dalert = Globales.ServicioRemoto.TramiteInmCulminarCMM(cme);
                    if (dalert["Respuesta"].ToString().Trim() != "OK")
                    {
                        MessageBox.Show("Informacion :" + dalert["Mensaje"].ToString());
                    }
                }

                // Reads the saved change again, with the flag set to true, and updates the
                // person's migratory quality to the requested one.
                CambioCalMig mdcmm = Globales.ServicioRemoto.CambioCalMigLeer(tramite2.NumeroTramite, true);
                Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(mdcmm.IdPersona, mdcmm.IdCalSolicitada, tramite2.NumeroTramite);

                // For quality ids 290 through 293, the procedure is culminated with state "A". If
                // mtd_notificar_out_date approves the notice, the foreigner is emailed. An email
                // failure shows a warning and returns, and everything saved before it stays.
                if (m_CCM2.IdCalSolicitada == 290 || m_CCM2.IdCalSolicitada == 291 || m_CCM2.IdCalSolicitada == 292 || m_CCM2.IdCalSolicitada == 293)
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(CCM.NumeroTramite, false);

                    if (tramiteInmActual != null)
                    {
                        Globales.ServicioRemoto.TramiteInmCulminarCCM(tramiteInmActual.NumeroTramite, "A");
                        if (mtd_notificar_out_date(docOfi.IdDocOficial))
                        {
                            Extranjero viatico = Globales.ServicioRemoto.ExtranjeroLeer(tramite2.IdPersona);

                            bool vcorreo = EnviarCorreo.EnviarCorreoNotificacion(viatico.Email);
                            if (!vcorreo)
                            {
                                MessageBox.Show("No pudo enviarse el correo electronico ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }else
                if (c.Tipo == "R")
                {
                    // Other residence-type ("R") approvals queue the dispatch lot CCM_58_AP_ET46.
                    // Its result is not checked.
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(CCM.NumeroTramite, false);
                    if (tramiteInmActual != null)
                    {
                        string sLote = "CCM_58_AP_ET46";
                        string Sresult = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(tramiteInmActual.IdTipoTramite,tramiteInmActual.NumeroTramite, sLote);

                    }
                }

            }
        }

        public void AprobarCulminarSOL(String NumeroTramite, String Estado)
        {
            // Approval of SOL culminates with state "A", finalizes the latest stage and closes the
            // reviewer record. No notice and no notification lot are created.
            Globales.ServicioRemoto.TramiteInmCulminarSolicitudVisa(NumeroTramite, "A");
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");
            
        }

        public bool DenegarCulminarCCM(String NumeroTramite, String Estado, string observaciones)
        {
            // Denial registers the notice with the observations, culminates with the given state,
            // closes stage and reviewer, and queues lot CCM_58_CULMTRAM_DESF for type 58. It
            // returns true whatever the service calls reply.
            RegistrarCedula(NumeroTramite, 58, observaciones);
            Globales.ServicioRemoto.TramiteInmCulminarCCM(NumeroTramite, Estado);
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");
            string Sloteco = "CCM_58_CULMTRAM_DESF";
            var rNotifi1 = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(58, NumeroTramite, Sloteco);
            return true;
        }

        public bool DenegarCulminarSOL(String NumeroTramite, String Estado, string observaciones)
        {
            // Culminates every procedure in ListTramiteParaAproVinculada with the given state, not
            // only the number passed in.
            foreach (Tramite tramite in ListTramiteParaAproVinculada)
            {
                Globales.ServicioRemoto.TramiteInmCulminarSOL(tramite.NumeroTramite, Estado);
                CargarEtapas(tramite.NumeroTramite);
                Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                Globales.ServicioRemoto.ExpedienteRevisorCuliminar(tramite.NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");
            }
            // Registers one type-55 notification group for all procedures in
            // sTramitesGrupalesTodo, then queues its lot as "55_" plus the state. For example,
            // state "D" gives "55_D".
            int idgrupo = Globales.ServicioRemoto.RegistroTramiteGrupoNotificacion(55, sTramitesGrupalesTodo);
            var rNotifi1 = Globales.ServicioRemoto.RegistroTramiteNotificacionesPorLote(idgrupo, "55_" + Estado);
            // Clearing the accumulated list makes the next batch start a new group.
            sTramitesGrupalesTodo = "";
            return true;
        }

        public bool DenegarCulminarPRR(String NumeroTramite, String Estado, string observaciones)
        {
            string NotiMasiva = "SI";
            // The selection check applies only while the combo shows PRR. With "0" selected it
            // warns and returns false before any change is made.
            if (cmbTipoTramite.Text == "PRR")
            {
                if (lblSeccionados.Text == "0")
                {
                    MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    NotiMasiva = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                }
            }     


            // Type 57 is used for the notice and for the lot PRR_57_CULM_TRAM, and the given state
            // is passed to the prórroga de residencia culmination.
            RegistrarCedula(NumeroTramite, 57, observaciones);
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, Estado);
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");
            
            string Sloteco = "PRR_57_CULM_TRAM";
            var rNotifi = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(57, NumeroTramite, Sloteco);
            return true;
        }

        public bool DenegarCulminarPRP(String NumeroTramite, String Estado, string observaciones)
        {
            string NotiMasiva = "SI";
            // Same guard as the PRR denial, here for PRP: nothing is changed when the selected
            // count reads "0".
            if (cmbTipoTramite.Text == "PRP")
            {
                if (lblSeccionados.Text == "0")
                {
                    MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    NotiMasiva = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                }
            }     


            // Type 56 is used for the notice and for the lot PRP_56_CULM_TRAM, and the procedure
            // is culminated through the prórroga de permanencia call.
            RegistrarCedula(NumeroTramite, 56, observaciones);
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(NumeroTramite, Estado);
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");
            string Sloteco = "PRP_56_CULM_TRAM";
            var rNotifi = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(56, NumeroTramite, Sloteco);

            return true;
        }

        /// <summary>
        /// Formats a date as year-month-day with hyphens, padding month and day to two digits. For
        /// example, month 3 and day 5 become "03" and "05". The year is not padded.
        /// </summary>
        private string convertirFecha(DateTime fecha)
        {
            string Ano, mes, dia;
            Ano = fecha.Year.ToString();
            mes = fecha.Month.ToString();
            dia = fecha.Day.ToString();
            if (fecha.Month < 10)
            {
                mes = "0" + mes;
            }
            if (fecha.Day < 10)
            {
                dia = "0" + dia;
            }
            return Ano + "-" + mes + "-" + dia;
        }
        private void CargarEtapas(string NumeroTramite)
        {
            try
            {
                #region Etapa
                // m_etapaActual becomes the last stage in the list, which is taken as the current
                // one. An empty list gives index -1. The exception goes to
                // SimException.LanzarError, and m_etapaActual keeps its earlier value.
                List<EtapaTramiteInm> etapaEvalList = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(NumeroTramite);
                m_etapaActual = etapaEvalList[etapaEvalList.Count - 1];


                #endregion
            }



            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private string ObtenerFechaVencVisa(string valor)
        {
            string fecha;
            try
            {
                // "D" and "S" add Permanencia as days, "M" adds months and "A" adds years, all
                // counted from CCM.FechaAprobacion. For example, day 31 plus one month lands on
                // the last day of a 30-day month.
                switch (valor)
                {
                    case "D":
                        // The date is returned as a culture-dependent short string.
                        // AprobarCulminarCCM parses it back with Convert.ToDateTime under the same
                        // culture.
                        fecha = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "S":
                        fecha = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddDays(Convert.ToDouble(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "M":
                        fecha = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddMonths(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    case "A":
                        fecha = Convert.ToDateTime(CCM.FechaAprobacion).Date.AddYears(Convert.ToInt32(m_CCM2.Permanencia)).Date.ToShortDateString();
                        break;
                    // An unknown permanence type returns an empty string, and the caller treats
                    // that as "use the notice date".
                    default:
                        fecha = "";
                        break;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
                // A conversion error is reported through SimException.LanzarError, and the result
                // is again the empty string.
                fecha = "";
            }
            return fecha;

        }

        public bool AprobarCulminarPRR(String NumeroTramite, String Estado)
        {
            string NotiMasiva = "SI";
            // The guard and the type-57 notice match the PRR denial. This path always culminates
            // with state "A" and queues the same PRR_57_CULM_TRAM lot.
            if (cmbTipoTramite.Text == "PRR")
            {
                if (lblSeccionados.Text == "0")
                {
                    MessageBox.Show("Debe de Elegir un Trámite ", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    NotiMasiva = Globales.ServicioRemoto.Notificacion_Tiempo_para_Aprobar_Enviar();
                }
            }     
                        

            RegistrarCedula(NumeroTramite, 57, "");
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(NumeroTramite, "A");
            CargarEtapas(NumeroTramite);
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            Globales.ServicioRemoto.ExpedienteRevisorCuliminar(NumeroTramite, Globales.UsuarioActual.IdOperador, cmbDependencia.SelectedValue.ToString(), "", "");
            string Sloteco = "PRR_57_CULM_TRAM";
            var rNotifi = Globales.ServicioRemoto.RegistroEnvioNotificacionExpedicionTipoTramite(57, NumeroTramite, Sloteco);
            return true;

        }        
    }
}
