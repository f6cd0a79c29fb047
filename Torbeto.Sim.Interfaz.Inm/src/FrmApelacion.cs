/*
 * Records the outcome of an appeal on a procedure from the appeal form. The code reads the appeal
 * document for the reconsideration resource, rewrites and signs it, and closes the current stage.
 * It then branches on the appeal's state, compared with values from Globales.ParametroMaestro, and
 * on the procedure type code. Each combination either culminates the procedure with a one-letter
 * result code, opens a new stage and updates the reviewer, or saves an extension. Failures are
 * collected in a message string. On an exception, the resolution document is annulled and the
 * resolution image and its temporary PDF are discarded before the error is passed to SimException.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmApelacion : Form
    {
        #region Metodos

        #region RegistrarCambiosTramite
        /// <summary>
        /// Returns an empty string when no step recorded a failure, otherwise a short failure text.
        /// It relies on form state set beforehand: recurso_reconsideracion, id_tipo_apelacion,
        /// documento_resolucion, Imagen_Resolucion, var_tramite and tipoTramite.
        /// </summary>
        public string mtd_registrar_cambios_tramites()
        {
            // msg doubles as the success flag: every later step checks whether it is still empty.
            // g keeps the result of the final appeal registration.
            String msg = ""; int g = 0;
            // Created before the try so the catch block can always build the temp file name. If
            // the remote read throws, the name uses the id carried by this fresh instance.
            DocumentoRecurso documento_apelacion = new DocumentoRecurso();
            try
            {  
                //hacer la actualizacion del recurso como grabar firma en documento el grabarEtapaTramite                
                documento_apelacion = Globales.ServicioRemoto.DocumentoRecursoLeerResolucion(recurso_reconsideracion.IdRecursoAdm,id_tipo_apelacion);
                
                // Builds the replacement document from the resolution but keeps the appeal's
                // current state, so the state used for branching below stays the same.
                DocumentoRecurso documento_recurso = generarDocumentoRecurso(recurso_reconsideracion.IdRecursoAdm, documento_resolucion, documento_apelacion.EstadoActual);
                // Copying the existing id makes the modify call update the stored record instead
                // of describing a new one.
                documento_recurso.IdDocumentoRecurso = documento_apelacion.IdDocumentoRecurso;
                Globales.ServicioRemoto.ModificarDocumentoRecurso(documento_recurso);

                // Attaches the resolution image to the same appeal document after its data has
                // been rewritten.
                Globales.ServicioRemoto.FirmarDocumento(documento_apelacion.IdDocumentoRecurso, Imagen_Resolucion);

                // Fills the etapa_actual field. A null result skips all outcome handling and sets
                // the message "fallo al finalizar la etapa".
                cargar_etapa_actual();

                if (etapa_actual != null)
                {
                    // Appends to the existing observations with no separator, so any earlier text
                    // runs straight into this sentence.
                    etapa_actual.Observaciones = etapa_actual.Observaciones + "Se resuelve Recurso de Apelación mediante Resolución Directoral N° " + documento_resolucion.NumeroDoc;
                    // Outcome actions run only after the current stage has been closed
                    // successfully.
                    if (FinalizarEtapa_Tramite_Apelacion(etapa_actual))
                    {
                        // Each state branch parses a master parameter with int.Parse. A
                        // non-numeric value throws and ends in the catch block.
                        if (documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_APRO"]))
                        {
                            // Approved appeal, type 57: the extension must be saved before the
                            // procedure is culminated with "A". A failure in either step sets its
                            // own message.
                            if (tipoTramite == 57) //PRR
                            {
                                if (GrabarProrrogaPRRNuevoFlujo())
                                {
                                    if (!AprobarCulminarPRR(var_tramite.NumeroTramite, "A"))
                                    {
                                        msg = "fallo culminación tramite a estado Aprobado"; ;
                                    }
                                }
                                else
                                {
                                    msg = "fallo el grabar prorroga";
                                }
                            }
                            else if (tipoTramite == 58) //CCM
                            {
                                // For type 58 the culmination result is not examined, so msg stays
                                // empty on this path.
                                AprobarCulminarCCM(var_tramite.NumeroTramite, "A");
                            }
                            else if (tipoTramite == 126) //PTP
                            {
                                // Approved type 126 culminates with "P", not "A". Types 56 and 113
                                // take no action in this state.
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(var_tramite.NumeroTramite, "P");
                            }
                        }
                        else if (documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_FUND_APEL_PRON"]))
                        {
                            // For type 57 this state reopens the procedure. A new stage is
                            // registered through REGISTRAR_ETAPA_VALIDACION, the extension is
                            // saved, and only then is the reviewer updated. A failure stops the
                            // chain at that step.
                            if (tipoTramite == 57)//PRR
                            {
                                // The new stage keeps the guarantor and representative of the
                                // stage just closed and takes that stage's IdEtapa.
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);


                                if (REGISTRAR_ETAPA_VALIDACION(etapa_nueva))
                                {
                                    if (GrabarProrrogaPRRNuevoFlujo()) //grabar prorroga
                                    {
                                        Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                                    }
                                    else
                                    {
                                        msg = "fallo el grabar prorroga";
                                    }
                                }
                                else
                                {
                                    msg = "fallo el grabar etapa del tramite";
                                }
                            }
                            else if (tipoTramite == 58)//CCM
                            {
                                // Type 58 goes to the evaluation stage. The stage is registered
                                // directly on the remote service, and msg is not touched on this
                                // path.
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                                Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                            }
                            else if (tipoTramite == 113) //RME
                            {
                                // Types 113 and 126 both go to the revision stage, with the same
                                // registration and reviewer update as type 58.
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_REVISION"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                                Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                            }
                            else if (tipoTramite == 126) //PTP
                            {
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_REVISION"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                                Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                            }
                        }
                        else if (documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_INFD_APEL"]) || documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_IPRC_APEL"]))
                        {
                            // INFD and IPRC share one branch and culminate with "D". Each type
                            // code calls its own remote culmination method. Type 56 appears only
                            // in the culmination branches.
                            if (tipoTramite == 56) //PRG
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(var_tramite.NumeroTramite, "D");
                            }
                            else if (tipoTramite == 57) //PRR
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(var_tramite.NumeroTramite, "D");
                            }
                            else if (tipoTramite == 58) //CCM
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(var_tramite.NumeroTramite, "D");
                            }
                            else if (tipoTramite == 113) //RME
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(var_tramite.NumeroTramite, "D");
                            }
                            else if (tipoTramite == 126) //PTP
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(var_tramite.NumeroTramite, "D");
                            }
                        }
                        else if (documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_NULD_APEL"]))
                        {
                            // This state handles every type exactly as the branch above does: the
                            // same stage ids, the same order of calls and the same failure
                            // messages.
                            if (tipoTramite == 57)//PRR
                            {
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);


                                if (REGISTRAR_ETAPA_VALIDACION(etapa_nueva))
                                {
                                    if (GrabarProrrogaPRRNuevoFlujo()) //grabar prorroga
                                    {
                                        Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                                    }
                                    else
                                    {
                                        msg = "fallo el grabar prorroga";
                                    }
                                }
                                else
                                {
                                    msg = "fallo el grabar etapa del tramite";
                                }
                            }
                            else if (tipoTramite == 58) //CCM
                            {
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                                Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                            }
                            else if (tipoTramite == 113) //RME
                            {
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_REVISION"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                                Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                            }
                            else if (tipoTramite == 126) //PTP
                            {
                                EtapaTramiteInm etapa_nueva = new EtapaTramiteInm(var_tramite.NumeroTramite, int.Parse(Globales.ParametroMaestro["ID_ETAPA_REVISION"]), Globales.DependenciaConfigurada, null, "I", etapa_actual.IdGarante, etapa_actual.IdRepresentante, null, etapa_actual.IdEtapa, "", true);
                                Globales.ServicioRemoto.EtapaTramiteInmRegistrar(etapa_nueva);
                                Globales.ServicioRemoto.ActualizarExpedienteRevisor_Apelacion(var_tramite.NumeroTramite);
                            }
                        }
                        else if (documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_SUST_APEL"]))
                        {
                            // Same type-to-method mapping as the "D" branch, with result code "S".
                            if (tipoTramite == 56) //PRG
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(var_tramite.NumeroTramite, "S");
                            }
                            else if (tipoTramite == 57) //PRR
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(var_tramite.NumeroTramite, "S");
                            }
                            else if (tipoTramite == 58) //CCM
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(var_tramite.NumeroTramite, "S");
                            }
                            else if (tipoTramite == 113) //RME
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(var_tramite.NumeroTramite, "S");
                            }
                            else if (tipoTramite == 126) //PTP
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(var_tramite.NumeroTramite, "S");
                            }
                        }
                        else if (documento_apelacion.EstadoActual == int.Parse(Globales.ParametroMaestro["RE_SM_DESI_APEL"]))
                        {
                            // Same mapping again, with code "E". For example, type 113 here calls
                            // TramiteInmCulminarRegulaMigraEx(numero, "E"). A type code or state
                            // that no branch matches leaves msg empty with no culmination.
                            if (tipoTramite == 56) //PRG
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(var_tramite.NumeroTramite, "E");
                            }
                            else if (tipoTramite == 57) //PRR
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(var_tramite.NumeroTramite, "E");
                            }
                            else if (tipoTramite == 58) //CCM
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarCCM(var_tramite.NumeroTramite, "E");
                            }
                            else if (tipoTramite == 113) //RME
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarRegulaMigraEx(var_tramite.NumeroTramite, "E");
                            }
                            else if (tipoTramite == 126) //PTP
                            {
                                Globales.ServicioRemoto.TramiteInmCulminarPermisoTemporalPTP(var_tramite.NumeroTramite, "E");
                            }
                        }
                    }
                    else
                    {
                        // Reached when FinalizarEtapa_Tramite_Apelacion returns false.
                        msg = "fallo el grabar nueva prorroga";
                    }
                }
                else
                {
                    msg = "fallo al finalizar la etapa";
                }

                // The official "RDI" document is looked up and the appeal registered only when
                // every earlier step left msg empty. A zero result from the registration counts as
                // failure.
                if (msg == "")
                {
                    DocumentoOficial documento_oficial = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(var_tramite.NumeroTramite, "RDI");
                    g = Globales.ServicioRemoto.DocumentoApelacionRegistrar(documento_oficial, documento_apelacion.EstadoActual);
                    if (g == 0)
                    {
                        msg = "fallo al registrar la apelación al finalizar proceso";
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the resolution document is annulled here. Earlier remote changes, such as
                // the rewritten and signed appeal document or a registered stage, are not reverted
                // in this block.
                Globales.ServicioRemoto.DocumentoOficialAnular(documento_resolucion.NumeroDoc, documento_resolucion.IdDocOficial, var_tramite.NumeroTramite);               
                // Clears the image so it is not carried into a later attempt from the same form.
                Imagen_Resolucion = null;
                // Path.GetTempPath ends with a separator, so the name becomes, for example,
                // "<temp>T100-7.pdf" for procedure T100 and document 7. File.Delete does not throw
                // when the file is absent.
                File.Delete(Path.GetTempPath() + var_tramite.NumeroTramite + "-" + documento_apelacion.IdDocumentoRecurso.ToString() + ".pdf");
                // The assignments after this call take effect only if LanzarError returns
                // normally.
                SimException.LanzarError(ex);
                msg = "Error";
                g = 0;
            }

            // Callers tell success from failure by testing for the empty string.
            return msg;
        }
        #endregion
        #endregion
    }
}
