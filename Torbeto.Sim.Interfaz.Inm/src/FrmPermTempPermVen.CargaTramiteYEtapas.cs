/*
 * Sets which controls on this migration-procedure form are enabled, and where focus goes, from the
 * loaded procedure's current stage and that stage's state ("I" or "F").
 * userTramite1_TramiteCargado stores the procedure in tramiteInmActual and its stage in
 * m_etapaActual, then runs one block per stage id read from Globales.ParametroMaestro. The blocks
 * use helpers such as habilitar_doc_interpol and habilitar_lugar_entrega, which query the remote
 * service with tramiteInmActual.NumeroTramite, so the procedure must be stored before they run.
 * The stage-approval and registration handlers check form fields and set Cancelar to stop the
 * step. The new-quality key handler opens a filtered pick list on F12 or looks up a typed code on
 * Enter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Comun;
using System.Security.Principal;
using CrystalDecisions.Shared;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermTempPermVen : Form
    {
        /// <summary>
        /// The stage blocks below are independent ifs, not an else-if chain, so every block whose
        /// condition matches runs in order. The final block on EstadoActual runs last and overrides
        /// any stage block for the controls it touches.
        /// </summary>
        private void userTramite1_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            // The field is assigned even when the argument is null; in that case nothing else runs
            // and the controls keep their previous state.
            tramiteInmActual = m_tramiteInm;
            if (tramiteInmActual != null)
            {
                userBeneficiario1.CargarDatosPersona(tramiteInmActual);
                // Every stage check below also guards against a missing current stage.
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                if (m_etapaActual != null)
                {
                    // The beneficiary control gets the stage only when one exists; the data loads
                    // below run even without a stage.
                    userBeneficiario1.CargarEtapa(m_etapaActual);

                    // grupoCCM starts enabled only for stage id 2 in state "I"; later stage blocks
                    // may set it again.
                    grupoCCM.Enabled = m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I";
                    habilitaGrupoDocumento(m_etapaActual);
                    muestraEditarExtranjero();

                }
                // These loads run before the stage blocks, because those blocks read
                // ctlCodCalmigNueva.Text and ctlDescTipoCal.Text and expect them already filled.
                CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);

                CargarDatosCalidad(tramiteInmActual);

                // Each stage id comes from the parameter table through Convert.ToInt32 at every
                // check, so editing the table moves which block applies without a code change.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    grpDocumen1(false);
                    userTramite1.Focus();
                    int ExisteValPdf = 0;
                    // Only the results 0 and 1 are handled; any other value skips both inner
                    // branches and goes straight to the common settings below.
                    ExisteValPdf = Globales.ServicioRemoto.ExisteExpedienteRevisor(tramiteInmActual.NumeroTramite);
                    if (ExisteValPdf == 0)
                    {
                        // The inner checks also require IdEtapa 12, so they can only take effect
                        // when the ID_ETAPA_ASOC_BENEF parameter equals 12.
                        if (m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                        {
                            grupoCCM.Enabled = true;
                            cmdTipoCalidad.Enabled = true;
                            ctlCodCalmigNueva.Enabled = true;
                            CmdGrabar.Enabled = true;
                        }
                    }
                    if (ExisteValPdf == 1)
                    {
                        if (m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                        {
                            // Membership in this fixed list of six codes decides whether the
                            // entity buttons open. The comparison is exact and case-sensitive on
                            // the text.
                            if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA" || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1" || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                            {
                                grupoCCM.Enabled = true;
                                cmdEntidad.Enabled = true;
                                cmdFichaEntidad.Enabled = true;
                                cmdQuitarEntidad.Enabled = true;
                            }
                        }
                    }
                    // These lines run after both inner branches. They disable ctlCodCalmigNueva
                    // and cmdTipoCalidad again, so of the branch settings only the entity buttons
                    // enabled for result 1 remain.
                    grupoCCM.Enabled = true;
                    CmdGrabar.Enabled = true;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    chkCArg.Enabled = false;
                    chkAMSur.Enabled = false;
                    chkRegResid.Enabled = false;
                    // Passing true queries the service for Interpol records, and may lock the
                    // Interpol number and date again depending on the first record's state.
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                }
                // The finished association stage locks the document group but still calls
                // habilitar_doc_interpol(true), so the Interpol fields follow the service result.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "F")
                {
                    userTramite1.Focus();
                    grupoDocumento.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                }
                // The in-progress evaluation stage gets the same control settings as the
                // in-progress association stage, without the PDF check.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) && m_etapaActual.Estado == "I")
                {
                    grupoCCM.Enabled = true;
                    CmdGrabar.Enabled = true;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    chkCArg.Enabled = false;
                    chkAMSur.Enabled = false;
                    chkRegResid.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                }
                // The finished evaluation stage disables the CCM group, saving and the document
                // group. Only the Interpol fields may reopen, through the service query.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_EVALUACION"]) && m_etapaActual.Estado == "F")
                {
                    grupoCCM.Enabled = false;
                    CmdGrabar.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    chkCArg.Enabled = false;
                    chkAMSur.Enabled = false;
                    chkRegResid.Enabled = false;
                    grupoDocumento.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                }
                // The two revision-stage blocks are the only ones here that enable the
                // delivery-place combo.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "I")
                {
                    cmdResolucion.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(true);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "F")
                {
                    cmdResolucion.Enabled = false;
                    // These two fields are disabled directly, but habilitar_doc_interpol(true) two
                    // lines down sets them again from the service result.
                    ctlFechaInterpol.Enabled = false;
                    ctlInterpol.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(true);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "I")
                {
                    // The in-progress Interpol stage is the most open state: notification,
                    // resolution, visa time, documents and the first two agreement checkboxes
                    // become editable.
                    ctlNotificar.Enabled = true;
                    cmdInforme.Enabled = true;
                    cmdResolucion.Enabled = true;
                    ctlFechaInterpol.Enabled = true;
                    ctlTiempoVisa.Enabled = true;
                    if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA" || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1" || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                    {
                        Habiliar(true);
                    }
                    else
                    {
                        Habiliar(true);
                    }
                    CmdGrabar.Enabled = true;
                    cmdDocumentosAdjuntos.Enabled = true;
                    cmdEdtExtranjero.Enabled = true;
                    grupoDocumento.Enabled = true;
                    ctlInterpol.Enabled = true;

                    chkCArg.Enabled = true;
                    chkAMSur.Enabled = true;
                    chkRegResid.Enabled = false;


                    // Focus goes to the first empty field in this order: quality type, new
                    // quality, Interpol number, report, resolution. For the report and resolution
                    // the focus target is a different control from the one tested. If every field
                    // is filled, focus does not move.
                    if (ctlDescTipoCal.Text == "")
                    {
                        cmdTipoCalidad.Focus();
                    }
                    else if (ctlDescTipoCal.Text == "")
                    {
                        cmdTipoCalidad.Focus();
                    }
                    else if (ctlCalMigNueva.Text == "")
                    {
                        ctlCodCalmigNueva.Focus();
                    }
                    else if (ctlInterpol.Text == "")
                    {
                        ctlInterpol.Focus();
                    }
                    else if (ctlInforme.Text == "")
                    {
                        cmdDocumentosAdjuntos.Focus();
                    }
                    else if (ctlRD.Text == "")
                    {
                        ctlNotificar.Focus();
                    }
                    // The Interpol number and date stay enabled: this stage is where they are
                    // entered.
                    estado_ficha_interpol(true);
                    habilitar_lugar_entrega(false);

                }


                // In the finished Interpol stage the document fields, document group and Interpol
                // fields are all locked, with no service query for Interpol records.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && m_etapaActual.Estado == "F")
                {
                    grpDocumen1(false);
                    userTramite1.Focus();
                    grupoDocumento.Enabled = false;
                    estado_ficha_interpol(false);
                    habilitar_lugar_entrega(false);
                }
                // grpDocumen1(false) disables the whole notification group first; the report and
                // resolution buttons are then enabled again, so the order of these lines matters.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "I")
                {
                    grpDocumen1(false);
                    userTramite1.Focus();
                    cmdInforme.Enabled = true;
                    cmdResolucion.Enabled = true;
                    habilitar_lugar_entrega(false);
                    grupoDocumento.Enabled = true;
                    habilitar_doc_interpol(true);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]) && m_etapaActual.Estado == "F")
                {
                    grpDocumen1(false);
                    userTramite1.Focus();
                    grupoDocumento.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                }
                // grpDocumen2 leaves only the resolution button open in the document group. The
                // legal-representative controls and the foreigner editor are enabled for this
                // stage.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I")
                {
                    grpDocumen2();
                    cmdResolucion.Focus();
                    grupoDocumento.Enabled = true;
                    btnRepLegal2.Enabled = true;
                    btnQRepLeg2.Enabled = true;
                    btnVRepLeg2.Enabled = true;
                    txtVinculoFam.Enabled = true;
                    chkInterdicto.Enabled = true;
                    btnGrabarRL.Enabled = true;
                    cmdEdtExtranjero.Enabled = true;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "F")
                {
                    grpDocumen1(false);
                    grupoDocumento.Enabled = false;
                    estado_ficha_interpol(false);
                    habilitar_lugar_entrega(false);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "I")
                {
                    grpDocumen1(false);
                    userTramite1.Focus();
                    estado_ficha_interpol(false);
                    habilitar_lugar_entrega(false);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]) && m_etapaActual.Estado == "F")
                {
                    grpDocumen1(false);
                    userTramite1.Focus();
                    grupoDocumento.Enabled = false;
                    estado_ficha_interpol(false);
                    habilitar_lugar_entrega(false);
                }
                // The biometrics, card-delivery and printing stages only lock the delivery place,
                // whatever their state.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                {
                    habilitar_lugar_entrega(false);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]))
                {
                    habilitar_lugar_entrega(false);
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_IMPRESION"]))
                {
                    habilitar_lugar_entrega(false);
                }
                // Any procedure state other than "P" puts the form in read-only mode. Because this
                // runs after all stage blocks, it overrides them for the controls listed.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    ActivarControles(false);
                    userEtapas1.ControlEtapaModoLectura(true);
                    userTramite1.ActivarControlesporEstado(false);
                    userEtapas1.RetroEMostrar(false);
                    cmdEdtExtranjero.Enabled = false;
                    btnCovMT.Enabled = false;
                    btnInfPerRes.Enabled = false;
                    cmdDocumentosAdjuntos.Enabled = false;
                    btnImprForm.Enabled = false;
                }
                else
                {
                    // For state "P" this re-enables stage editing and a few buttons, but leaves
                    // the other controls as the stage blocks set them.
                    userEtapas1.ControlEtapaModoLectura(false);
                    userTramite1.ActivarControlesporEstado(true);
                    userEtapas1.RetroEMostrar(true);
                    btnCovMT.Enabled = true;
                    btnInfPerRes.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Enables or disables the Interpol number and date. On enable it reads the Interpol
        /// records for the current procedure (document type 92 and the person's id), so
        /// tramiteInmActual must be set. Disabling makes no service call and leaves
        /// EstadoFichaInterpol unchanged.
        /// </summary>
        private void habilitar_doc_interpol(bool estado)
        {
            ctlInterpol.Enabled = estado;
            ctlFechaInterpol.Enabled = estado;
            if (estado == true)
            {
                var m_ListaInterpol = Globales.ServicioRemoto.FichaInterpolPorTramite(tramiteInmActual.NumeroTramite, 92, tramiteInmActual.IdPersona);
                if (m_ListaInterpol != null)
                {
                    // A non-empty list enables the record button. A null or empty list disables it
                    // and resets EstadoFichaInterpol to 0.
                    if (m_ListaInterpol.Count > 0)
                    {
                            cmdFicha.Enabled = estado;
                        // Only the first record is checked. When its EstadoDocumento equals the
                        // ESTADO_FICHA_INTERPOL_2 parameter, the fields are locked again even
                        // though enable was requested. int.Parse throws if that parameter is not
                        // an integer.
                        if (m_ListaInterpol[0].EstadoDocumento == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"].ToString()))
                        {
                            ctlInterpol.Enabled = false;
                            ctlFechaInterpol.Enabled = false;
                        }
                    }
                    else
                    {
                        cmdFicha.Enabled = false;
                        EstadoFichaInterpol = 0;
                    }
                }                           
                else
                {
                    cmdFicha.Enabled = false;
                    EstadoFichaInterpol = 0;
                }
            }
            else
            {
                cmdFicha.Enabled = false;
            }
        }

        /// <summary>
        /// Sets whether the delivery-place combo is editable, reloads its list through
        /// cargar_lugar_entrega, and reselects the place stored for the procedure. The selection is
        /// made after the list is loaded so that the stored id can match a loaded item.
        /// </summary>
        private void habilitar_lugar_entrega(bool estado)
        {

            cmbLugarEntrega.Enabled = estado;
            LugarEntregaDependencia LugEntregaDepTramite = new LugarEntregaDependencia();
            // The stored delivery place is read from the service on every call, including calls
            // that only lock the combo.
            LugEntregaDepTramite = Globales.ServicioRemoto.ObtenerLugarEntrega(tramiteInmActual.NumeroTramite);
            cargar_lugar_entrega(estado);
            cmbLugarEntrega.SelectedValue = LugEntregaDepTramite.IdLugarEntregaDep;
        }

        /// <summary>
        /// Turns the notification, resolution, report and notify fields and their two buttons on or
        /// off together.
        /// </summary>
        private void grpDocumen1(bool estado)
        {
            ctlNroNotif.Enabled = estado;
            ctlRD.Enabled = estado;
            ctlInforme.Enabled = estado;
            ctlNotificar.Enabled = estado;
            cmdInforme.Enabled = estado;
            cmdResolucion.Enabled = estado;
        }

        /// <summary>
        /// Like habilitar_doc_interpol but with no service query, so the record button and
        /// EstadoFichaInterpol are left as they are.
        /// </summary>
        private void estado_ficha_interpol(bool estado)
        {
            ctlInterpol.Enabled = estado;
            ctlFechaInterpol.Enabled = estado;
        }

        /// <summary>
        /// Locks the notification fields and the report button but opens the resolution button.
        /// ctlInforme is not touched here.
        /// </summary>
        private void grpDocumen2()
        {
            ctlNroNotif.Enabled = false;
            ctlRD.Enabled = false;
            ctlNotificar.Enabled = false;
            cmdInforme.Enabled = false;
            cmdResolucion.Enabled = true;
        }

        /// <summary>
        /// Clear handler: empties the document and CCM groups, resets the beneficiary control and
        /// sets the per-procedure fields to null. It never sets Cancelar, so clearing always goes
        /// ahead.
        /// </summary>
        private void userTramite1_LimpiarControles(object sender, ref bool Cancelar)
        {
            userBeneficiario1.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(grupoDocumento, true, false, true);
            Funciones.LimpiarControles(grupoCCM, true, true, true);
            grupoDocumento.Enabled = true;
            grupoCCM.Enabled = true;
            userTramite1.ActivarControlesporEstado(false);
            userBeneficiario1.ActivarControlesporEstado(false);
            userBeneficiario1.HabilitaAsocBen(false);
            userBeneficiario1.InicializarVariablesBeneficiario();
            tramiteInmActual = null;
            // grupoCCM ends this method disabled and grupoDocumento enabled.
            grupoCCM.Enabled = false;
            m_persona = null;
            m_etapaActual = null;
            lbleval.Text = "";
            label1.Text = "";
            m_DocumentoResolucion = null;
            m_notificacion = null;
            col_Informe = null;
            m_CCM = null;
            m_organizacion = null;
            v_tramite = null;
            cmdEdtExtranjero.Enabled = false;
            col_DocAdjunto = null;
            userTramite1.Focus();

            // The three agreement checkboxes are unchecked and hidden, so they do not carry over
            // to the next procedure.
            chkCArg.Checked = false;
            chkAMSur.Checked = false;
            chkRegResid.Checked = false;
            chkCArg.Visible = false;
            chkAMSur.Visible = false;
            chkRegResid.Visible = false;
            lblApelacion.Text = "";
            btnApelarCCM.Enabled = false;
        }

        /// <summary>
        /// Checks that run before a stage is approved. A failed validarEtapas or quality-code check
        /// sets Cancelar but does not return, so later checks still run and can show more messages.
        /// The RD and revision checks return at once.
        /// </summary>
        private void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            // The stage is re-read from tramiteInmActual. The stage checks below use this value,
            // while validarEtapas receives the stage passed in by the event.
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

            if (!validarEtapas(etapaActual))
            {
                Cancelar = true;
            }
            // Convert.ToString turns a null Tag into an empty string, so a quality picked without
            // a Tag also fails this check and cancels.
            if (Convert.ToString(ctlCodCalmigNueva.Tag) != "287")
            {
                MessageBox.Show("VOLVER A GENERAR TRÁMITE, La calidad migratoria solicitada no es de PTP Venezolano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cancelar = true;
            }

            // The conformity stage and the payment/RD-date stage both require ValidarRegistroRD to
            // pass.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]))
            {
                if (!ValidarRegistroRD())
                {
                    Cancelar = true;
                    return;
                }
            }

            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]))
            {
                // The revision stage cannot be approved until a change-of-quality record has been
                // saved for the procedure.
                m_CCM = Globales.ServicioRemoto.CambioCalMigLeer(tramiteInmActual.NumeroTramite, false);
                if (m_CCM == null)
                {
                    MessageBox.Show("Primero Grabar el registro de solicitud", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CmdGrabar.Focus();
                    Cancelar = true;
                    return;
                }
            }

            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_PAGO_FECHA_RD"]))
            {
                if (!ValidarRegistroRD())
                {
                    Cancelar = true;
                    return;
                }
            }

            // Only for the Interpol stage with quality type "Residente", compared
            // case-insensitively: a visa time of 2 must match at least one checked agreement.
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && string.Equals(ctlDescTipoCal.Text, "Residente", StringComparison.OrdinalIgnoreCase))
            {
                // The time is compared as text. For example, "1" with chkAMSur checked cancels
                // with the first message, "2" with no box checked cancels with the second, and "1"
                // with no box checked passes.
                if (ctlTiempoVisa.Text != "2")
                {
                    if (chkCArg.Checked == true || chkAMSur.Checked == true || chkRegResid.Checked == true)
                    {
                        MessageBox.Show("Deben ser 2 años si es Convenio Argentina, MERCOSUR ó Regulariza Extranjero.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ctlTiempoVisa.Focus();
                        Cancelar = true;
                        return;
                    }
                }
                if (ctlTiempoVisa.Text == "2" && chkCArg.Checked == false && chkAMSur.Checked == false && chkRegResid.Checked == false)
                {
                    MessageBox.Show("Elija si es Convenio Argentina, MERCOSUR ó Regulariza Extranjero.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Cancelar = true;
                }
            }

        }

        private void userBeneficiario2_TramiteCargado(object sender, Torbeto.Sim.Entidad.TramiteInm tramiteInm)
        {
            // v_tramite is copied from tramiteInmActual, not from the event argument.
            v_tramite = tramiteInmActual;
        }

        /// <summary>
        /// Approval handler for the procedure control: reloads the stages, approves from the stage
        /// stored in m_etapaActual, then reads the new current stage to adjust the controls.
        /// </summary>
        private void userTramite1_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                // m_etapaActual here is still the stage from before approval; it is refreshed on
                // the next line.
                userEtapas1.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
                {
                    userBeneficiario1.ActivarControlesporEstado(false);
                }

                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F")
                {
                    CmdGrabar.Enabled = false;
                }
                // This check runs after AprobarEtapas has already been called; Cancelar only tells
                // the caller the result.
                if (Convert.ToString(ctlCodCalmigNueva.Tag) != "287")
                {
                    MessageBox.Show("VOLVER A GENERAR TRÁMITE, La calidad migratoria solicitada no es de PTP Venezolano.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Registration handler. Stage 23 finished, stage 2 finished and stage 6 in either state
        /// show a stop message and return without setting Cancelar. These checks use m_etapaActual
        /// as left by the last load or approval.
        /// </summary>
        private void userTramite1_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);

                if (m_etapaActual.IdEtapa == 23 && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("El Beneficiario debe tomar sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (m_etapaActual.IdEtapa == 6 && m_etapaActual.Estado == "I")
                {
                    MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                if (m_etapaActual.IdEtapa == 6 && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("Debe ir al interfaz de 'Entrega de Carné PTP'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // After registering, the stage is read again, and the controls are set for the new
                // stage.
                userEtapas1.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
                {
                    // Stage 2 in progress: ActivarControles(true) opens everything first, then the
                    // resolution, visa-time and quality controls are closed again, so these lines
                    // must stay after that call.
                    ActivarControles(true);
                    cmdResolucion.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    if (m_tipoTramite == (int)TipoTramiteIMN.PER_TEM_PER_VEN)
                    {
                        cmdTipoCalidad.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                    }

                }
                else if (m_etapaActual.IdEtapa == 23 && m_etapaActual.Estado == "I")
                {
                    cmdResolucion.Enabled = true;
                    cmdResolucion.Focus();
                }
            }
        }

        /// <summary>
        /// F12 opens a pick list of migratory qualities filtered by the type in cmdTipoCalidad.
        /// Enter looks up the typed code directly. Both paths apply the result through
        /// actualizaCambiosNuevacalidad.
        /// </summary>
        private void ctlCodCalmigNueva_KeyDown(object sender, KeyEventArgs e)
        {
            //VISAS
            if (e.KeyCode == Keys.F12)
            {
                // The type is required before the F12 list opens, because the filter below depends
                // on it.
                if (cmdTipoCalidad.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar el Tipo de Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.Focus();
                    return;
                }

                // The master values are copied into a List so that FindAll can filter them.
                // FindAll returns a new list and leaves the master dictionary unchanged.
                var VarCalMig = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);

                // Each case keeps only entries with Activo true and a Tipo equal to the selected
                // letter; TipoUnion.All requires both conditions. Any other type text matches no
                // case, so the full unfiltered list is shown.
                switch (cmdTipoCalidad.Text)
                {
                    case "T":

                        MemberMatch<CalidadMigratoria> _TempVisMatch = new MemberMatch<CalidadMigratoria>();
                        _TempVisMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        _TempVisMatch.FindClasses.Add(new FindClass("Tipo", "T", TipoComparacion.Igual));
                        _TempVisMatch.UnionType = TipoUnion.All;
                        VarCalMig = VarCalMig.FindAll(_TempVisMatch.Match);
                        break;
                    case "R":
                        MemberMatch<CalidadMigratoria> _ResVisMatch = new MemberMatch<CalidadMigratoria>();
                        _ResVisMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        _ResVisMatch.FindClasses.Add(new FindClass("Tipo", "R", TipoComparacion.Igual));
                        _ResVisMatch.UnionType = TipoUnion.All;
                        VarCalMig = VarCalMig.FindAll(_ResVisMatch.Match);
                        break;
                    case "I":
                        MemberMatch<CalidadMigratoria> _InmigranMatch = new MemberMatch<CalidadMigratoria>();
                        _InmigranMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        _InmigranMatch.FindClasses.Add(new FindClass("Tipo", "I", TipoComparacion.Igual));
                        _InmigranMatch.UnionType = TipoUnion.All;
                        VarCalMig = VarCalMig.FindAll(_InmigranMatch.Match);
                        break;
                    case "N":
                        MemberMatch<CalidadMigratoria> _NoinmigranMatch = new MemberMatch<CalidadMigratoria>();
                        _NoinmigranMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        _NoinmigranMatch.FindClasses.Add(new FindClass("Tipo", "N", TipoComparacion.Igual));
                        _NoinmigranMatch.UnionType = TipoUnion.All;
                        VarCalMig = VarCalMig.FindAll(_NoinmigranMatch.Match);
                        break;

                }
                FrmLista<CalidadMigratoria> v_frmCalMig = new FrmLista<CalidadMigratoria>(VarCalMig, "Calidad Migratoria");
                v_frmCalMig.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                v_frmCalMig.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                v_frmCalMig.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, 2));
                // Only a confirmed choice is applied. The dialog is disposed after either result.
                if (v_frmCalMig.ShowDialog() == DialogResult.OK)
                {
                    actualizaCambiosNuevacalidad((CalidadMigratoria)v_frmCalMig.Result);
                }
                v_frmCalMig.Dispose();

            }

            if (e.KeyCode == Keys.Return)
            {
                // An empty code is ignored, so pressing Enter on a blank field does nothing.
                if (ctlCodCalmigNueva.Text == "")
                {
                    return;
                }
                string sigla = ctlCodCalmigNueva.Text;
                CalidadMigratoria v_calMig = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(sigla);
                actualizaCambiosNuevacalidad(v_calMig);
                // Focus moves only if applying the lookup filled the description. Type "T" goes to
                // visa time, "R" to the entity button when it is enabled and to visa time
                // otherwise, and "I" to the save button.
                if (ctlCalMigNueva.Text != "")
                {
                    if (cmdTipoCalidad.Text == "T")
                    {
                        ctlTiempoVisa.Focus();
                        return;
                    }
                    if (cmdTipoCalidad.Text == "R")
                    {
                        if (!cmdEntidad.Enabled)
                        {
                            ctlTiempoVisa.Focus();
                        }
                        else
                        {
                            cmdEntidad.Focus();
                        }
                        return;
                    }
                    if (cmdTipoCalidad.Text == "I")
                    {
                        CmdGrabar.Focus();
                    }
                }
            }
        }
    }
}
