/*
 * Validates and normalizes the receipt date and receipt number typed into the payments grid, and
 * prepares each row as it is bound. As rows are added, each bound Pagos item fills display columns
 * from the global masters, seeds the year, month and day cells, and sets a validated flag that
 * also locks the row when a verification code exists. While editing, the validating handler skips
 * rows whose flag is 1 and resets the flag to 0 when a value changes. It then fixes up the year,
 * month or day cell being left and checks the whole date against m_fechaActual and the year 2000
 * before handling the receipt number. Invalid input cancels the edit and reports through a message
 * box plus row and cell error text.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.UserControls;

namespace Torbeto.Sim.Interfaz.Inm
{
    internal partial class FrmPermisoTrabajo : Form
    {

        /// <summary>
        /// Runs as a cell is left. The year and month branches return early, so the whole-date
        /// check further down runs only for the day column and for every other column, including
        /// the receipt number.
        /// </summary>
        private void gridPagos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            String lsDato;
            Int32 liDato = 0;
            DateTime ldFecha;
            Int32 liIndex;
            liIndex = e.RowIndex;
            // A negative row index has no row to index into, so nothing is validated.
            if (liIndex < 0) return;
            // An empty cell skips all validation, including the date and receipt number checks.
            if (gridPagos.CurrentCell.Value == null) return;
            // Compares the stored value with the text being committed, so any real change clears
            // the validated flag and makes the row subject to checks again.
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value != null)
                if (gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
                    gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
            // A flag of "1" means the row counts as validated, so no checks run. Because this test
            // comes after the reset above, a changed value in such a row is still checked.
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value.ToString() == "1") return;
            if (e.ColumnIndex == gridPagos.Columns["AnioReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value != null)
                    if (gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                // Spaces are stripped before parsing, so "20 24" parses as 2024.
                lsDato = e.FormattedValue.ToString().Replace(" ", "");
                // A blank year becomes today's year from DateTime.Today, not from m_fechaActual.
                // RefreshEdit discards the typed text before the cell value is replaced.
                if (lsDato.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                }
                else
                {
                    if (Int32.TryParse(lsDato, out liDato))
                    {
                        if (liDato > 0)
                        {
                            // The accepted range is 2000 through m_fechaActual's year. For
                            // example, 1999 is rejected here, and 2025 is rejected below when
                            // m_fechaActual is in 2024.
                            if (liDato < 2000)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Año no puede ser Anterior al Año 2000.", "Atención:",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser Anterior al Año 2000.";
                                return;
                            }
                            if (liDato > m_fechaActual.Date.Year)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Año no puede ser posterior al año actual " + m_fechaActual.Date.Year.ToString() + ".", "Atención:",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser posterior al año actual " + m_fechaActual.Date.Year.ToString() + ".";
                                return;
                            }
                            // Stores the trimmed text padded to four digits with leading zeros.
                            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = e.FormattedValue.ToString().Trim().PadLeft(4, '0');
                            gridPagos.CurrentRow.ErrorText = "";
                        }
                        else
                        {
                            // Zero or a negative year silently becomes today's year, while
                            // non-numeric text below shows a message first.
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                        }
                    }
                    else
                    {
                        MessageBox.Show("El Año " + lsDato + " es incorrecto, será reemplazado por el año actual " + DateTime.Today.ToString("yyyy"), "Atención:",
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                    }
                }
                // Returning here skips the whole-date check when the year cell is left; the full
                // date is checked again when the day or another column is validated.
                gridPagos.CurrentCell.ErrorText = "";
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
                return;
            }
            if (e.ColumnIndex == gridPagos.Columns["MesReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value != null)
                    if (gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                lsDato = e.FormattedValue.ToString().Replace(" ", "");
                if (lsDato.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("MM");
                }
                else
                {
                    if (Int32.TryParse(lsDato, out liDato))
                    {
                        if (liDato > 0)
                        {
                            // Only the upper bound can trigger here, since the value is already
                            // above zero. For example, 13 is rejected and the edit is cancelled.
                            if (liDato > 12 || liDato < 1)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Mes es incorrecto.", "Atención:",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes es incorrecto.";
                                return;
                            }
                            // A month after the current one is rejected only when the year cell's
                            // text equals m_fechaActual's year. With m_fechaActual in April 2024,
                            // month 5 fails for year "2024" but passes for "2023". The comparison
                            // is by string, so the year cell must hold plain four-digit text.
                            if (liDato > m_fechaActual.Date.Month)
                            {
                                if (Convert.ToString(gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value) == m_fechaActual.Year.ToString())
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("El Mes no puede ser posterior al mes actual " + m_fechaActual.Date.Month.ToString() + ".", "Atención:",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes no puede ser posterior al mes actual " + m_fechaActual.Date.Month.ToString() + ".";
                                    return;
                                }
                            }
                            gridPagos.CurrentRow.ErrorText = "";
                            // Stores the month as two digits, e.g. "3" becomes "03", which the
                            // yyyyMMdd parsing below needs.
                            gridPagos.CurrentCell.Value = liDato.ToString().Trim().PadLeft(2, '0');
                        }
                        else
                        {
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentCell.Value = DateTime.Today.ToString("MM");
                        }
                    }
                    else
                    {
                        MessageBox.Show("El Mes " + lsDato + " es incorrecto, será reemplazado por el mes actual " + DateTime.Today.ToString("MM"), "Atención:",
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentCell.Value = DateTime.Today.ToString("MM");
                    }
                }
                // As with the year, returning here leaves the full-date check to later
                // validations.
                gridPagos.CurrentCell.ErrorText = "";
                return;
            }
            // Unlike the year and month branches, this one does not return, so the whole-date
            // check below also runs when the day is left.
            if (e.ColumnIndex == gridPagos.Columns["DiaReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value != null)
                    if (gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                lsDato = e.FormattedValue.ToString().Replace(" ", "");
                if (lsDato.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.CurrentCell.Value = DateTime.Today.ToString("dd");
                }
                else
                {
                    if (Int32.TryParse(lsDato, out liDato))
                    {
                        if (liDato > 0)
                        {
                            // Missing year or month cells get today's values so the yyyyMMdd
                            // string can always be built.
                            if (gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value == null)
                                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                            if (gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value == null)
                                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("MM");
                            // Builds the date from the stored year and month plus the typed day.
                            // For example, "2024"+"02"+"30" fails and reports the day as wrong,
                            // while "2024"+"02"+"29" parses as 29 February 2024.
                            if (DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() +
                                                        gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() +
                                                        liDato.ToString().PadLeft(2, '0'), "yyyyMMdd", null, DateTimeStyles.AssumeLocal, out ldFecha))
                            {
                                // Compares against m_fechaActual including its time of day, unlike
                                // the later check that uses only its date.
                                if (ldFecha > m_fechaActual)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("La Fecha no puede ser posterior a la actual. ", "Atención:",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "La Fecha no puede ser posterior a la actual";
                                    return;
                                }
                                gridPagos.CurrentRow.ErrorText = "";
                                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = ldFecha.ToString("dd");
                            }
                            else
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Día es incorrecto.", "Atención:",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Día es incorrecto.";
                                return;
                            }
                        }
                        else
                        {
                            // Zero or a negative day is replaced by today's day after a message.
                            MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:",
                                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("dd");
                        }
                    }
                    else
                    {
                        MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:",
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("dd");
                    }
                }
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
            }
            // Rebuilds the date from EditedFormattedValue, which for the cell being edited
            // reflects the editor's text rather than the stored Value. Each part is zero-padded,
            // so an edited "2024", "3" and "5" becomes "20240305".
            if (!DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0') +
                                        gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0') +
                                        gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0'),
                                                                  "yyyyMMdd", null, DateTimeStyles.None, out ldFecha))
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no es correcta.", "Atención:",
                                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                // Changing CurrentCell inside a validating handler would re-enter the grid's
                // current-cell change, so the move to the month column is posted to run after this
                // handler returns. Focus keeps the keyboard on the grid.
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }
            else
            {
                ldFecha = ldFecha.Date;
                // For example, 31 December 1999 is rejected, and the year column is selected for
                // correction.
                if (ldFecha.Year < 2000)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }
                // Compared with m_fechaActual.Date, so any day up to and including m_fechaActual's
                // day passes. The message shows the entered date.
                if (ldFecha > m_fechaActual.Date)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + ldFecha.Date.ToShortDateString() + ".", "Atención:",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }
                // Writes the normalized parts back, so an edited "2024", "3", "5" is stored as
                // "2024", "03", "05".
                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = ldFecha.ToString("yyyy");
                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = ldFecha.ToString("MM");
                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = ldFecha.ToString("dd");
            }
            // Receipt number handling is reached only when the row's date passed every check
            // above, because each date failure returns first.
            if (e.ColumnIndex == gridPagos.Columns.IndexOf(gridPagos.Columns["nroReciboDataGridViewTextBoxColumn"]))
            {
                if (gridPagos.CurrentCell.Value != null)
                    if (gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                lsDato = e.FormattedValue.ToString().Replace(" ", "");
                // Numeric input is padded to six digits, e.g. "123" becomes "000123", while "0" or
                // "000" clears the cell.
                if (Int32.TryParse(lsDato, out liDato))
                {
                    if (liDato == 0)
                    {
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentCell.ErrorText = "";
                        gridPagos.CurrentCell.Value = "";
                    }
                    else
                    {
                        gridPagos.CurrentCell.Value = liDato.ToString().Trim().PadLeft(6, '0');
                        gridPagos.CurrentRow.ErrorText = "";
                    }
                }
                else
                {
                    // Non-numeric, non-empty text is kept in the cell and marked with errors, and
                    // the edit is cancelled.
                    if (lsDato != "")
                    {
                        MessageBox.Show("Nro de Recibo Incorrecto", "Atención:",
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = lsDato;
                        e.Cancel = true;
                        return;
                    }
                    // An empty receipt number also clears the CodVerificacion cell.
                    gridPagos.CurrentCell.Value = "";
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.CurrentRow.Cells["CodVerificacion"].Value = "";
                }
                gridPagos.CurrentCell.ErrorText = "";
            }
        }

        /// <summary>
        /// Only forwards to PasarFocoGrabar; the event arguments are not used.
        /// </summary>
        private void gridPagos_ProcesarAlSalirControl(object sender, EventArgs e)
        {
            PasarFocoGrabar();
        }

        /// <summary>
        /// One notification can cover several consecutive rows starting at e.RowIndex, so each one
        /// is prepared in turn.
        /// </summary>
        private void gridPagos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = gridPagos.Rows[e.RowIndex + i];
                // A row without a bound item gives null and is left as it is.
                Pagos ent = (Pagos)row.DataBoundItem;
                if (ent != null)
                {
                    // The type and currency ids are used as keys into the global master lookups to
                    // show a description and a symbol.
                    if (ent.IdTipoPago != null)
                        row.Cells["TipoPagoDataGridViewTextBoxColumn"].Value = Globales.TipoPagoMaestro[ent.IdTipoPago].Descripcion;
                    if (ent.IdMoneda > 0)
                        row.Cells["MonedaDataGridViewTextBoxColumn"].Value = Globales.MonedaMaestro[ent.IdMoneda].Sigla;
                    row.Cells["ValidadoDataGridViewTextBoxColumn"].Value = ent.NroRecibo == null ? 0 : 1;
                    // Rows that already have a receipt number show the date stored in ent.Fecha;
                    // rows without one default to today.
                    row.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = ent.NroRecibo == null ? DateTime.Today.ToString("yyyy") : ent.Fecha.Date.ToString("yyyy");
                    row.Cells["MesReciboDataGridViewTextBoxColumn"].Value = ent.NroRecibo == null ? DateTime.Today.ToString("MM") : ent.Fecha.Date.ToString("MM");
                    row.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = ent.NroRecibo == null ? DateTime.Today.ToString("dd") : ent.Fecha.Date.ToString("dd");
                    // A nonzero amount locks the amount cell so it can no longer be typed over.
                    if (ent.Importe != 0)
                        row.Cells["importeDataGridViewTextBoxColumn"].ReadOnly = true;
                    // The verification code decides the final flag and the lock. A row with a code
                    // becomes read-only and gets flag 1, which makes the validating handler skip
                    // it.
                    if (ent.CodVerificacion == null || ent.CodVerificacion == "")
                    {
                        row.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                        row.ReadOnly = false;
                    }
                    else
                    {
                        row.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 1;
                        row.ReadOnly = true;
                        // The literal code NNNNNN also ticks the exoneration checkbox.
                        if (ent.CodVerificacion == "NNNNNN")
                            row.Cells["ExoneracionDataGridViewTextBoxColumn"].Value = 1;
                    }
                }
            }
        }

        #region Preparar Controles
        #region GridPagosControles

        /// <summary>
        /// The handlers reach these columns through string names passed to Cells[...] and
        /// Columns[...], not through the fields, so each column's Name must keep matching those
        /// strings.
        /// </summary>
        private Grid gridPagos;
        private DataGridViewTextBoxColumn nroReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn CodVerificacion;
        private DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TipoPagoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn AnioReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MesReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DiaReciboDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MonedaDataGridViewTextBoxColumn;
        /// <summary>
        /// Set to 1 in RowsAdded for rows whose verification code is NNNNNN.
        /// </summary>
        private DataGridViewCheckBoxColumn ExoneracionDataGridViewTextBoxColumn;
        /// <summary>
        /// Holds the validated flag as 0 or 1. A value of 1 makes the validating handler skip the
        /// row, and any changed value in an edited cell resets it to 0.
        /// </summary>
        private DataGridViewTextBoxColumn ValidadoDataGridViewTextBoxColumn;
        #endregion
        #endregion
    }
}
