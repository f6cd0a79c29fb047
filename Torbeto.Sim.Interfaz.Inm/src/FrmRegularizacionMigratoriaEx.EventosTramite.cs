/*
 * Reacts to events raised by the userTramite1, userEtapas1 and userBeneficiario1 controls and
 * keeps this form's controls in step with the loaded procedure and its current stage. When a
 * procedure loads, its alerts, person, stage, extra data and quality data are read through
 * Globales.ServicioRemoto. A run of independent stage checks then enables or disables groups,
 * buttons and the delivery-place combo, and later checks can override earlier ones. The approve
 * and register handlers hand the work to userEtapas1 and then re-read the current stage to adjust
 * the screen again. The handlers share the fields tramiteInmActual and m_etapaActual, which the
 * clear handler resets to null. The file also covers fingerprint validation and choosing a
 * migratory quality with F12 or Enter.
 */
#region Using Directives

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Gma.QrCodeNet.Encoding;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRegularizacionMigratoriaEx : Form
    {

        #region "Eventos del Formulario"
        /// <summary>
        /// Runs after a procedure is loaded. The stage blocks below are separate ifs rather than an
        /// else chain, so a later block can undo what an earlier one set, and moving a block
        /// changes the final enabled state. Stage numbers are compared both with values read from
        /// Globales.ParametroMaestro and with literals such as 2, 6, 12, 63 and 75.
        /// </summary>
        void userTramite1_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            // Assigned before the null check, so loading a null procedure also clears the stored
            // one.
            tramiteInmActual = m_tramiteInm;
            lblAmpliacionPlazoCPP.Text = "";
            if (tramiteInmActual != null)
            {
                // AutoGenerateColumns is false, so the grid shows only the columns defined in the
                // designer for these alerts.
                List<AlertaTramite> listAlertas = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                dgvAlertas.AutoGenerateColumns = false;
                dgvAlertas.DataSource = listAlertas;

                userBeneficiario1.CargarDatosPersona(tramiteInmActual);
                // EtapaActual can return null, which is why every later stage test first checks
                // m_etapaActual for null.
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                if (m_etapaActual != null)
                {
                    userBeneficiario1.CargarEtapa(m_etapaActual);
                    //SE MODIFICA PARA ASOCIAR BENEFICIARIO                    
                    grupoCCM.Enabled = (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I");
                    // Uses the same condition as grupoCCM: stage 2 in state "I".
                    btnRevDoc.Enabled = (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I");
                    Tramites_Observados_Subsanados_Datos_Biometricos();
                    BloquarDatosObservados_3_Obs();
                }
                // These three calls run whether or not a stage was found, and they come before the
                // alert check below because that check reads grid rows and the age box.
                CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);
                CargarDatosCalidad(tramiteInmActual);
                ValidarRevDoc();
                // The age is parsed only when the grid has no rows, because of short-circuit
                // evaluation. A blank or non-numeric age then throws FormatException. Example: 0
                // rows and age "25" calls VerificarAlertas, while 3 rows skips the parse entirely.
                if (dgvAlertas.Rows.Count == 0 && Convert.ToInt32(userBeneficiario1.ctlEdad.Text) >= 18)
                {
                    VerificarAlertas();
                }
                // Block for the stage whose id is configured under ID_ETAPA_ASOC_BENEF, in state
                // "I".
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                {
                    userTramite1.Focus();
                    int v_ExpRevisor = 0;
                    // The two branches below act only for results 0 and 1. Any other value skips
                    // both.
                    v_ExpRevisor = Globales.ServicioRemoto.ExisteExpedienteRevisor(tramiteInmActual.NumeroTramite);

                    // Compares against the literal 12, so this branch can fire only when the
                    // configured ID_ETAPA_ASOC_BENEF value is also 12.
                    if (v_ExpRevisor == 0 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                    {
                        grupoCCM.Enabled = true;
                        cmdTipoCalidad.Enabled = true;
                        ctlCodCalmigNueva.Enabled = true;
                        CmdGrabar.Enabled = true;
                    }
                    if (v_ExpRevisor == 1 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                    {
                        // The same six siglas are tested in actualizaCambiosNuevacalidad. This
                        // branch enables the entity buttons only when the current sigla is one of
                        // them.
                        if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA" || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1" || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                        {
                            grupoCCM.Enabled = true;
                            cmdEntidad.Enabled = true;
                            cmdFichaEntidad.Enabled = true;
                            cmdQuitarEntidad.Enabled = true;
                        }
                    }
                    // Runs after both branches. grupoCCM and CmdGrabar end up enabled in every
                    // case, and the enabling of ctlCodCalmigNueva and cmdTipoCalidad from the
                    // first branch is reversed a few lines down.
                    grupoCCM.Enabled = true;
                    CmdGrabar.Enabled = true;
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    chkCArg.Enabled = false;
                    chkAMSur.Enabled = false;
                    chkRegResid.Enabled = false;
                    // Passing true makes habilitar_doc_interpol query the Interpol record. Passing
                    // false to habilitar_lugar_entrega disables the delivery-place combo but still
                    // loads and preselects it.
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                    gbxAlertas.Enabled = false;
                }
                // Same stage in state "F": only the document, delivery-place and alert settings
                // are applied.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "F")
                {
                    userTramite1.Focus();
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(false);
                    gbxAlertas.Enabled = false;
                }
                // Revision stage in progress. Unlike the "F" block that follows, this one also
                // moves focus to btnRevDoc.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "I")
                {
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(true);
                    gbxAlertas.Enabled = false;
                    btnRevDoc.Enabled = true;
                    btnRevDoc.Focus();
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "F")
                {
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    habilitar_doc_interpol(true);
                    habilitar_lugar_entrega(true);
                    gbxAlertas.Enabled = false;
                    btnRevDoc.Enabled = true;
                }
                // Applies to the biometrics stage whatever its state.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                {
                    habilitar_lugar_entrega(false);
                    gbxAlertas.Enabled = false;
                    btnRevDoc.Enabled = true;
                    BloquarDatosObservados_3_Obs();
                }

                // The ID_ETAPA_CONFOR_JZ stage in state "I" is the only stage block that enables
                // the alerts group. In state "F" it is disabled.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "I")
                {
                    gbxAlertas.Enabled = true;
                    btnRevDoc.Enabled = true;
                    BloquarDatosObservados_3_Obs();
                }
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "F")
                {
                    gbxAlertas.Enabled = false;
                    BloquarDatosObservados_3_Obs();
                }

                // Delivery stage: the delivery place is shown read-only.
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]))
                {
                    habilitar_lugar_entrega(false);
                    gbxAlertas.Enabled = false;
                }
                // Any procedure state other than "P" puts the form and the stage control into
                // read-only mode.
                if (tramiteInmActual.EstadoActual != "P")
                {
                    ActivarControles(false);
                    userEtapas1.ControlEtapaModoLectura(true);
                    userTramite1.ActivarControlesporEstado(false);
                    userEtapas1.RetroEMostrar(false);
                }
                else
                {
                    userEtapas1.ControlEtapaModoLectura(false);
                    userTramite1.ActivarControlesporEstado(true);
                    userEtapas1.RetroEMostrar(true);
                }
                // Always reset to false first, then re-enabled only for the ID_ETAPA_CONFOR_JZ
                // stage in state "I".
                userTramite1.ActivarDenDesAbanNoPre(false);
                if (m_etapaActual != null && m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "I")
                {
                    userTramite1.ActivarDenDesAbanNoPre(true);
                }

                // The withdraw button is only ever switched on here, for stages 6, 63 or 75 in
                // state "P". Nothing in this handler switches it off.
                if (m_etapaActual != null && (m_etapaActual.IdEtapa == 6 || m_etapaActual.IdEtapa == 63 || m_etapaActual.IdEtapa == 75))
                {
                    if (tramiteInmActual.EstadoActual == "P")
                    {
                        userTramite1.ActivarBtnDesistir(true);
                    }
                }

                // The extension text is looked up only for states "P" and "A". Only the first
                // returned record's sTexto is shown.
                lblAmpliacionPlazoCPP.Text = "";
                if (tramiteInmActual.EstadoActual == "P" || tramiteInmActual.EstadoActual == "A")
                {
                    List<CarnetPTP> col_CarnetPTP = new List<CarnetPTP>();
                    col_CarnetPTP = Globales.ServicioRemoto.CarnetPTP_AmpliacionPlazoCPP(tramiteInmActual.NumeroTramite);

                    if (col_CarnetPTP.Count != 0)
                    {
                        lblAmpliacionPlazoCPP.Text = col_CarnetPTP[0].sTexto;
                    }
                    else
                    {
                        lblAmpliacionPlazoCPP.Text = "";
                    }
                }

                // Sw_alerta records whether the earlier stage blocks left the alerts group
                // enabled. It must be read before the next lines force the group on. Sw_alerta is
                // never set back to 0 here.
                if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.REG_MIGRA_EX)
                {
                    if (gbxAlertas.Enabled)
                    {
                        Sw_alerta = 1;
                    }


                    gbxAlertas.Enabled = true;
                    dgvAlertas.Enabled = true;
                    btnRptAlertas.Enabled = true;
                    // Example: stage 75 in state "I" enables btnVerificarAlertas. Stage 75 in
                    // state "F", or any other stage, disables it.
                    if (m_etapaActual != null && m_etapaActual.IdEtapa == 75)
                    {
                        if (m_etapaActual.Estado == "F")
                            btnVerificarAlertas.Enabled = false;
                        else
                            btnVerificarAlertas.Enabled = true;
                    }
                    else
                    {
                        btnVerificarAlertas.Enabled = false;
                    }

                }
            }
        }

        /// <summary>
        /// Does nothing when passed false. When passed true, it reads the Interpol records for the
        /// current procedure and person, using the argument 92. Only the first record is inspected.
        /// An empty or null result sets EstadoFichaInterpol to 0. A first record in any state,
        /// including ESTADO_FICHA_INTERPOL_2, leaves EstadoFichaInterpol unchanged. Requires
        /// tramiteInmActual to be non-null.
        /// </summary>
        void habilitar_doc_interpol(Boolean estado)
        {
            if (estado == true)
            {
                List<FichaInterpol> col_FichaInterpol = new List<FichaInterpol>();
                col_FichaInterpol = Globales.ServicioRemoto.FichaInterpolPorTramite(tramiteInmActual.NumeroTramite, 92, tramiteInmActual.IdPersona);
                if (col_FichaInterpol != null)
                {
                    if (col_FichaInterpol.Count > 0)
                    {
                        // int.Parse throws if the ESTADO_FICHA_INTERPOL_2 parameter is not
                        // numeric.
                        if (col_FichaInterpol[0].EstadoDocumento == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"].ToString()))
                        {
                            return;
                        }
                    }
                    else
                    {
                        EstadoFichaInterpol = 0;
                    }
                }
                else
                {
                    EstadoFichaInterpol = 0;
                }
            }
        }

        /// <summary>
        /// Sets whether the delivery-place combo can be edited, then fills it through
        /// cargar_lugar_entrega with the MAC string from the service. Filling has to happen before
        /// SelectedValue is set, because the stored place can be selected only once it is in the
        /// bound list. The stored place is preselected only when the MAC string is null or empty
        /// and the stored record has an IdDependencia.
        /// </summary>
        void habilitar_lugar_entrega(Boolean estado)
        {
            cmbLugarEntrega.Enabled = estado;
            LugarEntregaDependencia m_lugarEntrega = new LugarEntregaDependencia();
            m_lugarEntrega = Globales.ServicioRemoto.ObtenerLugarEntrega(tramiteInmActual.NumeroTramite);

            string MAC = Globales.ServicioRemoto.LugarEntregaPorDependenciaMAC(tramiteInmActual.NumeroTramite);

            cargar_lugar_entrega(estado, MAC);
            if (string.IsNullOrEmpty(MAC))
            {
                if (m_lugarEntrega.IdDependencia != null)
                {
                    cmbLugarEntrega.SelectedValue = m_lugarEntrega.IdLugarEntregaDep;
                }
            }

        }

        /// <summary>
        /// Handler for clearing the form. It resets the beneficiary control, the quality group,
        /// every cached entity field and the alert, checkbox and radio-button visuals. After this
        /// runs, tramiteInmActual and m_etapaActual are null, so any handler that reads them needs
        /// a procedure loaded again. Cancelar is never set here.
        /// </summary>
        void userTramite1_LimpiarControles(object sender, ref bool Cancelar)
        {
            userBeneficiario1.LimpiarControlBeneficiario();
            Funciones.LimpiarControles(grupoCCM, true, true, true);
            grupoCCM.Enabled = true;
            userTramite1.ActivarControlesporEstado(false);
            userBeneficiario1.ActivarControlesporEstado(false);
            userBeneficiario1.HabilitaAsocBen(false);
            userBeneficiario1.InicializarVariablesBeneficiario();
            tramiteInmActual = null;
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
            col_DocAdjunto = null;
            userTramite1.Focus();
            chkCArg.Checked = false;
            chkAMSur.Checked = false;
            chkRegResid.Checked = false;
            chkCArg.Visible = false;
            chkAMSur.Visible = false;
            chkRegResid.Visible = false;
            lblApelacion.Text = "";
            dgvAlertas.DataSource = null;
            gbxAlertas.Enabled = false;
            cmbLugarEntrega.SelectedIndex = -1;
            lblAmpliacionPlazoCPP.Text = "";
            groupBox1.Visible = false;
            // Colors are set to Color.Empty and then to SystemColors.ButtonFace. The second
            // assignment is the one that sticks.
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = SystemColors.ButtonFace;
            rbtObservado.BackColor = SystemColors.ButtonFace;
            rbtObservado.Checked = false;
            rbtSubsanado.Checked = false;
        }

        /// <summary>
        /// The stage is re-read from tramiteInmActual, not from the tramiteInm argument, while
        /// validarEtapas receives the etapaActual argument. A failed validation sets Cancelar but
        /// does not return, so the Interpol checks below still run and can show their own message.
        /// </summary>
        void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
            if (!validarEtapas(etapaActual))
            {
                Cancelar = true;
            }
            BloquarDatosObservados_3_Obs();
            // The "Residente" test ignores case, so it matches the "RESIDENTE" written by
            // cmdTipoCalidad_SelectedIndexChanged. Example: time "1" with chkAMSur checked shows
            // the first warning. "2" with no box checked shows the second warning. "2" with
            // chkCArg checked passes. The text must be exactly "2".
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && string.Equals(ctlDescTipoCal.Text, "Residente", StringComparison.OrdinalIgnoreCase))
            {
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
                    return;
                }

            }

        }


        /// <summary>
        /// Copies the form's current procedure and ignores the tramiteInm argument.
        /// </summary>
        void userBeneficiario2_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            v_tramite = tramiteInmActual;
        }

        /// <summary>
        /// Approves the stage for the loaded procedure. It reloads the extra data using the
        /// m_tipoTramite field, then reloads and approves stages through userEtapas1, and finally
        /// re-reads the stage to adjust controls. This handler never sets Cancelar.
        /// </summary>
        void userTramite1_EtapasAprobar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                userEtapas1.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
                {
                    userBeneficiario1.ActivarControlesporEstado(false);
                }

                if (m_etapaActual.IdEtapa == 4 && m_etapaActual.Estado == "I")
                {
                    // For stage 4 in progress, the biometrics form opens modally. The early return
                    // skips BloquarDatosObservados for this case.
                    MessageBox.Show("El Beneficiario debe tomar sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    FrmBiometriaPTP bioPTPEx = new FrmBiometriaPTP(false, tramiteInm.NumeroTramite);
                    bioPTPEx.ShowDialog();
                    return;
                }


                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F")
                {
                    CmdGrabar.Enabled = false;
                }

                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }

        /// <summary>
        /// Checks run against m_etapaActual as it stood before this call, because the field is
        /// re-read only after RegistrarEtapas. ID_ETAPA_CONFOR_JZ in state "F" and stage 6 in state
        /// "F" are refused with a message and nothing is registered.
        /// </summary>
        void userTramite1_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref bool Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (m_etapaActual.IdEtapa == 6 && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("Debe ir al interfaz de 'Entrega de Carné PTP'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                userEtapas1.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);
     
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                // Stage 2 in progress: the form is enabled, except that the duration, sigla and
                // quality-type fields stay locked.
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
                {
                    ActivarControles(true);
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    btnRevDoc.Enabled = true;
                    btnRevDoc.Focus();
                }

                else if (m_etapaActual.IdEtapa != 23 || m_etapaActual.Estado != "I")
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "I")
                    {
                        gbxAlertas.Enabled = true;
                    }
                }
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }
        #endregion


        /// <summary>
        /// Returns true when the station's dependency does not report 1 for the biometric reader
        /// with m_Habilitacion_PTP. When it reports 1, the result depends on the person's latest
        /// images. With no "F" entry the result stays false. With an "F" entry, the fingerprint
        /// form is shown modally and its match_huella flag decides the result. The two returns at
        /// the end both yield r_validacion.
        /// </summary>
        public bool mtd_validacion_biometrica(TramiteInm inm_tramite)
        {

            bool r_validacion = false;
            int v_habilitacionPTP = 0;

            v_habilitacionPTP = this.m_Habilitacion_PTP;

            

            int v_dependenciaHabilitaLectorBiometrico = Globales.ServicioRemoto.DependenciaHabilitaLectorBiometrico(Globales.EstacionActual.IdDependencia, v_habilitacionPTP);

            if (v_dependenciaHabilitaLectorBiometrico == 1)
            {
                Persona persona = Globales.ServicioRemoto.PersonaLeer(inm_tramite.IdPersona);

                var imagenBiometriaV = Globales.ServicioRemoto.MCMImagenBuscarUltimasPorIdPersona(persona.IdPersona, persona.CodAnterior, persona.IdPaisNacionalidad);
                if (imagenBiometriaV.ContainsKey("F"))
                {
                    byte[] huellaV = imagenBiometriaV["F"];
                    // The byte array is already held in huellaV, so clearing the dictionary and
                    // dropping its reference leaves the fingerprint passed to the form untouched.
                    imagenBiometriaV.Clear();
                    imagenBiometriaV = null;


                    FrmValidarHuellasEntregaCE frmBioHuella = new FrmValidarHuellasEntregaCE(persona.IdPersona.ToString(), huellaV, inm_tramite, 1, persona);
                    frmBioHuella.ShowDialog();

                    if (frmBioHuella.match_huella == false)
                    {
                        return false;
                    }
                    else
                    {
                        r_validacion = true;
                    }
                }
            }
            else
            {
                r_validacion = true;
            }

   

            if (r_validacion)
            {
                return true;
            }

            return r_validacion;
        }
        private void ctlCodCalmigNueva_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                if (cmdTipoCalidad.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar el Tipo de Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.Focus();
                    return;
                }

                // A new list is built from the master's values, so FindAll never changes
                // Globales.CalidadMigratoriaMaestro.
                List<CalidadMigratoria> calidad = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);
                switch (cmdTipoCalidad.Text)
                {
                    case "T":
                        MemberMatch<CalidadMigratoria> activoT = new MemberMatch<CalidadMigratoria>();
                        activoT.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        activoT.FindClasses.Add(new FindClass("Tipo", "T", TipoComparacion.Igual));
                        // TipoUnion.All requires both conditions: Activo equal to true and Tipo
                        // equal to the chosen letter.
                        activoT.UnionType = TipoUnion.All;
                        calidad = calidad.FindAll(activoT.Match);
                        break;
                    case "R":
                        MemberMatch<CalidadMigratoria> activoR = new MemberMatch<CalidadMigratoria>();
                        activoR.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        activoR.FindClasses.Add(new FindClass("Tipo", "R", TipoComparacion.Igual));
                        activoR.UnionType = TipoUnion.All;
                        calidad = calidad.FindAll(activoR.Match);
                        break;
                    case "I":
                        MemberMatch<CalidadMigratoria> activoI = new MemberMatch<CalidadMigratoria>();
                        activoI.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        activoI.FindClasses.Add(new FindClass("Tipo", "I", TipoComparacion.Igual));
                        activoI.UnionType = TipoUnion.All;
                        calidad = calidad.FindAll(activoI.Match);
                        break;
                    case "N":
                        MemberMatch<CalidadMigratoria> activoN = new MemberMatch<CalidadMigratoria>();
                        activoN.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                        activoN.FindClasses.Add(new FindClass("Tipo", "N", TipoComparacion.Igual));
                        activoN.UnionType = TipoUnion.All;
                        calidad = calidad.FindAll(activoN.Match);
                        break;
                }

                FrmLista<CalidadMigratoria> f = new FrmLista<CalidadMigratoria>(calidad, "Calidad Migratoria");
                f.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                f.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                f.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, 2));
                DialogResult dr = f.ShowDialog();
                // The choice is applied only on OK. The picker is disposed either way.
                if (dr == DialogResult.OK)
                {
                    actualizaCambiosNuevacalidad(f.Result);
                }
                f.Dispose();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (ctlCodCalmigNueva.Text != "")
                {
                    string Sigla = ctlCodCalmigNueva.Text;
                    // A failed lookup returns null. actualizaCambiosNuevacalidad then shows an
                    // error and leaves ctlCalMigNueva as it was, so the focus move below still
                    // happens if that box already had text.
                    CalidadMigratoria calidad = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(Sigla);
                    actualizaCambiosNuevacalidad(calidad);
                    if (ctlCalMigNueva.Text != "")
                    {
                        if (cmdTipoCalidad.Text == "T")
                        {
                            ctlTiempoVisa.Focus();
                        }
                        else if (cmdTipoCalidad.Text == "R")
                        {
                            if (cmdEntidad.Enabled == false)
                            {
                                ctlTiempoVisa.Focus();
                            }
                            else
                            {
                                cmdEntidad.Focus();
                            }
                        }
                        else if (cmdTipoCalidad.Text == "I")
                        {
                            CmdGrabar.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null quality shows an error and changes nothing. Otherwise the sigla, the IdCalidad in
        /// Tag, the description, the group and m_tipoCalidad are all updated together.
        /// </summary>
        private void actualizaCambiosNuevacalidad(CalidadMigratoria calidad)
        {
            if (calidad == null)
            {
                MessageBox.Show("Calidad Migratoria no reconocida.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ctlCodCalmigNueva.Text = calidad.Sigla;
            ctlCodCalmigNueva.Tag = calidad.IdCalidad;
            ctlCalMigNueva.Text = calidad.Descripcion;
            grupoCal.Text = calidad.IdGrupoCal;
            m_tipoCalidad = calidad.Tipo;
            // Both branches pass true to Habiliar, so every recognised quality is treated alike
            // here.
            if (calidad.Sigla == "ESA" || calidad.Sigla == "WRA" || calidad.Sigla == "RNA" || calidad.Sigla == "RN1" || calidad.Sigla == "IIA" || calidad.Sigla == "II1")
            {
                Habiliar(true);
            }
            else
            {
                Habiliar(true);
            }
        }

        /// <summary>
        /// The guards run only while the combo is enabled. With no procedure selected, the handler
        /// warns and stops. With no m_CCM at the ID_ETAPA_ASOC_BENEF stage, it also warns and
        /// stops. When the combo is disabled, the switch runs with no checks.
        /// </summary>
        private void cmdTipoCalidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmdTipoCalidad.Enabled == true)
            {
                if (tramiteInmActual == null)
                {
                    MessageBox.Show("No existe ningún trámite seleccionado, \r\n No puede seleccionar un tipo de calidad", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.SelectedText = "";
                    return;
                }
                if (m_CCM == null)
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                    {
                        MessageBox.Show("Antes de seleccionar este dato debe aprobar la etapa de Asociación de Beneficario", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            switch (cmdTipoCalidad.SelectedItem.ToString())
            {
                // Temporary defaults to 365 days, resident and undefined to 1 year. Immigrant
                // hides the duration fields altogether.
                case "T":
                    ctlDescTipoCal.Text = "TEMPORAL";
                    label3.Visible = true;
                    label3.Text = "DIAS";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    ctlTiempoVisa.Text = "365";
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;
                    break;
                case "R":
                    ctlDescTipoCal.Text = "RESIDENTE";
                    label3.Visible = true;
                    label3.Text = "AÑO";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    chkCArg.Visible = false;
                    chkAMSur.Visible = false;
                    chkRegResid.Visible = false;
                    ctlTiempoVisa.Text = "1";
                    break;
                case "I":
                    ctlDescTipoCal.Text = "INMIGRANTE";
                    label7.Visible = false;
                    // Only this case touches ctlFecha. The other cases never set it visible, so it
                    // stays hidden after choosing "I" until other code shows it. Case "N" does not
                    // change the three checkboxes.
                    ctlFecha.Visible = false;
                    ctlTiempoVisa.Visible = false;
                    label3.Text = "";
                    label3.Visible = false;
                    break;
                case "N":
                    ctlDescTipoCal.Text = "NO DEFINIDO";
                    label3.Visible = true;
                    label3.Text = "AÑO";
                    label7.Visible = true;
                    ctlTiempoVisa.Visible = true;
                    ctlTiempoVisa.Text = "1";
                    break;
            }
            // Clearing the sigla and description stops a quality of the previous type from staying
            // beside the new type.
            ctlCodCalmigNueva.Text = "";
            ctlCalMigNueva.Text = "";
        }
    }
}
