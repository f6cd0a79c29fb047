/*
 * Validates the steps of a work-permit procedure wizard and handles fee exemption in the payments
 * grid. Leaving page 3 checks that a procedure is loaded: for states D, S, E or A it only reloads
 * stages and the procedure, otherwise it requires a beneficiary, fills the permit fields from any
 * permit already stored, and finally opens the requirements form when requirements are unmet.
 * Leaving page 4 requires a registered permit while the procedure is in state P. Finishing from
 * page 4 with the new-procedure option clears the form and returns to page 1. In the payments
 * grid, ticking the exemption cell commits at once, so the value-change handler can run the
 * exemption dialog or undo the tick.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Collections.Generic;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermisoTrabajo : Form
    {
        #region "Eventos Formulario"

        /// <summary>
        /// Runs when the user leaves page 3; setting e.Cancel keeps the wizard on this page.
        /// </summary>
        private void ctlWizardPage3_ValidatingPage(object sender, Torbeto.Sim.Interfaz.Comun.Wizard.PageEventArgs e)
        {
            try
            {

                // With no procedure loaded, nothing after this can be read, so the page is
                // blocked.
                if (m_tramiteInm == null)
                {
                    MessageBox.Show("Ingrese un Número de Trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }

                // For these state codes the procedure is only reloaded for display, and the
                // requirements check at the end is skipped by the return.
                if (m_tramiteInm.EstadoActual == "D" || m_tramiteInm.EstadoActual == "S" || m_tramiteInm.EstadoActual == "E" || m_tramiteInm.EstadoActual == "A")
                {
                    CargarEtapas();
                    CargarTramite(m_tramiteInm.NumeroTramite);
                    return;
                }
                else
                {
                    // Any other state needs a beneficiary; without one the else branch cancels the
                    // page.
                    if (m_persona != null)
                    {
                        
                        CargarEtapas();
                        foreach (EtapaTramiteInm et in m_listaEtapaTramite)
                        {
                            // The procedure's current stage is tested here, not the loop item: if
                            // it is the stage configured as ID_ETAPA_ASOC_BENEF and its status is
                            // I, the page is cancelled on the first pass and nothing is loaded.
                            if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_ASOC_BENEF"]))
                            {
                                if (m_etapaActual.Estado == "I")
                                {
                                    MessageBox.Show("Finalizar la Etapa actual para continuar con el trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    e.Cancel = true;
                                    return;
                                }
                               
                            }

                            // Only the stage whose id matches the ID_ETAPA_CONFOR_UCI parameter
                            // fills the permit fields.
                            if (et.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]))
                            {

                                if (et.Estado == "I")
                                {
                                    if (m_tramiteInm.EstadoActual == "P")
                                        HabilitarControles(true);
                                }
                                else
                                {
                                    HabilitarControles(false);
                                }

                                // Reads the stored permit for this procedure from the remote
                                // service; when none exists the fields keep their current values.
                                m_permiso = Comun.Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
                                if (m_permiso != null)
                                {
                                    ctlNumeroDocumento.Text = m_permiso.NroDocSalida;
                                    ctlNumContrato.Text = m_permiso.NroDocRef;                                                                       
                                    ctlFecIni.Value = m_permiso.FechaInicioPermiso;
                                    ctlFecFin.Value = m_permiso.FechaFinPermiso;
                                    // Runs only after both dates are set, so the day count uses
                                    // the permit's own range.
                                    CalculaDias();
                                    ctlCodEntidad.Text = Convert.ToString(m_permiso.IdOrganizacion);

                                    // The organization id shown in the code box is also used to
                                    // look up the name shown beside it.
                                    Organizacion organizacion = Globales.ServicioRemoto.OrganizacionLeer(Convert.ToInt32(m_permiso.IdOrganizacion));
                                    ctlEntidad.Text = organizacion.Nombre;
                                    
                                }
                            }
                        }                       
                    }
                    else
                    {
                        MessageBox.Show("Asocie un Beneficiario al trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Cancel = true;
                        return;
                    }
                }


                // Reached only with a non-null beneficiary, because the early-return states and
                // the missing-beneficiary branch both leave before here. That lets the
                // requirements form read the beneficiary's IdCalidad.
                if (ValidaRequisitos(m_tramiteInm.NumeroTramite) == false)
                {
                    FrmRequisito frm = new FrmRequisito(m_tramiteInm.NumeroTramite, m_persona.IdCalidad, false);
                    frm.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // Errors are passed to LanzarError without setting e.Cancel, so a failure does not
                // by itself keep the wizard on this page.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Runs when the user leaves page 4. Its checks apply only while the procedure is in state
        /// P; in any other state the page is never cancelled here.
        /// </summary>
        private void ctlwizardPage4_ValidatingPage(object sender, Torbeto.Sim.Interfaz.Comun.Wizard.PageEventArgs e)
        {
            try
            {
                CargarEtapas();
                if (m_tramiteInm.EstadoActual == "P")
                {
                    CargarEtapas();
                    // Reloads the permit from the remote service, so a permit registered earlier
                    // in this session is found.
                    m_permiso = Comun.Globales.ServicioRemoto.PermisoLeer(m_tramiteInm.NumeroTramite, true);
    

                    // A procedure in state P cannot move on without a registered permit.
                    if (m_permiso == null)
                    {
                        MessageBox.Show("Es Necesario Registrar el Permiso de Trabajo", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        e.Cancel = true;
                        return;
                    }                  

                    // Blocks moving on while the current stage is the conformity stage and its
                    // status is still I.
                    if (m_etapaActual.IdEtapa == Convert.ToInt32(Comun.Globales.ParametroMaestro["ID_ETAPA_CONFOR_UCI"]))
                    {
                        if (m_etapaActual.Estado == "I")
                        {
                            MessageBox.Show("Finalizar la Etapa actual para continuar con el trámite", "Mensaje: ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            

            }
            catch (Exception ex)
            {
                // As on page 3, an exception is reported but does not cancel the page change.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }


        /// <summary>
        /// Does nothing unless the new-procedure option is checked. In that case it resets the
        /// whole form so another procedure can be entered, then sends the wizard back to page 1.
        /// </summary>
        private void ctlwizardPage4_CloseFromNext(object sender, Torbeto.Sim.Interfaz.Comun.Wizard.PageEventArgs e)
        {
            if (ctlNuevoTramite.Checked == true)
            {
                Funciones.LimpiarControles(grdDatosExp, true, true, true);
                Funciones.LimpiarControles(grupoBeneficiario, true, true, true);
                Funciones.LimpiarControles(grupoPermiso, true, true, true);
                Funciones.LimpiarControles(grpRepEtapaConfor, false, true, true);
                Funciones.LimpiarControles(grpObsBen, true, true, true);
                Funciones.LimpiarControles(grpObsRegPer, true, true, true);
                Funciones.LimpiarControles(grpObsConSub, true, true, true);
                Funciones.LimpiarControles(grpRepEtapaBen, false, true, true);
                Funciones.LimpiarControles(grpRepEtapaConfor, false, true, true);
                Funciones.LimpiarControles(grpRepEtapaConSub, false, true, true);
                Funciones.LimpiarControles(grpEtapaWP1, true, true, true);

               
                // After clearing, the controls are turned back on, since earlier stage checks may
                // have disabled them.
                HabilitarControles(true);
                ActivarControles(true);

                cmdAprobarTramite.Enabled = true;
                // All approval and result images are hidden so no result from the previous
                // procedure stays on screen.
                imgAprobado.Visible = false;
                
                // ImagenDictamen
                picAprobado.Visible = false;
                picDenegado.Visible = false;
                picDesestimado.Visible = false;


                picAband01.Visible = false;
                picNoPresent01.Visible = false;

                // Restores buttons and text boxes that a finished stage may have locked.
                cmdAsociar.Enabled = true;
                ctlObsBen.ReadOnly = false;
                cmdEtapaBenAsociarRep.Enabled = true;
               
                ctlObsConSub.ReadOnly = false;
                cmdEtapaConSubAsociarRep.Enabled = true;

                // Printing stays off until a new procedure is loaded.
                cmdImprimir.Enabled = false;
             
                // Both permit dates go back to m_fechaActual, which gives an empty range until new
                // dates are entered.
                ctlFecIni.Value = m_fechaActual;
                ctlFecFin.Value = m_fechaActual;

                cmdObtenerNumExp.Enabled = true;

            
                // Setting e.Page redirects the wizard's move to page 1 instead of the page that
                // would follow page 4.
                e.Page = ctlWizardPage1;

                ctlWizard.ActivatePage(ctlWizardPage1);

                // Field state is reset last, after every control has been cleared.
                InicializarVariables();
            }
        }

        /// <summary>
        /// Only warns when page 4 opens for a procedure still in state P; it does not stop the page
        /// from showing.
        /// </summary>
        private void ctlwizardPage4_ShowFromNext(object sender, EventArgs e)
        {
            if (m_tramiteInm.EstadoActual == "P")
            {
                MessageBox.Show("El Trámite aún no se encuentra aprobado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctlwizardPage4_ShowFromBack(object sender, EventArgs e)
        {


        }

        #endregion

        #region "Eventos pagos"
        /// <summary>
        /// A ticked exemption cell normally raises CellValueChanged only when the cell loses focus.
        /// Committing the edit here makes the change take effect at once.
        /// </summary>
        private void gridPagos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int rowIndex = gridPagos.CurrentRow.Index;
            // Returns early if the current row index is negative.
            if (rowIndex < 0)
            {
                return;
            }

            int colInx = gridPagos.CurrentCell.ColumnIndex;
            if (colInx == gridPagos.Columns["ExoneracionDataGridViewTextBoxColumn"].Index)
                if (gridPagos.IsCurrentCellDirty)
                    gridPagos.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Handles a change to the exemption cell. Rows already validated ("1") or with
        /// verification code NNNNNN are left alone.
        /// </summary>
        private void gridPagos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value == null)
                return;
            if ((gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value.ToString()) == "1")//Si es validado
                return;
            //No exonerable si es NNNNNN
            if (Convert.ToString(gridPagos.Rows[e.RowIndex].Cells["CodVerificacion"].Value) == "NNNNNN")
            {
                return;
            }
            if (e.ColumnIndex == gridPagos.Columns["ExoneracionDataGridViewTextBoxColumn"].Index)
            {
                // The payment type and the procedure type select the payment template, which says
                // whether this is the initial payment.
                string idTipoPago = gridPagos.Rows[rowIndex].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                PagoTramitePlantilla pagoPlantilla = Globales.ServicioRemoto.PagoTramitePlantillaLeer(m_tipoTramite, idTipoPago);

                if (gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value.ToString() == "1")//Si se selecciono Exonerar pago
                {
                    // The initial payment cannot be exempted. Writing "0" back to the cell raises
                    // this handler again, and the "0" path does nothing further for an initial
                    // payment, so the loop stops after one pass.
                    if (pagoPlantilla.PagoInicial == true)
                    {
                        MessageBox.Show("El Pago por derecho de Tramite no puede ser Exonerado", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.Rows[e.RowIndex].Cells["CodVerificacion"].Value = "";
                        gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                        gridPagos.RefreshEdit();
                    }
                    else
                    {
                        // Asks for confirmation before the exemption dialog is opened; answering
                        // No sets the cell back to "0".
                        if (MessageBox.Show("¿Desea Exonerar el Pago seleccionado?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)//si
                        {
                            if (gridPagos.CurrentRow != null)
                            {
                                List<Pagos> listaPagos = new List<Pagos>();
                                Pagos oPago = new Pagos();
                                // The row's data-bound Pagos object is sent in a list of one to
                                // the exemption form, together with the procedure.
                                oPago = (Pagos)gridPagos.Rows[rowIndex].DataBoundItem;

                                listaPagos.Add(oPago);

                                FrmPagosExoneracion frmExoneracion = new FrmPagosExoneracion(listaPagos, m_tramiteInm);
                                // The dialog is modal and owned by this form; its DialogResult
                                // decides what happens next.
                                frmExoneracion.ShowDialog(this);
                                DialogResult result = frmExoneracion.DialogResult;
                                //Recarga los pagos para los que no fueron exonerados
                                if (result == DialogResult.OK)
                                {
                                    // On OK the payments are set up again and reloaded, so the
                                    // grid shows their state after the exemption.
                                    InicializaPagos();
                                    CargarPagos();
                                }
                                else
                                {
                                    // Any result other than OK unticks the cell.
                                    gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                                    gridPagos.RefreshEdit();
                                }
                            }
                        }
                        else
                        {
                            gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                            gridPagos.RefreshEdit();
                        }
                    }
                }
                else //Se seleccionó No exonerar estado anterior
                {
                    // Unticking a payment that is not the initial one clears its verification code
                    // and sets the exemption back to "0".
                    if (pagoPlantilla.PagoInicial == false)
                    {
                        //Fuerza a la celda a salirse del modo edicion inmediato
                        gridPagos.Rows[e.RowIndex].Cells["CodVerificacion"].Value = "";
                        gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                        gridPagos.RefreshEdit();
                    }
                }
            }
        }
        #endregion
    }
}
