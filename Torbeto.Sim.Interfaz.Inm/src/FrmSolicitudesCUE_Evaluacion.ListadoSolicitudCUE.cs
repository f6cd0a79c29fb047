/*
 * Fills the evaluation form's request grid from the remote service and handles its filter and
 * clear controls. The two loaders send a query entity to ObtenerSolicitudCUE_Lista and keep the
 * returned list in the shared field oSolicitudCUE_Seleccionado. They then rebuild DgSolicitudCUE
 * row by row, labelling and colouring each row's sPrioridad cell by the days left until thirty
 * days after the procedure was registered. The right-click handler stores the clicked row in
 * DgSolicitudCUE_filaSeleccionada before it shows contextMenuStrip2, and only when the user has
 * the reassignment permission. The combo handlers stop the stage and state filters from forming
 * disallowed pairs, and the clear routines empty the list and grid and reset the filters.
 */
#region Importacion

using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Importacion

#region Codigo Basico

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmSolicitudesCUE_Evaluacion : Form
    {
        #region Metodos SOLICITUD CUE

        /// <summary>
        /// Lists the requests of the logged-in operator for the current server day, using query
        /// type "11" with a range from today's midnight to the next midnight. It rebuilds the grid
        /// one row per result, and after adding each row it sets that row's priority text and cell
        /// colours.
        /// </summary>
        private void CargaHistorialListasolicitudCUE()
        {
            SolicitudCUE oSolicitudCUE = new SolicitudCUE();
            try
            {
                // Keeps the designer's columns, because rows are added by position below rather
                // than bound to the result list.
                DgSolicitudCUE.AutoGenerateColumns = false;
                // Query type, operator id, date range and reassignment flag together select which
                // list the remote call returns.
                oSolicitudCUE.sTipo = "11";
                oSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
                oSolicitudCUE.dFechaInicio = Globales.ServicioRemoto.FechaActual().Date;
                oSolicitudCUE.dFechaFinal = Globales.ServicioRemoto.FechaActual().Date.AddDays(1);
                oSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;
                // The result is kept in the form field, which the clear routines set back to null.
                oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);
                // Unbinding must come first, because WinForms does not allow Rows.Clear or
                // Rows.Add on a data-bound grid.
                DgSolicitudCUE.DataSource = null;
                DgSolicitudCUE.Rows.Clear();
                // Holds the index of the row just added; because the grid starts empty, it matches
                // Rows.Count minus one after each Add.
                int nCantidadSolicitudCUE = 0;
                string sclrPrioridad;

                foreach (SolicitudCUE oSolicitudCUE_Resul in oSolicitudCUE_Seleccionado)
                {
                    sclrPrioridad = "";
                    // Deadline is thirty days after the registration date, counted in whole
                    // calendar days. Example: registered on the 1st and today is the 21st gives a
                    // deadline of the 31st and 10 days remaining.
                    DateTime dFechaPrioridad = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).Date.AddDays(30).Date; ;
                    // Today's date is fetched from the server again for every result.
                    DateTime dFechaDias = Globales.ServicioRemoto.FechaActual().Date;
                    TimeSpan tsDiasRestantes = dFechaPrioridad - dFechaDias;
                    int nDiasRestantes = tsDiasRestantes.Days;

                    // Bands: 11 or more days is BAJO, 4 to 10 is MEDIO, and 0 to 3 or overdue is
                    // ALTO. The 10-day example gives MEDIO, 3 days gives ALTO, and 5 days overdue
                    // (-5) also gives ALTO.
                    if (nDiasRestantes >= 11)
                        sclrPrioridad = "BAJO";
                    else if (nDiasRestantes >= 4)
                        sclrPrioridad = "MEDIO";
                    else if (nDiasRestantes >= 0)
                        sclrPrioridad = "ALTO";
                    else if (nDiasRestantes < 0)
                        sclrPrioridad = "ALTO";

                    // A request in the accented stage "EVALUACIÓN" with state "F" is labelled
                    // CULMINADO, whatever its day count.
                    if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                    {
                        sclrPrioridad = "CULMINADO";
                    }

                    // The 27 values fill the columns in their designer order, so a column inserted
                    // or moved must be matched here. A code of "0" is shown as an empty cell,
                    // sclrPrioridad lands in the sPrioridad column, and the trailing false fills
                    // the last column.
                    DgSolicitudCUE.Rows.Add(
                        null,
                        null,
                        null,
                        null,
                        oSolicitudCUE_Resul.nIdSolicitudCUE,
                        oSolicitudCUE_Resul.sNumSolicitudCUE,
                        oSolicitudCUE_Resul.dFechaSolicitud,
                        oSolicitudCUE_Resul.sEtapa,
                        oSolicitudCUE_Resul.sEstado,
                        oSolicitudCUE_Resul.nIdOperadorCUE,
                        oSolicitudCUE_Resul.sNombreUsuario,
                        null,
                        null,
                        oSolicitudCUE_Resul.sNumeroTramite,
                        oSolicitudCUE_Resul.dFechaHoraRegTram,
                        oSolicitudCUE_Resul.sDesTramite,
                       oSolicitudCUE_Resul.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE_Resul.sCodigoCue),
                        null,
                        oSolicitudCUE_Resul.sIdDocumento,
                        oSolicitudCUE_Resul.sNumDocumento,
                        oSolicitudCUE_Resul.sNombre,
                        oSolicitudCUE_Resul.sPrimerApellido,
                        oSolicitudCUE_Resul.sSegundoApellido,
                        oSolicitudCUE_Resul.sIdPaisNacionalidad,
                        oSolicitudCUE_Resul.uIdPersona,
                        sclrPrioridad,
                        false);

                    // Because of the break, this loop body runs once per result. It only styles
                    // the row just added, found by nCantidadSolicitudCUE rather than by Row.
                    foreach (DataGridViewRow Row in DgSolicitudCUE.Rows)
                    {
                        // This repeats the day count from above. Adding whole days keeps the time
                        // of day, so taking the date before or after AddDays gives the same
                        // deadline.
                        DateTime dFechaPrioridadFin = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).AddDays(30).Date;
                        DateTime dFechaDiasFin = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsDiasRestantesFin = dFechaPrioridadFin - dFechaDiasFin;
                        int nDiasRestantesFin = tsDiasRestantesFin.Days;
                         
                        // Colours follow the bands: light green for 11 or more days, yellow for 4
                        // to 10, and red for 3 or fewer, including overdue. A CULMINADO row always
                        // gets a white background. Text is black in every case.
                        if (nDiasRestantesFin >= 11)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 4)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin < 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {

                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }

                        // Advances to the next row index so the next result styles its own row.
                        // Without this step, every result would restyle row 0.
                        nCantidadSolicitudCUE++;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the remote calls or in the grid work is passed to
                // SimException.LanzarError, and the grid keeps whatever rows were added before the
                // failure.
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Loads the list for one request id with query type "16" and no date range. Rows, priority
        /// labels and colours are built exactly as in CargaHistorialListasolicitudCUE.
        /// </summary>
        private void CargaListaSolicitudCUE_Registrado_Usuario(int nIdSolicitudCUE)
        {
            SolicitudCUE oSolicitudCUE = new SolicitudCUE();
            try
            {
                DgSolicitudCUE.AutoGenerateColumns = false;
                oSolicitudCUE.sTipo = "16";
                oSolicitudCUE.nIdOperadorCUE = Globales.UsuarioActual.IdOperador;
                // The request id sent to the service narrows the query to that request.
                oSolicitudCUE.nIdSolicitudCUE = nIdSolicitudCUE;
                oSolicitudCUE.nPermisoReasigUsu = G_nPermisoReasigUsu_CUE;
                // Replaces the shared list, so a later clear or reload works from this result.
                oSolicitudCUE_Seleccionado = Globales.ServicioRemoto.ObtenerSolicitudCUE_Lista(oSolicitudCUE);
                // Unbound and cleared first for the same reason as in the daily loader.
                DgSolicitudCUE.DataSource = null;
                DgSolicitudCUE.Rows.Clear();
                int nCantidadSolicitudCUE = 0;
                string sclrPrioridad;

                foreach (SolicitudCUE oSolicitudCUE_Resul in oSolicitudCUE_Seleccionado)
                {
                    sclrPrioridad = "";
                    // Same thirty-day deadline rule. Example: registered on the 10th and today is
                    // the 12th leaves 28 days, giving BAJO.
                    DateTime dFechaPrioridad = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).Date.AddDays(30).Date; ;
                    DateTime dFechaDias = Globales.ServicioRemoto.FechaActual().Date;
                    TimeSpan tsDiasRestantes = dFechaPrioridad - dFechaDias;
                    int nDiasRestantes = tsDiasRestantes.Days;

                    if (nDiasRestantes >= 11)
                        sclrPrioridad = "BAJO";
                    else if (nDiasRestantes >= 4)
                        sclrPrioridad = "MEDIO";
                    else if (nDiasRestantes >= 0)
                        sclrPrioridad = "ALTO";
                    else if (nDiasRestantes < 0)
                        sclrPrioridad = "ALTO";

                    // The CULMINADO override uses the accented stage text and state "F", as in the
                    // daily loader.
                    if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                    {
                        sclrPrioridad = "CULMINADO";
                    }

                    // Column order and placeholder nulls must stay identical to the daily loader,
                    // because both fill the same grid.
                    DgSolicitudCUE.Rows.Add(
                    null,
                    null,
                    null,
                    null,
                    oSolicitudCUE_Resul.nIdSolicitudCUE,
                    oSolicitudCUE_Resul.sNumSolicitudCUE,
                    oSolicitudCUE_Resul.dFechaSolicitud,
                    oSolicitudCUE_Resul.sEtapa,
                    oSolicitudCUE_Resul.sEstado,
                    oSolicitudCUE_Resul.nIdOperadorCUE,
                    oSolicitudCUE_Resul.sNombreUsuario,
                    null,
                    null,
                    oSolicitudCUE_Resul.sNumeroTramite,
                    oSolicitudCUE_Resul.dFechaHoraRegTram,
                    oSolicitudCUE_Resul.sDesTramite,
                    oSolicitudCUE_Resul.sCodigoCue == "0" ? "" : Convert.ToString(oSolicitudCUE_Resul.sCodigoCue),
                    null,
                    oSolicitudCUE_Resul.sIdDocumento,
                    oSolicitudCUE_Resul.sNumDocumento,
                    oSolicitudCUE_Resul.sNombre,
                    oSolicitudCUE_Resul.sPrimerApellido,
                    oSolicitudCUE_Resul.sSegundoApellido,
                    oSolicitudCUE_Resul.sIdPaisNacionalidad,
                    oSolicitudCUE_Resul.uIdPersona,
                    sclrPrioridad,
                    false);

                    // Runs once because of the break, styling the row at nCantidadSolicitudCUE
                    // with the same colour bands.
                    foreach (DataGridViewRow Row in DgSolicitudCUE.Rows)
                    {
                        DateTime dFechaPrioridadFin = Convert.ToDateTime(oSolicitudCUE_Resul.dFechaHoraRegTram).AddDays(30).Date;
                        DateTime dFechaDiasFin = Globales.ServicioRemoto.FechaActual().Date;
                        TimeSpan tsDiasRestantesFin = dFechaPrioridadFin - dFechaDiasFin;
                        int nDiasRestantesFin = tsDiasRestantesFin.Days;

                        if (nDiasRestantesFin >= 11)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.LightGreen;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 4)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Yellow;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin >= 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }
                        else if (nDiasRestantesFin < 0)
                        {
                            if (oSolicitudCUE_Resul.sEtapa == "EVALUACIÓN" && oSolicitudCUE_Resul.sEstado == "F")
                            {

                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.White;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.BackColor = Color.Red;
                                DgSolicitudCUE.Rows[nCantidadSolicitudCUE].Cells["sPrioridad"].Style.ForeColor = Color.Black;
                            }
                        }

                        // Keeps the row index in step with the rows added.
                        nCantidadSolicitudCUE++;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        #endregion Metodos SOLICITUD CUE

        #region EVENTOS CONTROLES

        /// <summary>
        /// Opens the reassignment context menu on a right-click over a data row, for users who have
        /// the permission.
        /// </summary>
        private void DgSolicitudCUE_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Header clicks report row index -1 and are ignored.
                if (e.RowIndex > -1)
                {
                    // When the form-level flag equals 1, the per-click permission lookup is
                    // skipped.
                    if (G_nPermisoReasigUsu_CUE == 1)
                    {
                        DgSolicitudCUE.Rows[e.RowIndex].Selected = true;
                        // The index is stored before the menu opens, so the menu's actions can
                        // tell which row was clicked.
                        DgSolicitudCUE_filaSeleccionada = e.RowIndex;
                        contextMenuStrip2.Show(Cursor.Position.X, Cursor.Position.Y);
                    }
                    else
                    {
                        // Without the flag, the named permission is checked for the current
                        // operator, and the menu opens only if the check passes.
                        if (Funciones.VerificaPermisoUsuario(Globales.UsuarioActual.IdOperador, "PERM_REASIG_USU_SOLI_CUE", false, true))
                        {
                            DgSolicitudCUE.Rows[e.RowIndex].Selected = true;
                            DgSolicitudCUE_filaSeleccionada = e.RowIndex;
                            contextMenuStrip2.Show(Cursor.Position.X, Cursor.Position.Y);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables the state filter only for the ANALISIS and EVALUACION stages, and rejects
        /// stage-state pairs that are not allowed. Both combos must have a selected item, because
        /// their text is read directly.
        /// </summary>
        private void cmbEtapaCUE_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filter texts are compared without the accent, unlike the stage values checked in the
            // grid loaders.
            if (cmbEtapaCUE.SelectedItem.ToString() == "ANALISIS" || cmbEtapaCUE.SelectedItem.ToString() == "EVALUACION")
            {
                cmbEstadoCUE.Enabled = true;

                if (cmbEtapaCUE.SelectedItem.ToString() == "ANALISIS" && cmbEstadoCUE.SelectedItem.ToString() == "INICIADO")
                {
                    MessageBox.Show("No se puede seleccionar etapa 'ANALISIS' y estado 'INICIADO'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting SelectedIndex to a new value raises
                    // cmbEstadoCUE_SelectedIndexChanged, so the state handler checks the pair
                    // again with the item at index 0.
                    cmbEstadoCUE.SelectedIndex = 0;
                }

                if (cmbEtapaCUE.SelectedItem.ToString() == "EVALUACION")
                {
                    // After a reset above, these checks read the item now at index 0, not the item
                    // the user picked.
                    if (cmbEstadoCUE.SelectedItem.ToString() == "OBSERVADO")
                    {
                        MessageBox.Show("No se puede seleccionar etapa 'EVALUACION' y estado 'OBSERVADO'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbEstadoCUE.SelectedIndex = 0;
                    }

                    if (cmbEstadoCUE.SelectedItem.ToString() == "SUBSANADO")
                    {
                        MessageBox.Show("No se puede seleccionar etapa 'EVALUACION' y estado 'SUBSANADO'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        cmbEstadoCUE.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // Every other stage disables the state filter and puts it back on its first item.
                cmbEstadoCUE.Enabled = false;
                cmbEstadoCUE.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Repeats the pair checks when the state changes, and also runs when the stage handler or
        /// a clear routine resets the state combo. When the reset does change the index, each
        /// rejected choice can show its message twice.
        /// </summary>
        private void cmbEstadoCUE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEtapaCUE.SelectedItem.ToString() == "ANALISIS")
            {
                if (cmbEstadoCUE.SelectedItem.ToString() == "INICIADO")
                {
                    MessageBox.Show("No se puede seleccionar etapa 'ANALISIS' y estado 'INICIADO'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbEstadoCUE.SelectedIndex = 0;
                }
            }
            else if (cmbEtapaCUE.SelectedItem.ToString() == "EVALUACION")
            {
                if (cmbEstadoCUE.SelectedItem.ToString() == "OBSERVADO")
                {
                    MessageBox.Show("No se puede seleccionar etapa 'EVALUACION' y estado 'OBSERVADO'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbEstadoCUE.SelectedIndex = 0;
                }
                if (cmbEstadoCUE.SelectedItem.ToString() == "SUBSANADO")
                {
                    MessageBox.Show("No se puede seleccionar etapa 'EVALUACION' y estado 'SUBSANADO'", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cmbEstadoCUE.SelectedIndex = 0;
                }
            }
        }

        #endregion EVENTOS CONTROLES

        #region EVENTOS LIMPIAR

        /// <summary>
        /// Clears the date and stage filters, the results and the counts.
        /// </summary>
        private void btnLimpiarCUE_Click(object sender, EventArgs e)
        {
            Limpiar_ListadoCUE();
        }

        /// <summary>
        /// Clears the personal-data search fields, the results and the counts.
        /// </summary>
        private void btnLimpiarCUE_DP_Click(object sender, EventArgs e)
        {
            Limpiar_ListadoCUE_DP();
        }

        /// <summary>
        /// Resets the export button, quick search, date range, the filter combos and the unions
        /// checkbox. It also empties the shared list and the grid.
        /// </summary>
        private void Limpiar_ListadoCUE()
        {
            btnExportar.Enabled = true;
            btnExportar.Text = "Exportar por Fechas";
            btnExportar.TextAlign = ContentAlignment.MiddleRight;
            ctlBusquedaRapida.Text = "";
            // Drops the list kept by the loaders, so no stale results remain after clearing.
            oSolicitudCUE_Seleccionado = null;
            CargaCantidadesAnalisis_SolicitudCUE();
            // Unbound before Rows.Clear, as in the loaders.
            DgSolicitudCUE.DataSource = null;
            DgSolicitudCUE.Rows.Clear();
            // Both date pickers take the server's current date and time as text, so the range
            // collapses to one day.
            dtpFechaInicio.Text = Globales.ServicioRemoto.FechaActual().ToString();
            dtpFechaFin.Text = Globales.ServicioRemoto.FechaActual().ToString();
            // The stage is reset before the state. The stage handler fires first and may already
            // disable or reset the state combo.
            cmbEtapaCUE.SelectedIndex = 0;
            cmbEstadoCUE.SelectedIndex = 0;
            cmbPrioridadCUE.SelectedIndex = 0;
            cmbTipoTramiteCUE.SelectedIndex = 0;
            cmbConfRectCUE.SelectedIndex = 0;
            chkSolicitudCUE_Uniones.Checked = false;
        }

        /// <summary>
        /// Clears the document and name search fields and the nationality controls, and empties the
        /// shared list and the grid. The date and stage filters stay as they are.
        /// </summary>
        private void Limpiar_ListadoCUE_DP()
        {
            oSolicitudCUE_Seleccionado = null;
            CargaCantidadesAnalisis_SolicitudCUE();
            DgSolicitudCUE.DataSource = null;
            DgSolicitudCUE.Rows.Clear();
            ctlTipoDocumentoCUE.SelectedIndex = 0;
            txtNumDocumentoCUE.Text = "";
            txtNombreCUE.Text = "";
            txtPrimerApellidoCUE.Text = "";
            txtSegundoApellidoCUE.Text = "";
            // The nationality code and its description are reset together as a pair.
            ctlCodNacionalidad.Text = "NNN";
            ctlNacionalidad.Text = "<NO DEFINIDO>";
        }

        #endregion EVENTOS LIMPIAR
    }
}

#endregion Codigo Basico
