/*
 * Handles the events of the resident admission form. When the procedure code in ctlTipoTramite
 * changes, the code looks it up in colTipoTramite, resets the fields that depend on it, and sets
 * up the migratory-status, payment, waiver and attachment controls for the procedure Id it stores
 * in the box's Tag. The waiver attachment button and file-name box live in grupoExoneracionPago
 * through HablitarCampoPdf, but the RSPRE branches move them into grupoPago, so where they sit
 * depends on the last procedure chosen. ctlTipoTramite.Tag is the shared state: it holds an int Id
 * after a match, 0 after a miss, and "" after a blocked procedure. Tab selection loads
 * requirements, stages or the procedure name on demand, and new gridTodos rows start unchecked.
 * Validating the document number checks its length by document type, then fills the beneficiary
 * fields from the first matching case file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// Clase ExpedienteAdmisionInm que hereda de System.Windows.Forms.Form
    /// para registrar un Residente
    /// <RefArchivoDiseño>INMEX 03.7 -Residente.doc</RefArchivoDiseño>.
    /// </summary>
    public partial class FrmExpedienteAdmisionInmR2 : Form
    {
        /// <summary>
        /// Runs on every change of the procedure code, including changes this handler makes itself.
        /// In WinForms, setting Text to a different value raises TextChanged again, so the
        /// assignments to ctlTipoTramite.Text below re-enter this method.
        /// </summary>
        private void ctlTipoTramite_TextChanged(object sender, EventArgs e)
        {

            // Empty text skips the lookup and goes to the final branch, which only resets the
            // attachment controls, the procedure name and the waiver checkbox.
            if (ctlTipoTramite.Text != "")
            {
                
                // The server date is cut to midnight. It fills the receipt date and is also passed
                // to the dependency block check below.
                DateTime fechant = Globales.ServicioRemoto.FechaActual().Date;
                ctlFechaRecibo.Text = Convert.ToString(fechant);
                ctlDescTipoCal.Text = "";
                ctlCodCalmigNueva.Text = "";
                ctlCodCalmigNueva.Tag = null;
                DesabilitarControlesDeCalidadMigratoria();
                // The reset runs before the lookup, so even an unknown code clears the status
                // fields and the cleared controls, and re-enables the payment, guarantee,
                // observation and date controls.
                LimpiarControles03();
                grupoPago.Enabled = true;
                grupoGarRep.Enabled = true;
                grupoObservacion.Enabled = true;
                ctlFecExp.Enabled = true;
                MemberMatch<TipoTramite> mmTiposTramite = new MemberMatch<TipoTramite>();
                // The typed code is padded with spaces to three characters before the Equal match
                // on Sigla, so "R" is searched as "R" plus two spaces.
                mmTiposTramite.FindClasses.Add(new FindClass("Sigla", ctlTipoTramite.Text.PadRight(3, ' '), TipoComparacion.Igual));
                // entTipoTramite is null when no catalog entry matches. That case goes to the
                // RSPRE fallback or to the no-match branch further down.
                TipoTramite entTipoTramite = colTipoTramite.Find(new Predicate<TipoTramite>(mmTiposTramite.Match));
                if (entTipoTramite != null)  //Existe el registro
                {
                    // Only PRR and CMM are checked against BloqueoTramiteDependencia with the
                    // server date. When it returns true, the code is cleared (re-entering this
                    // handler through the empty-text branch), Tag becomes the string "" and
                    // nothing else is set up.
                    if (ctlTipoTramite.Text == "PRR" || ctlTipoTramite.Text == "CMM")
                    {
                        if (BloqueoTramiteDependencia(fechant))
                        {
                            MessageBox.Show("El Trámite seleccionado, fue temporalmente deshabilitado.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlTipoTramite.Text = "";
                            ctlTipoTramite.Tag = "";
                            return;

                        }
                    }
                    // DTA and TSI show a redirect message and hide the form but do not return, so
                    // the rest of the setup below still runs on the hidden form.
                    if (ctlTipoTramite.Text == "DTA")
                    {
                        MessageBox.Show("Para realizar este tipo de trámite, vaya a la opción \n\r DUPLICADO DE TAM en el menu procesos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Hide();
                    }
                    if (ctlTipoTramite.Text == "TSI")
                    {
                        MessageBox.Show("Para realizar este tipo de trámite, vaya a la opción \n\r TRASLADO DE SELLO DE INGRESO en el menu procesos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Hide();
                    }
                    // R is redirected only when reg_uiPersona is Guid.Empty. When the form already
                    // carries a person, R continues to its own branch below.
                    if (ctlTipoTramite.Text == Globales.TipoTramiteMaestro[(int)eTipoTramiteInm.R].Sigla &&
                        reg_uiPersona == Guid.Empty)
                        {
                            MessageBox.Show("Para realizar este tipo de trámite, vaya a la opción \n\r REGULARIZACIÓN MIGRATORIA en el menu Procesos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Hide();
                        }
                    if (ctlTipoTramite.Text == Globales.TipoTramiteMaestro[(int)eTipoTramiteInm.PT1].Sigla &&
                        reg_uiPersona == Guid.Empty)
                    {
                        // For PT1 without a person, the form is closed through
                        // Funciones.CerrarFormulario rather than hidden. Execution still continues
                        // to the setup below.
                        MessageBox.Show("Para realizar este tipo de trámite, vaya a la opción \n\r PERMISO TEMPORAL DE PERMANENCIA en el menu Procesos", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Funciones.CerrarFormulario(this);
                    }
                    
				    // From here on every branch casts Tag to int, so it depends on this
				    // assignment. Writing Sigla back to Text re-raises TextChanged when it differs
				    // from the typed text.
				    ctlTipoTramite.Tag = entTipoTramite.IdTipoTramite;
                    ctlTipoTramite.Text = entTipoTramite.Sigla;
                    lblNombreTramite.Text = entTipoTramite.Descripcion;
                    pnAsociarPersonVisa.Visible = false;
                    pnAsociarpersonCCM.Visible = true;
                    CmdGrabar.Enabled = true;                    
                    btnMOdificar.Enabled = false;
                    btnImprimir.Enabled = false;
                    ckbMercosur.Enabled = false;
                    ckbMercosur.Checked = false;
                    chkRegResid.Enabled = false;
                    chkRegResid.Checked = false;
                    // _NuevoCCM starts empty. Most branches below set it to "Nuevo", and only the
                    // final catch-all branch and RPA1 leave it empty.
                    _NuevoCCM = ""; if (m_listaDetalleReq != null) m_listaDetalleReq = null;
                    if (m_DesabiListaDetalleReq != null) m_DesabiListaDetalleReq = null;
                    btnEditarDaBe.Visible = false;
                    // The reviewer, the representative and the person list are dropped. Rebinding
                    // the binding source to null and calling ResetBindings(false) makes gvPersona
                    // show no rows.
                    ent_ExpedienteRevisor = null;
                    representante = null;
                    v_listaPersona2 = null;
                    personaBindingSource.DataSource = v_listaPersona2;
                    gvPersona.DataSource = personaBindingSource;
                    gvPersona.Refresh();
                    personaBindingSource.ResetBindings(false);
                    pnAsociarPersonVisa.Enabled = true;
                    lblNombreRepresentante.Text = "";
                    // Puts the waiver attachment controls back in their disabled, empty state in
                    // grupoExoneracionPago before any branch below moves them.
                    HablitarCampoPdf();
                    // These procedures ask for a migratory status. They default to the first entry
                    // of cmdTipoCalidadSolicVisa and TEMPORAL, with "T" in ctlDescTipoCal.Tag, and
                    // the inner chain then adjusts each one.
                    if (((int)ctlTipoTramite.Tag ==(int)eTipoTramiteInm.RPA1)||
                       ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA2D||
                       (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA2IV)||
                       (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA3P||
                       (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.CA1D||
                       (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TH1ME||
                       (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TH1MP||
                       (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TAR) 
                    {
                        grupoAsignarCalidadMigratoria.Enabled = true;
                        cmdTipoCalidadSolicVisa.Enabled = true;
                        ctlCodCalmigNueva.Enabled = true;
                        btnRequisitos.Enabled = true;
                        cmdTipoCalidadSolicVisa.SelectedIndex = 0;
                        ctlDescTipoCal.Text = "TEMPORAL";
                        ctlDescTipoCal.Tag = "T";
                        cmdTipoCalidadSolicVisa.Focus();

                        // RPA1 is the only case that swaps to the visa association panel and keeps
                        // the "Cal. Migra." label. _NuevoCCM stays empty for it.
                        if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA1)
                        {
                            lblCalMigrSolic.Text = "Cal. Migra.";
                            pnAsociarpersonCCM.Visible = false;
                            pnAsociarPersonVisa.Visible = true;
                            pnAsociarPersonVisa.Enabled = true;
                            btnEditarDaBe.Visible = false;
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA2D)
                        {
                            // RPA2D uses the CCM panel, marks a new CCM, and shows the edit button
                            // and the disability checkbox. RPA2IV below does the same without
                            // those two extras.
                            lblCalMigrSolic.Text = "Cal. Migra. Solicitada";
                            pnAsociarpersonCCM.Visible = true;
                            pnAsociarPersonVisa.Visible = false;
                            _NuevoCCM = "Nuevo";
                            btnEditarDaBe.Visible = true;
                            chkDiscapacitado.Visible = true;
                            chkDiscapacitado.Enabled = true;
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA2IV)
                        {
                            lblCalMigrSolic.Text = "Cal. Migra. Solicitada";
                            pnAsociarpersonCCM.Visible = true;
                            pnAsociarPersonVisa.Visible = false;
                            _NuevoCCM = "Nuevo";
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA3P)
                        {
                            // RPA3P keeps the TEMPORAL default set above but locks both status
                            // selectors so the user cannot change them.
                            cmdTipoCalidadSolicVisa.Enabled = false;
                            ctlCodCalmigNueva.Enabled = false;                            
                            _NuevoCCM = "Nuevo";
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TH1ME)
                        {
                            // TH1ME, TH1MP, CA1D and TAR fix the new status themselves. Each sets
                            // code "N", a fixed numeric Tag (287 for TH1ME and TH1MP, 286 for
                            // CA1D, 333 for TAR) and a fixed status name, and locks the selectors.
                            _NuevoCCM = "Nuevo";
                            cmdTipoCalidadSolicVisa.Enabled = false;                            
                            ctlCodCalmigNueva.Enabled = false;
                            ctlCodCalmigNueva.Text = "N";
                            ctlCodCalmigNueva.Tag = 287; 
                            ctlCalMigNueva.Text = "PTP-DS02";                             
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TH1MP)
                        {
                            _NuevoCCM = "Nuevo";
                            cmdTipoCalidadSolicVisa.Enabled = false;
                            ctlCodCalmigNueva.Enabled = false;
                            ctlCodCalmigNueva.Text = "N";
                            ctlCodCalmigNueva.Tag = 287; 
                            ctlCalMigNueva.Text = "PTP-DS02";
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.CA1D)
                        {
                            _NuevoCCM = "Nuevo";
                            cmdTipoCalidadSolicVisa.Enabled = false;
                            ctlCodCalmigNueva.Enabled = false;
                            ctlCodCalmigNueva.Text = "N";
                            ctlCodCalmigNueva.Tag = 286; 
                            ctlCalMigNueva.Text = "PTP-DS01";
                        }
                        else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TAR)
                        {
                            _NuevoCCM = "Nuevo";
                            cmdTipoCalidadSolicVisa.Enabled = false;
                            ctlCodCalmigNueva.Enabled = false;
                            ctlCodCalmigNueva.Text = "N";
                            ctlCodCalmigNueva.Tag = 333; 
                            ctlCalMigNueva.Text = "CPP-DS10";
                        }
                    }
                    else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PC1 || 
                             (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TH1ME ||
                             (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.CA1D ||
                             (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PR1)
                    {
                        // PC1 and PR1 clear the new status and disable its controls while still
                        // marking a new CCM.
                        _NuevoCCM = "Nuevo";
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
                        DesabilitarControlesDeCalidadMigratoria();
                    }
                    else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.CS1)
                    {
                        _NuevoCCM = "Nuevo";
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
                        DesabilitarControlesDeCalidadMigratoria();
                        // CS1 is the only branch that turns the payment group off again after the
                        // reset above enabled it.
                        grupoPago.Enabled = false;
                    }
                    else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.R)
                    {
                        // R and PT1 share an identical setup: cleared status, payment enabled, and
                        // the edit button and disability checkbox shown.
                        _NuevoCCM = "Nuevo";
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
                        DesabilitarControlesDeCalidadMigratoria();
                        grupoPago.Enabled = true;
                        btnEditarDaBe.Visible = true;
                        chkDiscapacitado.Visible = true;
                        chkDiscapacitado.Enabled = true;
                    }
                    else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PT1)
                    {
                        _NuevoCCM = "Nuevo";
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
                        DesabilitarControlesDeCalidadMigratoria();
                        grupoPago.Enabled = true;
                        btnEditarDaBe.Visible = true;
                        chkDiscapacitado.Visible = true;
                        chkDiscapacitado.Enabled = true;
                    }
                    else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE1
                        || (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE2
                        || (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE3
                        || (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE4)
                    {
                        _NuevoCCM = "Nuevo";
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
                        DesabilitarControlesDeCalidadMigratoria();

                        // Adding a control to another Controls collection moves it out of its
                        // previous parent. This takes the attachment button and file-name box out
                        // of grupoExoneracionPago into grupoPago, at coordinates relative to
                        // grupoPago.
                        grupoPago.Enabled = true;
                        chkDiscapacitado.Visible = true;
                        chkDiscapacitado.Enabled = true;
                        txtNombreInformeExo.Visible = true;
                        btnAdjuntarExoPago.Visible = true;
                        btnAdjuntarExoPago.Enabled = true;
                        grupoPago.Controls.Add(btnAdjuntarExoPago);
                        grupoPago.Controls.Add(txtNombreInformeExo);
                        btnAdjuntarExoPago.Location = new System.Drawing.Point(270, 75);
                        txtNombreInformeExo.Location = new System.Drawing.Point(340, 77);

                        // Any file chosen for an earlier procedure is discarded, so an RSPRE
                        // selection always starts with no attachment.
                        txtNombreInformeExo.Text = "";
                        xArchivoExoPago = null;
                    }
                    else if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PH)
                    {
                        _NuevoCCM = "Nuevo";
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
                        DesabilitarControlesDeCalidadMigratoria();
                    }
                    else
                    {
                        // Procedures with no case of their own only clear and disable the status
                        // controls, and _NuevoCCM stays "".
                        ctlDescTipoCal.Text = "";
                        ctlCodCalmigNueva.Text = "";
                        ctlCodCalmigNueva.Tag = null;
						DesabilitarControlesDeCalidadMigratoria();
                    }
                    // cargarPagos runs after all branches, when Tag already holds the matched Id
                    // and the status fields have their final values.
                    cargarPagos();
                    // For these procedures, the fee-waiver checkbox appears only if the user holds
                    // REG_TRAM_INM_VULNERABLES. The waiver list is fetched only then. Except for
                    // TAR and TH1MP, the status code and name are blanked with "" in Tag, not null.
                    if ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PH ||
                        (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PC1 ||
                        (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RPA2D ||
                        (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.PR1 ||
                        (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TAR ||
                        (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.TH1MP)
                    {
                        ctlExonerarDerechoPago.Visible = Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador,"REG_TRAM_INM_VULNERABLES",false,true);
                        if(ctlExonerarDerechoPago.Visible)
                        {
                            // The waiver list is refreshed only when the checkbox is shown.
                            // Otherwise m_ListExoPagTipoTramite keeps whatever value it had
                            // before.
                            m_ListExoPagTipoTramite = Globales.ServicioRemoto.ListExoPagTipoTramVulUsContr();
                        }

                        if ((int)ctlTipoTramite.Tag != (int)eTipoTramiteInm.TAR &&
                            (int)ctlTipoTramite.Tag != (int)eTipoTramiteInm.TH1MP)
                        {
                            ctlCodCalmigNueva.Text = "";
                            ctlCodCalmigNueva.Tag = "";
                            ctlCalMigNueva.Text = "";
                            ctlCalMigNueva.Tag = "";
                        }
                    }
                    else
                    {
                        // For all other procedures the waiver checkbox is hidden and also
                        // unchecked, so a waiver ticked for an earlier procedure does not carry
                        // over.
                        ctlExonerarDerechoPago.Visible = false;
                        ctlExonerarDerechoPago.Checked=false;
                    }
                }
                else if (ctlTipoTramite.Tag is int
                    && ((int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE1
                    || (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE2
                    || (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE3
                    || (int)ctlTipoTramite.Tag == (int)eTipoTramiteInm.RSPRE4)
                    && ctlTipoTramite.Text.Trim() == Globales.TipoTramiteMaestro[(int)ctlTipoTramite.Tag].Sigla.Trim())
                {
                    // Reached when colTipoTramite has no entry for the text, yet Tag still holds
                    // an RSPRE Id and the text equals that Id's Sigla in
                    // Globales.TipoTramiteMaestro after trimming. The "is int" test keeps the
                    // casts from failing when Tag is "" or null. Only the RSPRE layout is
                    // reapplied, and the rest of the form is left as it was.
                    _NuevoCCM = "Nuevo";
                    ctlDescTipoCal.Text = "";
                    ctlCodCalmigNueva.Text = "";
                    ctlCodCalmigNueva.Tag = null;
                    DesabilitarControlesDeCalidadMigratoria();

                    grupoPago.Enabled = true;
                    chkDiscapacitado.Visible = true;
                    chkDiscapacitado.Enabled = true;
                    txtNombreInformeExo.Visible = true;
                    btnAdjuntarExoPago.Visible = true;
                    btnAdjuntarExoPago.Enabled = true;
                    // Same move of the attachment controls into grupoPago as in the matched RSPRE
                    // branch, so both routes leave them in the same place.
                    grupoPago.Controls.Add(btnAdjuntarExoPago);
                    grupoPago.Controls.Add(txtNombreInformeExo);
                    btnAdjuntarExoPago.Location = new System.Drawing.Point(270, 75);
                    txtNombreInformeExo.Location = new System.Drawing.Point(340, 77);

                    txtNombreInformeExo.Text = "";
                    xArchivoExoPago = null;
                }
                else
                {
                    // On a miss, Tag is set to 0, so later int casts of Tag succeed and match no
                    // procedure. The waiver controls and the recovered waiver object are cleared,
                    // but the status and payment settings from the reset above remain.
                    HablitarCampoPdf();
                    ctlTipoTramite.Tag = 0;
                    lblNombreTramite.Text = "";
                    ctlExonerarDerechoPago.Visible = false;
                    ctlExonerarDerechoPago.Checked = false;
                    HabilitarControlExoneracionDerechoPago(false);
                    LimpiarExoneracionDerechoPago();
                    objExoDerPagoTramiteRecuperado = null;
                }
            }
            else
            {
                // Tag is left unchanged here. Assigning "" to Text that is already empty raises no
                // further TextChanged.
                HablitarCampoPdf();
                ctlTipoTramite.Text = "";
                lblNombreTramite.Text = "";
                ctlExonerarDerechoPago.Visible = false;
                ctlExonerarDerechoPago.Checked = false;
            }
        }

        /// <summary>
        /// Moves the attachment button and file-name box back into grupoExoneracionPago at its own
        /// coordinates, disables both and forgets the chosen file. It runs on every matched
        /// selection before the branches, on a miss and on an empty code.
        /// </summary>
        private void HablitarCampoPdf() {
            grupoExoneracionPago.Controls.Add(btnAdjuntarExoPago);
            grupoExoneracionPago.Controls.Add(txtNombreInformeExo);
            btnAdjuntarExoPago.Enabled = false;
            txtNombreInformeExo.Enabled = false;
            btnAdjuntarExoPago.Location = new System.Drawing.Point(5, 12);
            txtNombreInformeExo.Location = new System.Drawing.Point(72, 13);
            txtNombreInformeExo.Text = "";
            xArchivoExoPago = null;
        }

        /// <summary>
        /// Switches on the name of the tab reported by SelectedTab. Names other than the three
        /// listed do nothing.
        /// </summary>
        private void tabRequisitos_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (tabRequisitos.SelectedTab.Name)
            {
                case "PageRequisitos":
                    // Requirements load only when lblNumTram has text. Otherwise selection is
                    // forced back to the first tab.
                    if (lblNumTram.Text.Length > 0)
                    {
                        CargarReq();
                    }
                    else
                    {
                        tabRequisitos.SelectedIndex = 0;
                    }
                    break;
                case "PageEtapas":
                    CargarEtapas();
                    break;
                case "PageExp":
                    CargarNombreTram();
                    break;
            }
        }

        /// <summary>
        /// Each new row's checkbox cell starts at 0. The loop covers the added block: for RowIndex
        /// 5 and RowCount 3, it sets rows 5, 6 and 7.
        /// </summary>
        private void gridTodos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = gridTodos.Rows[e.RowIndex + i];
                row.Cells["SelReqDataGridViewCheckBoxColumn"].Value = 0;
            }
        }

        #region Validaciones
        
        /// <summary>
        /// Runs after the document number loses focus. An empty number is ignored. Otherwise a
        /// document type is required, the number's length is checked by type, and a failing check
        /// clears the box, refocuses it and returns before any search.
        /// </summary>
        private void ctlNumeroDocumento_Validated(object sender, System.EventArgs e)
        {
            if (ctlNumeroDocumento.Text == "")
            {
                return;
            }
            else
            {
                if (ctlNumeroDocumento.Text != "")
                {

                    // Without a selected document type there is nothing to check the length
                    // against or to search by, so focus goes to the type list.
                    if (ctlTipoDocumento.SelectedValue == null)
                    {
                        MessageBox.Show("Seleccione un Tipo de Documento Válido para el Beneficiario",
                            "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ctlTipoDocumento.Focus(); return;
                    }

                    //Pasaporte

                    if (ctlTipoDocumento.SelectedValue.ToString() == "PAS")
                    {
                        int longitud;
                        // The expected length for passports comes from Globales.DocumentoMaestro,
                        // keyed by the selected value "PAS".
                        longitud = Globales.DocumentoMaestro[ctlTipoDocumento.SelectedValue.ToString()].Longitud.Value;
                        // With a configured length of zero or less, the number must be exactly 18
                        // characters. For example, "AB123" (5 characters) is rejected and cleared.
                        // With a positive configured length, neither passport check applies.
                        if ((longitud <= 0) && ctlNumeroDocumento.Text.Length != 18)
                        {
                            MessageBox.Show("Número de Documento Inválido",
                                "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlNumeroDocumento.Text = "";
                            ctlNumeroDocumento.Focus();
                            return;
                        }

                        if ((longitud == 0) && ctlNumeroDocumento.Text.Length > 18)
                        {
                            MessageBox.Show("Número de Documento Inválido. \r\n El PAS Tiene máximo 18 digitos",
                                "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ctlNumeroDocumento.Text = "";
                            ctlNumeroDocumento.Focus();
                            return;
                        }

                    }

                    //Carnet de Extranjeria

                    if (((Documento)ctlTipoDocumento.SelectedItem).    Descripcion == "CARNE DE EXTRANJERIA" )
                {
                    if ((ctlNumeroDocumento.Text.Length <= 0) && ctlNumeroDocumento.Text.Length != 11)
                    {
                          MessageBox.Show("Número de Documento Inválido. Minimo 11 digitos",
                                            "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ctlNumeroDocumento.Text = "";
                                        ctlNumeroDocumento.Focus();
                                        return;
                                
                    }
                    // For a document described as "CARNE DE EXTRANJERIA", any number longer than
                    // 11 characters is rejected. For example, 12 characters clear the box, while
                    // 11 or fewer pass.
                    if (ctlNumeroDocumento.Text.Length > 11)
                                            {
                                        MessageBox.Show("Número de Documento Inválido. \r\n El CE Tiene máximo 11 digitos",
                                            "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ctlNumeroDocumento.Text = "";
                                        ctlNumeroDocumento.Focus();
                                        return;
                                            }
                } 

                //Cedula de Identidad

                if (((Documento)ctlTipoDocumento.SelectedItem).IdDocumento == "CIP")
                {
                    if ((ctlNumeroDocumento.Text.Length <= 0) && ctlNumeroDocumento.Text.Length != 10)

                    {
                          MessageBox.Show("Número de Documento Inválido. Minimo 8 digitos",
                                            "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ctlNumeroDocumento.Text = "";
                                        ctlNumeroDocumento.Focus();
                                        return;
                                
                    }
                    // For the CIP document Id, numbers longer than 10 characters are rejected and
                    // cleared.
                    if (ctlNumeroDocumento.Text.Length > 10)
                                            {
                                        MessageBox.Show("Número de Documento Inválido. \r\n El CIP Tiene máximo 8 digitos",
                                            "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ctlNumeroDocumento.Text = "";
                                        ctlNumeroDocumento.Focus();
                                        return;
                                            }
                }

                    // Case files are searched by the selected document's IdDocumento and the
                    // trimmed number. Any exception from the search or the detail read goes to
                    // SimException.LanzarError.
                    try
                    {
                        //Si existe, debe cargar los datos en las cajas de textos
                        
                        col_Exp =Globales.ServicioRemoto.ExpedienteListarPorDocumentoBeneficiario(((Documento)ctlTipoDocumento.SelectedItem).IdDocumento, ctlNumeroDocumento.Text.Trim(), false);


                        if (col_Exp.Count != 0)
                        {
                            // Only the first returned case file is used. Its detail is read again
                            // from the server by IdDetalle to fill the beneficiary boxes.
                            int IdDetalle = col_Exp[0].DetalleExpediente.IdDetalle;
                           m_DetExp = Globales.ServicioRemoto.DetalleExpedienteLeer(IdDetalle);

                            if (m_DetExp != null)
                            {
                                ctlApellidoPaterno.Text = m_DetExp.Paterno;
                                ctlApellidoMaterno.Text = m_DetExp.Materno;
                                ctlNombres.Text = m_DetExp.Nombre;
                                // Both birthplace boxes are filled from Globales.PaisMaestro using
                                // the nationality Id, taking the country Id and the nationality
                                // text. Both become "" when the Id is null.
                                ctlLugarNacimiento.Text = m_DetExp.IdPaisNacionalidad == null ? "" : Globales.PaisMaestro[m_DetExp.IdPaisNacionalidad].IdPais;
                                ctlLugarNacimientoDescripcion.Text = m_DetExp.IdPaisNacionalidad == null ? "" : Globales.PaisMaestro[m_DetExp.IdPaisNacionalidad].Nacionalidad;
                                ctlBenFechaNac.Text = m_DetExp.FechaNacimiento.Value.ToShortDateString();                                
                                // The birth date is written as a short date string and then parsed
                                // back, both in the current culture. Age is computed from that
                                // date and fechaActu.
                                ctlEdad.Text = Funciones.CalcularEdad(DateTime.Parse(ctlBenFechaNac.Text).Date, fechaActu).ToString();
                                ctlIdDetalle.Text = Convert.ToString(m_DetExp.IdDetalle);
                                ctlSexo.Text = m_DetExp.Sexo;
                               
                                // Status sigla, description and Tag are filled only when IdCalidad
                                // has a value. Otherwise the boxes keep their earlier contents.
                                if (m_DetExp.IdCalidad!=null)
                                {
                                ctlCalMig.Text = Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_DetExp.IdCalidad)].Sigla;
                                ctlDesCalMig.Text = Globales.CalidadMigratoriaMaestro[Convert.ToInt32(m_DetExp.IdCalidad)].Descripcion.Trim();
                                ctlCalMig.Tag=m_DetExp.IdCalidad;
                                }

                            }
                        }
                        // When nothing matches, the message is shown and the beneficiary boxes are
                        // left untouched rather than cleared.
                        if (col_Exp.Count == 0)
                        {
                            MessageBox.Show("No se encontraron registros coincidentes \r\n con los criterios de búsqueda.",
                                "Información:", MessageBoxButtons.OK, MessageBoxIcon.Information);                            
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure during the search or while filling the fields is passed to
                        // SimException.LanzarError.
                        SimException.LanzarError(ex);
                    }
                }
            }
        }
        #endregion
    }

}
