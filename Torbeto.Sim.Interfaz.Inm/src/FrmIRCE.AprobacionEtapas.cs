/*
 * Handles stage approval, payment validation and procedure loading for the IRCE procedure form.
 * UE_EtapasAprobar runs before a stage is approved and walks a chain of per-stage checks, each of
 * which can set the ref flag Cancelar and return. UE_EtapasAprobo applies the effects of an
 * approved stage, such as saving the inscription, locking fields, sending the printed card on or
 * marking it delivered. Both end with the same payment-receipt check. The handlers share form
 * state such as tramiteInmActual, Beneficiario, m_motivoTramite and the GraboInt and GraboMin
 * flags, which LimpiarControles resets between procedures.
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmIRCE : Form
    {
        /// <summary>
        /// Before-approval check for the current stage. The first block applies only when
        /// ValidaRefugiadoAsilado is false. Inside it, a beneficiary first meets the stage exits
        /// and the person check, and the beneficiary-association stage in state "I" is settled
        /// entirely there. Later blocks each cover one stage, and any block that returns skips
        /// every block after it, including the final receipt check. Setting Cancelar to true is the
        /// only way a failed check reaches the caller.
        /// </summary>
        private void UE_EtapasAprobar(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm, Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            // Runs before any check, here and in UE_EtapasAprobo, so it happens even when the
            // approval ends up cancelled.
            BloquarDatosObservados_3_Obs();
            if (ValidaRefugiadoAsilado() == false)
            {
                if (Beneficiario != null)
                {
                    // The printing stage in state "I" must pass ValidarImpresion before the exit
                    // just below, which would otherwise skip that check.
                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I")
                    {
                        if (ValidarImpresion() == false)
                        {
                            Cancelar = true;
                            return;
                        }
                    }

                    // Stages listed here and in the next condition leave the method at once, so
                    // ValidarPersona and every later check, including the receipt check, never run
                    // for them in this branch. For example, the card-delivery stage returns here
                    // whatever its Estado.
                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                        || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"])
                        || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                    {
                        return;
                    }

                    if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"])
                        || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"])
                        || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        return;
                    }

                    // Any other stage with a beneficiary must pass ValidarPersona; on success,
                    // control moves on to the association check and the stage blocks below.
                    if (ValidarPersona() == false)
                    {
                        Cancelar = true;
                        return;
                    }

                }

                // The beneficiary-association stage in state "I" is decided entirely in this
                // block, which always returns; without a beneficiary it warns and cancels.
                if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "I")
                {
                    if (Beneficiario != null)
                    {
                        // The checks run in this order and the first failure cancels: IRCEProv,
                        // ValidarPersona, ValidarPerSeaExt, the residence-extension payment,
                        // CargarFechaInicial and, outside recarnetization, TramitePrevioAprobado.
                        if (IRCEProv() == false)
                        {
                            Cancelar = true;
                            return;
                        }

                        if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                            || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"])
                            || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                        {
                            return;
                        }

                        if (ValidarPersona() == false)
                        {
                            Cancelar = true;
                            return;
                        }

                        if (ValidarPerSeaExt() == false)
                        {
                            Cancelar = true;
                            return;
                        }                        

                        // With an empty motive, a procedure that is not a recarnetization is
                        // cancelled when ValidaProrrogaRes fails.
                        if (m_motivoTramite == "" && ValidaReCarneTizacion() == false && ValidaProrrogaRes() == false)
                        {
                            MessageBox.Show("La persona no se encuentra al dia en los pagos de Prórroga de Residencia. Verifique en el sistema", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Cancelar = true;
                            return;
                        }

                        // With a motive, the extension payment is required only of a person who
                        // already holds a card. If CarnetExtranjeriaListarPorPersona returns an
                        // empty list, a failing ValidaProrrogaRes does not cancel.
                        if (m_motivoTramite != "")
                        {
                            if (ValidaReCarneTizacion() == false)
                            {
                                var ListaCEPersona = new List <Torbeto.Sim.Entidad.CarnetExtranjeria>();
                                // The card list is fetched only for this test; a count above zero
                                // is what makes the extension payment mandatory.
                                ListaCEPersona = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);                               
                               
                                if (ListaCEPersona.Count > 0 && ValidaProrrogaRes() == false)
                                {
                                    MessageBox.Show("La persona no se encuentra al dia en los pagos de Prórroga de Residencia. Verifique en el sistema", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Cancelar = true;
                                    return;
                                }
                            }                         
                        }                       

                        if (CargarFechaInicial() == false)
                        {
                            Cancelar = true;
                            return;
                        }

                        if (ValidaReCarneTizacion() == false)
                        {
                            // A diasExcedidos value above 365 switches the form sections to
                            // read-only but does not cancel on its own. For example, 400 locks the
                            // controls, and approval still goes ahead when TramitePrevioAprobado
                            // passes.
                            if (diasExcedidos > 365)
                            {
                                UT.ActivarControlesporEstado(false);
                                UB.ActivarControlesporEstado(false);
                                UE.ControlEtapaModoLectura(true);
                                UP.ControlPagoModoLectura(true);
                                SoloLecturaCamposDoc(true);
                                HabilitarGrupoInicial(false);
                                btnVerResolucion.Enabled = false;
                            }

                            if (TramitePrevioAprobado() == false)
                            {
                                Cancelar = true;
                                return;
                            }
                        }
                        // Returning here keeps the association stage away from the Interpol,
                        // data-update and receipt checks below.
                        return;
                    }
                    else
                    {
                        MessageBox.Show("El Trámite no tiene persona asociada, por favor asociar una persona", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cancelar = true;
                        return;
                    }
                }

            }

            // For refugee or asylum cases that are recarnetizations, ValidarPersona is applied
            // here because the first block was skipped.
            if (ValidaRefugiadoAsilado() == true && ValidaReCarneTizacion() == true)
            {
                if (ValidarPersona() == false)
                {
                    Cancelar = true;
                    return;
                }
            }

            // Interpol stage in state "I": IRCEProv and TramitePrevioAprobado must pass. After
            // that, exactly one of three paths applies: the listed calidad ids, the "VEN"/"HUM"
            // visa case, or the motive-specific Interpol checks.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && etapaActual.Estado == "I")
            {
                if (IRCEProv() == false)
                {
                    Cancelar = true;
                    return;
                }
                
                if (TramitePrevioAprobado() == false)
                {
                    Cancelar = true;
                    return;
                }

                // Read once and used twice: calidad 318 joins the list below only when this is
                // false, and ValidarVisa receives it.
                Boolean personaHumanitaria = VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona);

                // For these calidad ids, a recarnetization returns at once with no further check.
                // Otherwise, the Min. Interior office data must validate and must have been saved,
                // as GraboMin records, before the method returns without cancelling.
                if (Beneficiario.IdCalidad == 189 ||
                    Beneficiario.IdCalidad == 215 ||
                    Beneficiario.IdCalidad == 275 ||
                    Beneficiario.IdCalidad == 276 ||
                    Beneficiario.IdCalidad == 277 ||
                    Beneficiario.IdCalidad == 278 ||
                    Beneficiario.IdCalidad == 294 ||
                    Beneficiario.IdCalidad == 295 ||
                   (Beneficiario.IdCalidad == 318 && personaHumanitaria == false))
                {
                    if (ValidaReCarneTizacion() == true)
                    {
                        return;
                    }

                    if (ValidarOficMinInter() == false)
                    {
                        Cancelar = true;
                        return;
                    }

                    // GraboMin starts false after LimpiarControles, so each procedure needs its
                    // office data saved before this stage can be approved. When it is true, a
                    // passing ValidarOficMinInter returns here and skips the receipt check.
                    if (GraboMin == false)
                    {
                        MessageBox.Show("Se requiere grabar los datos del Oficio del Min. Interior", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ctlMinInter.Focus();
                        Cancelar = true;
                        return;
                    }
                    else
                    {
                        if (ValidarOficMinInter())
                        {
                            Cancelar = false;
                            return;
                        }
                    }

                }

                #region "VALIDACION ASIGNACIÓN DE VISA RECURRENTE"

                // An INS_RCE procedure for a "VEN" national with a "HUM" calidad needs visa data
                // instead; it reuses the GraboMin flag and focuses ctlMinInter. Because the motive
                // branches below hang off this if, they run only when this condition is false.
                if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE 
                    && Beneficiario.IdPaisNacionalidad == "VEN" 
                    && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM"
                    )
                {
                    // Disabled before the visa check, so the initial date stays locked even when
                    // the approval is cancelled.
                    ctlFechaInicial.Enabled = false;
                    if (ValidarVisa(personaHumanitaria) == false)
                    {
                        Cancelar = true;
                        return;
                    }
                    else
                    {
                        
                        if (GraboMin == false)
                        {
                            MessageBox.Show("Se requiere grabar los datos de la Visa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlMinInter.Focus();
                            Cancelar = true;
                            return;
                        }
                        else
                        {
                            if (ValidarVisa(personaHumanitaria))
                            {
                                Cancelar = false;
                                return;
                            }
                        }
                    }
                }

                #endregion
                else if (m_motivoTramite == "L")
                {
                    // Motive "L" looks only at the newest movement, read with a top of 1. With no
                    // movements the approval is cancelled, and Interpol data is required only when
                    // that movement's Tipo is "E".
                    List<MovMigra> ListaMovMigraLeer = Globales.ServicioRemoto.MovMigraListarPorPersonaTop(Beneficiario.IdPersona, 1);

                    if (ListaMovMigraLeer.Count == 0)
                    {
                        MessageBox.Show("No se encontraron movimientos migratorios.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cancelar = true;
                        return;
                    }

                    if (ListaMovMigraLeer[0].Tipo == "E")
                    {
                        DateTime fechaEntrada = ListaMovMigraLeer[0].FechaControl;
                        // When PresentaInterpol is false, no Interpol data is needed and nothing
                        // here cancels.
                        if (PresentaInterpol() == true)
                        {
                            if (ValidarInterpol() == false)
                            {
                                Cancelar = true;
                                return;
                            }

                            // GraboInt records that the Interpol office data was saved;
                            // LimpiarControles clears it for each new procedure.
                            if (GraboInt == false)
                            {
                                MessageBox.Show("Se requiere grabar los datos del oficio de Interpol", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ctlInterpol.Focus();
                                Cancelar = true;
                                return;
                            }
                            else
                            {
                                // Unlike the Min. Interior and visa paths, this sets Cancelar to
                                // false without returning, so the checks below, including the
                                // receipt check, still run and can cancel.
                                if (ValidarInterpol())
                                {
                                    Cancelar = false;
                                }
                            }
                        }
                    }
                }
                else if (m_motivoTramite == "C")
                {
                    // Motive "C" applies the same Interpol rule as "L" but without the movement
                    // lookup.
                    if (PresentaInterpol() == true)
                    {
                        if (ValidarInterpol() == false)
                        {
                            Cancelar = true;
                            return;
                        }

                        if (GraboInt == false)
                        {
                            MessageBox.Show("Se requiere grabar los datos del oficio de Interpol", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlInterpol.Focus();
                            Cancelar = true;
                            return;
                        }
                        else
                        {
                            if (ValidarInterpol())
                            {
                                Cancelar = false;
                            }
                        }
                    }
                } 
                else if (m_motivoTramite == "V")
                {
                    // Motive "V" repeats the "C" rule; any other motive, including an empty one,
                    // needs no Interpol data here.
                    if (PresentaInterpol() == true)
                    {
                        if (ValidarInterpol() == false)
                        {
                            Cancelar = true;
                            return;
                        }

                        if (GraboInt == false)
                        {
                            MessageBox.Show("Se requiere grabar los datos del oficio de Interpol", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ctlInterpol.Focus();
                            Cancelar = true;
                            return;
                        }
                        else
                        {
                            if (ValidarInterpol())
                            {
                                Cancelar = false;
                            }
                        }
                    }
                }

            }

            // Data-update stage in state "I": besides IRCEProv, it needs an active calidad. For a
            // non-recarnetization with a motive, it also needs the extension payment whenever the
            // person already holds a card.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "I")
            {
                if (IRCEProv() == false)
                {
                    Cancelar = true;
                    return;
                }
                // Called for its effects only; nothing in this block depends on its outcome.
                ValidarOrganizacion();
                if (ValidaCalMigActiva() == false)
                {
                    MessageBox.Show("La Calidad Migratoria de la Persona no se encuentra activa. Registre la Calidad Migratoria correcta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancelar = true;
                    return;
                }

                if (m_motivoTramite != "" && ValidaReCarneTizacion() == false)
                {
                    var ListaCEPersona = new List<Torbeto.Sim.Entidad.CarnetExtranjeria>();
                    ListaCEPersona = Globales.ServicioRemoto.CarnetExtranjeriaListarPorPersona(Beneficiario.IdPersona);

                    if (ListaCEPersona.Count > 0 && ValidaProrrogaRes() == false)
                    {
                        MessageBox.Show("La persona no se encuentra al dia en los pagos de Prórroga de Residencia. Verifique en el sistema", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Cancelar = true;
                        return;
                    }
                }
            }

            // Biometrics stage: after the stage control is reloaded, the server's stage list is
            // scanned, and any biometrics record still in state "I" cancels. The block always
            // returns, so the later checks are skipped.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && etapaActual.Estado == "I")
            {
                if (IRCEProv() == false)
                {
                    Cancelar = true;
                    return;
                }

                UE.CargarEtapas(tramiteInmActual);
                var ListEtapas = new List<Torbeto.Sim.Entidad.EtapaTramiteInm>();
                ListEtapas = Globales.ServicioRemoto.EtapaTramiteInmListarPorNroTramite(tramiteInmActual.NumeroTramite);
                foreach (var item in ListEtapas)
                {
                    // break stops at the first match, so the warning appears at most once.
                    if (item.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]) && item.Estado == "I")
                    {
                        MessageBox.Show("Esta Etapa no puede ser finalizada en esta ventanilla", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cancelar = true;
                        break;
                    }
                }
                return;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]) && etapaActual.Estado == "I")
            {
                if (IRCEProv() == false)
                {
                    Cancelar = true;
                    return;
                }

                // For calidad 318, the self-printing stage also needs ActualizarFechaResi to
                // succeed.
                if (Beneficiario.IdCalidad == 318)
                {
                    if (ActualizarFechaResi() == false)
                    {
                        Cancelar = true;
                        return;
                    }
                }
            }

            // The printing stage reaches this check only when the first block did not run or had
            // no beneficiary, because that block already checked and returned for it.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) && etapaActual.Estado == "I")
            {
                if (ValidarImpresion() == false)
                {
                    Cancelar = true;
                    return;
                }
            }

            // Any non-null m_exoderpagtram5 skips the receipt check.
            if (m_exoderpagtram5 != null)
            {
                return;
            }

            // Short-circuit order matters: CalidadMigratoriaLeer is called on the server only when
            // the procedure is INS_RCE and the calidad is none of the listed ids. For such
            // procedures, a missing payment record under code "1872" disables beneficiary
            // association and cancels.
            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                && Beneficiario.IdCalidad != 189
                && Beneficiario.IdCalidad != 215
                && Beneficiario.IdCalidad != 275
                && Beneficiario.IdCalidad != 276
                && Beneficiario.IdCalidad != 277
                && Beneficiario.IdCalidad != 278
                && Beneficiario.IdCalidad != 294
                && Beneficiario.IdCalidad != 295
                && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM"
                )
            {
                var Pagos = new Pagos();

                Pagos = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1872");

                // Only a null record cancels; any returned record passes, whatever its contents.
                if (Pagos == null)
                {
                    UB.HabilitaAsocBen(false);
                    MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial)."
,
                         "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Returns false only when there is no current procedure; every other path returns true. A
        /// trimmed dependency id of "25" returns before the procedure number is read. Otherwise,
        /// NumeroTramite must hold at least two characters for Substring(0, 2).
        /// </summary>
        private Boolean IRCEProv()
        {
            if (tramiteInmActual != null)
            {
                var dep = new Dependencia();
                dep = Globales.ServicioRemoto.DependenciaLeer(Globales.DependenciaConfigurada);

                if (dep.IdDependencia.Trim() == "25")
                {
                    return true;
                }

                if (tramiteInmActual.NumeroTramite.Substring(0, 2) != "LM")
                {
                    Int32 edad = Funciones.CalcularEdad(Beneficiario.FechaNacimiento.Date, tramiteInmActual.FechaHora);
                    return edad < 18 ? true : true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// After-approval handler: each block reacts to one stage, some only in state "F". Unlike
        /// UE_EtapasAprobar, no block returns early, so the receipt check at the end always runs
        /// unless m_exoderpagtram5 is set. Any Cancelar set there comes after the stage effects
        /// have already been applied.
        /// </summary>
        private void UE_EtapasAprobo(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm, Torbeto.Sim.Entidad.EtapaTramiteInm etapaActual, Int32 tipoTramite, ref Boolean Cancelar)
        {
            BloquarDatosObservados_3_Obs();
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && etapaActual.Estado == "F")
            {
                UB.HabilitaAsocBen(false);
                // DiasMulta runs before CargarPagos, which receives m_multa and m_diasMulta
                // together with tipoCalidad.
                DiasMulta();
                UP.CargarPagos(tramiteInmActual, tipoCalidad, m_multa, m_diasMulta);
                // Order differs by case: a non-refugee recarnetization annuls the card before
                // GrabarInscripcion, a refugee recarnetization saves first and annuls afterwards,
                // and a plain non-refugee case only saves. A refugee case that is not a
                // recarnetization saves nothing here. A failed save only warns and leaves Cancelar
                // unchanged.
                if (ValidaRefugiadoAsilado() == false)
                {
                    if (ValidaReCarneTizacion() == false)
                    {
                        if (GrabarInscripcion() == false)
                        {
                            MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente","Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else if (ValidaReCarneTizacion() == true)
                    {
                        AnularCarnetReCarnetiz();
                        if (GrabarInscripcion() == false)
                        {
                            MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    
                }

                if(ValidaRefugiadoAsilado() && ValidaReCarneTizacion() == true)
                {
                    if (GrabarInscripcion() == false)
                    {
                        MessageBox.Show("No se pudo grabar la Inscripción, no se registro al sistema los datos del tramite previo correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    AnularCarnetReCarnetiz();
                }
            }

            // The Interpol, data-update, biometrics and pre-printing stages lock the document
            // fields; only the Interpol and data-update blocks require Estado "F".
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && etapaActual.Estado == "F")
            {
                SoloLecturaCamposDoc(true);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]) && etapaActual.Estado == "F")
            {
                SoloLecturaCamposDoc(true);
                ctlActualizarDatos.Enabled = false;
                cmdEntidadAsociar.Enabled = false;

            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
            {
                SoloLecturaCamposDoc(true);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                // Runs whatever the Estado of the self-printing stage.
                GrabarPreImpresionCE();
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PREIMPRESION"]))
            {
                SoloLecturaCamposDoc(true);
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
            {
                SoloLecturaCamposDoc(true);
                ctlActualizarDatos.Enabled = false;
                OcultarModFecIni(true);

                // Once printing is finished, the procedure is sent as a one-item list from the
                // configured dependency to the area read from ID_AREA_INMIGRACION. It carries the
                // motive ID_MOT_ENVIAR_VENT_CE and the note "CARNET IMPRESO".
                if (etapaActual.Estado == "F")
                {
                    Int32 idmotivo = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_VENT_CE"]);
                    var ListadoTramitesAEnviar = new List<Torbeto.Sim.Entidad.TramiteInm>();
                    ListadoTramitesAEnviar.Add(tramiteInmActual);
                    Globales.ServicioRemoto.TramiteInmEnviar(ListadoTramitesAEnviar, Globales.DependenciaConfigurada, Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"), Globales.UsuarioActual.IdOperador, idmotivo, "CARNET IMPRESO");
                }
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
            {
                SoloLecturaCamposDoc(true);
                ctlActualizarDatos.Enabled = false;
                cmdEntidadAsociar.Enabled = false;
                cmdQuitarEntidad.Enabled = false;
                if (etapaActual.Estado == "F")
                {
                    var objCarnetExtranjeria = new Torbeto.Sim.Entidad.CarnetExtranjeria();
                    // The card is found by procedure number and then marked delivered by its
                    // IdCarnet.
                    objCarnetExtranjeria = Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                    Globales.ServicioRemoto.CarnetExtranjeriaActualizarEntregado(objCarnetExtranjeria.IdCarnet);
                }
            }

            // Same exemption and receipt check as at the end of UE_EtapasAprobar.
            if (m_exoderpagtram5 != null)
            {
                return;
            }

            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                && Beneficiario.IdCalidad != 189
                && Beneficiario.IdCalidad != 215
                && Beneficiario.IdCalidad != 275
                && Beneficiario.IdCalidad != 276
                && Beneficiario.IdCalidad != 277
                && Beneficiario.IdCalidad != 278
                && Beneficiario.IdCalidad != 294
                && Beneficiario.IdCalidad != 295
                && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM"
                )
            {
                var Pagos = new Pagos();

                Pagos = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1872");

                if (Pagos == null)
                {
                    UB.HabilitaAsocBen(false);
                    MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones según TUPA son los (Asilados, Refugiados y Familiar de Oficial)."
,
                         "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Payment check: every case except an INS_RCE procedure for a "VEN" national with a "HUM"
        /// calidad must have all payments entered, or the payments tab is shown and the check
        /// cancels. It reads tramiteInmActual and Beneficiario rather than its tramiteInm argument.
        /// </summary>
        private void UE_ValidarPagos(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                && Beneficiario.IdPaisNacionalidad == "VEN"
                && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM"
                )
            {
            }
            else
            {               

                if (UP.PagosTotalIngresados() == false)
                {
                    tabIRCE.SelectedTab = PagePagos;
                    Cancelar = true;
                    return;
                }
            }

            // A true result from ValidarNumeroPreImpreso for m_etapaActual cancels, and this runs
            // even for the exempt case above. For example, a "VEN"/"HUM" procedure skips the
            // payment total but is still cancelled by a true result here.
            if(ValidarNumeroPreImpreso(m_etapaActual)==true)
            {
                Cancelar = true;
            }
        }

        /// <summary>
        /// Loads a procedure for viewing. The procedure is stored first because
        /// UB.CargarDatosPersona receives it; then the stage, payment, document and initial
        /// sections are put in read-only mode while btnVerResolucion is enabled.
        /// </summary>
        private void UE_TramiteInmDatos(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm)
        {
            tramiteInmActual = tramiteInm;
            UT.ActualilizarEstadoTramite();
            UT.ActivarControlesporEstado(false);
            UB.CargarDatosPersona(tramiteInmActual);
            UB.ActivarControlesporEstado(false);
            UE.ControlEtapaModoLectura(true);
            UP.ControlPagoModoLectura(true);
            SoloLecturaCamposDoc(true);
            HabilitarGrupoInicial(false);
            btnVerResolucion.Enabled = true;
            UB.HabilitaAsocBen(false);


        }

        /// <summary>
        /// Resets the per-procedure state so checks do not carry over to the next procedure. For
        /// example, GraboInt and GraboMin return to false, so the Interpol and Min. Interior data
        /// must be saved again, and tipoCalidad returns to "G". It then clears the motive,
        /// document, initial and representative groups and re-enables chkConvenioArg,
        /// chkAcuerdoMSur and chkRegResid.
        /// </summary>
        private void LimpiarControles()
        {
            tramiteInmActual = null;
            Beneficiario = null;
            rep = null;
            PersonaValida = true;
            m_multa = false;
            m_diasMulta = 0;
            diasExcedidos = 0;
            GraboInt = false;
            GraboMin = false;
            tipoCalidad = "G";
            extranjero = null;
            v_TramPrevio = null;

            Funciones.LimpiarControles(grupoMotivo, true, true, true);
            Funciones.LimpiarControles(grupoDocumentos, true, false, true);
            Funciones.LimpiarControles(grupoInicial, true, false, true);
            Funciones.LimpiarControles(grupoRepresentante, true, true, true);
            chkConvenioArg.Enabled = true;
            chkAcuerdoMSur.Enabled = true;
            chkRegResid.Enabled = true;
            btnVerResolucion.Enabled = true;
            UB.HabilitaAsocBen(false);
        }
    }
}
