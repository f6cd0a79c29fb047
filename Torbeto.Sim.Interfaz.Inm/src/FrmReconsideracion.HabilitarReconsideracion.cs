/*
 * Handles the reconsideration-enable button of the reconsideration form, with one branch for each
 * of the two procedure types it accepts, 58 and 57, and ends with the form's disposal override.
 * Each branch asks for confirmation, then drives a fixed sequence of remote-service calls through
 * Globales.ServicioRemoto that update the procedure, its stages and related records, and finally
 * hides the button and calls Tramite_Validating_2. Both branches read and write form state shared
 * with the other partial files: var_tramite, var_tramite_inm, etapa_actual (filled by
 * cargar_etapa_actual) and id_tipo_reconsideracion. Type 57 first has to find the supporting
 * documents, either an admitted document already attached to the appeal or a same-day pair of CDN
 * and RSI official documents chosen from the inactive ones. Several steps index [0] on returned
 * lists, so they expect at least one element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Entity;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracion : Form
    {
        /// <summary>
        /// Only types 58 and 57 do anything; any other IdTipoTramite value leaves the handler with
        /// no call and no message.
        /// </summary>
        private void btnHabilitar_Reconsid_Click(object sender, EventArgs e)
        {
            if (var_tramite_inm.IdTipoTramite == 58)
            {
                if (MessageBox.Show("¿Desea Habilitar por recurso de Reconsideración al trámite de Cambio Calidad Migratoria N°: " + var_tramite.NumeroTramite + "  ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Must run before the new stage is built, because the stage copies IdGarante
                    // and IdRepresentante from the etapa_actual that this call loads.
                    cargar_etapa_actual();
                    Globales.ServicioRemoto.TramiteInmActualizarEstadoActual(var_tramite.NumeroTramite, "P", var_tramite.IdTipoTramite);
                    // The new stage is registered with code 15 and state "I" and carries
                    // var_tramite_inm.IdEtapaActual. The procedure has already been set to state
                    // "P" on the line above.
                    EtapaTramiteInm oEtapaHabilitarTramite = new EtapaTramiteInm(var_tramite.NumeroTramite, 15, Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, var_tramite_inm.IdEtapaActual, "", true);

                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(oEtapaHabilitarTramite);

                    // Re-reads the procedure and its change record from the service, and then sets
                    // the person's migratory status to the requested one (IdCalSolicitada) before
                    // the completion DTO is built.
                    Tramite tramiteobtenido = Globales.ServicioRemoto.TramiteLeer(var_tramite.NumeroTramite);
                    CambioCalMig cambiocalobtenido = Globales.ServicioRemoto.CambioCalMigLeer(tramiteobtenido.NumeroTramite, true);
                    Globales.ServicioRemoto.PersonaActualizarCalidadMigratoria(cambiocalobtenido.IdPersona, cambiocalobtenido.IdCalSolicitada, tramiteobtenido.NumeroTramite);


                    TramiteCCMCE DTO_TramiteCCMCE = new TramiteCCMCE();
                    Persona personas = new Persona();
                    Extranjero extranjero = new Extranjero();
                    personas = Globales.ServicioRemoto.PersonaLeer(tramiteobtenido.IdPersona);
                    extranjero = Globales.ServicioRemoto.ExtranjeroLeer(tramiteobtenido.IdPersona);
                    // Takes the first document listed for the person, so the person must have at
                    // least one registered document.
                    DocPersona ocDocumentoPersona = Globales.ServicioRemoto.DocumentoPersonaListarPorPersona(tramiteobtenido.IdPersona)[0];

                    DTO_TramiteCCMCE.ID = tramiteobtenido.IdPersona;
                    DTO_TramiteCCMCE.IdTipoTramite = tramiteobtenido.IdTipoTramite;
                    DTO_TramiteCCMCE.NumeroTramite = tramiteobtenido.NumeroTramite;
                    DTO_TramiteCCMCE.TipoDocumento = ocDocumentoPersona.IdDocumento;
                    DTO_TramiteCCMCE.NumeroDocumento = ocDocumentoPersona.Numero;
                    DTO_TramiteCCMCE.Nacionalidad = personas.IdPaisNacionalidad;
                    DTO_TramiteCCMCE.PrimerApellido = personas.ApellidoPaterno;
                    DTO_TramiteCCMCE.SegundoApellido = personas.ApellidoMaterno;
                    DTO_TramiteCCMCE.Nombre = personas.Nombre;
                    DTO_TramiteCCMCE.FechaNacimiento = convertirFecha(personas.FechaNacimiento);
                    DTO_TramiteCCMCE.Correo = extranjero.Email;
                    // The value comes from the master parameter CCM_HABILITA_RECONSID_AUD and must
                    // parse as an int, or int.Parse throws.
                    DTO_TramiteCCMCE.IdHab_Recon_CCMCE = int.Parse(Globales.ParametroMaestro["CCM_HABILITA_RECONSID_AUD"]);
                    DTO_TramiteCCMCE.IdCalAnterior = cambiocalobtenido.IdCalAnterior;
                    DTO_TramiteCCMCE.IdCalSolicitada = cambiocalobtenido.IdCalSolicitada;

                    // The service answers with a dictionary. "Respuesta" is trimmed and compared
                    // with "OK", and any other value makes the handler show "Mensaje" instead of
                    // the success text.
                    Dictionary<string, object> Respuesta = Globales.ServicioRemoto.TramiteInmCulminarCMM(DTO_TramiteCCMCE);

                    if (Respuesta["Respuesta"].ToString().Trim() != "OK")
                    {
                        MessageBox.Show("Información :" + Respuesta["Mensaje"].ToString());
                    }
                    else
                    {
                        MessageBox.Show("El Trámite " + var_tramite.NumeroTramite + " ha sido Habilitado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Runs whatever the completion answer was, so the button is hidden and the
                    // procedure re-validated even after a failed completion.
                    btnHabilitar_Reconsid.Visible = false;

                    Tramite_Validating_2();
                }
            }


            if (var_tramite_inm.IdTipoTramite == 57)
            {
                #region Variables
                DocumentoRecurso oDocumentoRecurso = null, oDocumentoSustentoRecurso = null;
                // Takes the first administrative appeal of the reconsideration type for this
                // procedure. Its id scopes every DocumentoRecurso lookup and write below.
                int intIdRecursoAdm = Globales.ServicioRemoto.RecursoAdmLeerporTipoRecurso(var_tramite_inm.NumeroTramite, id_tipo_reconsideracion)[0].IdRecursoAdm;
                List<DocumentoRecurso> ListaDocumentosAdmitidos = new List<DocumentoRecurso>();

                ListaDocumentosAdmitidos = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(intIdRecursoAdm, int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));

                // True only for type 57 when the procedure date is on or after the
                // FECHA_NUEVO_TUPA parameter, the current state is "P" and the appeal already has
                // at least one admitted document in the CDN_FUND_RECONS state. In that case the
                // pairing search below is skipped.
                bool bCDNAdjunto = var_tramite_inm.IdTipoTramite == 57 && var_tramite_inm.FechaHora.Date >= DateTime.Parse(Globales.ParametroMaestro["FECHA_NUEVO_TUPA"]) && var_tramite_inm.EstadoActual == "P" && ListaDocumentosAdmitidos.Count > 0;
                bool bRSIAdjunto = false;
                DocumentoOficial oEnviadoCorreoRobot = new DocumentoOficial();
                DocumentoOficial oEnviadoCorreoRobotRSI = new DocumentoOficial();
                #endregion
                if (!bCDNAdjunto)
                {
                    #region ULTIMO CAMBIO  14/05/2020  // haciendo referencia a los cambios realizado (HABILITAR DE N VECES)
                    List<DocumentoOficial> lstCDN = new List<DocumentoOficial>();
                    List<DocumentoOficial> lstRSI = new List<DocumentoOficial>();
                    lstCDN = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "CDN");
                    lstRSI = Globales.ServicioRemoto.DocumentoOficialInactivoLeerListaPorTramiteTipoDoc(var_tramite.NumeroTramite, "RSI");
                    for (int x = 0; x < lstCDN.Count; x++)
                    {
                        // Each CDN with a document number is marked active only when a Prorroga
                        // notification exists for it, and the notification id is kept in
                        // Observaciones. For example, a notification id of 431 gives Activo true
                        // and Observaciones "431", while 0 gives Activo false and "0". CDNs
                        // without a number keep their values as loaded.
                        if (lstCDN[x].NumeroDoc != null && lstCDN[x].NumeroDoc != "")
                        {
                            int idnotificacion = Globales.ServicioRemoto.GetIdNotificacion(var_tramite.NumeroTramite, int.Parse(lstCDN[x].NumeroDoc), TipoTramiteNot.Prorroga);
                            if (idnotificacion != 0)
                            {
                                lstCDN[x].Activo = true;
                                lstCDN[x].Observaciones = idnotificacion.ToString();
                            }
                            else
                            {
                                lstCDN[x].Activo = false;
                                lstCDN[x].Observaciones = "0";
                            }
                        }
                    }



                    for (int z = 0; z < lstCDN.Count; z++)
                    {
                        for (int y = 0; y < lstRSI.Count; y++)
                        {

                            // Pairs an active CDN with an RSI sent on the same calendar day.
                            // Clearing Activo after the first match stops that CDN from pairing
                            // again. For example, if CDN A and RSIs X and Y were all sent on one
                            // day, only A and X, the first in list order, are marked "OK".
                            // FechaEnvio must have a value on every compared document, or .Value
                            // throws.
                            if (lstCDN[z].FechaEnvio.Value.Date == lstRSI[y].FechaEnvio.Value.Date && lstCDN[z].Activo == true)
                            {
                                lstCDN[z].Activo = false;
                                lstCDN[z].Sumilla = "OK";
                                lstRSI[y].Sumilla = "OK";
                            }
                        }
                    }
                    List<DocumentoOficial> lstCDNTrue = new List<DocumentoOficial>();
                    List<DocumentoOficial> lstRSITrue = new List<DocumentoOficial>();
                    for (int p = 0; p < lstCDN.Count; p++)
                    {
                        if (lstCDN[p].Sumilla == "OK")
                        {
                            lstCDNTrue.Add(lstCDN[p]);
                        }

                    }
                    for (int q = 0; q < lstRSI.Count; q++)
                    {
                        if (lstRSI[q].Sumilla == "OK")
                        {
                            lstRSITrue.Add(lstRSI[q]);
                        }
                    }
                    // With several matched pairs, the user gets a non-modal form that lists both
                    // full lists. Because the counts are then not 1, the rule message below also
                    // appears, and no pair is chosen.
                    if (lstCDNTrue.Count > 1 && lstRSITrue.Count > 1)
                    {
                        FrmCedulaEliminada oFrmCedulaEliminada = new FrmCedulaEliminada(lstCDN, lstRSI);
                        oFrmCedulaEliminada.Show();
                    }
                    // Only a single matched CDN and a single matched RSI select the documents to
                    // use. Any other combination, including no matches, leaves both variables as
                    // the empty objects created above.
                    if (lstCDNTrue.Count == 1 && lstRSITrue.Count == 1)
                    {
                        oEnviadoCorreoRobot = lstCDNTrue[0];
                        oEnviadoCorreoRobotRSI = lstRSITrue[0];
                    }
                    else
                    {
                        MessageBox.Show("Estimado usuario, El trámite seleccionado no cumple con algunas de las reglas de negocio que sigue el aplicativo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                    // Passes only when both documents came from a chosen pair. The CDN is then
                    // turned into a DocumentoRecurso in the CDN_FUND_RECONS state and the RSI into
                    // one in the RE_SI_FUND_RECONS state.
                    if (oEnviadoCorreoRobot.IdDocOficial != null && oEnviadoCorreoRobotRSI.IdDocOficial != null)
                    {

                        bRSIAdjunto = true;
                        oDocumentoRecurso = generarDocumentoRecursoHabilitar(intIdRecursoAdm, oEnviadoCorreoRobot, int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));
                        oDocumentoSustentoRecurso = generarDocumentoRecursoHabilitar(intIdRecursoAdm, oEnviadoCorreoRobotRSI, int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));


                        // Without an image on the RSI document, the handler returns before any
                        // confirmation and before anything is written.
                        if (oDocumentoSustentoRecurso.ImagenDocumento == null)
                        {
                            return;
                        }
                        if (MessageBox.Show("Estimado usuario, agradeceré confirmar el archivo seleccionado. ", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                    }
                    else
                    {

                        MessageBox.Show("Estimado, El trámite selecciona no cumple con algunas de las reglas de negocio que sigue el aplicativo.", "Mensaje:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    #endregion
                }

                // Runs when either an admitted document exists or a same-day pair was accepted.
                // Otherwise the handler ends here after the messages above.
                if (bCDNAdjunto || bRSIAdjunto)
                {
                    if (MessageBox.Show("¿Desea Habilitar por recurso de Reconsideración al trámite de Pro N°: " + var_tramite.NumeroTramite + "  ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The id handed to the stage finalisation comes from the first admitted
                        // document when one exists, or else from the paired CDN.
                        string IdDocOficial = "";
                        if (bCDNAdjunto)
                        {
                            IdDocOficial = ListaDocumentosAdmitidos[0].IdDocOficial;
                        }
                        else
                        {
                            IdDocOficial = oEnviadoCorreoRobot.IdDocOficial;
                        }
                        cargar_etapa_actual();

                        // Approval and culmination run only if GrabarProrrogaPRRNuevoFlujo reports
                        // success. On failure the handler returns, so the stage is not finalised,
                        // no documents are written and the button stays visible.
                        if (GrabarProrrogaPRRNuevoFlujo())
                        {
                            AprobarCulminarPRR(var_tramite.NumeroTramite, "A");
                        }
                        else
                            return;

                        // Reloaded after the approval calls, so the stage passed to
                        // EtapaTramiteInmFinalizarHabilitar is the one current at that point and
                        // not the one read before.
                        cargar_etapa_actual();
                        Globales.ServicioRemoto.EtapaTramiteInmFinalizarHabilitar(etapa_actual, IdDocOficial);
                        // Only the paired-document path writes appeal documents, because in the
                        // admitted-document path they already exist.
                        if (bRSIAdjunto == true)
                        {
                            List<DocumentoRecurso> ListaCDN = new List<DocumentoRecurso>();
                            ListaCDN = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(intIdRecursoAdm, int.Parse(Globales.ParametroMaestro["CDN_FUND_RECONS"]));

                            List<DocumentoRecurso> ListaRSI = new List<DocumentoRecurso>();
                            ListaRSI = Globales.ServicioRemoto.DocumentoRecursoListarPorRecursoEstado(intIdRecursoAdm, int.Parse(Globales.ParametroMaestro["RE_SI_FUND_RECONS"]));

                            // Inserts a new CDN appeal document when none exists in that state.
                            // Otherwise it reuses the id of the first existing one, updates that
                            // record and signs it with the new image. Both cases then activate the
                            // source official document.
                            if (ListaCDN.Count == 0)
                            {
                                Globales.ServicioRemoto.RegistrarDocumentoRecurso(oDocumentoRecurso);
                                Globales.ServicioRemoto.DocumentoOficialActivar(oEnviadoCorreoRobot.NumeroDoc, oEnviadoCorreoRobot.IdDocOficial, oEnviadoCorreoRobot.NumeroTramite);
                            }
                            else
                            {
                                oDocumentoRecurso.IdDocumentoRecurso = ListaCDN[0].IdDocumentoRecurso;
                                Globales.ServicioRemoto.ModificarDocumentoRecurso(oDocumentoRecurso);
                                Globales.ServicioRemoto.FirmarDocumento(oDocumentoRecurso.IdDocumentoRecurso, oDocumentoRecurso.ImagenDocumento);
                                Globales.ServicioRemoto.DocumentoOficialActivar(oEnviadoCorreoRobot.NumeroDoc, oEnviadoCorreoRobot.IdDocOficial, oEnviadoCorreoRobot.NumeroTramite);

                            }


                            // The RSI document follows the same insert-or-update rule as the CDN,
                            // but within the RE_SI_FUND_RECONS state.
                            if (ListaRSI.Count == 0)
                            {
                                Globales.ServicioRemoto.RegistrarDocumentoRecurso(oDocumentoSustentoRecurso);
                                Globales.ServicioRemoto.DocumentoOficialActivar(oEnviadoCorreoRobotRSI.NumeroDoc, oEnviadoCorreoRobotRSI.IdDocOficial, oEnviadoCorreoRobotRSI.NumeroTramite);
                            }
                            else
                            {
                                oDocumentoSustentoRecurso.IdDocumentoRecurso = ListaRSI[0].IdDocumentoRecurso;
                                Globales.ServicioRemoto.ModificarDocumentoRecurso(oDocumentoSustentoRecurso);
                                Globales.ServicioRemoto.FirmarDocumento(oDocumentoSustentoRecurso.IdDocumentoRecurso, oDocumentoSustentoRecurso.ImagenDocumento);
                                Globales.ServicioRemoto.DocumentoOficialActivar(oEnviadoCorreoRobotRSI.NumeroDoc, oEnviadoCorreoRobotRSI.IdDocOficial, oEnviadoCorreoRobotRSI.NumeroTramite);

                            }
                        }


                        // Reached only after a confirmed enable. Hiding the button and
                        // re-validating then updates the form to the procedure's new state.
                        btnHabilitar_Reconsid.Visible = false;

                        Tramite_Validating_2();
                    }


                }
            }

        }

        /// <summary>
        /// Releases the designer's components container only when disposing is true and the
        /// container exists. The base Form disposal runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
