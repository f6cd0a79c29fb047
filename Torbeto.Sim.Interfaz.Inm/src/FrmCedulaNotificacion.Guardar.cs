/*
 * Approves an immigration case from the notification-certificate form and, for permanent-residence
 * extensions, records the granted stay. cmdGuardar_Click reads the case and refuses blocked
 * beneficiaries for three case types. It then splits into two paths. Ordinary cases pass state,
 * pre-evaluation, justification, office and document checks before Grabar; after that, the
 * change-of-status record, extension, payment exemption, stages and reviewer are closed out and
 * the certificate is printed. Work permits instead go through the permit, the official document
 * and the conformity stage. GrabarProrrogaPerma is called from the first path for PRO_PERM cases
 * and must return true before the case is culminated.
 */
using System;
using System.Windows.Forms;
using Entidad = Torbeto.Sim.Entidad;
using Comun = Torbeto.Sim.Interfaz.Comun;
using ErrorBO = Torbeto.Sim.Interfaz.Comun.SimException;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Descripción breve de FrmCedulaNotificacion.
    /// </summary>
    public partial class FrmCedulaNotificacion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the save click. Each refusal shows a message box and returns. In the ordinary
        /// path every check comes before the confirmation dialog and Grabar, while the few returns
        /// after Grabar leave the remote calls already made in place.
        /// </summary>
        private void cmdGuardar_Click(object sender, System.EventArgs e)
        {

            #region ETAPAS_INM.
            Entidad.TramiteInm _Tramite = new Entidad.TramiteInm();
            // The case is read again from the service by sNumTram on every click, so the checks
            // below see the values stored at click time.
            _Tramite = Comun.Globales.ServicioRemoto.TramiteInmLeer(sNumTram, false);
            //Si el tipo de tramite es 58, 57 o 56 se revisan los antecedentes del beneficiario
            if (_Tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG || _Tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES || _Tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM)
            {
                // For these three types the beneficiary's background record is fetched by
                // IdPersona. A null result means no person matched, and the handler stops.
                var _Persona = Comun.Globales.ServicioRemoto.PersonaLeerAnteceLeer(_Tramite.IdPersona);

                if (_Persona == null)
                {
                    MessageBox.Show("No es posible continuar. El identificador es inválido", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The comparison is exact and case-sensitive, so only the literal "BLOQUEADO"
                // blocks. A null status would make Equals throw a NullReferenceException.
                if (_Persona.sEstadoAntecendente.Equals("BLOQUEADO"))
                {
                    // The blocking message is shown in a modal FrmMensaje built from the person
                    // record, and the handler returns once it is closed.
                    Comun.FrmMensaje sms = new Comun.FrmMensaje(_Persona);
                    sms.sMensaje = "El beneficiario se encuentra bloqueado con algun tipo de \n" + "Antecedentes, motivo por cual no es posible continuar.";
                    sms.ShowDialog();
                    return;
                }
            }
            //EVALÚA PRIMERO SI NO ES UN PERMISO DE TRABAJO, PUES EN ESE CASO
            //NUEVO PROCEDIMIENTOS Y SOLO INGRESA CUANDO NO SEA UN PERMISO DE TRABAJO
            if (_Tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TRAB)
            {
                // These seven state codes count as a finished case. Any other code, including an
                // empty one, lets approval go on.
                if (_Tramite.EstadoActual == "A" || _Tramite.EstadoActual == "R" || _Tramite.EstadoActual == "D" || _Tramite.EstadoActual == "S" || _Tramite.EstadoActual == "E" || _Tramite.EstadoActual == "B" || _Tramite.EstadoActual == "N")
                {
                    MessageBox.Show("No se puede registrar como 'APROBADO' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //VALIDACION DE ANTECEDENTES
                string mensajerespuestaconsulta = cmdGuarPreEvaluacion("A");
                // The pre-evaluation is asked with "A" and answers with a string. Exactly "OK"
                // ends the handler here; any other text lets the approval checks continue.
                if (mensajerespuestaconsulta == "OK")
                {
                    return;
                }


                //LLAMAR A LA NUEVA FUNCION PARA QUE NO SIGA CON LO DEMÁS
                if (chekDesfav.Checked || (chekDesfav.Checked == false && ctlrequisitosAdjunto.Text != ""))
                {
                    MessageBox.Show("Para aprobar el Trámite 'NO' debe escribir la Justificación, BORRAR y quitar el Check", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The dependency configured on this workstation is read so it can be compared with
                // the dependency that owns the case.
                Torbeto.Sim.Entidad.Dependencia _dep = Comun.Globales.ServicioRemoto.DependenciaLeer(Comun.Globales.DependenciaConfigurada);
                // Cases owned by 90, 25, 101 or 102 and handled from office 25 need no comparison.
                // When the owner is not 25 itself, the operator needs the permission matching the
                // owner, and JZLima becomes 1; for example, a case of 101 opened at office 25
                // needs OTRAS_DEP_TRAM_INM_LIM_LO. Any other pairing with different dependencies
                // sets JZLima to 2.
                if ((_Tramite.IdDependencia.Trim() == "90" || _Tramite.IdDependencia.Trim() == "25" || _Tramite.IdDependencia.Trim() == "101" || _Tramite.IdDependencia.Trim() == "102") && _dep.IdDependencia.Trim() == "25")
                {
                    if (_Tramite.IdDependencia.Trim() != "25")
                    {
                        if (_Tramite.IdDependencia.Trim() == "90" && Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_MIR", false, true) == true)
                            JZLima = 1;
                        else if (_Tramite.IdDependencia.Trim() == "101" && Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LO", false, true) == true)
                            JZLima = 1;
                        else if (_Tramite.IdDependencia.Trim() == "102" && Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "OTRAS_DEP_TRAM_INM_LIM_LS", false, true) == true)
                            JZLima = 1;
                        else
                        {
                            MessageBox.Show("Confirme si tiene el permiso para resolver los trámites de la sede MIRAFLORES, LIMA-NORTE o LIMA-SUR", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                }
                else if (_Tramite.IdDependencia.Trim() != _dep.IdDependencia.Trim())
                    JZLima = 2;


                // When JZLima is 0 here, the two-letter prefix of the case number is checked.
                // Substring(0, 2) throws ArgumentOutOfRangeException if the number is shorter than
                // two characters.
                if (JZLima == 0)
                {
                    // Cases numbered LM, MR, LO or LS may only be saved from office 25. MR cases
                    // get a second message saying they finish in Lima.
                    if ((_Tramite.NumeroTramite.Substring(0, 2) == "LM") || (_Tramite.NumeroTramite.Substring(0, 2) == "MR") || (_Tramite.NumeroTramite.Substring(0, 2) == "LO") || (_Tramite.NumeroTramite.Substring(0, 2) == "LS"))// si el trámite es de Miraflores-lima,lima-norte,lima-sur,lima
                    {
                        if (_dep.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Grabar el N° de Cedula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (_Tramite.NumeroTramite.Substring(0, 2) == "MR")
                                MessageBox.Show("Los trámites creados en la sede MIRAFLORES,LIMA-NORTE,LIMA-SUR se culminan en la sede LIMA", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                    // Cases owned by a dependency other than 25, with a prefix other than MR, LO
                    // or LS, and registered on or after FcJZ, move to JZLima 2, so the ownership
                    // check below applies to them.
                    if (_Tramite.IdDependencia.Trim() != "25" && _Tramite.NumeroTramite.Substring(0, 2) != "MR" && _Tramite.NumeroTramite.Substring(0, 2) != "LO" && _Tramite.NumeroTramite.Substring(0, 2) != "LS" && _Tramite.FechaHora >= FcJZ)
                        JZLima = 2;
                }

                // With JZLima 1 the same prefix rule is applied again before the final ownership
                // check.
                if (JZLima == 1)
                {
                    if ((_Tramite.NumeroTramite.Substring(0, 2) == "LM") || (_Tramite.NumeroTramite.Substring(0, 2) == "MR") || (_Tramite.NumeroTramite.Substring(0, 2) == "LO") || (_Tramite.NumeroTramite.Substring(0, 2) == "LS"))// si el trámite es de Miraflores-lima,lima-norte,lima-sur,lima
                    {
                        if (_dep.IdDependencia.Trim() != "25")
                        {
                            MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Lima-Miraflores, Lima-Norte, Lima-Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                }


                // JZLima 2 blocks saving when the case and office dependencies differ, unless the
                // office is 27. Example: a case of 40 at office 30 is refused, while the same case
                // at office 27 passes.
                if ((JZLima == 2 && _Tramite.IdDependencia.Trim() != _dep.IdDependencia.Trim() && _dep.IdDependencia.Trim() != "27"))
                {
                    MessageBox.Show("Solamente se puede Guardar el N° de Cédula de Notificación en la Dependencia donde se realizó el trámite, salvo Miraflores, Lima Norte, Lima Sur", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The report number field is locked once all office checks have passed.
                ctlNroInforme.Enabled = false;


                // Visa request cases skip the reference-document check; every other type must pass
                // ValidarDocumentoRef.
                if (_Tramite.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)
                {
                    if (!ValidarDocumentoRef())
                        return;
                }

                // This first box only informs the user; the Yes/No question below is the actual
                // confirmation.
                MessageBox.Show("Va a crear el 'N° Cédula de Notificación', el envio al Buzón Web y 'Aprobar' el Trámite Nro. " + sNumTram + " ", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Answering No here leaves nothing stored.
                if (MessageBox.Show("Esta seguro de Generar el 'N° Cédula de Notificación', enviar al Buzón Web y 'Aprobar' el Trámite " + _Tramite.NumeroTramite + " ?", "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // Only a true result from Grabar lets the close-out steps run. On false the
                // handler ends with nothing else done.
                if (Grabar())
                {

                    // The years-of-residence controls are hidden once the save has gone through.
                    ckBAñoAntig.Visible = false;
                    lblAñoAntig.Visible = false;
                    txtAñoAntig.Visible = false;
                    #region EtapasInm

                    #endregion
                    #region CAMBIO_CALIDAD
                    // Printing is enabled and focused here, before the remote close-out calls that
                    // follow.
                    cmdImprimir.Enabled = true;
                    cmdImprimir.Focus();
                    #endregion
                    #region ACTUALIZAR_TRAM_INM
                    // The same seven state codes are checked again on the case object read at the
                    // start. A match stops the handler after Grabar has already run.
                    if (_Tramite.EstadoActual == "A" || _Tramite.EstadoActual == "R" || _Tramite.EstadoActual == "D" || _Tramite.EstadoActual == "S" || _Tramite.EstadoActual == "E" || _Tramite.EstadoActual == "B" || _Tramite.EstadoActual == "N")
                    {
                        MessageBox.Show("No se puede 'Aprobar' el trámite Nro. " + sNumTram + " porque ya fue culminado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The change-of-status record is read by the number in lblNumeroTramite. When
                    // none exists, the CCM update block is skipped and culmination still happens.
                    m_CCM2 = Comun.Globales.ServicioRemoto.CambioCalMigLeer(lblNumeroTramite.Text, false);
                    if (m_CCM2 != null)
                    {
                        // CCM takes the previous and requested status from the stored record,
                        // converted to int.
                        CCM.IdCalAnterior = Convert.ToInt32(m_CCM2.IdCalAnterior);
                        CCM.IdCalSolicitada = Convert.ToInt32(m_CCM2.IdCalSolicitada);
                        CCM.NumeroTramite = _Tramite.NumeroTramite;
                        Entidad.CalidadMigratoria _calidadMigratoria = new Torbeto.Sim.Entidad.CalidadMigratoria();
                        // The requested migratory status decides both the expiry date and the
                        // permanence values set below.
                        _calidadMigratoria = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(m_CCM2.IdCalSolicitada);
                        // The notification certificate for this case is looked up through the
                        // ID_DOC_CEDULA_NOTIF_SM master parameter. Its send date, without the time
                        // part, becomes the approval date.
                        Entidad.DocumentoOficial oficial = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(_Tramite.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_CEDULA_NOTIF_SM"].Trim());
                        CCM.FechaAprobacion = Convert.ToDateTime(oficial.FechaEnvio).Date;
                        string sFechaVctoVisa = "";
                        // RENTISTA, INMIGRANTE and PERMANENTE expire on the send date itself.
                        // Every other description takes its date from ObtenerFechaVencVisa for the
                        // stored permanence type, and an empty reply falls back to the send date.
                        if (_calidadMigratoria.Descripcion.Trim() != "RENTISTA" && _calidadMigratoria.Descripcion.Trim() != "INMIGRANTE" && _calidadMigratoria.Descripcion.Trim() != "PERMANENTE")
                        {
                            if (_calidadMigratoria.Descripcion.Trim() == "SUSPENDIDA" || _calidadMigratoria.Descripcion.Trim() == "CONSULAR" || _calidadMigratoria.Descripcion.Trim() == "DIPLOMATICO" || _calidadMigratoria.Descripcion.Trim() == "DIPLOMATICA" || _calidadMigratoria.Descripcion.Trim() == "OFICIAL" || _calidadMigratoria.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || _calidadMigratoria.Descripcion.Trim() == "HUMANITARIA" || _calidadMigratoria.Descripcion.Trim() == "INTERCAMBIO" || _calidadMigratoria.Descripcion.Trim() == "COOPERANTE")
                            {
                                sFechaVctoVisa = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                            }
                            else
                            {
                                sFechaVctoVisa = ObtenerFechaVencVisa(m_CCM2.TipoPermanencia);
                            }

                            // A non-empty reply goes through Convert.ToDateTime, so it must be a
                            // parseable date.
                            CCM.FechaVencimiento = sFechaVctoVisa != "" ? Convert.ToDateTime(sFechaVctoVisa) : Convert.ToDateTime(oficial.FechaEnvio).Date;
                        }
                        else
                        {
                            CCM.FechaVencimiento = Convert.ToDateTime(oficial.FechaEnvio).Date;
                        }
                        switch (_calidadMigratoria.Tipo)
                        {
                            case "T":
                                CCM.TipoPermanencia = "D";
                                CCM.Permanencia = Convert.ToInt32(m_CCM2.Permanencia);
                                break;

                            case "R":
                                if (_calidadMigratoria.Descripcion.Trim() == "SUSPENDIDA" || _calidadMigratoria.Descripcion.Trim() == "CONSULAR" || _calidadMigratoria.Descripcion.Trim() == "DIPLOMATICO" || _calidadMigratoria.Descripcion.Trim() == "DIPLOMATICA" || _calidadMigratoria.Descripcion.Trim() == "OFICIAL" || _calidadMigratoria.Descripcion.Trim() == "FAMILIAR DE OFICIAL" || _calidadMigratoria.Descripcion.Trim() == "HUMANITARIA" || _calidadMigratoria.Descripcion.Trim() == "INTERCAMBIO" || _calidadMigratoria.Descripcion.Trim() == "COOPERANTE")
                                {
                                    // For the listed special statuses, a yearly permanence ("A")
                                    // above 1 is refused, except for SUSPENDIDA; for example,
                                    // OFICIAL with "A" and 2 is refused while 1 passes. This
                                    // return comes after Grabar and before CambioCalMigModificar,
                                    // so the earlier saves stand.
                                    if (m_CCM2.TipoPermanencia == "A" && Convert.ToInt32(m_CCM2.Permanencia) > 1 && _calidadMigratoria.Descripcion.Trim() != "SUSPENDIDA")
                                    {
                                        MessageBox.Show("NO puede ser mayor a 2 Años.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    // Special statuses keep the stored permanence type; all other
                                    // R statuses are set to yearly.
                                    CCM.TipoPermanencia = m_CCM2.TipoPermanencia;
                                }
                                else
                                {
                                    CCM.TipoPermanencia = "A";
                                }
                                // RENTISTA and PERMANENTE store length 0; other R statuses keep
                                // the stored length.
                                if (_calidadMigratoria.Descripcion.Trim() == "RENTISTA" || _calidadMigratoria.Descripcion.Trim() == "PERMANENTE")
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

                        // The agreement and residence flags are copied unchanged before the record
                        // is written back with CambioCalMigModificar.
                        CCM.AcuerdoMercoSur = m_CCM2.AcuerdoMercoSur;
                        CCM.ConvenioArgentina = m_CCM2.ConvenioArgentina;
                        CCM.RegularResidencia = m_CCM2.RegularResidencia;
                        CCM.FamResPeru = m_CCM2.FamResPeru;
                        CCM.ConvAcueVencIndef = m_CCM2.ConvAcueVencIndef;
                        Comun.Globales.ServicioRemoto.CambioCalMigModificar(CCM);
                    }

                    // VERIFICACION SI EL TRAMITE ES PRORROGA
                    if (_Tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                    {
                        // Residence extensions are saved with GrabarProrroga and permanent
                        // extensions with GrabarProrrogaPerma. A false result returns before the
                        // case is culminated. Any other type is culminated as a change of status.
                        if (GrabarProrroga())
                        {
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(_Tramite.NumeroTramite, "A");
                        }
                        else
                            return;
                    }
                    else if (_Tramite.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_PERM)
                    {
                        if (GrabarProrrogaPerma())
                        {
                            Comun.Globales.ServicioRemoto.TramiteInmCulminarProrrogaResidencia(_Tramite.NumeroTramite, "A");
                        }
                        else
                            return;
                    }
                    else
                        Comun.Globales.ServicioRemoto.TramiteInmCulminarCCM(_Tramite.NumeroTramite, "A");

                    #region EXONERACION DE PAGO
                    // A new exemption object is built on each approval, keyed by the internal
                    // number in ctlNroInterno, and marked approved with a fixed comment.
                    objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                    //datos que se van a modificar el estado a aprobado
                    objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                    objExoDerPagoTramiteRecuperado.sEstado = "A";
                    objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ APROBADO EL TRÁMITE ES FAVORABLE ";
                    Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
                    #endregion EXONERACION DE PAGO

                    // The stages are reloaded, then the stage held in m_etapaActual is finalized,
                    // and then the final result of the case is loaded.
                    CargarEtapas();
                    Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                    CargarResultadoFinalTramite();
                    #endregion
                    // After the stage close-out, the form is put into its finished state.
                    ColocarComoFinEnabled();

                    string reserv = "";
                    // Office 27 reports the reviewer close under
                    // DependenciasInm.OFI_PRIN_MIGRACIONES. Any other office sends its configured
                    // code as it is, untrimmed.
                    if (Comun.Globales.DependenciaConfigurada.Trim() == "27")
                        reserv = DependenciasInm.OFI_PRIN_MIGRACIONES;
                    else
                        reserv = Comun.Globales.DependenciaConfigurada;

                    Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(_Tramite.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, reserv, "", "");
                    // Printing runs by calling the print handler directly with the same sender and
                    // event arguments.
                    cmdImprimir_Click(sender, e);
                    #endregion ETAPAS_INM
                }
            }
            else
            {
                //SOLO VALIDACION DE TRAMITE DE PERMISO DE TRABAJO
                //INICIO PROCEDIMIENTO NUEVO

                //PROCESA TODO EL TRAMITE DE PERMISO DE TRABAJO (60)
                //INICIO PROCEDIMIENTO NUEVO
                bool tramiteFinalizado = false;
                // Any exception in the work permit steps is passed to ErrorBO.LanzarError and the
                // handler returns, so the closing steps after the try block do not run.
                try
                {
                    // Stages are loaded before m_etapaActual is tested below, and the
                    // foreign-national restriction check runs next.
                    CargarEtapas();
                    validarExtranjeroRestriccion();

                    // The work permit must already be registered for this case; without it,
                    // nothing further is saved.
                    m_permiso = Comun.Globales.ServicioRemoto.PermisoLeer(_Tramite.NumeroTramite, true);
                    if (m_permiso == null)
                    {
                        MessageBox.Show("Es necesario Registrar el Permiso de Trabajo", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // RegistrarDocumentoOficial must succeed before anything else; when it returns
                    // false, the handler stops.
                    if (RegistrarDocumentoOficial())
                    {
                        // With no person loaded in m_Persona, the passport and stage checks are
                        // skipped, yet the closing steps after the try block still run.
                        if (m_Persona != null)
                        {
                            if (!ValidarPersonaPasaporte())
                                return;



                            // The case is finalized here only while the current stage is the UCI
                            // conformity stage from the master parameters and its state is "I". In
                            // any other stage the code falls through to the closing steps.
                            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && m_etapaActual.Estado == "I")
                            {

                                // The operator needs APROETACONFORM_UCI for this stage and then
                                // APRO_TRAM_PERTRAB for work permit approval; missing either one
                                // returns.
                                if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]) && Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROETACONFORM_UCI", true, true) == false)
                                    return;

                                if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APRO_TRAM_PERTRAB", true, true) == false)
                                    return;

                                DialogResult result = MessageBox.Show("¿ Desea Finalizar el trámite de Permiso de Trabajo ?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                // DialogResult.Yes converts to the text "Yes", so the user's
                                // choice is compared by name.
                                if (Convert.ToString(result) == "Yes")
                                {

                                    // The stage is finalized and the stages reloaded before its
                                    // observations are updated from the justification text box.
                                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                                    CargarEtapas();

                                    // The update entity carries only the stage id, guarantor,
                                    // representative and new observations. After the update, it
                                    // replaces m_etapaActual.
                                    var _etapaActualizar = new Torbeto.Sim.Entidad.EtapaTramiteInm();
                                    _etapaActualizar.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                                    _etapaActualizar.IdGarante = m_etapaActual.IdGarante;
                                    _etapaActualizar.Observaciones = ctlrequisitosAdjunto.Text;
                                    _etapaActualizar.IdRepresentante = m_etapaActual.IdRepresentante;
                                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EtapaTramiteInmModificar(_etapaActualizar, m_etapaActual);

                                    //Actuzalizar Member
                                    m_etapaActual = _etapaActualizar;
                                    // Closing the work permit case here is followed by printing.
                                    // The steps after the try block then skip finalizing and printing.
                                    Comun.Globales.ServicioRemoto.TramiteInmCulminarPermisoTrabajo(_Tramite.NumeroTramite, "A");
                                    // The payment exemption is marked approved the same way as in
                                    // the ordinary path.
                                    objExoDerPagoTramiteRecuperado = new ExoPagTramVulner();
                                    objExoDerPagoTramiteRecuperado.sNumeroTramite = ctlNroInterno.Text.ToString();
                                    objExoDerPagoTramiteRecuperado.sEstado = "A";
                                    objExoDerPagoTramiteRecuperado.sComentarioEstado = "EL ARCHIVO ESTÁ APROBADO EL TRÁMITE ES FAVORABLE ";
                                    Comun.Globales.ServicioRemoto.ExoPagTramVulnerModificarEstado(objExoDerPagoTramiteRecuperado);
                                    MessageBox.Show("Trámite Aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Controls are disabled and save is turned off so this form
                                    // cannot save the finished case again.
                                    HabilitarControles(false);
                                    cmdGuardar.Enabled = false;
                                    cmdImprimir.Enabled = true;
                                    cmdImprimir.Focus();
                                    cmdImprimir_Click(sender, e);
                                    // This flag tells the closing steps that finalizing and
                                    // printing already happened.
                                    tramiteFinalizado = true;
                                }
                                else if (Convert.ToString(result) == "No")
                                    return;
                            }
                            // Stages are reloaded whether or not the case was finalized above.
                            CargarEtapas();
                        }
                    }
                    else
                        return;
                }
                catch (Exception ex)
                {
                    ErrorBO.LanzarError(ex);
                    return;
                }
                // These steps run whenever the try block finishes without returning. That includes
                // when m_Persona is null, or when the stage is not the conformity stage.
                CargarEtapas();
                // This check skips a second finalization of the stage already closed inside the
                // try block.
                if (!tramiteFinalizado)
                    Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                CargarResultadoFinalTramite();
                ColocarComoFinEnabled();

                // Unlike the ordinary path, the configured dependency is passed as it is, with no
                // mapping for office 27.
                Comun.Globales.ServicioRemoto.ExpedienteRevisorCuliminar(_Tramite.NumeroTramite, Comun.Globales.UsuarioActual.IdOperador, Comun.Globales.DependenciaConfigurada, "", "");
                if (!tramiteFinalizado)
                    cmdImprimir_Click(sender, e);
            }
            //FIN PROCEDIMIENTO NUEVO
            //TERMINA TODO EL TRAMITE DE PERMISO DE TRABAJO (60)
            //FIN PROCEDIMIENTO NUEVO
        }




        /// <summary>
        /// Saves the extension for permanent-residence cases and returns true only once
        /// ProrrogaRegistrar or ProrrogaModificar has been called. It returns false without the
        /// APROBAR_ETAPA_REG_PRORRO permission, with no person, with unparseable days, or with days
        /// out of range, and cmdGuardar_Click then stops before culminating.
        /// </summary>
        private Boolean GrabarProrrogaPerma()
        {
            Boolean flgResultado = false;
            //Si tiene permiso
            if (Comun.Funciones.VerificaPermisoUsuario(Comun.Globales.UsuarioActual.IdOperador, "APROBAR_ETAPA_REG_PRORRO", true, true) == true)
            {
                //Obtenemos los datos del Tramite
                Entidad.TramiteInm objTramite = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.TramiteInmLeer(lblNumeroTramite.Text, false);

                //Buscamos a la persona con los datos de su carné
                Torbeto.Sim.Entidad.Persona objPersona = Comun.Globales.ServicioRemoto.PersonaLeer(objTramite.IdPersona);
                //Si la persona no existe
                if (objPersona == null)
                {
                    // No person matches the case's IdPersona, so nothing is saved and no message
                    // is shown here.
                    return false;
                }
                //Si el campo de días de otorgamiento está vacío o no es un número entero
                if (!int.TryParse(txtDiasOtorga.Text, out int dias))
                {
                    // Empty or non-integer text, such as "12a", is refused.
                    MessageBox.Show("Debe ingresar un número.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //La validación de los días solo aplica para Calidad Consular y Oficial
                if (objPersona.IdCalidad == 291 || objPersona.IdCalidad == 290)
                {
                    // Statuses 290 and 291 allow 1 to 90 days; any status id other than 290 to 293
                    // has no range limit. For example, 120 days passes for 292 but fails for 291.
                    if (dias < 1 || dias > 90)
                    {
                        MessageBox.Show("Los días de permanencia no puede ser superior a 90 días ni igual a 0 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }//Si la caldiad no es Consular u oficial, se colocará 183 Días máximo
                else if (objPersona.IdCalidad == 292 || objPersona.IdCalidad == 293)
                {
                    // The wider 183-day limit for 292 and 293 still refuses 0 or negative values.
                    if (dias < 1 || dias > 183)
                    {
                        MessageBox.Show("Los días de permanencia no puede ser superior a 183 días ni igual a 0 días", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                //Condición que pide un dato de tramite inmigración
                //Verifica que el tramite sea diferente de nula
                if (objTramite != null)
                {
                    //Pido la fecha del control Mask de la vista
                    DateTime fechaVcto = Convert.ToDateTime(ctlFechaProrroga.Text);

                    //Obtengo el objeto de tipo Entidad.Prorroga Enviando el número de trámite 
                    //Tambien un parámetro booleano que regresa true en caso de que el resultado sea null
                    m_prorroga = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ProrrogaLeer(objTramite.NumeroTramite, true);

                    //Y ahora trabajaremos con los datos de m_prorroga que fueron obtenidos del servicio
                    Entidad.Prorroga _prorroga = new Torbeto.Sim.Entidad.Prorroga();

                    //Llenamos todos los datos de en la variable _prorroga con los datos de la variable m_prorroga
                    if (m_prorroga == null)
                    {
                        // No stored extension exists, so a new one is built and registered. Its
                        // expiry comes from ctlFechaProrroga, and Convert.ToDateTime throws
                        // FormatException if the masked text is not a date, which cmdGuardar_Click
                        // does not catch.
                        _prorroga.FechaVencimiento = fechaVcto;
                        if (objPersona != null)
                        {
                            // A missing identity document type or number is stored as an empty
                            // string.
                            if (objPersona.IdDocIdentidad != null)
                            {
                                _prorroga.IdDocumento = objPersona.IdDocIdentidad;
                            }
                            else
                            {
                                _prorroga.IdDocumento = "";
                            }
                            if (objPersona.NumDocIdentidad != null)
                            {
                                _prorroga.NumeroDoc = objPersona.NumDocIdentidad;
                            }
                            else
                            {
                                _prorroga.NumeroDoc = "";
                            }
                        }
                        else
                        {
                            _prorroga.IdDocumento = "";
                            _prorroga.NumeroDoc = "";
                        }

                        _prorroga.NumeroTramite = objTramite.NumeroTramite;
                        _prorroga.Tipo = "P";
                        // The extension number is taken from lblnumpro, or 1 when the label is
                        // empty. A non-numeric label makes Convert.ToInt32 throw.
                        if (lblnumpro.Text != "")
                        {
                            _prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            _prorroga.Numero = 1;
                        }
                        // Days are converted again from the same text already checked by TryParse,
                        // so this value equals dias.
                        _prorroga.Dias = Convert.ToInt32(txtDiasOtorga.Text);
                        // Every extension saved here has type "P", an empty TAM number and active
                        // state.
                        _prorroga.NumeroTam = "";
                        _prorroga.Estado = true;
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ProrrogaRegistrar(_prorroga);
                        flgResultado = true;
                    }
                    else
                    {
                        // A stored extension exists, so the same fields are rebuilt, and
                        // ProrrogaModificar receives both the new values and the record read from
                        // the service.
                        _prorroga.FechaVencimiento = fechaVcto;
                        if (objPersona != null)
                        {
                            if (objPersona.IdDocIdentidad != null)
                            {
                                _prorroga.IdDocumento = objPersona.IdDocIdentidad;
                            }
                            else
                            {
                                _prorroga.IdDocumento = "";
                            }
                            if (objPersona.NumDocIdentidad != null)
                            {
                                _prorroga.NumeroDoc = objPersona.NumDocIdentidad;
                            }
                            else
                            {
                                _prorroga.NumeroDoc = "";
                            }
                        }
                        else
                        {
                            _prorroga.IdDocumento = "";
                            _prorroga.NumeroDoc = "";
                        }

                        _prorroga.NumeroTramite = objTramite.NumeroTramite;
                        _prorroga.Tipo = "P";
                        if (lblnumpro.Text != "")
                        {
                            _prorroga.Numero = Convert.ToInt32(lblnumpro.Text);
                        }
                        else
                        {
                            _prorroga.Numero = 1;
                        }
                        _prorroga.Dias = Convert.ToInt32(txtDiasOtorga.Text);
                        _prorroga.NumeroTam = "";
                        _prorroga.Estado = true;
                        Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ProrrogaModificar(_prorroga, m_prorroga);
                        flgResultado = true;
                    }
                }
            }
            // flgResultado is true only when one of the two service calls was made.
            return flgResultado;
        }
    }
}
