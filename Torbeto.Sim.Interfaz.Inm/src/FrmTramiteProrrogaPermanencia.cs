/*
 * Runs the extension-of-stay procedure inside the partial FrmTramite form. It finds or starts a
 * tramite and shows its stages, then captures the travel document, number of days and new expiry
 * date. It registers or updates the extension through Globales.ServicioRemoto and moves the
 * tramite through its stage workflow. Shared form state (m_tramiteInm, m_etapaActual, m_prorroga,
 * m_extranjero and the m_fechaVen* dates) is refreshed by CargarTramite and CargarEtapas, which
 * most handlers call before reading it. Approval walks the stages named by the ParametroMaestro
 * keys ID_ETAPA_ASOC_BENEF, then ID_ETAPA_REG_PRORROGA, then ID_ETAPA_CONFOR_SUB_DINM, and the
 * last one ends in cmdAprobarTramite.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using DateInterval = Microsoft.VisualBasic.DateInterval;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTramite
    {
        #region Tramite De Prorroga de Permanencia


        /// <summary>
        /// Starts a new person entry: clears the form, shows wizard page 3 and, when no tramite is
        /// loaded, prepares the payment grids and then invokes cmdAsociar_Click as if its button
        /// had been pressed.
        /// </summary>
        private void cmdPersonaNuevo_Click(object sender, EventArgs e)
        {

            // The reset runs before the page switch, so page 3 opens with cleared fields.
            cmdLimpiar01_Click(this, new EventArgs());
            ctlWizard.ActivatePage(ctlWizardPage3);

            if (m_tramiteInm == null)
            {
                // These three payment calls run in this order before the association step, and
                // only when m_tramiteInm is null after the reset.
                InicializaPagos();
                CargarPlanillaPagos();
                CargarPagos();
                cmdAsociar_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Opens the tramite search dialog and, after three guards, loads the chosen tramite into
        /// page 3; each rejected case shows a message and returns with the form unchanged.
        /// </summary>
        private void cmdPersonaBuscar_Click_1(object sender, EventArgs e)
        {
            FrmTramiteBuscar f = new FrmTramiteBuscar();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                // Only tramite type 56 is accepted here; any other type is refused with the
                // extension-of-stay warning.
                if (f.ResultadoTramite.IdTipoTramite != 56)
                {
                    MessageBox.Show("El Trámite seleccionado no es un trámite de Prórroga de Permanencia", "Mensaje",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The tramite must currently be assigned to the logged-in operator; otherwise the
                // assigned user is read remotely only so their name can be shown.
                if (f.ResultadoTramite.IdUsrActual != Globales.UsuarioActual.IdOperador)
                {
                    Usuario usr = Globales.ServicioRemoto.SeguridadLeerUsuario(f.ResultadoTramite.IdUsrActual);
                    MessageBox.Show("El Trámite actual se encuentra asigando a " + usr.Nombre + " . ", "Mensaje",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The area code is trimmed before comparing, so a padded "MPA " also matches and
                // is reported as not yet received.
                if (f.ResultadoTramite.IdAreaActual.Trim() == "MPA")
                {
                    MessageBox.Show("El Trámite: " + f.ResultadoTramite.NumeroTramite +
                            " aun no a sido recibido \r\n por la Secretaria de Inmigración.",
                            "Informa:",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    return;
                }
                //PASA A PAGINA TRÁMITE
                ctlTramite.Text = f.ResultadoTramite.NumeroTramite;
                ctlWizard.ActivatePage(ctlWizardPage3);
                // The Validating handler is called directly to load the tramite as if the user had
                // typed the number; the Cancel flag of the new CancelEventArgs is not checked
                // afterwards.
                ctlTramite_Validating(ctlTramite, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Fills the stage detail fields from the stage object bound to the row being entered.
        /// </summary>
        private void gridEtapasTramite02_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int filaActual = e.RowIndex;
            // A negative index (no data row) is ignored.
            if (filaActual < 0) return;
            EtapaTramiteInm Etapa = new EtapaTramiteInm();
            // The bound item replaces the instance created on the line above, so the details
            // always come from the grid row.
            Etapa = (EtapaTramiteInm)gridEtapasTramite02.Rows[filaActual].DataBoundItem;
            ctlNomEtapa01.Text = Etapa.NombreEtapa;
            // Any state other than "I" is shown as FINALIZADO.
            ctlEstadoEtapa01.Text = Etapa.Estado == "I" ? "INICIADO" : "FINALIZADO";
            // The stage sequence number is read remotely on every row entry, using tramite type 56
            // and the row's stage id.
            ctlNroEtapa01.Text = Globales.ServicioRemoto.EtapaTipoTramiteLeer(56, Etapa.IdEtapa).Secuencia.ToString();
            ctlFecIniEtapa01.Text = Etapa.FechaHoraInicio.Date.ToShortDateString();
            // An empty text is shown while the stage has no end date.
            ctlFecFinEtapa01.Text = Etapa.FechaHoraFin.HasValue ? Etapa.FechaHoraFin.ToString() : "";
            ctlNomOperador01.Text = Etapa.NombreUsrInicia;
            ctlObservacionEtapa01.Text = Etapa.Observaciones;
        }
       
        /// <summary>
        /// Gates the tabs by the registration state of the tramite and the current stage; it
        /// switches on the Name of TabCancelacionPerm.SelectedTab, not on e.TabPage.
        /// </summary>
        private void TabCancelacionPerm_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (TabCancelacionPerm.SelectedTab.Name)
            {
                case "Etapas":

                    if (m_tramiteInm == null)
                    {
                        // Without a registered tramite the control is pushed back to the first tab
                        // and a message asks for registration.
                        TabCancelacionPerm.SelectedIndex = 0;
                        lblMensaje.Text = "Debe Registrarse el trámite";
                        return;
                    }
                    if (m_tramiteInm != null && m_tramiteInm.EstadoActual != "P")
                    {
                        // Approval is disabled for any tramite whose state is not "P".
                        cmdAprobarProrroga.Enabled = false;
                        return;
                    }
                    break;
                case "tabPageTramite":
                    if (m_tramiteInm == null)
                        return;

                    // Controls are editable only when the current stage is the one under
                    // ID_ETAPA_REG_PRORROGA, that stage is "I" and the tramite state is "P".
                    EtapaTramiteInm Etapa = EtapaActual(m_tramiteInm);
                    Int32 etapa;
                    etapa = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]);
                    if (Etapa.IdEtapa == etapa && Etapa.Estado == "I")
                    {
                        if (m_tramiteInm.EstadoActual == "P")
                        {
                            HabilitarControles(true);
                            cmdAprobarProrroga.Enabled = true;
                        }
                        else
                        {
                            HabilitarControles(false);
                        }
                    }
                    else
                    {
                        // When the current stage is not an open registration stage, only the
                        // expiry date box is disabled here.
                        cmbFecVecPerm.Enabled = false;
                    }

                    // This repeated check disables approval for any non-"P" state, whichever stage
                    // branch ran above.
                    if (m_tramiteInm != null && m_tramiteInm.EstadoActual != "P")
                    {
                        cmdAprobarProrroga.Enabled = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// F12 opens a small picker over colDocumento with code and name columns.
        /// </summary>
        private void ctlIdDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                FrmListaSmall<Documento> f = new FrmListaSmall<Documento>(colDocumento, "Documento Viaje: ");
                f.BrowseColumns.Add(new BrowseColumnClass("IdDocumento", "Código", 50, 0));
                f.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Nombre", 200, 1));
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Tag keeps IdDocumentoOcr while Text keeps IdDocumento, so the two
                    // identifiers stay separate.
                    ctlIdDocumento.Tag = f.Result.IdDocumentoOcr;
                    ctlIdDocumento.Text = f.Result.IdDocumento;
                    ctlDocumentoNombre.Text = f.Result.Descripcion;
                }
                // Disposed after both outcomes, because a form shown with ShowDialog is not
                // disposed when it closes.
                f.Dispose();
            }
        }

        private void ctlIdDocumento_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke runs an exact-match lookup; its boolean result is not used here.
            BuscarDocumento(ctlIdDocumento.Text, TipoComparacion.Igual);
        }

        private void ctlIdDocumento_Validating(object sender, CancelEventArgs e)
        {
            // A code with no exact match is cleared on leaving the field; validation is not
            // cancelled, so focus still moves on.
            if (BuscarDocumento(ctlIdDocumento.Text, TipoComparacion.Igual) == false)
            {
                ctlIdDocumento.Text = "";
            }
        }

        /// <summary>
        /// Saves the extension without approving it: reads any existing record for the tramite,
        /// registers a new one or modifies the old one with the same fields, then writes
        /// ctlObservaciones into the current stage and moves to the Etapas tab.
        /// </summary>
        private void cmdRegistrarProrroga_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarProrroga())
                {
                    // The stored record decides between insert and update, and is kept in
                    // m_prorroga for ctlDiasM_TextChanged and ctlDiasM_Validating.
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_tramiteInm.NumeroTramite, false);
                    if (m_prorroga == null)
                    {
                        Prorroga Pr = new Prorroga();
                        Pr.NumeroTramite = m_tramiteInm.NumeroTramite;
                        // Convert.ToInt32 throws on empty or non-numeric days, and the outer catch
                        // reports it; the same holds for the date conversion below.
                        Pr.Dias = Convert.ToInt32(ctlDiasM.Text);
                        Pr.Tipo = "P";
                        // In this path the sequence number comes from NroVez, while approval takes
                        // it from lblVez.
                        Pr.Numero = NroVez;
                        Pr.NumeroTam = "";
                        Pr.FechaVencimiento = Convert.ToDateTime(cmbFecVecPerm.Text);
                        Pr.IdDocumento = ctlIdDocumento.Text;
                        Pr.NumeroDoc = ctlNumeroDocumento.Text;
                        Pr.Extraordinaria = false;
                        Globales.ServicioRemoto.ProrrogaRegistrar(Pr);
                        referencia = m_tramiteInm.DescTipoTramite;
                        try
                        {
                            
                            // Stages are reloaded first so m_etapaActual is the current stage
                            // before its observations are rewritten.
                            CargarEtapas(m_tramiteInm.NumeroTramite); //para las observaciones
                           
                            // Copies the stage id, guarantor and representative from the current
                            // stage and replaces only the observations; the current stage is
                            // passed as the original for the update.
                            EtapaTramiteInm etapa2 = new EtapaTramiteInm();
                            etapa2.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                            etapa2.IdGarante = m_etapaActual.IdGarante;
                            etapa2.Observaciones = ctlObservaciones.Text;
                            etapa2.IdRepresentante = m_etapaActual.IdRepresentante;
                            Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa2, m_etapaActual);
                           
                        }
                        catch (Exception ex)
                        {
                            SimException.LanzarError(ex);
                        }
                        MessageBox.Show("La Prórroga fue registrada Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Only the new-registration path reloads the whole tramite after saving.
                        CargarTramite(m_tramiteInm.NumeroTramite);
                    }
                    else
                    {
                        Prorroga Pr = new Prorroga();
                        Pr.NumeroTramite = m_tramiteInm.NumeroTramite;
                        Pr.Dias = Convert.ToInt32(ctlDiasM.Text);
                        Pr.Tipo = "P";
                        Pr.Numero = NroVez;
                        Pr.NumeroTam = "";
                        Pr.FechaVencimiento = Convert.ToDateTime(cmbFecVecPerm.Text);
                        Pr.IdDocumento = ctlIdDocumento.Text;
                        Pr.NumeroDoc = ctlNumeroDocumento.Text;
                        Pr.Extraordinaria = false;
                        Globales.ServicioRemoto.ProrrogaModificar(Pr, m_prorroga);
                        referencia = m_tramiteInm.DescTipoTramite;
                        try
                        {

                            CargarEtapas(m_tramiteInm.NumeroTramite); //para las observaciones

                            EtapaTramiteInm etapa2 = new EtapaTramiteInm();
                            etapa2.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                            etapa2.IdGarante =m_etapaActual.IdGarante;
                            etapa2.Observaciones = ctlObservaciones.Text;
                            etapa2.IdRepresentante = m_etapaActual.IdRepresentante;
                            Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa2, m_etapaActual);

                        }
                        catch (Exception ex)
                        {
                            SimException.LanzarError(ex);
                        }
                        MessageBox.Show("La Prórroga fue Actualizada Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Switching to Etapas fires TabCancelacionPerm_Selecting, which applies its
                    // checks for the registered tramite.
                    TabCancelacionPerm.SelectedTab = Etapas;
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Counts day changes made while ctlFiltrar is checked; in this handler it only increases,
        /// so the base date is captured on the first such change.
        /// </summary>
        private int contadorCambiosDias;

        /// <summary>
        /// Keeps cmbFecVecPerm in step with the typed number of days. Example without ctlFiltrar
        /// and no stored extension: m_fechaVen 10 Mar plus 15 days gives 25 Mar.
        /// </summary>
        private void ctlDiasM_TextChanged(object sender, EventArgs e)
        {
            DateTime NuevaFecha;
            // Empty or "0" days reset the date: unchecked, it is recomputed from the foreigner;
            // checked, the shown date becomes the temporary base.
            if (ctlDiasM.Text == "" || ctlDiasM.Text == "0")
            {
                if (m_extranjero != null)
                {
                    if (!ctlFiltrar.Checked)
                    {
                        NuevaFecha = ObtenerFechaVencimiento(m_extranjero);
                        cmbFecVecPerm.Text = NuevaFecha.ToShortDateString();
                    }
                    else
                    {
                        m_fechaVenTemporal = Convert.ToDateTime(cmbFecVecPerm.Text);
                    }
                }
                else
                {
                    // Without a loaded foreigner the box shows the empty date mask.
                    cmbFecVecPerm.Text = "__/__/____";
                }
                return;
            }
            if (!ctlFiltrar.Checked)
            {
                if (m_prorroga == null)
                {
                    // A new extension counts from m_fechaVen, the stay expiry before any
                    // extension.
                    cmbFecVecPerm.Text = m_fechaVen.AddDays(Convert.ToDouble(ctlDiasM.Text)).ToShortDateString();
                }
                else
                {
                    Double k;
                    DateTime NuevaFecha2;
                    // With a stored extension its days are first subtracted to recover the base.
                    // Example: stored expiry 30 Apr with 20 days gives a base of 10 Apr, and
                    // typing 15 shows 25 Apr.
                    k = -1 * Convert.ToDouble(m_prorroga.Dias);
                    NuevaFecha = m_prorroga.FechaVencimiento;
                    NuevaFecha2 = NuevaFecha.AddDays(k);
                    cmbFecVecPerm.Text = NuevaFecha2.AddDays(Convert.ToDouble(ctlDiasM.Text)).ToShortDateString();
                }
            }
            else
            {
                // Filtered mode counts from m_fechaIniPerTemporal, the date captured on the first
                // change, rather than from the date currently shown.
                m_fechaVenTemporal = Convert.ToDateTime(cmbFecVecPerm.Text);
                contadorCambiosDias = contadorCambiosDias + 1;

                if (contadorCambiosDias == 1)
                {
                    m_fechaIniPerTemporal = Convert.ToDateTime(cmbFecVecPerm.Text);
                }

                string sDias;
                sDias = ctlDiasM.Text;

                if (sDias.Length == 0)
                {
                    m_fechaVenTemporal1 = Convert.ToDateTime(cmbFecVecPerm.Text);
                    m_fechaVenTemporal2 = Convert.ToDateTime(cmbFecVecPerm.Text);
                    m_fechaVenTemporal3 = Convert.ToDateTime(cmbFecVecPerm.Text);
                }

                if (sDias.Length == 1)
                {
                    // Each input length writes to its own temporary field. Example: base 1 Jun,
                    // typing "4" shows 5 Jun, and "45" then shows 16 Jul, both from the same base.
                    m_fechaVenTemporal1 = m_fechaIniPerTemporal.AddDays(Convert.ToDouble(ctlDiasM.Text));
                    cmbFecVecPerm.Text = m_fechaVenTemporal1.ToShortDateString();
                }

                if (sDias.Length == 2)
                {
                    m_fechaVenTemporal2 = m_fechaIniPerTemporal.AddDays(Convert.ToDouble(ctlDiasM.Text));
                    cmbFecVecPerm.Text = m_fechaVenTemporal2.ToShortDateString();
                }

                // Inputs longer than three characters leave the shown date unchanged.
                if (sDias.Length == 3)
                {
                    m_fechaVenTemporal3 = m_fechaIniPerTemporal.AddDays(Convert.ToDouble(ctlDiasM.Text));

                    cmbFecVecPerm.Text = m_fechaVenTemporal3.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Limits the extension length. Without a stored record it measures the day difference from
        /// the base date to the entered expiry into L_dia; with a stored record it checks the typed
        /// days directly.
        /// </summary>
        private void ctlDiasM_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (m_prorroga == null)
                {
                    // The empty mask text means there is no date to measure yet.
                    if (cmbFecVecPerm.Text.Equals("  /  /"))
                        return;
                    DateTime fecven = Convert.ToDateTime(cmbFecVecPerm.Text);
                    if (!ctlFiltrar.Checked)
                    {
                        // DateDiff with DateInterval.Day counts the days from the first date to
                        // the second; filtered mode measures from m_fechaVenTemporal instead of
                        // m_fechaVen.
                        L_dia = DateAndTime.DateDiff(DateInterval.Day, m_fechaVen, fecven);
                    }
                    else
                    {
                        L_dia = DateAndTime.DateDiff(DateInterval.Day, m_fechaVenTemporal, fecven);
                    }

                    // Up to 30 days always passes, 31 to 365 pass only if ValidarPermanenciaAnio
                    // allows it, and 366 or more is refused. Example: base 1 Jan with expiry 15
                    // Feb gives 45, which needs that check.
                    if (L_dia < 366)
                    {
                        if (L_dia > 30)
                        {
                            if (ValidarPermanenciaAnio() == false)
                            {
                                // Clearing the days fires ctlDiasM_TextChanged, which resets the
                                // expiry date before the message is shown.
                                ctlDiasM.Text = "";
                                ctlDiasM.Focus();
                                MessageBox.Show("Maximo de dias de prorroga es de: 30 dias", "Aviso:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (ctlDiasM.Text != "")
                        {
                            MessageBox.Show("La prórroga no puede exceder los: 365 dias", "Aviso:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlDiasM.Focus();
                            ctlDiasM.Text = "";
                            return;
                        }
                    }
                }
                else
                {
                    // An existing extension is limited by its typed day count alone, at most 365.
                    if (ctlDiasM.Text != "" && Convert.ToInt32(ctlDiasM.Text) > 365)
                    {
                        MessageBox.Show("La prórroga no puede exceder los: 365 dias", "Aviso:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlDiasM.Focus();
                        ctlDiasM.Text = "";
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Advances the tramite by one stage: the current stage chosen by ParametroMaestro ids
        /// decides whether to save and approve the extension, culminate the tramite, or open the
        /// registration stage after beneficiaries.
        /// </summary>
        private void cmdAprobarProrroga_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_tramiteInm != null)
                {
                    // Stages are reloaded first; if the current stage is not the registration
                    // stage the whole tramite is reloaded, and only the registration stage must
                    // pass ValidarProrroga.
                    CargarEtapas(m_tramiteInm.NumeroTramite);
                    if (m_etapaActual.IdEtapa != Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]))
                    {
                        CargarTramite(m_tramiteInm.NumeroTramite);
                    }
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]))
                        if (ValidarProrroga() == false)
                        {
                            return;
                        }
                }
                else
                {
                    MessageBox.Show("Es necesario registar primero el número de Trámite", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // Person checks run only when the tramite has a person id other than Guid.Empty.
                if (m_tramiteInm.IdPersona != Guid.Empty)
                {
                    validarNombresViajeroTramite();
                    validarSalidaExpulsados();
                    validarExtranjeroRestriccion();
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]) && m_etapaActual.Estado == "I")
                {
                    
                    // Inside the open registration stage the person checks run again even when
                    // they already ran above.
                    validarNombresViajeroTramite();
                    validarSalidaExpulsados();
                    validarExtranjeroRestriccion();
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_tramiteInm.NumeroTramite, false);
                    // After a fresh insert m_prorroga stays null, so the update block below is
                    // skipped, and the record is confirmed by the re-read further down.
                    if (m_prorroga == null)
                    {
                        Prorroga Pr = new Prorroga();
                        Pr.NumeroTramite = m_tramiteInm.NumeroTramite;
                        Pr.Dias = Convert.ToInt32(ctlDiasM.Text);
                        Pr.Tipo = "P";
                        Pr.Numero = Convert.ToInt32(lblVez.Text);
                        Pr.NumeroTam = "";
                        // For IdCalidad 142 or 141 the expiry is the FechaControl of the first
                        // entry of m_movmigraLista plus the days, so that list must have at least
                        // one entry; otherwise the typed date is used.
                        Pr.FechaVencimiento = m_extranjero.IdCalidad == 142 || m_extranjero.IdCalidad == 141 ?
                            m_movmigraLista[0].FechaControl.AddDays(Convert.ToInt32(ctlDiasM.Text)) : Convert.ToDateTime(cmbFecVecPerm.Text);
                        Pr.IdDocumento = ctlIdDocumento.Text;
                        Pr.NumeroDoc = ctlNumeroDocumento.Text;
                        Pr.Extraordinaria = false;
                        // Unlike cmdRegistrarProrroga_Click, the approval path saves the record
                        // with Estado set to true.
                        Pr.Estado = true;
                        Globales.ServicioRemoto.ProrrogaRegistrar(Pr);
                        try
                        {
                            CargarEtapas(m_tramiteInm.NumeroTramite); //para las observaciones
                            EtapaTramiteInm etapa = new EtapaTramiteInm();
                            etapa.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                            etapa.IdGarante = m_etapaActual.IdGarante;
                            etapa.Observaciones = ctlObservaciones.Text;
                            etapa.IdRepresentante = m_etapaActual.IdRepresentante;
                            Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa, m_etapaActual);
                        }
                        catch (Exception ex)
                        {
                            SimException.LanzarError(ex);
                        }
                    }
                    if (m_prorroga != null)
                    {
                        Prorroga Pr = new Prorroga();
                        Pr.NumeroTramite = m_tramiteInm.NumeroTramite;
                        Pr.Dias = Convert.ToInt32(ctlDiasM.Text);
                        Pr.Tipo = "P";
                        Pr.Numero = Convert.ToInt32(lblVez.Text);
                        Pr.NumeroTam = "";
                        Pr.FechaVencimiento = m_extranjero.IdCalidad == 142 || m_extranjero.IdCalidad == 141 ?
                            m_movmigraLista[0].FechaControl.AddDays(Convert.ToInt32(ctlDiasM.Text)) : Convert.ToDateTime(cmbFecVecPerm.Text);
                        Pr.IdDocumento = ctlIdDocumento.Text;
                        Pr.NumeroDoc = ctlNumeroDocumento.Text;
                        Pr.Extraordinaria = false;
                        Pr.Estado = true;
                        Globales.ServicioRemoto.ProrrogaModificar(Pr, m_prorroga);
                        try
                        {
                            CargarEtapas(m_tramiteInm.NumeroTramite); //para las observaciones
                            EtapaTramiteInm etapa = new EtapaTramiteInm();
                            etapa.IdEtapaTramite = m_etapaActual.IdEtapaTramite;
                            etapa.IdGarante = m_etapaActual.IdGarante;
                            etapa.Observaciones = ctlObservaciones.Text;
                            etapa.IdRepresentante = m_etapaActual.IdRepresentante;
                            Globales.ServicioRemoto.EtapaTramiteInmModificar(etapa, m_etapaActual);
                        }
                        catch (Exception ex)
                        {
                            SimException.LanzarError(ex);
                        }
                    }
                    //--Validar si existe prorroga
                    m_prorroga = Globales.ServicioRemoto.ProrrogaLeer(m_tramiteInm.NumeroTramite, false);
                    if (m_prorroga == null)
                    {
                        MessageBox.Show("Es necesario registar Prórroga antes de aprobar Etapa", "Información:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    if (ValidarRequisitos() == false)
                    {
                        return;
                    }

                    // The registration stage is finished before the conformity stage is created
                    // from the tramite number, ID_ETAPA_CONFOR_SUB_DINM, the configured
                    // dependency, state "I", the representative and IdEtapaActual.
                    Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                    Int32 IdetapaConfor = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]);
                    EtapaTramiteInm EtapaNueva = new EtapaTramiteInm(m_tramiteInm.NumeroTramite, IdetapaConfor, Globales.DependenciaConfigurada, null,
                          "I", null, m_tramiteInm.IdRepresentante, null, m_tramiteInm.IdEtapaActual, "", true);

                    Globales.ServicioRemoto.EtapaTramiteInmRegistrar(EtapaNueva);
                    // The tramite and its stages are reloaded so the form reflects the new current
                    // stage.
                    eval = CargarTramite(ctlTramite.Text);
                    CargarEtapas(m_tramiteInm.NumeroTramite);

                    cmdAprobarProrroga.Enabled = true;
                    // After approval the filter and the days field are locked, so the saved
                    // extension cannot be edited from this page.
                    label2.Visible = false;
                    ctlFiltrar.Checked = false;
                    ctlFiltrar.Enabled = false;
                    ctlDiasM.Enabled = false;
                    return;
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_CONFOR_SUB_DINM"]))
                {
                   
                    // In the conformity stage the person checks repeat and cmdAprobarTramite asks
                    // for confirmation before culminating.
                    validarNombresViajeroTramite();
                    validarSalidaExpulsados();
                    validarExtranjeroRestriccion();
                    cmdAprobarTramite();
                    return;
                }

                if (m_etapaActual.IdEtapa == Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                {
                    // A finished beneficiary stage opens the registration stage and reloads the
                    // tramite, payments and tab so the extension can be entered.
                    if (m_etapaActual.Estado == "F")
                    {
                        CargarEtapas(m_tramiteInm.NumeroTramite);
                        Int32 etapa;
                        etapa = Convert.ToInt32(Globales.ParametroMaestro["ID_ETAPA_REG_PRORROGA"]);
                        EtapaTramiteInm EtapaNueva = new EtapaTramiteInm(m_tramiteInm.NumeroTramite, etapa, Globales.DependenciaConfigurada, null, "I",
                        null, m_tramiteInm.IdRepresentante, null, m_tramiteInm.IdEtapaActual, "", true);
                        Globales.ServicioRemoto.EtapaTramiteInmRegistrar(EtapaNueva);
                        CargarEtapas(m_tramiteInm.NumeroTramite);
                        ctlTramite.Text = m_tramiteInm.NumeroTramite;
                        // Reloads through the Validating handler, as after a search.
                        ctlTramite_Validating(ctlTramite, new CancelEventArgs());
                        CargarPagos();
                        TabCancelacionPerm.SelectedTab = tabPageTramite;
                        ctlFiltrar.Enabled = true;
                        ctlDiasM.Enabled = true;
                        cmbFecVecPerm.Enabled = true;
                        HabilitarControles(true);
                    }
                    else
                    {
                        // An unfinished beneficiary stage is finished only when the tramite has a
                        // person; the next click then opens the registration stage.
                        if (m_tramiteInm.IdPersona != Guid.Empty)
                        {
                            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
                            CargarEtapas(m_tramiteInm.NumeroTramite);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void ctlNumeroDocumento_Validating(object sender, CancelEventArgs e)
        {
            // Leaving the document number field moves focus to the wizard's Next button.
            ctlWizard.btnNext.Focus();
        }

        /// <summary>
        /// Ends the tramite after confirmation: finishes the current stage, culminates it with "A",
        /// reloads and calls DERIVARFINALwsSIGE; answering No leaves everything unchanged.
        /// </summary>
        private void cmdAprobarTramite()
        {
            if (MessageBox.Show("Desea Finalizar el trámite de Prórroga Permanencia Correspondiente ... ?", "Atención:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            Globales.ServicioRemoto.EtapaTramiteInmFinalizar(m_etapaActual);
            // The tramite is culminated before it is reloaded, so the reloaded data shows its
            // final state.
            Globales.ServicioRemoto.TramiteInmCulminarProrrogaPermanencia(m_tramiteInm.NumeroTramite, "A");
           
            eval = CargarTramite(ctlTramite.Text);
            //ENVIA DERIVAR FINAL
            DERIVARFINALwsSIGE();

            MessageBox.Show("Tramite Aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ctlWizardPage3_ShowFromBack(object sender, EventArgs e)
        {
        }

        #endregion

    }
}
