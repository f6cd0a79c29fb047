/*
 * Drives the stage workflow of a migratory-status change form: approving and registering stages,
 * checking the data before each approval, and choosing the new migratory status. The stage control
 * and the procedure control raise approve and register events. Their handlers read the current
 * stage through userEtapas1.EtapaActual into m_etapaActual, run checks keyed to that stage's id,
 * and report rejection through the ref Cancelar flag. Stage ids come from ParametroMaestro keys or
 * from fixed numbers. The type combo and the code box share ctlCodCalmigNueva, ctlCalMigNueva and
 * ctlTiempoVisa: picking a type resets the code, and a code picked by F12 or Enter fills the
 * description through actualizaCambiosNuevacalidad.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Comun = Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmCambioCalidadMigratoria
    {
        /// <summary>
        /// Runs when the stage control asks to approve the current stage. The checks run in
        /// sequence, and the first one that fails sets Cancelar and returns. Each stage id is read
        /// as a ParametroMaestro entry and converted with Convert.ToInt32 every time. A non-numeric
        /// entry makes that conversion throw, and nothing in this handler catches the exception.
        /// </summary>
        private void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // The stage is recomputed from tramiteInmActual, not from the etapaActual argument.
            // The checks below use m_etapaActual, but validarEtapas and the pre-print check use
            // the argument.
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            BloquarDatosObservados_3_Obs();

            // A failed validarEtapas sets Cancelar and returns, so later checks do not run.
            // Only GrabarPreImpresionCE can set Cancelar back to false.
            if (!validarEtapas(etapaActual))
            {
                Cancelar = true;
                return;
            }

            // At the ID_ETAPA_CONFOR_DINM stage, ValidarRegistroRD must pass; the && operator
            // calls it only when the stage id matches.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && !ValidarRegistroRD())
            {
                Cancelar = true;
                return;
            }

            // The same rule applies at the ID_ETAPA_PAGO_FECHA_RD stage.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && !ValidarRegistroRD())
            {
                Cancelar = true;
                return;
            }

            #region INTERPOL
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]))
            {
                // Finds the resolution document by trying four document types in a fixed order:
                // ID_DOC_RESOLDIREC, ID_DOC_RESOLDIREC_IN, ID_DOC_RESOLGERENC, then
                // ID_DOC_RESOL_SUB_GERENC. It keeps the first non-null result in
                // m_DocumentoResolucion, and the lookups after it are skipped.
                m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);

                if (m_DocumentoResolucion == null)
                    m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                if (m_DocumentoResolucion == null)
                    m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                if (m_DocumentoResolucion == null)
                    m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);


                // None of the four types exists for this procedure, so approval is blocked and
                // focus moves to the resolution button.
                if (m_DocumentoResolucion == null)
                {
                    MessageBox.Show("Primero ingrese en botón 'Res.' de Resolución y dentro de esta solo presione botón 'Grabar'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmdResolucion.Focus();
                    Cancelar = true;
                    return;
                }

                // ctlDescTipoCal is compared with "Residente", while
                // cmdTipoCalidad_SelectedIndexChanged writes "RESIDENTE"; the comparison ignores
                // case, so the value written there enters this block.
                if (string.Equals(ctlDescTipoCal.Text, "Residente", StringComparison.OrdinalIgnoreCase))
                {
                    // For a resident, ctlTiempoVisa holds years. When it is not "2" and any of the
                    // four agreement boxes is ticked, the code must be AIM or AIA. For example, 1
                    // year with chkAMSur ticked and code FPB is rejected, while 1 year with code
                    // AIM passes.
                    if (ctlTiempoVisa.Text != "2")
                    {
                        if (chkCArg.Checked || chkAMSur.Checked || chkRegResid.Checked || chkFamPeru.Checked)
                        {
                            if (ctlCodCalmigNueva.Text != "AIM" && ctlCodCalmigNueva.Text != "AIA")
                            {
                                MessageBox.Show("Deben ser 2 años si es Convenio Argentina, MERCOSUR, Regulariza Extranjero ó Familiar de Residente Peruano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                ctlTiempoVisa.Focus();
                                Cancelar = true;
                                return;
                            }
                        }
                    }

                    // For these twelve codes, a procedure dated on or after FechaCambNL with 2
                    // years needs at least one of the four boxes ticked, chkFamPeru included. A
                    // procedure dated earlier skips this check entirely.
                    if (ctlCodCalmigNueva.Text == "FPB" || ctlCodCalmigNueva.Text == "FPC" || ctlCodCalmigNueva.Text == "FPD" || ctlCodCalmigNueva.Text == "FPE" || ctlCodCalmigNueva.Text == "CPE" || ctlCodCalmigNueva.Text == "HME"
                         || ctlCodCalmigNueva.Text == "HMA" || ctlCodCalmigNueva.Text == "HMD" || ctlCodCalmigNueva.Text == "HMJ" || ctlCodCalmigNueva.Text == "HAJ" || ctlCodCalmigNueva.Text == "APE" || ctlCodCalmigNueva.Text == "ACC")
                    {
                        if ((tramiteInmActual.FechaHora.Date >= FechaCambNL.Date) && (ctlTiempoVisa.Text == "2" && (chkCArg.Checked == false && chkAMSur.Checked == false
                            && chkRegResid.Checked == false && chkFamPeru.Checked == false)))
                        {
                            MessageBox.Show("Elija si es Convenio Argentina, MERCOSUR ó Familiar de Residente Peruano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Cancelar = true;
                            return;
                        }
                    }
                    else
                    {
                        // For every other code, 2 years needs chkCArg, chkAMSur or chkRegResid.
                        // Here chkFamPeru does not count and the procedure date plays no part, so
                        // 2 years with only chkFamPeru ticked is rejected.
                        if (ctlTiempoVisa.Text == "2" && chkCArg.Checked == false && chkAMSur.Checked == false && chkRegResid.Checked == false)
                        {
                            MessageBox.Show("Elija si es Convenio Argentina, MERCOSUR, Regulariza Extranjero ó Familiar de Residente Peruano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Cancelar = true;
                            return;
                        }
                    }
                }
            }
            #endregion

            #region CONFORMACION SUBGERENCIA
            // The ID_ETAPA_CONFOR_SUB_DINM stage repeats the same four-step resolution lookup and
            // the same block when no resolution is found.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
            {
                m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
                if (m_DocumentoResolucion == null)
                    m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
                if (m_DocumentoResolucion == null)
                    m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                if (m_DocumentoResolucion == null)
                    m_DocumentoResolucion = Comun.Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramiteInmActual.NumeroTramite, Comun.Globales.ParametroMaestro["ID_DOC_RESOL_SUB_GERENC"]);


                if (m_DocumentoResolucion == null)
                {
                    MessageBox.Show("Primero ingrese en botón 'Res.' de Resolución y dentro de esta sólo presione botón 'Grabar'.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmdResolucion.Focus();
                    Cancelar = true;
                    return;
                }

                // Reads the configured office and asks the service for its DEP_OMITE_GERENCIA_
                // setting. When that returns "1" and the document found has type RSG, the
                // resolution number and date become mandatory. Any other setting value, or a
                // document of another type, skips this check.
                Dependencia dependencia = Comun.Globales.ServicioRemoto.DependenciaLeer(Comun.Globales.DependenciaConfigurada);
                string v_OmiteGerencia = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.Depenencia_EnrrolaImagen_OmiteGerencia(dependencia.IdDependencia.Trim(), "DEP_OMITE_GERENCIA_");

                if (v_OmiteGerencia == "1" && m_DocumentoResolucion.IdDocumento == "RSG")
                {
                    // The date box counts as empty when its text is only the pattern "  /  /". An
                    // untouched date therefore blocks approval just as an empty ctlRD does.
                    if (ctlRD.Text == "" || ctlFechaNumResDir.Text.Equals("  /  /"))
                    {
                        MessageBox.Show("Para aprobar la Etapa de Subgerencia, \r\n Debe registrar Nro y Fecha de Resolución", "Alerta: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cmdResolucion.Focus();
                        Cancelar = true;
                        return;
                    }
                }
            }
            #endregion

            // At the auto-print stage, the result of saving the pre-printed card decides whether
            // the approval is cancelled.
            if (etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
            {
                if (this.GrabarPreImpresionCE())
                {
                    Cancelar = false;
                }
                else
                {
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Assigns the form's tramiteInmActual to v_tramite each time the beneficiary control loads
        /// a procedure; the tramiteInm argument itself is not read.
        /// </summary>
        private void userBeneficiario2_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            v_tramite = tramiteInmActual;
        }

        private void userTramite1_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                try
                {
                    // Reloads by tramiteInmActual.NumeroTramite, not by the argument, so the stage
                    // computed next is based on the stored state.
                    tramiteInmActual = Comun.Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                    BloquarDatosObservados(m_etapaActual.IdEtapa);
                    // The pre-printed number check applies only when CCM is set and its
                    // IdCalSolicitada is outside 290 to 293. A true result from
                    // ValidarNumeroPreImpreso cancels approval, so true marks a failed check here.
                    if (CCM != null
                                && !(CCM.IdCalSolicitada == 290 || CCM.IdCalSolicitada == 291 || CCM.IdCalSolicitada == 292 || CCM.IdCalSolicitada == 293))
                    {
                        if (ValidarNumeroPreImpreso(m_etapaActual))
                        {
                            Cancelar = true;
                            return;
                        }
                    }


                    //Solo solicitar pago cuando el trámite inm es el primero de tipo 17
                    if (m_etapaActual.IdEtapa == 17 && m_etapaActual.Estado == "I" && tramiteInm.ActivoSe)   //se verifica en la etapa de expedición
                    {
                        // Every path inside this block returns, so CargarDatosAdicionales,
                        // CargarEtapas and AprobarEtapas below are not run at this stage.
                        ExpedienteRevisor expedienteRevisor = new ExpedienteRevisor();
                        expedienteRevisor = Comun.Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInm.NumeroTramite);
                        List<PagoTramitePlantilla> PagoTramitePlantilla = new List<PagoTramitePlantilla>();
                        // Fetches the payment templates for the procedure type, the registration
                        // date and the reviewer's status id. Only the first template's payment
                        // type and amount are used.
                        PagoTramitePlantilla = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFechaCalidad(tramiteInm.IdTipoTramite, tramiteInm.FechaHoraReg, expedienteRevisor.nIdCalidad);
                        // This reads the first template returned; an empty template list throws
                        // here, and the catch below reports that error and cancels approval.
                        Pagos pagos = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, PagoTramitePlantilla[0].IdTipoPago);

                        if (pagos == null)   //Si no tiene pago segun la plantilla, saca todos los pagos y calcula importe total
                        {
                            List<Pagos> listPagos = Comun.Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInmActual.NumeroTramite);
                            Decimal Total = 0;

                            if (listPagos.Count > 0)
                            {
                                // Sums every payment on the procedure, and the sum must equal the
                                // template amount exactly. For example, payments of 100.00 and
                                // 50.00 give 150.00, which passes against a template of 150.00 but
                                // fails against 160.00, and the message shows both figures.
                                foreach (var item in listPagos)
                                {
                                    Total = Total + item.Importe;
                                }
                                if (Total == PagoTramitePlantilla[0].Importe)
                                {
                                    Cancelar = false; //Si pago importe corresponde
                                    return;
                                }
                                else
                                {
                                    MessageBox.Show("El importe pagado S/." + Total + " no corresponde. Debe completarse los S/." + PagoTramitePlantilla[0].Importe, "Mensaje",
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    Cancelar = true;
                                    return;
                                }
                            }
                            else //No tiene pagos registrados
                            {
                                MessageBox.Show("No Registra pagos.", "Mensaje",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                Cancelar = true;
                                return;
                            }
                        }
                        // A payment of the first template's IdTipoPago exists, so approval goes on
                        // without summing.
                        Cancelar = false;
                        return;
                    }

                    // Normal path: reloads extra data and stages, then approves. m_etapaActual is
                    // read again afterwards so the control changes below follow the stage after
                    // approval.
                    CargarDatosAdicionales(m_tipoTramite);
                    userEtapas1.CargarEtapas(tramiteInm);
                    userEtapas1.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                    m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                    BloquarDatosObservados_3_Obs();
                    if (m_etapaActual.IdEtapa == 13 && m_etapaActual.Estado == "I")  //ETAPA ASOCIACION BENEFICIARIO - INICIO
                    {
                        userBeneficiario1.ActivarControlesporEstado(false);  //desactivando controles de personas
                    }
                    if (m_etapaActual.IdEtapa == 13 && m_etapaActual.Estado == "F")  //ETAPA ASOCIACION BENEFICIARIO - FIN
                    {
                        CmdGrabar.Enabled = false;                           //desactivando botón grabar
                    }

                    // When the ID_ETAPA_ENTREGA_CE stage is finished (state F), the card linked to
                    // this procedure is marked as delivered, using its IdCarnet.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) && m_etapaActual.Estado == "F")
                    {
                        CarnetExtranjeria carnetExtranjeria = new CarnetExtranjeria();
                        carnetExtranjeria = Comun.Globales.ServicioRemoto.CarnetExtranjeriaLeerPorNumeroTramite(tramiteInmActual.NumeroTramite);
                        Comun.Globales.ServicioRemoto.CarnetExtranjeriaActualizarEntregado(carnetExtranjeria.IdCarnet);
                    }
                }
                catch (Exception ex)
                {
                    Comun.SimException.LanzarError(ex);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Handles registration requested from the procedure control. It reloads extra data and
        /// stages, runs the biometric check at stage 16 in state F, registers through userEtapas1,
        /// then reads the stage again and enables controls for it. The lock and biometric checks
        /// use m_etapaActual as it stood before this call, and tramiteInmActual is not reloaded.
        /// </summary>
        private void userTramite1_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                BloquarDatosObservados(m_etapaActual.IdEtapa);

                //Lineas agregadas para la hacer la validacion biometrica
                if (m_etapaActual.IdEtapa == 16 && m_etapaActual.Estado == "F")
                {
                    // A failed biometric check shows a message and returns before RegistrarEtapas,
                    // so nothing is registered.
                    if (!mtd_validacion_biometrica(tramiteInmActual.NumeroTramite))
                    {
                        MessageBox.Show("Validacion biometrica Incorrecta", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }


                userEtapas1.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                BloquarDatosObservados_3_Obs();

                if (m_etapaActual.IdEtapa == 13 && m_etapaActual.Estado == "I")  //inicio de asoc beneficiario
                {
                    ActivarControles(true);
                    if (m_tipoTramite == (int)TipoTramiteIMN.SOL_VISA || m_tipoTramite == (int)TipoTramiteIMN.CAM_CALMIG)
                    {
                        cmdTipoCalidad.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                    }
                }
                else if (m_etapaActual.IdEtapa == 24 && m_etapaActual.Estado == "I")
                {
                    cmdResolucion.Enabled = true;
                    cmdResolucion.Focus();
                }
            }
        }
        /// <summary>
        /// Returns whether the biometric check passes. When the office's DependenciaHabilitaLecBio
        /// mode is 1, the person's latest images must include an "F" entry, and
        /// FrmValidarHuellasEntregaCE must report a fingerprint match. Any other mode passes
        /// without checking. In mode 1, a missing "F" entry leaves v_bool false, so the method
        /// returns false without opening the dialog.
        /// </summary>
        public bool mtd_validacion_biometrica(string nrotramite)
        {
            bool v_bool = false;
            int modoValidacion = Comun.Globales.ServicioRemoto.DependenciaHabilitaLecBio(Comun.Globales.EstacionActual.IdDependencia);
            if (modoValidacion == 1)
            {
                Dictionary<string, byte[]> foto = Comun.Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(m_persona.IdPersona, m_persona.CodAnterior, m_persona.IdPaisNacionalidad);
                if (foto.ContainsKey("F"))
                {
                    byte[] plantilla = foto["F"];
                    // The template bytes are already held in plantilla, so clearing the dictionary
                    // does not take them away from the dialog.
                    foto.Clear();
                    foto = null;

                    FrmValidarHuellasEntregaCE form = new FrmValidarHuellasEntregaCE(m_persona.IdPersona.ToString(), plantilla, tramiteInmActual, 1, m_persona);
                    // ShowDialog blocks until the dialog closes, and only then is match_huella
                    // read.
                    form.ShowDialog();
                    if (!form.match_huella)
                    {
                        return false;
                    }
                    else
                    {
                        v_bool = true;
                    }
                }
            }
            else
            {
                v_bool = true;
            }

            if (v_bool)
            {
                return true;
            }
            return v_bool;
        }


        /// <summary>
        /// F12 opens a pick list of statuses for the chosen type, and Enter looks up the typed
        /// code. Both paths pass the status to actualizaCambiosNuevacalidad.
        /// </summary>
        private void ctlCodCalmigNueva_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // F12 needs a type before it can filter, so without one it asks for a type and
                // returns.
                if (cmdTipoCalidad.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar el Tipo de Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmdTipoCalidad.Focus();
                    return;
                }

                List<CalidadMigratoria> listaFiltrada = new List<CalidadMigratoria>(Comun.Globales.CalidadMigratoriaMaestro.Values);

                switch (cmdTipoCalidad.Text)
                {
                    case "T":
                        MemberMatch<CalidadMigratoria> matchTemporal = new MemberMatch<CalidadMigratoria>();
                        matchTemporal.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        matchTemporal.FindClasses.Add(new FindClass("Tipo", "T", TipoComparacion.Igual));
                        matchTemporal.UnionType = TipoUnion.All;
                        listaFiltrada = listaFiltrada.FindAll(matchTemporal.Match);
                        break;

                    case "R":
                        MemberMatch<CalidadMigratoria> matchResidente = new MemberMatch<CalidadMigratoria>();
                        matchResidente.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        matchResidente.FindClasses.Add(new FindClass("Tipo", "R", TipoComparacion.Igual));
                        matchResidente.UnionType = TipoUnion.All;
                        listaFiltrada = listaFiltrada.FindAll(matchResidente.Match);
                        break;

                    case "I":
                        MemberMatch<CalidadMigratoria> matchInmigrante = new MemberMatch<CalidadMigratoria>();
                        matchInmigrante.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        matchInmigrante.FindClasses.Add(new FindClass("Tipo", "I", TipoComparacion.Igual));
                        matchInmigrante.UnionType = TipoUnion.All;
                        listaFiltrada = listaFiltrada.FindAll(matchInmigrante.Match);
                        break;
                }

                // The list shows Sigla, Descripcion and Tipo. The chosen entry is applied only on
                // OK, and the list form is disposed whether or not the user confirmed.
                Comun.FrmLista<CalidadMigratoria> frmListaCalidades = new Comun.FrmLista<CalidadMigratoria>(listaFiltrada, "Calidad Migratoria");

                frmListaCalidades.BrowseColumns.Add(new Comun.BrowseColumnClass("Sigla", "Sigla", 50, 0));
                frmListaCalidades.BrowseColumns.Add(new Comun.BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                frmListaCalidades.BrowseColumns.Add(new Comun.BrowseColumnClass("Tipo", "Tipo", 50, 2));

                if (frmListaCalidades.ShowDialog() == DialogResult.OK)
                {
                    actualizaCambiosNuevacalidad(frmListaCalidades.Result);
                }

                frmListaCalidades.Dispose();
            }

            if (e.KeyCode == Keys.Enter)
            {
                if (ctlCodCalmigNueva.Text == "") return;

                // Looks up the typed code by sigla through the service. A code that is not found
                // reaches actualizaCambiosNuevacalidad as null, which shows an error there.
                string pSigla = ctlCodCalmigNueva.Text;  //ya se muestra el resultado de la busqueda en la funcion
                CalidadMigratoria pCalidad = Comun.Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(pSigla);
                actualizaCambiosNuevacalidad(pCalidad);
                if (ctlCalMigNueva.Text != "")
                {
                    if (cmdTipoCalidad.Text == "T")
                        ctlTiempoVisa.Focus();  //continuar con el foco del tiempo de visa
                    else if (cmdTipoCalidad.Text == "R")
                    {
                        if (cmdEntidad.Enabled == true)
                            cmdEntidad.Focus();
                        else
                            ctlTiempoVisa.Focus();
                    }

                    else if (cmdTipoCalidad.Text == "I")
                    {
                        CmdGrabar.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Applies a chosen status to the form: the code, its id in the code box Tag, the
        /// description, the group and m_tipoCalidad. A null status, as from a failed sigla lookup,
        /// shows an error and leaves every field as it was.
        /// </summary>
        private void actualizaCambiosNuevacalidad(CalidadMigratoria calidad)
        {
            if (calidad == null)
            {
                MessageBox.Show("Calidad Migratoria no reconocida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting the code raises ctlCodCalmigNueva_TextChanged when the text changes; with a
            // non-empty code, that handler clears nothing.
            ctlCodCalmigNueva.Text = calidad.Sigla;
            ctlCodCalmigNueva.Tag = calidad.IdCalidad;
            ctlCalMigNueva.Text = calidad.Descripcion;
            grupoCal.Text = calidad.IdGrupoCal;

            m_tipoCalidad = calidad.Tipo;

            if (calidad.Sigla == "ESA" || calidad.Sigla == "WRA" || calidad.Sigla == "RNA" || calidad.Sigla == "RN1" || calidad.Sigla == "IIA" || calidad.Sigla == "II1")
                Habiliar(true);
            else
            {
                Habiliar(true);
            }
        }

        /// <summary>
        /// Lays out the duration fields for the chosen type. While the combo is enabled, it first
        /// requires a loaded procedure and blocks the change at the ID_ETAPA_ASOC_BENEF stage until
        /// m_CCM is set. Except on the early returns, the code and description are cleared at the
        /// end, so after a type change the code must be chosen again.
        /// </summary>
        private void cmdTipoCalidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmdTipoCalidad.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmdTipoCalidad.SelectedText = "";
                    return;
                }
                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // When the combo is disabled, the checks above are skipped and the layout still
            // follows the selected item.
            switch (Convert.ToString(cmdTipoCalidad.SelectedItem))
            {
                case "T":
                    ctlDescTipoCal.Text = "TEMPORAL";
                    label3.Visible = true;
                    label3.Text = "DIAS";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    // A temporary type defaults to 90 days and hides all five option boxes.
                    ctlTiempoVisa.Text = "90";
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;
                    chkFamPeru.Visible = false;
                    chkVencIndef.Visible = false;
                    break;
                case "R":
                    ctlDescTipoCal.Text = "RESIDENTE";
                    label3.Visible = true;
                    label3.Text = "AÑOS";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    chkCArg.Visible = true;
                    chkAMSur.Visible = true;
                    chkRegResid.Visible = true;
                    // A resident shows three agreement boxes, and its duration defaults to 1 year,
                    // set after the code checks below. Whether chkFamPeru and chkVencIndef show
                    // depends on the code and the procedure date.
                    ctltiempo.Visible = false;

                    //se agrega para condicionar si el tramite se hizo despues de la fecha establecida por la ley
                    if (ctlCodCalmigNueva.Text == "FPB" || ctlCodCalmigNueva.Text == "FPC" || ctlCodCalmigNueva.Text == "FPD" || ctlCodCalmigNueva.Text == "FPE" || ctlCodCalmigNueva.Text == "CPE" || ctlCodCalmigNueva.Text == "HME"
                        || ctlCodCalmigNueva.Text == "HMA" || ctlCodCalmigNueva.Text == "HMD" || ctlCodCalmigNueva.Text == "HMJ" || ctlCodCalmigNueva.Text == "HAJ" || ctlCodCalmigNueva.Text == "APE" || ctlCodCalmigNueva.Text == "ACC")
                    {
                        if (tramiteInmActual.FechaHora.Date >= FechaCambNL.Date)
                        {
                            chkFamPeru.Visible = true;
                        }
                        if (tramiteInmActual.FechaHora.Date < FechaCambNL.Date)
                        {
                            chkFamPeru.Visible = false;
                        }

                        
                    }else if (ctlCodCalmigNueva.Text == "AIM" || ctlCodCalmigNueva.Text == "AIA")
                    {
                        // AIM and AIA show chkVencIndef from FechaCambNL on. On an earlier
                        // procedure they show an error and return at once, so ctlTiempoVisa keeps
                        // its previous value and the code and description are not cleared.
                        if (tramiteInmActual.FechaHora.Date >= FechaCambNL.Date)
                        {
                            chkVencIndef.Visible = true;
                        }
                        if (tramiteInmActual.FechaHora.Date < FechaCambNL.Date)
                        {
                            chkVencIndef.Visible = false;
                            MessageBox.Show("El trámite se realizó antes de la fecha de la nueva ley de reglamento, no se puede sacar con siglas 'AIM' o 'AIA'", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        chkFamPeru.Visible = false;
                    }
                    ctlTiempoVisa.Text = "1";

                    // PMT hides every duration field. SUS also hides them but shows ctltiempo
                    // instead.
                    if (ctlCodCalmigNueva.Text == "PMT")
                    {
                        label7.Visible = false;
                        ctlFecha.Visible = false;
                        ctlTiempoVisa.Visible = false;
                        label3.Text = "";
                        label3.Visible = false;
                        ctltiempo.Visible = false;
                    }

                    if (ctlCodCalmigNueva.Text == "SUS")
                    {
                        label7.Visible = false;
                        ctlFecha.Visible = false;
                        ctlTiempoVisa.Visible = false;
                        label3.Text = "";
                        label3.Visible = false;
                        ctltiempo.Visible = true;
                    }
                    break;
                case "I":
                    // An immigrant has no duration, so the duration label, date, period box and
                    // ctltiempo are hidden.
                    ctlDescTipoCal.Text = "INMIGRANTE";
                    label7.Visible = false;
                    ctlFecha.Visible = false;
                    ctlTiempoVisa.Visible = false;
                    label3.Text = "";
                    label3.Visible = false;
                    ctltiempo.Visible = false;
                    break;
            }
            ctlCodCalmigNueva.Text = string.Empty;
            ctlCalMigNueva.Text = string.Empty;
        }

        /// <summary>
        /// Repeats the type combo's procedure and stage checks for typed codes. When the code is
        /// emptied, it also clears the description, both tags and the group, then calls
        /// Habiliar(false). The stage check returns without undoing the typed text.
        /// </summary>
        private void ctlCodCalmigNueva_TextChanged(object sender, EventArgs e)
        {
            if (ctlCodCalmigNueva.Enabled)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ctlCodCalmigNueva.Text = "";
                    return;
                }
                if (m_CCM == null && m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only an empty code clears the related fields; a partial or unknown code leaves
                // the previous description in place until Enter or F12 applies a status.
                if (ctlCodCalmigNueva.Text == "")
                {
                    ctlCalMigNueva.Text = "";
                    ctlCalMigNueva.Tag = "";
                    ctlCodCalmigNueva.Tag = null;
                    grupoCal.Text = "";
                    Habiliar(false);
                }
            }
        }
    }
}
