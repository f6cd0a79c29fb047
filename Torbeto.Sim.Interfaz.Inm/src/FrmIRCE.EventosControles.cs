/*
 * These are the event handlers that keep the inscription form in step with its embedded controls:
 * checkbox toggles, clearing, case loading, stage registration and approval, and beneficiary
 * changes. They share form fields: tramiteInmActual, m_etapaActual, Beneficiario, tipoCalidad,
 * m_exoderpagtram5 and PersonaValida. Each handler reads or reloads these fields, so later
 * handlers see what earlier ones left behind. For example, UT_TramiteCargado stores
 * m_exoderpagtram5, and the two stage-registration handlers then skip the receipt check when it is
 * set. Stage ids come from Globales.ParametroMaestro, and a stage's Estado is "I" (initial) or "F"
 * (finished). A case whose EstadoActual is "P" stays editable, while any other state makes the
 * form read-only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Ca = Torbeto.Sim.Negocio.Comun;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using Torbeto.Sim.Entidad;
using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmIRCE : Form
    {
        #region Eventos de los Controles

        /// <summary>
        /// Reloads the foreign-person record on every toggle and then enforces a single agreement
        /// option. Setting Checked to false on rejection changes the value, so WinForms raises
        /// CheckedChanged again and this handler re-enters on the unchecked path.
        /// </summary>
        private void chkAcuerdoMSur_CheckedChanged(object sender, EventArgs e)
        {
            // VALIDA QUE FUE CARGADO EL BENEFICIADO
            if (Beneficiario != null)
            {
                // extranjero is a form field, so the fresh read also replaces what other handlers
                // see.
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                // INVOCA METODO PARA VALIDACION, EN CASO TENGA MARCADO OTRA CHECK RETORNA FALSO.
                if (!this.validaOnlyAcuerdoConvenio())
                {
                    // This re-enters the handler with Checked false; a second rejection then
                    // changes nothing and raises no further event.
                    chkAcuerdoMSur.Checked = false;
                    return;
                }

                // When the box is checked, AcuerdoMSur runs only if the nationality check passes;
                // otherwise the warning is shown and the box is unchecked again.
                if (chkAcuerdoMSur.Checked == true)
                {
                    // VALIDA QUE EL BENEFICIARIO SEA NACIONALIDAD PERMITIDA
                    if (this.ValidaPersonaMSUR(extranjero) == false)
                    {
                        MessageBox.Show("Beneficiario no es de nacionalidad miembro de acuerdo MERCOSUR.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        chkAcuerdoMSur.Checked = false;
                        return;
                    }
                    else { if (this.ValidaPersonaMSUR(extranjero) == true) { AcuerdoMSur(); } }
                }
                else if (chkAcuerdoMSur.Checked == false)
                {
                    // When the box is unchecked, AcuerdoMSur runs only if neither chkConvenioArg
                    // nor chkRegResid is checked, and both branches reach it under that same
                    // condition.
                    if (this.ValidaPersonaMSUR(extranjero) == false) { if (chkConvenioArg.Checked == false & chkRegResid.Checked == false) { AcuerdoMSur(); } }
                    else { if (this.ValidaPersonaMSUR(extranjero) == true & chkConvenioArg.Checked == false & chkRegResid.Checked == false) AcuerdoMSur(); }
                }
            }
        }

        /// <summary>
        /// Uses the same one-option gate as the agreement box; once past it, RegularizaResidente
        /// runs on both check and uncheck.
        /// </summary>
        private void chkRegResid_CheckedChanged(object sender, EventArgs e)
        {
            // VALIDA QUE FUE CARGADO EL BENEFICIADO
            if (Beneficiario != null)
            {
                extranjero = Globales.ServicioRemoto.ExtranjeroLeer(Beneficiario.IdPersona);

                // INVOCA METODO PARA VALIDACION, EN CASO TENGA MARCADO OTRA CHECK RETORNA FALSO.
                if (!this.validaOnlyAcuerdoConvenio())
                {
                    // Unchecking a checked box raises CheckedChanged again, so the handler
                    // re-enters with Checked false and calls RegularizaResidente for the unchecked
                    // state.
                    chkRegResid.Checked = false;
                    return;
                }

                if (chkRegResid.Checked == true)
                {
                    RegularizaResidente();
                }
                else if (chkRegResid.Checked == false) RegularizaResidente();
            }
        }

        /// <summary>
        /// Returns the form to its state before any case is loaded. It clears the fields, hides the
        /// checks and the start-date edit, disables the entity and update buttons, and resets the
        /// child controls' variables. Cancelar is never set, so this handler never blocks the
        /// clear.
        /// </summary>
        private void UT_LimpiarControles(object sender, ref bool Cancelar)
        {
            LimpiarControles();

            ctlFechaInterpol.Text = "";

            HabilitarGrupoInicial(false);
            OcultarChek(true);
            OcultarModFecIni(true);
            cmdEntidadAsociar.Enabled = false;
            ctlActualizarDatos.Enabled = false;
            cmdQuitarEntidad.Enabled = false;
            // Child controls are switched back to active here because UT_TramiteCargado and
            // UB_TramiteCargado switch them off for non-pending cases or invalid persons.
            UT.ActivarControlesporEstado(true);
            UB.ActivarControlesporEstado(true);
            UB.InicializarVariablesBeneficiario();
            UB.LimpiarControlBeneficiario();
            UE.LimpiarControlEtapas();
            UE.InicializarVariablesEtapas();
            UP.InicializarVariablesPagos();
            UP.HabilitarGrabar = true;
            UP.HabilitarExonerar = true;
            UP.HabilitarOrdenCobranza = true;
            btnConvenio.Visible = false;
            grpConAutAcu.Enabled = true;
            btnVerResolucion.Enabled = true;
            UB.HabilitaAsocBen(false);
            groupBox1.Visible = false;
            // Both status radio buttons end with the standard button face colour and unchecked, so
            // no observed or corrected status is shown for the next case.
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = System.Drawing.SystemColors.ButtonFace;
            rbtObservado.BackColor = System.Drawing.SystemColors.ButtonFace;
            rbtObservado.Checked = false;
            rbtSubsanado.Checked = false;
        }

        /// <summary>
        /// Locks fields according to the stage id carried by the loaded case.
        /// </summary>
        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }

        /// <summary>
        /// Builds the whole form state for a newly loaded case. It stores the case and beneficiary,
        /// loads the stage-specific setup, checks the fee receipt, then applies read-only or
        /// editable mode from the case state. The blocks run as independent ifs in a fixed order,
        /// so later blocks can override earlier ones.
        /// </summary>
        private void UT_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            // Every other handler in this form reads the case stored here.
            tramiteInmActual = m_tramiteInm;
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);

            // Without a beneficiary, tipoCalidad keeps its previous value.
            if (Beneficiario != null)
                tipoCalidad = (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo);

            if (tramiteInmActual != null)
            {
                UB.CargarDatosPersona(tramiteInmActual);
                // m_etapaActual may be null; stage loading and all stage-based blocks below then
                // do nothing.
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                if (m_etapaActual != null)
                {
                    UB.CargarEtapa(m_etapaActual);
                    HabilitaNroPreImpreso(m_etapaActual);
                    Tramites_Observados_Subsanados_Datos_Biometricos();
                    BloquarDatosObservados_3_Obs();
                }

                CargarTramitePrevio();
                CargarDocumentoOficios();
                CargarDatosRepresentante();
                CargarFechaInicial();
                CargarbtnConvenio();
                // The field is cleared before the read so a record from a previously loaded case
                // never carries over. A non-null value makes UE_EtapasRegistrar and
                // UE_EtapasRegistro skip their receipt check.
                this.m_exoderpagtram5 = null;
                this.m_exoderpagtram5 = Globales.ServicioRemoto.LeerExoDerPagTram(tramiteInmActual.NumeroTramite);

                /* VALIDA QUE TENGA EL RECIBO PARA LA IMPRESION DEL CARNÉ Y DE LA FICHA */
                if (this.m_exoderpagtram5 == null && tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && Beneficiario != null &&
                    Beneficiario.IdCalidad != 189 && Beneficiario.IdCalidad != 215 && Beneficiario.IdCalidad != 275 && Beneficiario.IdCalidad != 276
                    && Beneficiario.IdCalidad != 277 && Beneficiario.IdCalidad != 278 && Beneficiario.IdCalidad != 294 && Beneficiario.IdCalidad != 295
                    && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM")
                {
                    Pagos m_pagosExo = new Pagos();
                    // A null result means no receipt of this fee code is registered for the case.
                    // A pending case then stops loading here, so none of the stage-based setup below runs.
                    m_pagosExo = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1872");

                    if (m_pagosExo == null)
                    {
                        UB.HabilitaAsocBen(false);
                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones " +
                                    "según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // For a pending case, returning leaves the form as it was before this point,
                        // with beneficiary association disabled. Other cases continue to the read-only setup.
                        if (tramiteInmActual.EstadoActual == "P") return;
                    }
                }

                // Stage ids are configuration values converted with Convert.ToInt32 each time, so
                // every comparison below depends on those parameters being present and numeric.
                if (m_etapaActual != null)
                {
                    // Outside the beneficiary-association stage, an initial stage disables
                    // association and runs DiasMulta.
                    if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && (m_etapaActual.Estado == "I" || m_etapaActual.Estado == "I")) UB.HabilitaAsocBen(false);
                    if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && (m_etapaActual.Estado == "I" || m_etapaActual.Estado == "I")) DiasMulta();


                    // For a pending case at the Interpol stage, the checks and start-date edit are
                    // shown. Document fields are editable while the stage is initial and read-only
                    // once it is finished.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && tramiteInmActual.EstadoActual == "P")
                    {
                        OcultarChek(false);
                        OcultarModFecIni(false);

                        if (m_etapaActual.Estado == "I") SoloLecturaCamposDoc(false);
                        else if (m_etapaActual.Estado == "F") SoloLecturaCamposDoc(true);
                    }

                    // The data-update stage enables the update and entity buttons while initial.
                    // For a pending case with a beneficiary, it offers to open FrmExtranjero
                    // modally.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            ctlActualizarDatos.Enabled = true;
                            cmdEntidadAsociar.Enabled = true;
                            cmdVerEntidad.Enabled = true;
                            cmdQuitarEntidad.Enabled = true;

                            if (Beneficiario != null)
                            {
                                OcultarChek(false);
                                OcultarModFecIni(false);

                                if (tramiteInmActual.EstadoActual == "P")
                                {
                                    DialogResult x;

                                    x = MessageBox.Show("Desea Actualizar los datos del Beneficiario",
                                            "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                                    // Answering No leaves the whole handler. The later stage
                                    // blocks, the read-only setup and the final HabilitaAsocBen
                                    // call then do not run for this load.
                                    if (x == DialogResult.No) { return; }

                                    FrmExtranjero m = new FrmExtranjero(Beneficiario, Ca.EstadosForm.Modificar, tramiteInmActual);
                                    m.ShowDialog();
                                }

                            }
                        }
                    }

                    // At the print-authorization stage, grpConAutAcu is editable only while the
                    // stage is initial. The ministry office fields depend on whether the
                    // beneficiary has a humanitarian record.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                    {
                        if (m_etapaActual.Estado == "I")  // CUANDO ESTA EN ESTADO INICIAL
                        {
                            grpConAutAcu.Enabled = true;
                        }
                        else
                            grpConAutAcu.Enabled = false;
                        // ---------------------------------------------------------------
                        // CARGA INFORMACION DEL OFICIO - HUMANITARIOS
                        // ---------------------------------------------------------------
                        bool Humani = Beneficiario != null && this.VerificaExistenciaPersonaHumanitaria(Beneficiario.IdPersona);
                            if (Humani == true)
                            {
                                ctlMinInter.Enabled = true;
                                ctlMinInter.ReadOnly = false;
                                ctlFechaOficMinInter.Enabled = true;
                                ctlFechaOficMinInter.ReadOnly = false;
                            }
                            else
                            {
                                // Keeping ctlGrabarMinInter disabled matters because
                                // UT_EtapasAprobar refuses approval while that button is enabled.
                                ctlGrabarMinInter.Enabled = false;
                                ctlMinInter.Enabled = false;
                                ctlMinInter.ReadOnly = true;
                                ctlFechaOficMinInter.Enabled = false;
                                ctlFechaOficMinInter.ReadOnly = true;
                            }
                    }

                    // At the print or authorization stage, carnet data and entity editing open
                    // only for operators holding the APROETA_IMPRESIONCE_IRCE permission.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"]))
                    {
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE", true, true))
                        {
                            HabilitaVerDatosCarnet(true);
                            OcultarChek(false);
                            OcultarModFecIni(false);
                            ctlActualizarDatos.Enabled = true;
                            cmdEntidadAsociar.Enabled = true;
                            cmdVerEntidad.Enabled = true;
                            cmdQuitarEntidad.Enabled = true;

                        }
                    }
                    // At the print, signing and delivery stages, the card-data button is enabled
                    // and the checks are hidden. The start-date edit is shown here but may be
                    // hidden again by the next blocks.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])
                        || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                    {
                        cmdDatosCE.Enabled = true;
                        OcultarChek(true);
                        OcultarModFecIni(false);
                    }
                    // A finished print stage hides the start-date edit again, overriding the block
                    // above. An initial one passes false to UT.ActivarDesactivaApruebaImpresion.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                    {
                        if (m_etapaActual.Estado == "F")
                            this.OcultarModFecIni(true);

                        if (m_etapaActual.Estado == "I")
                            UT.ActivarDesactivaApruebaImpresion(false);
                    }
                    // Signing and delivery close data and entity editing, undoing what the
                    // print-permission block may have enabled.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]) || m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                    {
                        OcultarModFecIni(true);
                        ctlActualizarDatos.Enabled = false;
                        cmdEntidadAsociar.Enabled = false;
                        cmdQuitarEntidad.Enabled = false;
                    }
                    // DiasMulta is called before CargarPagos, which receives this.m_multa and
                    // this.m_diasMulta together with tipoCalidad.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]))
                    {
                        OcultarModFecIni(true);
                        this.DiasMulta();
                        UP.CargarPagos(tramiteInmActual, tipoCalidad, this.m_multa, this.m_diasMulta);
                    }
                }

                // This runs after all stage blocks, so a non-pending case ends read-only even when
                // a stage block enabled something. For example, cmdEntidadAsociar enabled by the
                // print-permission block is disabled again here.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    UT.ActivarControlesporEstado(false);
                    UB.ActivarControlesporEstado(false);
                    UE.ControlEtapaModoLectura(true);
                    UP.ControlPagoModoLectura(true);

                    cmdDatosCE.Enabled = false;
                    cmdEntidadAsociar.Enabled = false;
                    cmdVerEntidad.Enabled = false;
                    cmdQuitarEntidad.Enabled = false;
                    chkConvenioArg.Enabled = false;
                    chkAutTrabajar.Enabled = false;
                    chkAcuerdoMSur.Enabled = false;
                    chkRegResid.Enabled = false;
                    SoloLecturaCamposDoc(true);
                    UE.RetroEMostrar(false);
                    ctlActualizarDatos.Enabled = false;
                    ctlModFecIni.Enabled = false;
                    if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && Beneficiario != null && Beneficiario.IdPaisNacionalidad == "VEN" && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla == "HUM")
                    {
                        ctlFechaInicial.Enabled = false;
                    }
                    else
                        ctlFechaInicial.Enabled = false;

                }

                // Editing of stages and payments reopens only for a pending case whose person
                // passed validation. UB_TramiteCargado sets PersonaValida to false on a failed
                // check.
                if (tramiteInmActual.EstadoActual == "P" && this.PersonaValida == true)
                {
                    UE.ControlEtapaModoLectura(false);
                    UP.ControlPagoModoLectura(false);
                    UE.RetroEMostrar(true);
                    CmdFichaInscripcion.Enabled = true;
                }
            }
            // Association ends disabled on every path that reaches here, whatever earlier blocks
            // did.
            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Reloads the case by the stored case number rather than trusting the passed object, then
        /// recomputes the current stage before handing both to the stage control. Cancelar is never
        /// set here.
        /// </summary>
        private void UT_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                m_etapaActual = UE.EtapaActual(tramiteInmActual);

                UE.CargarEtapas(tramiteInm);
                UE.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                /* ETAPA DE OBSERVADO */
                if (m_etapaActual != null) BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }

        /// <summary>
        /// Runs three guards in order before approving the stage, and any failing guard sets
        /// Cancelar and returns first. Exceptions are reported through SimException.LanzarError and
        /// also cancel the approval.
        /// </summary>
        private void UT_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                try
                {
                    tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
                    m_etapaActual = UE.EtapaActual(tramiteInmActual);

                    // --------------------------------------------------------
                    // VERIFICAR QUE EL IRCE TENGA NRO PREIMPRESO EN SU ENVIO
                    // --------------------------------------------------------
                    if (this.ValidarNumeroPreImpreso(m_etapaActual) == true) { Cancelar = true; return; }

                    // As above, a true result means the humanitarian data check failed.
                    if (ValidaDatosHumanitario() == true) { Cancelar = true; return; }

                    // SI NO SE GUARDA LOS DATOS DEL OFICIO DEL MINIST. INTERIOR EN EL IRCE
                    if (this.ctlGrabarMinInter.Enabled == true)
                    {
                        MessageBox.Show("Los datos del Oficio del Min. Interior aun no se guarda", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlGrabarMinInter.Focus();
                        Cancelar = true;
                        return;
                    }

                    UE.CargarEtapas(tramiteInm);
                    UE.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                    /* ETAPA DE OBSERVADO */
                    BloquarDatosObservados(m_etapaActual.IdEtapa);
                }
                catch (Exception ex)
                {
                    SimException.LanzarError(ex);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Reads the beneficiary from tramiteInmActual and ignores the passed case.
        /// UT_TramiteCargado must therefore have stored the case first. A failed person check sets
        /// PersonaValida to false and makes the form read-only. Nothing here sets it back to true.
        /// </summary>
        private void UB_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            Beneficiario = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);

            UB.CargarDatosBeneficiario();

            if (UB.ValidarPersona() == false)
            {
                this.PersonaValida = false;
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(false);
                UE.ControlEtapaModoLectura(true);
                UP.ControlPagoModoLectura(true);
            }

            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Switches the form to a newly chosen beneficiary. The indexer lookup runs
        /// unconditionally, so persona must be non-null, unlike the guarded lookup in
        /// UT_TramiteCargado. The reason fields are cleared, and the previous case and start date
        /// are reloaded for this person.
        /// </summary>
        private void UB_UsuarioCambiado(object sender, Persona persona, Extranjero extranjero, ref bool Cancelar)
        {
            Beneficiario = persona;
            tramiteInmActual = Globales.ServicioRemoto.TramiteInmLeer(tramiteInmActual.NumeroTramite, false);
            tipoCalidad = (Globales.CalidadMigratoriaMaestro[Beneficiario.IdCalidad].Tipo);
            Funciones.LimpiarControles(grupoMotivo, true, true, true);
            CargarTramitePrevio();
            CargarFechaInicial();

            // Even when the person is invalid, UB stays active so another beneficiary can be
            // chosen, while the case and stage controls stay locked.
            if (UB.ValidarPersona() == false)
            {
                UE.ControlEtapaModoLectura(true);
                UT.ActivarControlesporEstado(false);
                UB.ActivarControlesporEstado(true);
            }
            else
            {
                UE.ControlEtapaModoLectura(false);
                UB.ActivarControlesporEstado(true);
                UT.ActivarControlesporEstado(true);
            }


            UB.HabilitaAsocBen(false);
        }

        /// <summary>
        /// Guards stage registration and does nothing without a beneficiary. Print, delivery and
        /// signing stages return without cancelling, so they skip both the person check and the
        /// receipt check. An invalid person, or a missing receipt in the same cases as
        /// UT_TramiteCargado, sets Cancelar.
        /// </summary>
        private void UE_EtapasRegistrar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            if (Beneficiario != null)
            {
                /* ETAPA DE OBSERVADO */
                BloquarDatosObservados_3_Obs();

                if(etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]) || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"]) || etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"]))
                {
                    return;
                }
                if (ValidarPersona() == false)
                {
                    Cancelar = true;
                    return;
                }

                // An exoneration record loaded with the case waives the receipt requirement.
                if (this.m_exoderpagtram5 != null)
                    return;

                /* VALIDA QUE TENGA EL RECIBO PARA LA IMPRESION DEL CARNÉ Y DE LA FICHA */
                if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE &&
                    Beneficiario.IdCalidad != 189 && Beneficiario.IdCalidad != 215 && Beneficiario.IdCalidad != 275 && Beneficiario.IdCalidad != 276
                    && Beneficiario.IdCalidad != 277 && Beneficiario.IdCalidad != 278 && Beneficiario.IdCalidad != 294 && Beneficiario.IdCalidad != 295
                    && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM")
                {
                    Pagos m_pagosExo = new Pagos();
                    m_pagosExo = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1872");

                    if (m_pagosExo == null)
                    {
                        UB.HabilitaAsocBen(false);
                        MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones " +
                                    "según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Cancelar = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Reacts to the stage that has just become initial, using independent ifs in a fixed
        /// order. The biometrics and print stages send the case to the immigration area through
        /// TramiteInmEnviar before the receipt check at the end. If that check then sets Cancelar,
        /// the send has already happened.
        /// </summary>
        private void UE_EtapasRegistro(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            /* ETAPA DE OBSERVADO */
            BloquarDatosObservados_3_Obs();

            // At the beneficiary-association stage, association is disabled and the first tab is
            // shown.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"])
                && etapaActual.Estado == "I")
            {
                UB.HabilitaAsocBen(false);
                tabIRCE.SelectedIndex = 0;

            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"])
                && etapaActual.Estado == "I")
            {
                DiasMulta();
                tabIRCE.SelectedIndex = 0;
                ctlInterpol.Focus();
                SoloLecturaCamposDoc(false);
                OcultarChek(false);
                OcultarModFecIni(false);
            }

            // Answering No leaves the handler, which also skips every later block and the final
            // receipt check.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ACTDATBEN"])
                && etapaActual.Estado == "I")
            {
                if (Beneficiario != null)
                {
                    OcultarChek(false);
                    OcultarModFecIni(false);
                    ctlActualizarDatos.Enabled = true;
                    DialogResult x;

                    x = MessageBox.Show("Desea Actualizar los datos del Beneficiario",
                            "Mensaje:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (x == DialogResult.No) { return; }

                    FrmExtranjero m = new FrmExtranjero(Beneficiario, Ca.EstadosForm.Modificar, tramiteInmActual);

                    m.ShowDialog();

                    // VALIDACION RTD
                    this.ValidarOrganizacion();
                }
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"])
                && etapaActual.Estado == "I")
            {
                // The send motive for each stage comes from configuration, not from a constant.
                int m_motivo = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_BIOMETRIA"]);

                List<TramiteInm> tramites = new List<TramiteInm> { tramiteInmActual };

                Globales.ServicioRemoto.TramiteInmEnviar(tramites, Globales.DependenciaConfigurada,
                                                         Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"),
                                                         Globales.UsuarioActual.IdOperador, m_motivo, "BIOMETRIA INSCRIPCION C.E.");
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_AUTIMPRESION"])
                && etapaActual.Estado == "I")
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "APROETA_IMPRESIONCE_IRCE", true, true) == true)
                {
                    HabilitaVerDatosCarnet(true);
                }

            }

            // The print stage hides the checks and closes carnet data, then sends the case with
            // the print motive.
            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"])
                && etapaActual.Estado == "I")
            {
                OcultarChek(true);
                HabilitaVerDatosCarnet(false);
                OcultarModFecIni(false);

                int m_motivo = Convert.ToInt32(Globales.ParametroMaestro["ID_MOT_ENVIAR_IMPRESION"]);

                List<TramiteInm> tramites = new List<TramiteInm> { tramiteInmActual };

                Globales.ServicioRemoto.TramiteInmEnviar(tramites, Globales.DependenciaConfigurada,
                                                         Globales.ServicioRemoto.ParametroLeerUnParam("ID_AREA_INMIGRACION"),
                                                         Globales.UsuarioActual.IdOperador, m_motivo, "AUTORIZACION IMPRESION INSCRIPCION C.E.");

            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_FIRMA_INM"])
                && etapaActual.Estado == "I")
            {
                OcultarChek(true);
                OcultarModFecIni(true);
                cmdDatosCE.Enabled = true;
                ctlActualizarDatos.Enabled = false;
            }

            if (etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CE"])
                && etapaActual.Estado == "I")
            {
                // The cutoff string is parsed with the current culture's date format. Cases before
                // the cutoff always open the payments tab. Later cases open it only when the
                // trimmed IdDependencia is neither "25" nor "100".
                if (tramiteInmActual.FechaHora < Convert.ToDateTime("25/04/2018"))
                {
                    tabIRCE.SelectedTab = PagePagos;
                }
                if (tramiteInmActual.FechaHora >= Convert.ToDateTime("25/04/2018") && (tramiteInmActual.IdDependencia.Trim() != "25" && tramiteInmActual.IdDependencia.Trim() != "100"))
                { tabIRCE.SelectedTab = PagePagos; }
            }

            // This receipt check mirrors the one in UE_EtapasRegistrar but also covers stages that
            // handler exempts. A missing receipt sets Cancelar as the last step.
            if (this.m_exoderpagtram5 != null)
                return;

            /* VALIDA QUE TENGA EL RECIBO PARA LA IMPRESION DEL CARNÉ Y DE LA FICHA */
            if (tramiteInmActual.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && Beneficiario != null &&
                    Beneficiario.IdCalidad != 189 && Beneficiario.IdCalidad != 215 && Beneficiario.IdCalidad != 275 && Beneficiario.IdCalidad != 276
                    && Beneficiario.IdCalidad != 277 && Beneficiario.IdCalidad != 278 && Beneficiario.IdCalidad != 294 && Beneficiario.IdCalidad != 295
                    && Globales.ServicioRemoto.CalidadMigratoriaLeer(Beneficiario.IdCalidad).Sigla != "HUM")
            {
                Pagos m_pagosExo = new Pagos();
                m_pagosExo = Globales.ServicioRemoto.PagosLeer(tramiteInmActual.NumeroTramite, "1872");

                if (m_pagosExo == null)
                {
                    UB.HabilitaAsocBen(false);
                    MessageBox.Show("No se puede Imprimir el Carné ni la Ficha en el trámite " + tramiteInmActual.NumeroTramite + ", porque no tiene registrado el Recibo por derecho de trámite, las excepciones " +
                                "según TUPA son los (Asilados, Refugiados y Familiar de Oficial).", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Cancelar = true;
                }
            }
        }
        #endregion
    }
}
