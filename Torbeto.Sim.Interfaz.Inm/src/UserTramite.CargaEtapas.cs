/*
 * Decides what an operator may do with the loaded procedure inside the UserTramite control.
 * mtd_validacion_biometrica maps the procedure type to a dependency type and asks the remote
 * service whether this station's dependency needs a fingerprint reader; if it does, a modal
 * fingerprint dialog must report a match. CargarEtapas fetches the procedure's stages and takes
 * the first stage in state "I" as current, or the last stage if none is in that state. It then
 * sets the stage label, the register and approve buttons and their focus, and enables or disables
 * rdbHabilitarArchivado from stage, carnet and expiry data. ValidaPerdidaCM runs CalMigLost,
 * PoseeCE and ValidaMovMigIngreso as gates, then adds up the person's days abroad over the past
 * year from the migratory movements and warns when the total passes 183. CargarEtapas stores its
 * results in the members m_listaEtapaTramite and etapaActual, and works on a parameter that hides
 * the member m_tramiteInm, which the other helpers read.
 */
using System;
using DateInterval = Microsoft.VisualBasic.DateInterval;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Newtonsoft.Json.Linq;

using Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

using Gma.QrCodeNet.Encoding;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.Diagnostics.Eventing;



namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class UserTramite : UserControl
    {
        #region VALIDA_BIOMETRICO
        /// <summary>
        /// Returns false only when type 118 fails ValidarMovEntradaySalida, or when the reader
        /// check applies and either no "F" image exists or the dialog reports no match. Otherwise
        /// it returns true. Procedure types not named below keep dependency type 0, and that 0 is
        /// still sent to DependenciaHabilitaLectorBiometrico. When the service answers anything
        /// other than 1, the person is never read and the result is true.
        /// </summary>
        public bool mtd_validacion_biometrica(TramiteInm inm_tramite)
        {
            // Stays false unless one of the two success paths below sets it, so a required check
            // with no "F" image ends in false.
            bool my_resultado = false;
            // Dependency type passed to the reader query; 0 unless one of the type tests below
            // assigns it.
            int my_tipo_dependencia = 0;
            // These four types use m_Habilitacion_CE.
            if (inm_tramite.IdTipoTramite == 58 || inm_tramite.IdTipoTramite == 62 || inm_tramite.IdTipoTramite == 64 || inm_tramite.IdTipoTramite == 118)
            {
                // Type 118 must pass ValidarMovEntradaySalida first; a failure returns false
                // before any reader or person lookup is made.
                if (inm_tramite.IdTipoTramite == 118)
                {
                    if (ValidarMovEntradaySalida()==false)
                    { return false; }
                }
                my_tipo_dependencia = this.m_Habilitacion_CE;
            }
           
            // Types 92 and 95 use m_Habilitacion_PTP.
            if (inm_tramite.IdTipoTramite == 92 || inm_tramite.IdTipoTramite == 95) { my_tipo_dependencia = this.m_Habilitacion_PTP; }
            // Type 122 is tested on its own but gets the same m_Habilitacion_PTP value as 92 and
            // 95.
            if (inm_tramite.IdTipoTramite == 122) { my_tipo_dependencia = this.m_Habilitacion_PTP; }

            // For 111 and 117 the dependency type comes from the last document generated for the
            // person rather than from the procedure type itself.
            if (inm_tramite.IdTipoTramite == 111 || inm_tramite.IdTipoTramite == 117)
            {
                Carne my_carne = new Carne();
                my_carne.uIdPersona = inm_tramite.IdPersona;
                // The request object carries only uIdPersona; my_carne is replaced by the service
                // result cast back to Carne, which may be null.
                my_carne = (Carne)Globales.ServicioRemoto.ObtenerUltimoDocumentoGenerado(my_carne);

                if (my_carne != null)
                {
                    // "CE" selects m_Habilitacion_CE and "CTP" selects m_Habilitacion_PTP; any
                    // other code, or a null result, leaves the type at 0.
                    if (my_carne.sIdDocumento == "CE") { my_tipo_dependencia = this.m_Habilitacion_CE; }
                    else if (my_carne.sIdDocumento == "CTP") { my_tipo_dependencia = this.m_Habilitacion_PTP; }
                }
            }

            // Uses the current station's dependency id together with the chosen type; only a
            // result of exactly 1 turns the fingerprint check on.
            int proceso_biometrica = Globales.ServicioRemoto.DependenciaHabilitaLectorBiometrico(Globales.EstacionActual.IdDependencia, my_tipo_dependencia);

            if (proceso_biometrica == 1)
            {
                // The full person is needed because the image lookup also takes CodAnterior and
                // IdPaisNacionalidad, not just the id.
                Persona my_persona = Globales.ServicioRemoto.PersonaLeer(inm_tramite.IdPersona);
                Dictionary<string, byte[]> MCMDictionary = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(my_persona.IdPersona, my_persona.CodAnterior, my_persona.IdPaisNacionalidad);

                // Without an "F" entry no dialog is shown and the result stays false.
                if (MCMDictionary.ContainsKey("F"))
                {
                    byte[] MCMFoto = MCMDictionary["F"];
                    // Only the "F" bytes are kept; the dictionary is emptied and released before
                    // the modal dialog opens.
                    MCMDictionary.Clear();
                    MCMDictionary = null;
                    // The dialog gets the person id as text, the image bytes, the procedure, the
                    // value 1 and the person object.
                    FrmValidarHuellasEntregaCE ffrm_validahuella = new FrmValidarHuellasEntregaCE(my_persona.IdPersona.ToString(), MCMFoto, inm_tramite, 1, my_persona);
                    // ShowDialog blocks until the form closes, so match_huella is read only after
                    // the operator has finished.
                    ffrm_validahuella.ShowDialog();

                    // A failed match returns false at once; any other outcome marks success.
                    if (ffrm_validahuella.match_huella == false) { return false; }
           
                    my_resultado = true;
                }
            }
            else
            {
                // Reader not enabled for this dependency and type, so the procedure passes without
                // a fingerprint check.
                my_resultado = true;
            }

            if (my_resultado) { return true; }
            return my_resultado;
        }


        #endregion

        #region CargarEtapas
        /// <summary>
        /// Loads the stages of the given procedure and updates the stage label, the register and
        /// approve buttons, their focus, and the enabled state of rdbHabilitarArchivado. Inside
        /// this method the parameter m_tramiteInm hides the class member of the same name. An empty
        /// stage list changes no control. Three paths return early when an active archive stage is
        /// current, and any exception is handed to SimException.LanzarError instead of propagating.
        /// </summary>
        public void CargarEtapas(TramiteInm m_tramiteInm)
        {
            try
            {
                m_listaEtapaTramite = new List<EtapaTramiteInm>();
                // The procedure number is trimmed before the lookup; the list is kept in
                // m_listaEtapaTramite for the archiving checks below.
                m_listaEtapaTramite = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(m_tramiteInm.NumeroTramite.Trim());

                if (m_listaEtapaTramite.Count > 0)
                {
                    foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                    {
                        if (item.Estado == "I")
                        {
                            etapaActual = item;
                            break;
                        }
                        else
                        {
                            etapaActual = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                        }
                    }


                    // Any state other than "I" is shown as FINALIZADO.
                    EtapaEstado.Text = etapaActual.NombreEtapa + " - " + (etapaActual.Estado == "I" ? "INICIADO" : "FINALIZADO");
                    // The buttons are opposites: a started stage can only be approved, and a
                    // finished stage lets the next one be registered.
                    cmdRegistrarEtapa.Enabled = etapaActual.Estado == "I" ? false : true;
                    cmdAprobarEtapa.Enabled = etapaActual.Estado == "I" ? true : false;
                    // The impression stage id comes from ParametroMaestro through Convert.ToInt32
                    // on each use. A started impression stage calls
                    // ActivarDesactivaApruebaImpresion(false).
                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        if (etapaActual.Estado == "I")
                        {
                            ActivarDesactivaApruebaImpresion(false);
                        }
                    }
                    // Exactly one button is enabled at this point, so focus goes to that one.
                    if (!cmdRegistrarEtapa.Enabled) {
                        cmdAprobarEtapa.Focus();
                    }
                    else
                    {
                        if (!cmdAprobarEtapa.Enabled)
                        {
                            cmdRegistrarEtapa.Focus();
                        } 
                    }


                    // Receives the procedure, its type and the current stage id; a null answer
                    // switches the buttons to approve-only.
                    EtapaTipoTramite validarNextEtapa = validarSiguienteEtapa(m_tramiteInm, m_tramiteInm.IdTipoTramite, etapaActual.IdEtapa);

                    if (validarNextEtapa == null)
                    {
                        // Each conditional gives the same value on both sides, so registering is
                        // disabled and approving is enabled whatever etapaActual.Estado holds.
                        cmdRegistrarEtapa.Enabled = etapaActual.Estado == "I" ? false : false;
                        cmdAprobarEtapa.Enabled = etapaActual.Estado == "I" ? true : true;

                        // With registering disabled, this first branch always runs and focus goes
                        // to the approve button.
                        if (!cmdRegistrarEtapa.Enabled)
                        {
                            cmdAprobarEtapa.Focus();
                        }
                        else
                        {
                            if (cmdAprobarEtapa.Enabled)
                            {
                                cmdRegistrarEtapa.Focus();
                            }
                        }
                    }

                    // The archiving radio button is always unchecked on load; only its Enabled
                    // state is decided below.
                    rdbHabilitarArchivado.Checked = false;

                    bool mandaarchivarcopiarchivero = false;

                    if (m_listaEtapaTramite != null)
                    {
                        // True when any active stage with the impression id is in state "F". This
                        // decides which of the two rule sets below applies.
                        mandaarchivarcopiarchivero = m_listaEtapaTramite.Exists(
                        x => x.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) &&
                x.Estado == "F"
                && x.Activo );
                    }



                    // Both rule sets apply only while EstadoActual is "P". In any other state
                    // rdbHabilitarArchivado.Enabled is left at the value it had before this call.
                    if (m_tramiteInm.EstadoActual == "P" && !mandaarchivarcopiarchivero)
                    {
                        // With no finished impression stage, only types 92 and 93 can enable
                        // archiving; every other type disables it.
                        switch (m_tramiteInm.IdTipoTramite)
                        {
                            case 92: //CPTP - 1ra vez
                                bool eshabilitado_PTP = false;
                                EtapaTramiteInm etapaActual_PTP = null;
                                // Recomputes the current stage with the same first-"I"-else-last
                                // rule used above, so it matches etapaActual.
                                if (m_listaEtapaTramite != null)
                                {
                                    foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                                    {
                                        if (item.Estado == "I")
                                        {
                                            etapaActual_PTP = item;
                                            break;
                                        }
                                        else
                                            etapaActual_PTP = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                    }

                                    CarnetPTP my_carnet_PTP = null;
                                    // PTP carnet linked to this procedure number, annulled ones
                                    // included; null when none exists.
                                    my_carnet_PTP = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                    // Each check compares the one current stage with a different
                                    // parameter id, so when those ids differ at most one check
                                    // matches. A stage matching none leaves the flag false.
                                    // Conformity started gives false, and conformity finished
                                    // gives true.
                                    if (etapaActual_PTP.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && etapaActual_PTP.Estado == "I" && etapaActual_PTP.Activo == true)
                                    {
                                        eshabilitado_PTP = false;
                                    }

                                    if (etapaActual_PTP.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && etapaActual_PTP.Estado == "F" && etapaActual_PTP.Activo == true)
                                    {
                                        eshabilitado_PTP = true;
                                    }

                                    // Impression started: no carnet gives false, and any carnet
                                    // gives true, because both inner branches set true.
                                    if (etapaActual_PTP.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual_PTP.Estado == "I" && etapaActual_PTP.Activo == true)
                                    {
                                        if (my_carnet_PTP == null) { eshabilitado_PTP = false; }
                                        if (my_carnet_PTP != null)
                                        {
                                            if (my_carnet_PTP.Anulado || my_carnet_PTP.Impreso || my_carnet_PTP.Entregado)
                                            {
                                                eshabilitado_PTP = true;
                                            }
                                            else
                                            {
                                                eshabilitado_PTP = true;
                                            }
                                        }
                                    }


                                    // Delivery stage started or finished follows the same carnet
                                    // rule as the impression stage.
                                    if (etapaActual_PTP.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && (etapaActual_PTP.Estado == "I" || etapaActual_PTP.Estado == "F") && etapaActual_PTP.Activo == true)
                                    {
                                        if (my_carnet_PTP == null) { eshabilitado_PTP = false; }
                                        if (my_carnet_PTP != null)
                                        {
                                            if (my_carnet_PTP.Anulado || my_carnet_PTP.Impreso || my_carnet_PTP.Entregado)
                                            {
                                                eshabilitado_PTP = true;
                                            }
                                            else
                                            {
                                                eshabilitado_PTP = true;
                                            }
                                        }
                                    }


                                    // An active archive stage, whether started or finished,
                                    // disables archiving for this type.
                                    if (etapaActual_PTP.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]))
                                    {
                                        if (etapaActual_PTP.Estado == "I" || etapaActual_PTP.Estado == "F")
                                        {
                                            if (etapaActual_PTP.Activo == true)
                                            {
                                                eshabilitado_PTP = false;
                                            }
                                        }
                                    }
                                }
                                // Example: the current stage is delivery, in state "F", active,
                                // with a carnet on file, so the radio button is enabled.
                                rdbHabilitarArchivado.Enabled = eshabilitado_PTP;
                                break;

                            // Same sequence as type 92, with one difference: a started impression
                            // stage enables archiving even when there is no carnet.
                            case 93:
                                bool eshabilitado_PTP_R = false;
                                EtapaTramiteInm etapaActual_PTP_R = null;
                                if (m_listaEtapaTramite != null)
                                {
                                    foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                                    {
                                        if (item.Estado == "I")
                                        {
                                            etapaActual_PTP_R = item;
                                            break;
                                        }
                                        else etapaActual_PTP_R = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                    }

                                    CarnetPTP my_carnet_PTP_R = null;
                                    my_carnet_PTP_R = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                    if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && etapaActual_PTP_R.Estado == "I" && etapaActual_PTP_R.Activo == true)
                                    {
                                        eshabilitado_PTP_R = false;
                                    }

                                    if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && etapaActual_PTP_R.Estado == "F" && etapaActual_PTP_R.Activo == true)
                                    {
                                        eshabilitado_PTP_R = true;
                                    }

                                    if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual_PTP_R.Estado == "I" && etapaActual_PTP_R.Activo == true)
                                    {
                                        // Unlike type 92, a missing carnet here gives true.
                                        if (my_carnet_PTP_R == null) { eshabilitado_PTP_R = true; }
                                        else if (my_carnet_PTP_R != null)
                                        {
                                            if (my_carnet_PTP_R.Anulado || my_carnet_PTP_R.Impreso || my_carnet_PTP_R.Entregado)
                                            {
                                                eshabilitado_PTP_R = true;
                                            }
                                            else
                                            {
                                                eshabilitado_PTP_R = true;
                                            }
                                        }
                                    }

                                    if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && (etapaActual_PTP_R.Estado == "I" || etapaActual_PTP_R.Estado == "F") && etapaActual_PTP_R.Activo == true)
                                    {
                                        // For the delivery stage a missing carnet still gives
                                        // false, as in type 92.
                                        if (my_carnet_PTP_R == null) { eshabilitado_PTP_R = false; }
                                        else if (my_carnet_PTP_R != null)
                                        {
                                            if (my_carnet_PTP_R.Anulado || my_carnet_PTP_R.Impreso || my_carnet_PTP_R.Entregado)
                                            {
                                                eshabilitado_PTP_R = true;
                                            }
                                            else
                                            {
                                                eshabilitado_PTP_R = true;
                                            }
                                        }
                                    }


                                    if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]))
                                    {
                                        if (etapaActual_PTP_R.Estado == "I" || etapaActual_PTP_R.Estado == "F")
                                        {
                                            if (etapaActual_PTP_R.Activo == true)
                                            {
                                                eshabilitado_PTP_R = false;
                                            }
                                        }
                                    }
                                }
                                rdbHabilitarArchivado.Enabled = eshabilitado_PTP_R;
                                break;

                            // Any other type is disabled while impression has not been finished.
                            default:
                                rdbHabilitarArchivado.Enabled = false;
                                break;
                        }

                    }
                    else
                    {
                        // Reached when EstadoActual is not "P" or when impression has been
                        // finished; only the second case, with "P", changes the radio button.
                        if (m_tramiteInm.EstadoActual == "P")
                        {
                            if (mandaarchivarcopiarchivero)
                            {
                                // After a finished impression, types 93, 92 and 95 are handled;
                                // any other type leaves Enabled as it was.
                                switch (m_tramiteInm.IdTipoTramite)
                                {
                                    case 93:
                                        EtapaTramiteInm etapaActual_PTP_R = null;
                                        foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                                        {
                                            if (item.Estado == "I")
                                            {
                                                etapaActual_PTP_R = item;
                                                break;
                                            }
                                            else etapaActual_PTP_R = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                        }

                                        // Impression finished, or delivery started or finished,
                                        // sets true. Unless the archive check below returns first,
                                        // the carnet check further down overwrites this value.
                                        if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual_PTP_R.Estado == "F" && etapaActual_PTP_R.Activo == true)
                                        {
                                            rdbHabilitarArchivado.Enabled = true;
                                        }

                                        if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && (etapaActual_PTP_R.Estado == "I" || etapaActual_PTP_R.Estado == "F") && etapaActual_PTP_R.Activo == true)
                                        {
                                            rdbHabilitarArchivado.Enabled = true;
                                        }

                                        // An active archive stage disables archiving and returns
                                        // from CargarEtapas at once, skipping the carnet read.
                                        if (etapaActual_PTP_R.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]))
                                        {
                                            if (etapaActual_PTP_R.Estado == "I" || etapaActual_PTP_R.Estado == "F")
                                            {
                                                if (etapaActual_PTP_R.Activo == true)
                                                {
                                                    rdbHabilitarArchivado.Enabled = false;
                                                    return;
                                                }
                                            }
                                        }
                                        // Carnet for this procedure number, annulled ones
                                        // included.
                                        CarnetPTP my_carnet_PTP_R = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);

                                        if (my_carnet_PTP_R != null)
                                        {
                                            if (my_carnet_PTP_R.Anulado || my_carnet_PTP_R.Impreso || my_carnet_PTP_R.Entregado)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                            else
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                            // With a carnet, the final value is whatever
                                            // ConsultaVisualizacionArchivado returns for its
                                            // FechaVenc; the two assignments just before it are
                                            // overwritten.
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(my_carnet_PTP_R.FechaVenc);
                                            break;
                                        }
                                        else
                                        {
                                            // No carnet for this procedure: archiving disabled.
                                            rdbHabilitarArchivado.Enabled = false;
                                        }
                                        break;

                                    // Type 92 follows exactly the same steps as type 93 above:
                                    // stage checks, early return on an active archive stage, then
                                    // a carnet expiry check.
                                    case 92:
                                        EtapaTramiteInm etapaActual_PTP_ = null;
                                        foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                                        {
                                            if (item.Estado == "I")
                                            {
                                                etapaActual_PTP_ = item;
                                                break;
                                            }
                                            else etapaActual_PTP_ = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                        }

                                        if (etapaActual_PTP_.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual_PTP_.Estado == "F" && etapaActual_PTP_.Activo ==true)
                                        {
                                            rdbHabilitarArchivado.Enabled = true;
                                        }

                                        if (etapaActual_PTP_.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && (etapaActual_PTP_.Estado == "I" || etapaActual_PTP_.Estado == "F") && etapaActual_PTP_.Activo==true)
                                        {
                                            rdbHabilitarArchivado.Enabled = true;
                                        }

                                        if (etapaActual_PTP_.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]))
                                        {
                                            if (etapaActual_PTP_.Estado == "I" || etapaActual_PTP_.Estado == "F")
                                            {
                                                if (etapaActual_PTP_.Activo == true)
                                                {
                                                    rdbHabilitarArchivado.Enabled = false;
                                                    return;
                                                }
                                            }
                                        }

                                        CarnetPTP my_carnet_PTP_ = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);
                                        if (my_carnet_PTP_ != null)
                                        {

                                            if (my_carnet_PTP_.Anulado || my_carnet_PTP_.Impreso || my_carnet_PTP_.Entregado)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                            else
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(my_carnet_PTP_.FechaVenc);
                                            break;
                                        }
                                        else
                                        {
                                            rdbHabilitarArchivado.Enabled = false;
                                        }
                                        break;

                                    // Type 95 first checks whether a carnet exists for this
                                    // procedure number, and only looks at stages when none does.
                                    case 95:

                                        CarnetPTP my_carnet_PTP = Globales.ServicioRemoto.CarnetPTPLeerConAnuladosPorNumeroTramite(m_tramiteInm.NumeroTramite);
                                        if (my_carnet_PTP != null)
                                        {

                                            // Every carnet of the person, annulled ones included,
                                            // is scanned. The first one that is neither delivered,
                                            // annulled nor printed sets false and stops the scan.
                                            List<CarnetPTP> my_lista_carnet_ptp = Globales.ServicioRemoto.CarnetPTPListarporPersoConAnulados(m_tramiteInm.IdPersona);

                                            if (my_lista_carnet_ptp.Count > 0)
                                            {
                                                foreach (CarnetPTP item in my_lista_carnet_ptp)
                                                {
                                                    if (item.Entregado || item.Anulado || item.Impreso)
                                                    {
                                                        rdbHabilitarArchivado.Enabled = true;
                                                    }
                                                    else
                                                    {
                                                        rdbHabilitarArchivado.Enabled = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            // With a carnet present, the expiry check replaces the
                                            // scan result, so the final value is
                                            // ConsultaVisualizacionArchivado for this carnet's
                                            // FechaVenc.
                                            rdbHabilitarArchivado.Enabled = ConsultaVisualizacionArchivado(my_carnet_PTP.FechaVenc);

                                        }
                                        else
                                        {
                                            // No carnet for this procedure: the stage rules of
                                            // types 92 and 93 apply to a freshly computed current
                                            // stage.
                                            EtapaTramiteInm etapaActual_PTP_U = null;
                                            foreach (EtapaTramiteInm item in m_listaEtapaTramite)
                                            {
                                                if (item.Estado == "I")
                                                {
                                                    etapaActual_PTP_U = item;
                                                    break;
                                                }
                                                else
                                                    etapaActual_PTP_U = m_listaEtapaTramite[m_listaEtapaTramite.Count - 1];
                                            }

                                            if (etapaActual_PTP_U.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual_PTP_U.Estado == "F" && etapaActual_PTP_U.Activo == true)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }

                                            if (etapaActual_PTP_U.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]) && (etapaActual_PTP_U.Estado == "I" || etapaActual_PTP_U.Estado == "F")  && etapaActual_PTP_U.Activo==true)
                                            {
                                                rdbHabilitarArchivado.Enabled = true;
                                            }

                                            if (etapaActual_PTP_U.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ARCHIVADO_DINM"]))
                                            {
                                                if (etapaActual_PTP_U.Estado == "I" || etapaActual_PTP_U.Estado == "F")
                                                {
                                                    if (etapaActual_PTP_U.Activo == true)
                                                    {
                                                        // Active archive stage: disable archiving and leave
                                                        // CargarEtapas.
                                                        rdbHabilitarArchivado.Enabled = false;
                                                        return;
                                                    }
                                                }
                                            }


                                            // Reads the Enabled value set by the stage checks
                                            // above; if none of them matched, this is the value
                                            // left from before this call.
                                            if (rdbHabilitarArchivado.Enabled == true)
                                            {
                                                // Archiving stays enabled only if all of the
                                                // person's carnets are delivered, annulled or
                                                // printed.
                                                List<CarnetPTP> my_lista_carnet_ptp = Globales.ServicioRemoto.CarnetPTPListarporPersoConAnulados(m_tramiteInm.IdPersona);
                                                if (my_lista_carnet_ptp.Count > 0)
                                                {
                                                    foreach (CarnetPTP item in my_lista_carnet_ptp)
                                                    {
                                                        if (item.Entregado || item.Anulado || item.Impreso)
                                                        {
                                                            rdbHabilitarArchivado.Enabled = true;
                                                        }
                                                        else
                                                        {
                                                            rdbHabilitarArchivado.Enabled = false;
                                                            break;
                                                        }
                                                    }
                                                    // Leaves the switch with the scan result; a person
                                                    // with no carnets falls through to false instead.
                                                    break;
                                                }
                                                rdbHabilitarArchivado.Enabled = false;
                                            }
                                            else rdbHabilitarArchivado.Enabled = false;
                                        }
                                        break;

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any remote call or parameter conversion end up here. Controls
                // already changed before the failure keep their new state.
                SimException.LanzarError(ex);

            }
        }

        /// <summary>
        /// Returns true when the person's migratory quality is among those listed by
        /// CalidadMigratoriaListarCondicionMig. The person is read through the class member
        /// m_tramiteInm. An empty list gives false.
        /// </summary>
        private bool CalMigLost()
        {
            Persona persona = Globales.ServicioRemoto.PersonaLeer(m_tramiteInm.IdPersona);
            List<CalidadMigratoria> listacalidadesMig = new List<CalidadMigratoria>(Globales.ServicioRemoto.CalidadMigratoriaListarCondicionMig());


            foreach (CalidadMigratoria my_listacalidadMig in listacalidadesMig)
            {
                // The person's IdCalidad is looked up in Globales.CalidadMigratoriaMaestro, and
                // that entry's IdCalidad is compared with each listed item; the first match
                // returns true.
                if (my_listacalidadMig.IdCalidad == Globales.CalidadMigratoriaMaestro[persona.IdCalidad].IdCalidad)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when the person holds at least one carnet from CarnetExtranjeriaListarPorPersona
        /// that is not annulled. An empty list, or a list with only annulled carnets, gives false.
        /// </summary>
        private bool PoseeCE()
        {
            bool PoseeCE = false;
            List<CarnetExtranjeria> listacarnetextranjeria = new List<CarnetExtranjeria>();
            listacarnetextranjeria = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(m_tramiteInm.IdPersona);

            if (listacarnetextranjeria.Count > 0)
            {
                foreach (CarnetExtranjeria item in listacarnetextranjeria)
                {
                    if (item.Anulado == false)
                    {
                        PoseeCE = true;
                        break;
                    }

                }

            }
            else PoseeCE = false;
            return PoseeCE;
        }

        /// <summary>
        /// Adds up the days the person spent abroad in the year before the server's current date.
        /// Returns true, after a warning, when the total exceeds 183. It returns false early, with
        /// no message, when there are no movements or when CalMigLost, PoseeCE or
        /// ValidaMovMigIngreso returns false. An entry or exit out of turn shows mensajeMovMigra
        /// and stops the scan; the result then depends on the days counted up to that point.
        /// </summary>
        private bool ValidaPerdidaCM()
        {
            bool blnEstaPerdida = false, blnEntrada = false, blnSalida = false;
            int intEstuvoAusente = 0;
            string mensajeMovMigra = "La persona no registra correctamente su Mov. Migratorio. Verifique";

            // Server date, not the local clock, anchors the one-year window.
            DateTime dtFechaActual = Globales.ServicioRemoto.FechaActual();

            //Fecha actual menos un año
            DateTime FechaDesde = dtFechaActual.AddYears(-1);

            // The window starts at midnight one year back. Movements on or after dtPeriodo count
            // in full, and the first older movement closes the scan.
            DateTime dtPeriodo = FechaDesde.Date;

            DateTime? dtDiaEntrada = null;
            DateTime? dtDiaSalida = null;

            int intDiferencia = 0;
            int intTotaldias = 0;

            List<MovMigra> listaMovimientoMigratorios = new List<MovMigra>();
            listaMovimientoMigratorios = Globales.ServicioRemoto.MovMigraListarPorPersona(m_tramiteInm.IdPersona);

            // No movements: no loss, and none of the later gates or server calls runs.
            if (listaMovimientoMigratorios.Count == 0) { return blnEstaPerdida = false; }

            // A second server date whose day part marks the end of an absence that has no later
            // entry.
            DateTime dtHoy = Globales.ServicioRemoto.FechaActual();
            DateTime dtDiadeHoy = dtHoy.Date;
            // Called before the gates; nothing it returns is used here.
            FechaInicioResidente();

            // The gates run in this order, and the first one that fails ends the method with
            // false.
            if (!CalMigLost()) { return blnEstaPerdida = false; }

            if (PoseeCE() == false) { return blnEstaPerdida = false; }

            if (ValidaMovMigIngreso(listaMovimientoMigratorios) == false) { return blnEstaPerdida = false; }

            //VALIDACION Y CALCULO DE LOS DIAS => 183

            if (listaMovimientoMigratorios[0].Tipo == "E")
            {
                // The first element is an entry, so the scan expects entry, exit, entry and so on.
                // The day counts treat the first element as the latest movement. Example, with the
                // window starting on day 0: E day 300, S day 200, E day 150, S day 100 give 100 +
                // 50 = 150 days, which is not a loss.
                blnEntrada = true;
                blnSalida = false;

                foreach (MovMigra movimiento in listaMovimientoMigratorios)
                {
                    // Movement inside the one-year window.
                    if (movimiento.FechaControl.Date >= dtPeriodo)
                    {
                        if (movimiento.Tipo == "E")
                        {
                            // An entry where an exit was expected breaks the alternation: warn and
                            // stop.
                            if (!blnEntrada)
                            {
                                dtDiaEntrada = null;
                                MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                blnEstaPerdida = false;
                                break;
                            }
                            dtDiaEntrada = movimiento.FechaControl;
                            blnEntrada = false;
                            blnSalida = true;
                        }
                        else if (movimiento.Tipo == "S")
                        {
                            if (!blnSalida)
                            {
                                dtDiaSalida = null;
                                MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                blnEstaPerdida = false;
                                break;
                            }
                            dtDiaSalida = movimiento.FechaControl;
                            blnEntrada = true;
                            blnSalida = false;
                            // DateDiff with DateInterval.Day counts from its first date to its
                            // second, so this absence is the entry date minus this exit date.
                            intDiferencia = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(dtDiaSalida).Date, Convert.ToDateTime(dtDiaEntrada).Date));
                        }
                    }
                    else
                    {
                        // Movement older than the window. An older exit means the absence started
                        // before the window, so only the days from dtPeriodo to the last entry are
                        // added. Example: E day 30, then S day -20, adds 30 days and stops.
                        if (movimiento.Tipo == "S")
                        {
                            if (!blnSalida)
                            {
                                dtDiaSalida = null;
                                intEstuvoAusente = 0;
                                MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                blnEstaPerdida = false;
                                break;
                            }
                            intDiferencia = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(dtPeriodo).Date, Convert.ToDateTime(dtDiaEntrada).Date));
                            intTotaldias = intTotaldias + intDiferencia;
                            break;
                        }

                        // An older entry where an entry was expected ends the scan with nothing
                        // more to add; otherwise the older movement is reported as out of order.
                        if (blnEntrada) { break; }

                        dtDiaEntrada = null;
                        MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        blnEstaPerdida = false;
                        break;
                    }

                    // Each in-window exit adds its absence to the running total, and the scan
                    // stops early once the total passes 183.
                    if (movimiento.Tipo == "S")
                    {
                        intTotaldias = intTotaldias + intDiferencia;
                        if (intTotaldias > 183) { break; }
                    }
                }
            }
            else if (listaMovimientoMigratorios[0].Tipo == "S")
            {
                // The first element is an exit, so the most recent absence has no matching entry
                // and is counted up to today.
                blnEntrada = false;
                blnSalida = true;

                foreach (MovMigra movimiento in listaMovimientoMigratorios)
                {
                    if (movimiento.FechaControl.Date >= dtPeriodo)
                    {
                        if (movimiento.Tipo == "E")
                        {
                            if (!blnEntrada)
                            {
                                dtDiaEntrada = null;
                                MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                blnEstaPerdida = false;
                                break;
                            }
                            dtDiaEntrada = movimiento.FechaControl;
                            blnEntrada = false;
                            blnSalida = true;
                        }
                        else if (movimiento.Tipo == "S")
                        {
                            if (!blnSalida)
                            {
                                dtDiaSalida = null;
                                intEstuvoAusente = 0;
                                MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                blnEstaPerdida = false;
                                break;
                            }
                            dtDiaSalida = movimiento.FechaControl;
                            // intEstuvoAusente counts exits: the first is measured up to
                            // dtDiadeHoy, and later ones up to the entry read just before them.
                            // Example, today being day 365: S day 320 adds 45, E day 250 follows,
                            // then S day 100 adds 150, for a total of 195 > 183, so the scan stops
                            // and the result is true.
                            intEstuvoAusente++;
                            if (intEstuvoAusente == 1)
                            {
                                intDiferencia = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(dtDiaSalida).Date, Convert.ToDateTime(dtDiadeHoy).Date));
                            }
                            blnEntrada = true;
                            blnSalida = false;
                            if (intEstuvoAusente > 1)
                            {
                                intDiferencia = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(dtDiaSalida).Date, Convert.ToDateTime(dtDiaEntrada).Date));
                            }
                        }
                    }
                    else
                    {
                        if (movimiento.Tipo == "S")
                        {
                            if (!blnSalida)
                            {
                                dtDiaSalida = null;
                                intEstuvoAusente = 0;
                                MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                blnEstaPerdida = false;
                                break;
                            }
                            // Older exit: measure from dtPeriodo to the last entry, or up to today
                            // when no entry has been read, which counts the whole window.
                            if (dtDiaEntrada.HasValue)
                            {
                                intDiferencia = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(dtPeriodo).Date, Convert.ToDateTime(dtDiaEntrada).Date));
                            }
                            else
                            {
                                intDiferencia = Convert.ToInt32(DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(dtPeriodo).Date, Convert.ToDateTime(dtDiadeHoy).Date));
                            }
                            intTotaldias = intTotaldias + intDiferencia;
                            break;
                        }

                        // Same handling as the other branch: an older entry where an entry was
                        // expected ends quietly, otherwise a warning is shown.
                        if (blnEntrada) { break; }

                        dtDiaEntrada = null;
                        MessageBox.Show(mensajeMovMigra, "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        blnEstaPerdida = false;
                        break;
                    }

                    if (movimiento.Tipo == "S")
                    {
                        // Adds the in-window absence just measured and stops once the total passes
                        // 183.
                        intTotaldias = intTotaldias + intDiferencia;
                        if (intTotaldias > 183) { break; }
                    }
                }
            }

            // The out-of-order paths set blnEstaPerdida to false, but this check decides the
            // result from whatever total was reached. Exactly 183 days is not a loss, and a first
            // movement that is neither "E" nor "S" leaves the total at 0.
            if (intTotaldias <= 183)
            {
                blnEstaPerdida = false;
            }
            else
            {
                blnEstaPerdida = true;
                // The warning includes the total day count before true is returned.
                MessageBox.Show("La persona estuvo fuera más de 183 días en el transcurso de los últimos 12 meses,\r\n" + intTotaldias.ToString() + " días en total, VERIFIQUE la POSIBLE PÉRDIDA DE RESIDENCIA,\r\ncon las Calidades Migratorias e Inicio de Residencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return blnEstaPerdida;
        }
        #endregion
    }
}
