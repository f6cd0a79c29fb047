/*
 * Event handlers for the permit form: they react to tab changes, to a procedure being loaded,
 * cleared, approved or registered by the user controls, and to lookups of the new migratory
 * quality. They enable or disable the form's controls according to the current stage's id and its
 * state ("I" or "F"), and according to the procedure's state ("P" or another value). Stage ids
 * come partly from Globales.ParametroMaestro keys and partly from literal numbers.
 * userTramite1_TramiteCargado sets tramiteInmActual and m_etapaActual, which the other handlers
 * read. userTramite1_LimpiarControles sets them back to null, after which the stage and payment
 * tabs refuse to open.
 */
#region Importaciones y Referencias
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Xml.XPath;
using System.Xml.Xsl;

using Microsoft.Office.Interop.Word;

using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

using iTextSharp.text;
using iTextSharp.text.pdf;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Diagnostics.Eventing.Reader;
using Gma.QrCodeNet.Encoding;
#endregion

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermisoTemporalPermanencia : Form
    {
        #region Eventos del Formulario

        #region Funcion para validar segun Tab

        /// <summary>
        /// Branches on the name of TabCCM's selected tab, and does nothing for tabs other than the
        /// three listed.
        /// </summary>
        private void TabCCM_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (TabCCM.SelectedTab.Name)
            {
                // Refreshes the procedure and reloads its stages into userTramite1; with no
                // procedure loaded, the tab opens unchanged.
                case "tabPage1":
                    // Datos del Tramite y Datos Personales.
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userTramite1.CargarEtapas(tramiteInmActual);
                    }
                    break;
                case "tabPage2":
                    // Etapas del Trámite
                    if (tramiteInmActual != null)
                    {
                        ActualizarTramite();
                        userEtapas1.CargarEtapas(tramiteInmActual);

                        // Any procedure state other than "P" turns the procedure, beneficiary,
                        // stage and payment controls read-only, so a closed procedure can only be
                        // viewed.
                        if (tramiteInmActual.EstadoActual != "P")
                        {
                            userTramite1.ActivarControlesporEstado(false);
                            userBeneficiario1.ActivarControlesporEstado(false);

                            userEtapas1.ControlEtapaModoLectura(true);
                            userPagos1.ControlPagoModoLectura(true);
                        }
                    }
                    else
                    {
                        // Without a loaded procedure, the selection is moved back to the first tab
                        // and a warning is shown; e.Cancel is left untouched.
                        TabCCM.SelectedIndex = 0;
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                case "tabPage3":
                    // Pagos del Trámite
                    if (tramiteInmActual != null)
                    {
                        // With no m_CCM, payments load the standard way. If
                        // m_CCM.RegularResidencia is true, RRECargarPagos is used instead, and the
                        // procedure and its stages are refreshed after the payments are loaded.
                        if (m_CCM == null)
                        {
                            userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                        }
                        else
                        {
                            if (m_CCM.RegularResidencia)
                            {
                                userPagos1.RRECargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0, true);
                                ActualizarTramite();
                                userTramite1.CargarEtapas(tramiteInmActual);
                            }
                            else
                            {
                                userPagos1.CargarPagos(tramiteInmActual, cmdTipoCalidad.Text, false, 0);
                            }
                        }
                    }
                    else
                    {
                        TabCCM.SelectedIndex = 0;
                        // The same warning text as the stages tab is reused when payments are
                        // requested without a procedure.
                        MessageBox.Show("No hay un trámite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }
        #endregion

        #region Tramites Observados
        /// <summary>
        /// Passes the current stage id of the procedure carried by the event to
        /// BloquarDatosObservados.
        /// </summary>
        private void UT_Observados(object sender, TramiteInm m_tramiteInm)
        {
            BloquarDatosObservados(m_tramiteInm.IdEtapaActual);
        }
        #endregion

        #region Funcion para cargar desde un tramite
        /// <summary>
        /// Runs when userTramite1 loads a procedure: it stores it, binds its alerts and
        /// beneficiary, and reads the current stage. It then applies the stage rules in order, so
        /// later blocks override the Enabled values set by earlier ones. The procedure-state block,
        /// the withdrawal buttons, the extension label and the PER_TEM_PTP alert rules are applied
        /// last. A null procedure only clears the extension label.
        /// </summary>
        private void userTramite1_TramiteCargado(object sender, TramiteInm m_tramiteInm)
        {
            tramiteInmActual = m_tramiteInm;
            lblAmpliacionPlazoCPP.Text = "";
            if (tramiteInmActual != null)
            {
                // Alerts are fetched by NumeroTramite. AutoGenerateColumns is turned off so only
                // the grid's predefined columns are shown.
                List<AlertaTramite> listaAlertas = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                dgvAlertas.AutoGenerateColumns = false;
                dgvAlertas.DataSource = listaAlertas;

                userBeneficiario1.CargarDatosPersona(tramiteInmActual);

                // m_etapaActual comes from userEtapas1; when it is null, every stage-dependent
                // block below is skipped.
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

                if (m_etapaActual != null)
                {
                    userBeneficiario1.CargarEtapa(m_etapaActual);
                    // Both the CCM group and the document review button start enabled only at
                    // stage 2 in state "I"; the stage blocks further down may change this.
                    grupoCCM.Enabled = (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I") ? true : false;
                    btnRevDoc.Enabled = (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I") ? true : false;

                    Tramites_Observados_Subsanados_Datos_Biometricos();
                    BloquarDatosObservados_3_Obs();
                }

                CargarDatosAdicionales(tramiteInmActual.IdTipoTramite);
                CargarDatosCalidad(tramiteInmActual);

                ValidarRevDoc();
                

                // Alerts are checked automatically only when the server returned none and the
                // beneficiary's age text is 18 or more; for example, age "17" skips the check.
                if (dgvAlertas.Rows.Count == 0 && Convert.ToInt32(userBeneficiario1.ctlEdad.Text) >= 18)
                {
                   VerificarAlertas();
                }

                #region Con Etapa Actual
                if (m_etapaActual != null)
                {
                    // Each stage block compares against a ParametroMaestro value converted on
                    // every test. The blocks are separate ifs, not else-ifs, so two blocks whose
                    // parameters hold the same id both run.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "I")
                    {
                        #region Activar 
                        userTramite1.Focus();
                        int resultado = 0;
                        // The server count of reviewer files is read only for this stage; its use
                        // is described by the comment below.
                        resultado = Globales.ServicioRemoto.ExisteExpedienteRevisor(tramiteInmActual.NumeroTramite);

                        // The result of ExisteExpedienteRevisor only matters here when the current
                        // stage is also 12 and still "I". A value of 0 opens the status fields,
                        // and 1 opens only the entity buttons, and only for the listed status
                        // codes.
                        //***** Por defecto manenerlo false en Tiempo de Visa y Cal Mig Nueva para proceso normal.
                        ctlTiempoVisa.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                        // The quality type is locked by default here as well, together with the
                        // visa time and the new quality code.
                        cmdTipoCalidad.Enabled = false;

                        if (resultado == 0 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                        {
                            grupoCCM.Enabled = true;
                            cmdTipoCalidad.Enabled = true;
                            ctlCodCalmigNueva.Enabled = true;
                            CmdGrabar.Enabled = true;

                        }

                        if (resultado == 1 && m_etapaActual.IdEtapa == 12 && m_etapaActual.Estado == "I")
                        {
                            // The same six quality codes are the ones actualizaCambiosNuevacalidad
                            // treats as a separate branch.
                            if (ctlCodCalmigNueva.Text == "ESA" || ctlCodCalmigNueva.Text == "WRA" || ctlCodCalmigNueva.Text == "RNA" || ctlCodCalmigNueva.Text == "RN1"
                                    || ctlCodCalmigNueva.Text == "IIA" || ctlCodCalmigNueva.Text == "II1")
                            {
                                grupoCCM.Enabled = true;
                                cmdEntidad.Enabled = true;
                                cmdFichaEntidad.Enabled = true;
                                cmdQuitarEntidad.Enabled = true;
                            }
                        }
                        // After both result checks, the CCM group and save button end up enabled
                        // whatever the result. The checks only decide which extra fields open; for
                        // example, result 1 with code "XYZ" leaves the entity buttons as they
                        // were.
                        grupoCCM.Enabled = true;
                        CmdGrabar.Enabled = true;

                        // The agreement checkboxes are locked at this stage; their combination
                        // with the visa time is validated later in userEtapas1_EtapasAprobar.
                        chkCArg.Enabled = false;
                        chkAMSur.Enabled = false;
                        chkRegResid.Enabled = false;
                        // habilitar_doc_interpol(true) queries the Interpol record.
                        // habilitar_lugar_entrega(false) still loads and selects the delivery
                        // place, but leaves the combo disabled.
                        habilitar_doc_interpol(true);
                        habilitar_lugar_entrega(false);           
                        gbxAlertas.Enabled = false;
                        #endregion
                    }

                    // In the finished state of the same stage, only the lookups run and alerts are
                    // locked; the CCM fields keep whatever the earlier blocks set.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]) && m_etapaActual.Estado == "F")
                    {
                        #region Activar 
                        userTramite1.Focus();
                        habilitar_doc_interpol(true);
                        habilitar_lugar_entrega(false);
                        gbxAlertas.Enabled = false;

                        #endregion
                    }

                    // In the review stage in state "I", the delivery place becomes editable, and
                    // the document review button is enabled and given focus as the next step.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "I")
                    {
                        #region Activar 
                        //***** Por defecto manenerlo false en Tiempo de Visa y Cal Mig Nueva para proceso normal.
                        ctlTiempoVisa.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;
                        habilitar_doc_interpol(true);
                        habilitar_lugar_entrega(true);
                       
                        gbxAlertas.Enabled = false;
                        btnRevDoc.Enabled = true;
                        btnRevDoc.Focus();
                       

                        #endregion
                    }

                    // The finished review stage opens the same controls as state "I" but does not
                    // move focus.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REVISION"]) && m_etapaActual.Estado == "F")
                    {
                        #region Activar 
                        //***** Por defecto manenerlo false en Tiempo de Visa y Cal Mig Nueva para proceso normal.
                        ctlTiempoVisa.Enabled = false;
                        ctlCodCalmigNueva.Enabled = false;
                        cmdTipoCalidad.Enabled = false;                    
                        habilitar_doc_interpol(true);
                        habilitar_lugar_entrega(true);
                        gbxAlertas.Enabled = false;
                        btnRevDoc.Enabled = true;
                        #endregion
                    }
                    // The biometry block applies in any stage state and locks the delivery place.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_BIOMETRIA"]))
                    {
                        #region Activar 
                        habilitar_lugar_entrega(false);
                        
                        gbxAlertas.Enabled = false;
                        btnRevDoc.Enabled = true;
                        BloquarDatosObservados_3_Obs();
                        #endregion
                    }

                    // Only the "I" state of this stage opens the alerts group; the "F" state below
                    // closes it.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "I")
                    {
                        #region Activar 
                        gbxAlertas.Enabled = true;
                        btnRevDoc.Enabled = true;
                        BloquarDatosObservados_3_Obs();
                        #endregion
                    }
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "F")
                    {
                        #region Activar 
                        gbxAlertas.Enabled = false;
                        BloquarDatosObservados_3_Obs();
                        #endregion
                    }

                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ENTREGA_CPTP"]))
                    {
                        #region Activar 
                        habilitar_lugar_entrega(false);
                        gbxAlertas.Enabled = false;
                        #endregion
                    }
                }
                #endregion

                #region Controles
                // This runs after the stage blocks, so for a procedure not in state "P" it locks
                // the form even where a stage block opened controls. A "P" procedure reopens the
                // stage editing and retro options.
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
                #endregion

                // Reset to false for every load, and turned back on only when the current stage is
                // the CONFOR_JZ stage in state "I".
                userTramite1.ActivarDenDesAbanNoPre(false);

                if (m_etapaActual != null)
                {
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "I")
                    {
                        userTramite1.ActivarDenDesAbanNoPre(true);
                    }

                    // The withdraw button is offered only at stages 6, 63 or 75 of a procedure
                    // still in state "P".
                    if (m_etapaActual.IdEtapa == 6 || m_etapaActual.IdEtapa == 63 || m_etapaActual.IdEtapa == 75)
                    {
                        if (tramiteInmActual.EstadoActual == "P")
                        {
                            userTramite1.ActivarBtnDesistir(true);
                        }
                    }
                }

                lblAmpliacionPlazoCPP.Text = "";
                // The extension text is shown only for states "P" and "A", taken from the first
                // element of the server list; an empty list leaves the label blank.
                if (tramiteInmActual.EstadoActual == "P" || tramiteInmActual.EstadoActual == "A")
                {
                    List<CarnetPTP> listCarnetPTP = new List<CarnetPTP>();
                    listCarnetPTP = Globales.ServicioRemoto.CarnetPTP_AmpliacionPlazoCPP(tramiteInmActual.NumeroTramite);
                    if (listCarnetPTP.Count != 0)
                    {
                        lblAmpliacionPlazoCPP.Text = listCarnetPTP[0].sTexto;
                    }
                    else
                        lblAmpliacionPlazoCPP.Text = "";
                }
                // For PER_TEM_PTP procedures, Sw_alerta is set to 1 only if a stage block had
                // already enabled the alerts group. The group, grid and report button are then
                // forced on.
                if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
                {
                    if (gbxAlertas.Enabled == true)
                    {
                        Sw_alerta = 1;
                    }
                    gbxAlertas.Enabled = true;
                    dgvAlertas.Enabled = true;
                    btnRptAlertas.Enabled = true;

                    
                    // The verify-alerts button is enabled only at stage 75 when its state is not
                    // "F". For example, stage 75 "I" enables it, while stage 75 "F" or stage 6
                    // disables it.
                    if (m_etapaActual != null && m_etapaActual.IdEtapa == 75) //Verificar Alertas
                    {
                        if (m_etapaActual.Estado == "F")
                            btnVerificarAlertas.Enabled = false;
                        else
                            btnVerificarAlertas.Enabled = true;
                    }
                    else
                        btnVerificarAlertas.Enabled = false;
                }
            }
        }
        #endregion

        #region Ind_doc_interpol

        /// <summary>
        /// With estado false nothing happens. With true, the Interpol record list for the procedure
        /// and person is read. EstadoFichaInterpol is set to 0 only when the server returns null or
        /// an empty list; a non-empty list leaves it unchanged.
        /// </summary>
        private void habilitar_doc_interpol(bool estado)
        {
            if (estado)
            {
                List<FichaInterpol> lista = Globales.ServicioRemoto.FichaInterpolPorTramite(tramiteInmActual.NumeroTramite, 92, tramiteInmActual.IdPersona);

                if (lista != null)
                {
                    if (lista.Count > 0)
                    {
                        // Only the first record in the list is compared with the
                        // ESTADO_FICHA_INTERPOL_2 parameter.
                        if (lista[0].EstadoDocumento == Int32.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"].ToString()))
                            return;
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
        #endregion

        #region Lugar de entrega
        /// <summary>
        /// estado controls only whether the delivery-place combo can be edited. The combo is always
        /// filled, and the stored place is preselected only when the MAC query returns no
        /// dependency and the stored record has an IdDependencia.
        /// </summary>
        private void habilitar_lugar_entrega(bool estado)
        {
            cmbLugarEntrega.Enabled = estado;
            // This instance is replaced at once by the server result, which is expected to be
            // non-null when IdDependencia is read below.
            LugarEntregaDependencia lugarEntr = new LugarEntregaDependencia();

            //obtengo la data del lugar de entrega
            lugarEntr = Globales.ServicioRemoto.ObtenerLugarEntrega(tramiteInmActual.NumeroTramite);

            //Consultar si ps en el MAC pidió un lugar de entrega diferente al de la dependecnia de entrega
            string dependenciaMAC = Globales.ServicioRemoto.LugarEntregaPorDependenciaMAC(tramiteInmActual.NumeroTramite);

            // The combo is filled before SelectedValue is set, so the stored id can match one of
            // its items.
            cargar_lugar_entrega(estado, dependenciaMAC);

            if (string.IsNullOrEmpty(dependenciaMAC) && lugarEntr.IdDependencia != null)
            {
                cmbLugarEntrega.SelectedValue = lugarEntr.IdLugarEntregaDep;
            }
        }

        #endregion

        #region Al limpiar Controles
        /// <summary>
        /// Resets the form when userTramite1 clears its controls: it empties the beneficiary and
        /// CCM group, nulls every cached entity, and hides and unchecks the agreement and
        /// observation options. Cancelar is never set, so clearing always proceeds.
        /// </summary>
        private void userTramite1_LimpiarControles(object sender, ref Boolean Cancelar)
        {
            userBeneficiario1.LimpiarControlBeneficiario();

            #region Limpiar Controles
            Funciones.LimpiarControles(grupoCCM, true, true, true);
            // The group is enabled only for the moment; it is disabled again after the state below
            // is reset.
            grupoCCM.Enabled = true;
            #endregion

            #region Desactivar Controles
            userTramite1.ActivarControlesporEstado(false);
            userBeneficiario1.ActivarControlesporEstado(false);
            userBeneficiario1.HabilitaAsocBen(false);
            #endregion

            userBeneficiario1.InicializarVariablesBeneficiario();

            #region Inicializar
            // With tramiteInmActual null, the stages and payments tabs fall back to the first tab
            // with a warning until a new procedure is loaded.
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
            #endregion

            userTramite1.Focus();

            chkCArg.Checked = false;
            chkAMSur.Checked = false;
            chkRegResid.Checked = false;
            chkCArg.Visible = false;
            chkAMSur.Visible = false;
            chkRegResid.Visible = false;
            lblApelacion.Text = "";
            #region Alerta

            dgvAlertas.DataSource = null;
            gbxAlertas.Enabled = false;
            #endregion

            // Index -1 leaves the delivery-place combo with no selection.
            cmbLugarEntrega.SelectedIndex = -1;

            #region Ampliación Plazo CPP
            lblAmpliacionPlazoCPP.Text = "";
            groupBox1.Visible = false;
            // The two radio buttons end with the ButtonFace back color and unchecked.
            rbtObservado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = Color.Empty;
            rbtSubsanado.BackColor = SystemColors.ButtonFace;
            rbtObservado.BackColor = SystemColors.ButtonFace;
            rbtObservado.Checked = false;
            rbtSubsanado.Checked = false;
            #endregion
        }
        #endregion

        #region Etapas Aprobar
        /// <summary>
        /// Validates the approval of a stage raised by userEtapas1. It refreshes m_etapaActual from
        /// tramiteInmActual, not from the tramiteInm argument. For the Interpol stage of a
        /// "Residente" quality, a 2-year visa must go with at least one agreement checkbox, and any
        /// checkbox requires exactly "2". For example, "3" with MERCOSUR checked is refused, "2"
        /// with none checked is refused, and "3" with none checked passes.
        /// </summary>
        private void userEtapas1_EtapasAprobar(object sender, TramiteInm tramiteInm, EtapaTramiteInm etapaActual, int tipoTramite, ref bool Cancelar)
        {
            m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

            // A failed validation sets Cancelar but does not return, so the Interpol checks still
            // run and may show their own message.
            if (!validarEtapas(etapaActual))
                Cancelar = true;
            BloquarDatosObservados_3_Obs();

            #region INTERPOL - Validación de prórroga de tiempo de visa
            // The quality description is compared case-insensitively against "Residente".
            if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_INTERPOL"]) && string.Equals(ctlDescTipoCal.Text, "Residente", StringComparison.OrdinalIgnoreCase))
            {
                if (ctlTiempoVisa.Text != "2")
                {
                    if (chkCArg.Checked || chkAMSur.Checked || chkRegResid.Checked)
                    {
                        MessageBox.Show("Deben ser 2 años si es Convenio Argentina, MERCOSUR ó Regulariza Extranjero.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ctlTiempoVisa.Focus();
                        Cancelar = true;
                        return;
                    }
                }

                if (ctlTiempoVisa.Text == "2" && (!chkCArg.Checked && !chkAMSur.Checked && !chkRegResid.Checked))
                {
                    MessageBox.Show("Elija si es Convenio Argentina, MERCOSUR ó Regulariza Extranjero.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Cancelar = true;
                }
            }
            #endregion
        }
        #endregion

        #region Beneficiario Cargado
        /// <summary>
        /// Stores tramiteInmActual in v_tramite; the procedure passed with the event is not used.
        /// </summary>
        private void userBeneficiario2_TramiteCargado(object sender, TramiteInm tramiteInm)
        {
            v_tramite = tramiteInmActual;
        }
        #endregion

        #region Etapas Aprobar
        /// <summary>
        /// Approves the current stage through userEtapas1 using m_tipoTramite and the stage held
        /// before approving, then reads the new current stage to decide what follows. Reaching
        /// stage 4 in state "I" opens the biometry dialog and returns early, so
        /// BloquarDatosObservados is skipped in that case. Cancelar is never set here.
        /// </summary>
        private void userTramite1_EtapasAprobar(object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);
                userEtapas1.AprobarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                // The new stage is read from tramiteInmActual rather than the tramiteInm argument.
                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);

                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
                {
                    userBeneficiario1.ActivarControlesporEstado(false);
                }

                if (m_etapaActual.IdEtapa == 4 && m_etapaActual.Estado == "I")
                {
                    MessageBox.Show("El Beneficiario debe tomar sus datos biométricos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FrmBiometriaPTP form = new FrmBiometriaPTP(false, tramiteInm.NumeroTramite);
                    form.ShowDialog();
                    return;
                }

                // Once stage 2 is finished, saving the CCM data is no longer allowed.
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "F")
                {
                    CmdGrabar.Enabled = false;
                }
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }
        #endregion

        #region Etapas Registrar
        /// <summary>
        /// Registers the current stage. The two guards check m_etapaActual as it was before
        /// registering: the finished CONFOR_JZ stage and the finished stage 6 are refused with a
        /// message pointing to other screens. After registering, the new stage decides which
        /// controls open.
        /// </summary>
        private void userTramite1_EtapasRegistrar(object sender, TramiteInm tramiteInm, ref Boolean Cancelar)
        {
            if (tramiteInm != null)
            {
                CargarDatosAdicionales(m_tipoTramite);
                userEtapas1.CargarEtapas(tramiteInm);

                int idEtapaConforJZ = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]);
                if (m_etapaActual.IdEtapa == idEtapaConforJZ && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("Fase que se realiza por Impresión", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (m_etapaActual.IdEtapa == 6 && m_etapaActual.Estado == "F")
                {
                    MessageBox.Show("Debe ir al interfaz de 'Entrega de Carné PTP'", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // RegistrarEtapas receives the stage held before the call; m_etapaActual is
                // refreshed right after it.
                userEtapas1.RegistrarEtapas(tramiteInm, m_etapaActual, m_tipoTramite);

                m_etapaActual = userEtapas1.EtapaActual(tramiteInmActual);
                // At stage 2 in state "I", the form opens, but the visa time, the new quality code
                // and its type stay locked; focus goes to document review.
                if (m_etapaActual.IdEtapa == 2 && m_etapaActual.Estado == "I")
                {
                    ActivarControles(true);
                    ctlTiempoVisa.Enabled = false;
                    ctlCodCalmigNueva.Enabled = false;
                    cmdTipoCalidad.Enabled = false;
                    btnRevDoc.Enabled = true;
                    btnRevDoc.Focus();
                }
                else if (m_etapaActual.IdEtapa == 23 && m_etapaActual.Estado == "I")
                { 
                }
                else if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_JZ"]) && m_etapaActual.Estado == "I")
                {
                    #region Activar alertas
                    gbxAlertas.Enabled = true;
                    #endregion
                }
                BloquarDatosObservados(m_etapaActual.IdEtapa);
            }
        }
        #endregion

        #region Calidad Migratoria
        /// <summary>
        /// F12 opens a picker of migratory qualities filtered by the selected type. Return looks up
        /// the typed code on the server. Both paths pass the chosen quality to
        /// actualizaCambiosNuevacalidad.
        /// </summary>
        private void ctlCodCalmigNueva_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                // A type must be chosen first, because it decides which qualities the picker
                // lists.
                if (cmdTipoCalidad.Text == "")
                {
                    MessageBox.Show("Debe Seleccionar el Tipo de Calidad Migratoria.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmdTipoCalidad.Focus();
                    return;
                }

                List<CalidadMigratoria> Collist = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);
                switch (cmdTipoCalidad.Text)
                {
                    case "T":
                        MemberMatch<CalidadMigratoria> memberT = new MemberMatch<CalidadMigratoria>();
                        memberT.FindClasses.Add(new FindClass("Activo", true));
                        memberT.FindClasses.Add(new FindClass("Tipo", "T"));
                        memberT.UnionType = TipoUnion.All;
                        Collist = Collist.FindAll(memberT.Match);
                        break;
                    case "R":
                        MemberMatch<CalidadMigratoria> memberR = new MemberMatch<CalidadMigratoria>();
                        memberR.FindClasses.Add(new FindClass("Activo", true));
                        memberR.FindClasses.Add(new FindClass("Tipo", "R"));
                        memberR.UnionType = TipoUnion.All;
                        Collist = Collist.FindAll(memberR.Match);
                        break;
                    case "I":
                        MemberMatch<CalidadMigratoria> memberI = new MemberMatch<CalidadMigratoria>();
                        memberI.FindClasses.Add(new FindClass("Activo", true));
                        memberI.FindClasses.Add(new FindClass("Tipo", "I"));
                        memberI.UnionType = TipoUnion.All;
                        Collist = Collist.FindAll(memberI.Match);
                        break;
                    case "N":
                        MemberMatch<CalidadMigratoria> memberN = new MemberMatch<CalidadMigratoria>();
                        memberN.FindClasses.Add(new FindClass("Activo", true));
                        memberN.FindClasses.Add(new FindClass("Tipo", "N"));
                        memberN.UnionType = TipoUnion.All;
                        Collist = Collist.FindAll(memberN.Match);
                        break;
                }

                // The picker shows the Sigla, Description and Type columns. Its Result is applied
                // only when the dialog returns OK, and the form is disposed either way.
                FrmLista<CalidadMigratoria> objForm = new FrmLista<CalidadMigratoria>(Collist, "Calidad Migratoria");
                objForm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Sigla", 50, 0));
                objForm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
                objForm.BrowseColumns.Add(new BrowseColumnClass("Tipo", "Tipo", 50, 2));

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    actualizaCambiosNuevacalidad(objForm.Result);
                }
                objForm.Dispose();
            }

            // On Return, an empty code is ignored. A code the server does not recognize reaches
            // actualizaCambiosNuevacalidad as null, which shows an error.
            if (e.KeyCode == Keys.Return)
            {
                if (ctlCodCalmigNueva.Text == "")
                    return;
                string sigla = ctlCodCalmigNueva.Text;
                CalidadMigratoria calMig = Globales.ServicioRemoto.CalidadMigratoriaLeerSigla(sigla);
                actualizaCambiosNuevacalidad(calMig);
                if (ctlCalMigNueva.Text != "")
                {
                    if (cmdTipoCalidad.Text == "T")
                    {
                        ctlTiempoVisa.Focus();
                    }
                    else
                    {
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
                        }
                        else
                        {
                            if (cmdTipoCalidad.Text == "I")
                            {
                                CmdGrabar.Focus();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region ActualizaNuevaCalidad
        /// <summary>
        /// Copies a chosen quality into the form. The code goes to the text box with its id in Tag,
        /// and the description, group and type are also stored; m_tipoCalidad is kept for later
        /// use. A null quality shows an error and changes nothing. Habiliar(true) is called in both
        /// branches, so it runs for every recognized quality.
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

            if (calidad.Sigla == "ESA" || calidad.Sigla == "WRA" || calidad.Sigla == "RNA" || calidad.Sigla == "RN1" || calidad.Sigla == "IIA" ||
                calidad.Sigla == "II1")
            {
                Habiliar(true);
            }
            else
                Habiliar(true);

        }
        #endregion

        #endregion
    }
}
