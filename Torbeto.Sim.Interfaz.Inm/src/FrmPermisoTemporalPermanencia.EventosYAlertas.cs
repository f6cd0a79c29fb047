/*
 * Handles the permit form's button and grid events: it opens dialogs for contracts, reviewer
 * observations, person registration and a ficha record, fills the delivery-place combo, and runs
 * the alert check. The alert path runs VerificarAlertas, then ConsultarAlertaRqRest, which builds
 * the login and person JSON, then AlertaRqRest, which makes a login call and then an alert call
 * through DoRequest. VerificarAlertas then adds three background-check alerts, saves the whole
 * list through the remote service and reloads the grid. The handlers share form state:
 * tramiteInmActual, m_persona, m_etapaActual, ListEnt and Sw_alerta. Several of them call
 * ActualizarTramite to refresh the case before reading it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Xml.Serialization;
using Gma.QrCodeNet.Encoding;
using Newtonsoft.Json;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmPermisoTemporalPermanencia : Form
    {
        #region .: Eventos de Controles :.

        /// <summary>
        /// Checking this box unchecks the other two options, so this handler leaves only one of the
        /// three checked. For an "INMIGRANTE" migratory quality it also disables the visa-time and
        /// date inputs. Unchecking the box does nothing, so those inputs stay disabled until other
        /// code enables them again.
        /// </summary>
        private void chkCArg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCArg.Checked == true)
            {
                chkRegResid.Checked = false;
                chkAMSur.Checked = false;
                if (ctlCalMigNueva.Text.Trim() == "INMIGRANTE")
                {
                    label7.Enabled = false;
                    ctlTiempoVisa.Enabled = false;
                    label3.Enabled = false;
                    ctlFecha.Enabled = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the case first and then tests tramiteInmActual again, because
        /// ActualizarTramite runs between the two null checks. The contracts dialog opens only if
        /// the user has the EDITAR_FC_MTPE permission.
        /// </summary>
        private void btnCovMT_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
                return;

            ActualizarTramite();

            if (tramiteInmActual != null)
            {
                if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "EDITAR_FC_MTPE", true, true))
                {
                    // A case with no linked person (Guid.Empty) opens the contracts dialog without
                    // a person. Otherwise the dialog is scoped to the case's IdPersona.
                    if (tramiteInmActual.IdPersona == Guid.Empty)
                    {
                        FrmContratosMTPE frm = new FrmContratosMTPE();
                        frm.ShowDialog();
                    }
                    else
                    {
                        FrmContratosMTPE frm = new FrmContratosMTPE(tramiteInmActual.IdPersona);
                        frm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the reviewer record by case number and passes its observation text and designated
        /// operator to the observation dialog. If no record exists, the dialog gets an empty text
        /// and operator 0.
        /// </summary>
        private void btnObsRevision_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
                return;

            ActualizarTramite();

            if (tramiteInmActual != null)
            {
                string observaciones = "";
                int idoperador = 0;

                ExpedienteRevisor expRevisorTemp = new ExpedienteRevisor();
                expRevisorTemp = Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInmActual.NumeroTramite);

                if (expRevisorTemp == null)
                {
                    observaciones = "";
                }
                else
                {
                    // A record with a null observation keeps the empty string, so the dialog never
                    // receives null for this text.
                    if (expRevisorTemp.sObservacionOtro != null)
                    {
                        observaciones = expRevisorTemp.sObservacionOtro;
                    }
                    idoperador = Convert.ToInt32(expRevisorTemp.nIdOperadorDesig);
                }

                // The dialog title ends with the case number, and the case type id is passed along
                // with the observations and operator.
                FrmObservacionAllInm frm = new FrmObservacionAllInm("Revisores/Evaluadores: Observaciones.   " + tramiteInmActual.NumeroTramite,
                    tramiteInmActual.IdTipoTramite, observaciones, idoperador, "1");
                frm.ShowDialog();
            }
        }

        private void btnVisualizarInf_Click(object sender, EventArgs e)
        {

        }

        private void btnVisualizarRG_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills m_DocumentoResolucion by trying resolution document types in a fixed order:
        /// RESOLDIREC, RESOLDIREC_IN, RESOLGERENC, RESOLGERENC_PTP, RESOLTEMPO_PTP and
        /// RESOLTEMPO_PTP_GEN. Each later lookup runs only while the field is still null, so the
        /// first type that returns a document wins. If none matches, the field ends up null.
        /// </summary>
        private void CargarResolucion(string tramite)
        {
            m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC"]);
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLDIREC_IN"]);
            }
            if (m_DocumentoResolucion == null)
            {
                // The nested check tests the same condition as the next block, so the order stays
                // linear: the GERENC_PTP type is tried only after plain GERENC misses.
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC"]);
                if (m_DocumentoResolucion == null)
                {
                    m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLGERENC_PTP"]);
                }
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP"]);
            }
            if (m_DocumentoResolucion == null)
            {
                m_DocumentoResolucion = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_RESOLTEMPO_PTP_GEN"]);
            }


        }

        /// <summary>
        /// Same first-match fallback as CargarResolucion, but across three report document types in
        /// turn. col_Informe stays null when none of them returns a document.
        /// </summary>
        private void CargarInforme(string tramite)
        {
            col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORMEDINM"]);
            if (col_Informe == null)
            {
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_DIN"]);
            }
            if (col_Informe == null)
            {
                col_Informe = Globales.ServicioRemoto.DocumentoOficialLeerPorTramiteTipo(tramite, Globales.ParametroMaestro["ID_DOC_INFORME_SM_SGIN"]);
            }
        }

        #region .: Métodos :.

        /// <summary>
        /// Runs only when a current migratory-quality code is shown and m_CCM is loaded; the alert
        /// tells the user to save first to load it. The registration dialog then receives the whole
        /// current case.
        /// </summary>
        private void btnInPeRe_Click(object sender, EventArgs e)
        {
            if (ctlCodCalmigActual.Text == "")
                return;
            if (m_CCM == null)
            {
                MessageBox.Show("Primero presione el botón 'Grabar'.!!!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmRegPersResol frm = new FrmRegPersResol(tramiteInmActual);
            frm.ShowDialog();
        }

        /// <summary>
        /// Returns the day of the month as a two-digit string: for example, day 7 gives "07" and
        /// day 15 gives "15". Days 1 to 9 come from the switch and 10 to 31 from the default
        /// branch. A null argument passes through Convert.ToDateTime(object), which gives
        /// DateTime.MinValue, so the result is "01".
        /// </summary>
        private string RetornaDia(DateTime? fecha)
        {
            string strDia = "";
            DateTime strFecha = Convert.ToDateTime(fecha);
            int i = strFecha.Day;
            switch (i)
            {
                case 1: strDia = "01";
                    break;
                case 2: strDia = "02";
                    break;
                case 3: strDia = "03";
                    break;
                case 4: strDia = "04";
                    break;
                case 5: strDia = "05";
                    break;
                case 6: strDia = "06";
                    break;
                case 7: strDia = "07";
                    break;
                case 8: strDia = "08";
                    break;
                case 9: strDia = "09";
                    break;
                default: strDia = Convert.ToDateTime(fecha).Day.ToString(); break;
            }
            return strDia;
        }

        #endregion

        /// <summary>
        /// Maps the month to its lowercase Spanish name. Month 12 falls out of the switch to the
        /// final return, so any value not from 1 to 11 gives "diciembre".
        /// </summary>
        private string RetornaMesText(DateTime fecha)
        {
            int mes = fecha.Month;
            switch (mes)
            {
                case 1:
                    {
                        return "enero";
                    }
                case 2:
                    {
                        return "febrero";
                    }
                case 3:
                    {
                        return "marzo";
                    }
                case 4:
                    {
                        return "abril";
                    }
                case 5:
                    {
                        return "mayo";
                    }
                case 6:
                    {
                        return "junio";
                    }
                case 7:
                    {
                        return "julio";
                    }
                case 8:
                    {
                        return "agosto";
                    }
                case 9:
                    {
                        return "septiembre";
                    }
                case 10:
                    {
                        return "octubre";
                    }
                case 11:
                    {
                        return "noviembre";
                    }
            }
            return "diciembre";
        }

        private void btnRepLegal2_Click(object sender, EventArgs e)
        {
            // Without a loaded case object or case number, the 'no case selected' message is shown.
            if (tramiteInmActual != null && tramiteInmActual.NumeroTramite != null)
            {
                // The search dialog is opened with mode "I". A representative is changed only when
                // the dialog returns OK and the user then answers Yes to the confirmation.
                FrmAgregadoBuscar buscar = new FrmAgregadoBuscar("I");
                buscar.ShowDialog();
                if (buscar.DialogResult == System.Windows.Forms.DialogResult.OK)
                    if (MessageBox.Show("¿Desea cambiar de Representante Legal?", "Mensaje",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // representante is replaced with an empty Agregado before the selection is
                        // checked. If the dialog gives back no selection, the method returns and
                        // leaves representante as that empty instance.
                        representante = new Agregado();
                        if (buscar.agregadoSeleccionado == null)
                            return;
                        representante = buscar.agregadoSeleccionado;
                    }
            }
            else
            {
                MessageBox.Show("No existe ningún Trámite seleccionado", "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnQRepLeg2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Desea Retirar al Representante Legal.... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private void cmdFicha_Click(object sender, EventArgs e)
        {
            if (tramiteInmActual == null)
            {
                // Without a case there is nothing to attach the record to, so the method warns and
                // stops.
                MessageBox.Show("No existe ningun tramite seleccionado, No puede realizar ninguna Resolución de Gerencia", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The ficha dialog opens in two cases. One is the configured ID_ETAPA_CONFOR_DINM
            // stage, and only while its Estado is "I". The other is stage ids 11, 12, 2, 4 or 6,
            // whatever their state. Any other stage makes the button do nothing.
            if ((m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_DINM"]) && m_etapaActual.Estado == "I") ||
                m_etapaActual.IdEtapa == 11 || m_etapaActual.IdEtapa == 12 || m_etapaActual.IdEtapa == 2 ||
                m_etapaActual.IdEtapa == 4 || m_etapaActual.IdEtapa == 6)
            {
                // Registro de Ficha Interpol
                string numeroTramite = "";
                // These defaults stay in place unless the dialog returns OK; aceptado records that
                // outcome for the later check.
                DateTime fecha = new DateTime();
                bool aceptado = false;

                FrmFichaInterpol frmFichaInterpol = new FrmFichaInterpol(tramiteInmActual);
                if (frmFichaInterpol.ShowDialog() == DialogResult.OK)
                {
                    numeroTramite = frmFichaInterpol.sNumeroTramite;
                    fecha = frmFichaInterpol.sFechaInterpol;
                    // EstadoFichaInterpol is a form field, so its value lasts beyond this click.
                    // That is why the check below also requires aceptado.
                    EstadoFichaInterpol = frmFichaInterpol.sEstadoDocumento;
                    aceptado = true;

                    // Dispose runs only on the OK path. A cancelled dialog is left for the
                    // framework to clean up.
                    frmFichaInterpol.Dispose();
                }
                // Compares the EstadoFichaInterpol field against the configured state. This is
                // done only when the dialog was accepted.
                if (aceptado && EstadoFichaInterpol == int.Parse(Globales.ParametroMaestro["ESTADO_FICHA_INTERPOL_2"].ToString()))
                {
                    // Actualizar el documento del 'Trámite'
                    try
                    {
                        // Records the ficha number and date as the case's output document of the
                        // configured type. The case is then refreshed so the form shows the stored
                        // change. Any failure in either call goes to SimException.LanzarError.
                        Globales.ServicioRemoto.TramiteInmActualizarDocumentoSalida(tramiteInmActual.NumeroTramite,
                            Globales.ParametroMaestro["ID_DOC_INTERPOL"], numeroTramite, fecha);
                        ActualizarTramite();
                    }
                    catch (Exception ex)
                    {
                        SimException.LanzarError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the delivery-place combo. An editable form loads the places of the case's own
        /// dependency. A read-only form first reads the stored delivery place for the case number
        /// and then loads every place of that stored dependency. If the stored record has no
        /// dependency, the combo is bound to an empty list.
        /// </summary>
        public void cargar_lugar_entrega(bool isEditable, string Dependencia_Mac)
        {
            List<LugarEntregaDependencia> lugarEntregaDependencia = new List<LugarEntregaDependencia>();
            if (isEditable == true)
            {
                lugarEntregaDependencia = Globales.ServicioRemoto.LugarEntregaPorDependencia(tramiteInmActual.IdDependencia.Trim());
            }
            else
            {
                LugarEntregaDependencia oTemp = Globales.ServicioRemoto.ObtenerLugarEntrega(tramiteInmActual.NumeroTramite);
                if (oTemp.IdDependencia != null)
                {
                    lugarEntregaDependencia = Globales.ServicioRemoto.LugarEntregaPorDependenciaTodos(oTemp.IdDependencia.Trim());
                }
            }

            // ValueMember and DisplayMember bind the combo to the place id and name. Setting
            // SelectedValue below needs these ids.
            cmbLugarEntrega.DataSource = lugarEntregaDependencia;
            cmbLugarEntrega.ValueMember = "IdLugarEntregaDep";
            cmbLugarEntrega.DisplayMember = "nombreLugarEntrega";
            // Find returns the first place whose MAC dependency matches the configured dependency,
            // or null. On a match, that place is preselected and the text is set to a fixed label.
            LugarEntregaDependencia lugarEntregaDependenciaLima = lugarEntregaDependencia.Find(x => x.IdDependenciaMAC.Trim() ==Globales.DependenciaConfigurada.Trim());
            if (lugarEntregaDependenciaLima != null)
            {
                cmbLugarEntrega.SelectedValue = lugarEntregaDependenciaLima.IdLugarEntregaDep;
                cmbLugarEntrega.Text = "LIMA";
            }

            // VALIDAR_ENTREGA_DEFAULT is read on every call, and it only matters for dependency
            // "25".
            string valor = Globales.ServicioRemoto.ParametroLeerUnParam("VALIDAR_ENTREGA_DEFAULT");
            // Because && binds tighter than ||, this reads as two cases. The first is a non-empty
            // Dependencia_Mac with a dependency other than "25". The second is dependency "25"
            // with the parameter "0", whatever Dependencia_Mac holds. For example, dependency
            // "25", parameter "1" and Dependencia_Mac "X" fail both, so the default selection made
            // above stays.
            if (!string.IsNullOrEmpty(Dependencia_Mac) && tramiteInmActual.IdDependencia.Trim() != "25" || valor == "0" && tramiteInmActual.IdDependencia.Trim() == "25")
            {
                // The second case of the condition can be true while Dependencia_Mac is null, so
                // this check keeps the Trim below from running on null.
                if (Dependencia_Mac != null)
                {
                    // A place matching the given MAC dependency overrides the default selection
                    // made above. With no match, the earlier selection is kept.
                    LugarEntregaDependencia lugarEentregaDependenciaSelect = lugarEntregaDependencia.Find(x => x.IdDependenciaMAC.Trim() ==Dependencia_Mac.Trim());
                    if (lugarEentregaDependenciaSelect != null)
                    {
                        cmbLugarEntrega.SelectedValue = lugarEentregaDependenciaSelect.IdLugarEntregaDep;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the combo to the places of the case's dependency, with no preselection and no
        /// parameter check.
        /// </summary>
        public void obtener_lugar_entrega()
        {
            List<LugarEntregaDependencia> lugarEntregaDependencia = new List<LugarEntregaDependencia>();
            lugarEntregaDependencia = Globales.ServicioRemoto.LugarEntregaPorDependencia(tramiteInmActual.IdDependencia.Trim());

            LugarEntregaDependencia selecteditem = new LugarEntregaDependencia();
            cmbLugarEntrega.DataSource = lugarEntregaDependencia;
            cmbLugarEntrega.ValueMember = "IdLugarEntregaDep";
            cmbLugarEntrega.DisplayMember = "nombreLugarEntrega";
        }

        private void cmbLugarEntrega_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every keystroke handled blocks typed characters, so the combo's value can
            // only come from its list.
            e.Handled = true;
        }

        private void btnVerificarAlertas_Click(object sender, EventArgs e)
        {
            // Any exception from the whole alert check goes to SimException.LanzarError, so a
            // failed service call doesn't escape the click handler.
            try { VerificarAlertas(); }
            catch (Exception ex) { SimException.LanzarError(ex); }
        }

        private void dgvAlertas_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAlertas.CurrentCell != null)
            {
                // Reacts only to column 5 (index 5). The RowIndex -1 test skips clicks on the
                // column header.
                if (Convert.ToInt32(dgvAlertas.CurrentCell.ColumnIndex) == 5 && e.RowIndex != -1)
                {
                    int idrow = dgvAlertas.CurrentCell.RowIndex;
                    DataGridViewRow row = dgvAlertas.Rows[e.RowIndex];
                    // The grid row is bound to an AlertaTramite. The service is then asked for a
                    // fresh copy, so the decisions below use stored data rather than what the grid
                    // last showed.
                    AlertaTramite afiliado = (AlertaTramite)row.DataBoundItem;
                    AlertaTramite afiliadoTemp = Globales.ServicioRemoto.ListarUnoAlertasTramite(afiliado);

                    // Alerts with code "00" can't be opened. In VerificarAlertas, "00" is the code
                    // a background check gets when its state is 0.
                    if (afiliadoTemp == null || afiliadoTemp.sCodigoMensajeAlerta == "00")
                        return;

                    // Alert 1 is handled only for nationality "MEX" and alert 2 only for "COL".
                    // For anyone else, clicking these alerts does nothing.
                    if (m_persona.IdPaisNacionalidad != "MEX" && afiliadoTemp.nIdAlerta == 1)
                        return;

                    if (m_persona.IdPaisNacionalidad != "COL" && afiliadoTemp.nIdAlerta == 2) //COL COLOMBIA
                        return;

                    // An alert counts as already resolved only when both the stored copy and the
                    // grid copy say "SUBSANADO". It then opens read-only style in option 3 and
                    // stops.
                    if (afiliadoTemp != null && afiliadoTemp.sEstadoSub == "SUBSANADO" && afiliado.sEstadoSub == "SUBSANADO")
                    {
                        MessageBox.Show("La alerta ya fue subsanado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        FrmSubSanacionAlertas subSanacion = new FrmSubSanacionAlertas(m_persona, afiliadoTemp);
                        subSanacion.nOpcion = 3;
                        subSanacion.ShowDialog();
                        return;
                    }

                    // For PER_TEM_PTP cases the subsanation dialog opens only when Sw_alerta is 1;
                    // otherwise the user is told the current stage doesn't allow it. All other
                    // case types open the dialog directly.
                    if (tramiteInmActual.IdTipoTramite == (int)TipoTramiteIMN.PER_TEM_PTP)
                    {
                        if (Sw_alerta == 1)
                        {
                            FrmSubSanacionAlertas frm = new FrmSubSanacionAlertas(m_persona, afiliadoTemp);
                            frm.nOpcion = 2;
                            frm.ShowDialog();
                            // An xTipo of 1 from the dialog reloads the alerts from the service.
                            // The grid is cleared first, and AutoGenerateColumns stays false so
                            // the designer's columns, including column 5, are kept.
                            if (frm.xTipo == 1)
                            {
                                dgvAlertas.DataSource = null;
                                List<AlertaTramite> ListEnt = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                                dgvAlertas.AutoGenerateColumns = false;
                                dgvAlertas.DataSource = ListEnt;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Etapa actual no permite subsanar alertas.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        FrmSubSanacionAlertas frm = new FrmSubSanacionAlertas(m_persona, afiliadoTemp);
                        frm.nOpcion = 2;
                        frm.ShowDialog();

                        if (frm.xTipo == 1)
                        {
                            dgvAlertas.DataSource = null;

                            List<AlertaTramite> ListEnt = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                            dgvAlertas.AutoGenerateColumns = false;
                            dgvAlertas.DataSource = ListEnt;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches alerts from the remote service and checks that background verification produced
        /// a result, stopping with a message if either step fails. It then rebuilds ListEnt from
        /// the service alerts plus three fixed background-check alerts, saves that list, and
        /// reloads the grid from the stored data.
        /// </summary>
        private void VerificarAlertas()
        {
            List<WsScmRqResponseProceso> alertas = new List<WsScmRqResponseProceso>();
            WsScmRqResponse response = ConsultarAlertaRqRest();

            string mensajeVerificacionAntecedentes;
            // Only a "200" response is used. Even then, only the listaAlertas of the first data
            // entry is taken, because the loop breaks after one item. An empty data list leaves
            // alertas as an empty list.
            if (response.codigo == "200")
            {
                if (response.data.Count > 0)
                {
                    foreach (var item in response.data)
                    {
                        alertas = item.listaAlertas;
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("Error: " + response.mensaje.ToString(), "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Verificación de antecedentes
            verificacionAntecedentesResult = consultarAntecedentesInm(tramiteInmActual.NumeroTramite);
            // A verification id of 0 or less counts as a failed lookup. It shows an error and
            // stops before ListEnt is touched, so no alerts are saved.
            if (verificacionAntecedentesResult.nIdVerificacionAntecedentes > 0)
            {
                if (verificacionAntecedentesResult.nIdEstadoVerificacion == 1)
                {
                    mensajeVerificacionAntecedentes = "La verificación de antecedentes retornó datos que deben ser verificados.";

                }
                else
                {
                    mensajeVerificacionAntecedentes = "OK";
                }

            }
            else
            {
                mensajeVerificacionAntecedentes = "Se produjó una excepción al realizar la verificación de antecedentes";
                 MessageBox.Show("Consulta. " + mensajeVerificacionAntecedentes, "Información",
                    MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return;
            }

            // ListEnt is a shared form field. Clearing it here means every run saves only this
            // run's alerts.
            ListEnt.Clear();

            AlertaTramite alerta = null;
            if (alertas.Count > 0)
            {
                foreach (var item in alertas)
                {
                    // Each service alert is copied with the case number and starts in state "SIN",
                    // with no supporting file attached.
                    alerta = new AlertaTramite();
                    alerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
                    alerta.nIdAlerta = item.nIdAlerta;
                    alerta.sCodigoMensajeAlerta = item.sCodigoMensajeAlerta;
                    alerta.sMensajeAlerta = item.sMensajeAlerta;
                    alerta.sTipoRestriccion = item.sTipoRestriccion;
                    alerta.sObservacion = ("CONSULTADO POR EL SERVICIO");
                    alerta.sEstadoSub = "SIN";
                    alerta.xArchivoSustento = null;

                    ListEnt.Add(alerta);
                }
            }

            // Verificación de Antecedentes: Alerta - Judiciales
            alerta = new AlertaTramite();
            alerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
            alerta.nIdAlerta = 101;

            if (verificacionAntecedentesResult != null
                && verificacionAntecedentesResult.auditoriaInmJudiciales != null
                && verificacionAntecedentesResult.auditoriaInmJudiciales.nIdEstadoVerificacion != 1)
            {
                // Maps the check state to a code. A present sub-result with state 0 gives "00" and
                // any other state except 1 gives "01". State 1 or a missing sub-result gives "03"
                // with "NO CONSULTADO". For example, state 2 gives "01" with the service message.
                alerta.sCodigoMensajeAlerta = verificacionAntecedentesResult.auditoriaInmJudiciales.nIdEstadoVerificacion == 0 ? "00" : "01";
                alerta.sMensajeAlerta = verificacionAntecedentesResult.auditoriaInmJudiciales.sMensajeResponse;
            }
            else
            {
                alerta.sCodigoMensajeAlerta = "03";
                alerta.sMensajeAlerta = "NO CONSULTADO";
            }

            alerta.sTipoRestriccion = "RESTRICTIVO";
            alerta.sObservacion = "CONSULTADO POR EL SERVICIO INPEAJudiciales";
            alerta.sEstadoSub = "SIN";
            alerta.xArchivoSustento = null;

            ListEnt.Add(alerta);

            // Verificación de Antecedentes: Alerta - Penales
            alerta = new AlertaTramite();
            alerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
            alerta.nIdAlerta = 102;

            if (verificacionAntecedentesResult != null
                && verificacionAntecedentesResult.auditoriaInmPenales != null
                && verificacionAntecedentesResult.auditoriaInmPenales.nIdEstadoVerificacion != 1)
            {
                // Same mapping as the judicial alert. The message comes from this sub-result's
                // sMensajeRespuesta.
                alerta.sCodigoMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPenales.nIdEstadoVerificacion == 0 ? "00" : "01";
                alerta.sMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPenales.sMensajeRespuesta;
            }
            else
            {
                alerta.sCodigoMensajeAlerta = "03";
                alerta.sMensajeAlerta = "NO CONSULTADO";
            }
            alerta.sTipoRestriccion = "RESTRICTIVO";
            alerta.sObservacion = "CONSULTADO POR EL SERVICIO PJAntecedentesPenales";
            alerta.sEstadoSub = "SIN";
            alerta.xArchivoSustento = null;

            ListEnt.Add(alerta);

            // Verificación de Antecedentes: Alerta - Policiales
            alerta = new AlertaTramite();
            alerta.sNumeroTramite = tramiteInmActual.NumeroTramite;
            alerta.nIdAlerta = 103;

            if (verificacionAntecedentesResult != null
                && verificacionAntecedentesResult.auditoriaInmPoliciales != null
                && verificacionAntecedentesResult.auditoriaInmPoliciales.nIdEstadoVerificacion != 1)
            {
                // Same mapping again, applied to the police sub-result.
                alerta.sCodigoMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPoliciales.nIdEstadoVerificacion == 0 ? "00" : "01";
                alerta.sMensajeAlerta = verificacionAntecedentesResult.auditoriaInmPoliciales.sMensajeRespuesta;
            }
            else
            {
                alerta.sCodigoMensajeAlerta = "03";
                alerta.sMensajeAlerta = "NO CONSULTADO";
            }
            alerta.sTipoRestriccion = "RESTRICTIVO";
            alerta.sObservacion = "CONSULTADO POR EL SERVICIO PnpAntPolicial";
            alerta.sEstadoSub = "SIN";
            alerta.xArchivoSustento = null;

            ListEnt.Add(alerta);

            // The three fixed alerts are always added, so at least three entries reach
            // RegistrarAlertaTramite.
            if (ListEnt.Count > 0)
            {
                int estado = 0;
                estado = Globales.ServicioRemoto.RegistrarAlertaTramite(ListEnt);
                // A positive count means the save worked. The grid is then bound to the list read
                // back from the service, not to ListEnt, so it shows stored states such as earlier
                // subsanations.
                if (estado > 0)
                {
                    MessageBox.Show("Se Registro Correctamente las Alertas", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    List<AlertaTramite> listaRegistrada = Globales.ServicioRemoto.ListarAlertasTramite(tramiteInmActual.NumeroTramite);
                    dgvAlertas.AutoGenerateColumns = false;
                    dgvAlertas.DataSource = listaRegistrada;
                }
                else
                {
                    MessageBox.Show("No se Registro Correctamente las Alertas", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Builds two JSON bodies for the alert service. The first is a login request with the
        /// session's IP, MAC and station name, the station domain, disk serial and OS version,
        /// module "SCM", the user login, and a password value from CriptarOutHashBytes. The second
        /// is a person request with process 8 and control type "E". Both go to AlertaRqRest.
        /// </summary>
        private WsScmRqResponse ConsultarAlertaRqRest()
        {
            LoginRequest request = new LoginRequest();
            request.estacion = new estacion();
            request.estacion.sDireccionIp = Globales.ServicioRemoto.ObtenerSesionActual().IPAddress;
            request.estacion.sDireccionMac = Globales.ServicioRemoto.ObtenerSesionActual().MacAddress;
            request.estacion.sNombrePc = Globales.ServicioRemoto.ObtenerSesionActual().NombreEstacion;
            request.estacion.sDominio = Globales.EstacionActual.Dominio;
            request.estacion.sSerieHdd = Globales.EstacionActual.SerieHdd;
            request.estacion.sSistemaOperativo = Environment.OSVersion.VersionString;
            request.modulo = new modulo();
            request.modulo.sModulo = "SCM";
            request.modulo.sModulosPermiso =
                new String[] { request.modulo.sModulo };
            request.password =
                Globales.ServicioRemoto.CriptarOutHashBytes(Globales.HashBytes2);
            request.username = Globales.UsuarioActual.Login;

            string SerializeLoginOutput = JsonConvert.SerializeObject(request);

            // Two people are read here. Most person fields come from the case's IdPersona, but the
            // email comes from the foreigner record of m_persona.
            Persona extranjeroTemporal = Globales.ServicioRemoto.PersonaLeer(tramiteInmActual.IdPersona);
            Extranjero extranjero = Globales.ServicioRemoto.ExtranjeroLeer(m_persona.IdPersona);

            rqRequest requestPer;

            requestPer = new rqRequest();
            requestPer.nIdProceso = 8;
            requestPer.sTipoControlMigratorio = "E";
            requestPer.persona = new persona();
            // Only the date part of the birth date is sent.
            requestPer.persona.dFechaNacimiento = extranjeroTemporal.FechaNacimiento.Date;
            requestPer.persona.sCorreoElectronico = extranjero.Email;
            requestPer.persona.sIdDocumento = extranjeroTemporal.IdDocIdentidad;
            requestPer.persona.sIdEstadoCivil = extranjeroTemporal.IdEstadoCivil;
            requestPer.persona.sIdPaisNacimiento = extranjeroTemporal.IdPaisNacimiento;
            requestPer.persona.sIdPaisNacionalidad = extranjeroTemporal.IdPaisNacionalidad;
            requestPer.persona.sIdPaisResidencia = extranjeroTemporal.IdPaisResidencia;
            requestPer.persona.sIdPersona = extranjeroTemporal.IdPersona.ToString();
            requestPer.persona.sIdProfesion = extranjeroTemporal.IdProfesion;
            requestPer.persona.sPaterno = extranjeroTemporal.ApellidoPaterno;
            requestPer.persona.sMaterno = extranjeroTemporal.ApellidoMaterno;
            requestPer.persona.sNombres = extranjeroTemporal.Nombre;
            requestPer.persona.sNumeroDocumento = extranjeroTemporal.NumDocIdentidad;
            requestPer.persona.sSexo = extranjeroTemporal.Sexo;

            string SerializeRequestPerOutput = JsonConvert.SerializeObject(requestPer);

            WsScmRqResponse response = AlertaRqRest(SerializeLoginOutput, SerializeRequestPerOutput);
            return response;
        }

        /// <summary>
        /// Reads the login and alert URLs from parameters and posts the login JSON first. The alert
        /// request runs only if the login reply has code "200", and the login reply is used only as
        /// that gate. On a failed login, the new empty response object is returned as is.
        /// </summary>
        private WsScmRqResponse AlertaRqRest(string SerializeLoginOutput, string SerializeRequestPerOutput)
        {

            string urlLogin = Globales.ServicioRemoto.ParametroLeerUnParam("INM_URL_ALERTLOG");
            string urlAlert = Globales.ServicioRemoto.ParametroLeerUnParam("INM_URL_ALERTCON");

            WsScmRqResponse wsScmHuellaResponse = new WsScmRqResponse();

            // errorMessage is passed by ref to both DoRequest calls and isn't read in this method.
            string errorMessage = "";

            // ****** LOGIN ********
            WsScmLoginResponse respuestalogin = DoRequest<WsScmLoginResponse>(urlLogin, SerializeLoginOutput, ref errorMessage);
            if (respuestalogin.codigo != "200")
            {
                return wsScmHuellaResponse;
            }
            // ****** LOGIN ******** 

            // ****** ALERTAS RQ ********

            wsScmHuellaResponse =
                DoRequest<WsScmRqResponse>(urlAlert, SerializeRequestPerOutput, ref errorMessage);

            return wsScmHuellaResponse;
        }


    }
}
