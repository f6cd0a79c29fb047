/*
 * Validates the payment rows of gridPagos, where each receipt has separate year, month and day
 * cells plus a receipt number. The cell handler runs as each cell is left: when an edited value
 * differs from the stored one it resets the row's Validado flag to 0, it replaces blank or
 * non-numeric date parts with today's values, zero-pads them and then re-checks the assembled
 * date. The row handler runs when the user leaves a row whose flag is 0: it checks the date and
 * number again, asks the remote service for a verification code, and sets the flag to 1 only when
 * the user confirms that code in a dialog. Both use m_fechaActual as the latest allowed date and
 * 2000 as the earliest year. A rejection sets e.Cancel, shows a message, sets ErrorText and, in
 * most branches, moves the current cell back to the faulty part.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmPermisoViaje
    {
        /// <summary>
        /// Row-level check that also confirms the receipt remotely. It works only while the row's
        /// Validado flag is 0. The cell handler sets the flag back to 0 whenever a date or receipt
        /// cell changes, so an edited row goes through this check and the remote call again.
        /// </summary>
        private void gridPagos_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            #region variables
            string sFecha;
            DateTime tmpFecha;

            int i_numero;
            #endregion

            //verificar la fila seleccionada
            int i_fila = e.RowIndex;
            // A negative row index has no row to validate, so nothing is checked.
            if (i_fila < 0)
                return;

            // The flag is read as an int. Rows already confirmed skip both the date check and the
            // remote call, so leaving a validated row costs nothing.
            if ((int)gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 0)
            {
                //Fecha de Pago
                sFecha = gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0');
                // The parts come from EditedFormattedValue, so text still in an open editor
                // counts. Each part is zero-padded to its fixed width before concatenation.
                sFecha = sFecha + gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0');
                sFecha = sFecha + gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0');
                // Parsing uses the exact yyyyMMdd pattern, so impossible days fail. For example,
                // year "2024", month "2" and day "30" become "20240230", which is rejected, while
                // day "7" becomes "20240207", which parses.
                if (!DateTime.TryParseExact(sFecha, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out tmpFecha))
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    // Moving the current cell is deferred with BeginInvoke so it happens after
                    // this handler returns, when the grid accepts a new current cell. Focus is
                    // then put back on the grid.
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[i_fila].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                // A well-formed date such as "19991231" parses but is still rejected by the lower
                // bound.
                if (tmpFecha.Date.Year < 2000)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[i_fila].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                // Only the date parts are compared, so any time of day held in m_fechaActual does
                // not matter. The message shows the date that was entered.
                if (tmpFecha.Date > m_fechaActual.Date)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + tmpFecha.Date.ToShortDateString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[i_fila].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                // Writing the parsed parts back normalizes them. For example, a month typed as "5"
                // is stored as "05", so the stored cells always form a valid yyyyMMdd string.
                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("yyyy");
                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("MM");
                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("dd");

                //nroRecibo
                i_numero = 0;
                // sFecha is reused for the receipt text. Spaces are removed, so "12 34" is read as
                // 1234.
                sFecha = gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().Replace(" ", "");
                if (int.TryParse(sFecha, out i_numero))
                {
                    // Zero is rejected. Any other number is stored padded to six digits, so 42
                    // becomes "000042".
                    if (i_numero == 0)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Nro de Recibo Incorrecto, no puede ser Cero.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[i_fila].Cells["nroReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }
                    else
                        gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = i_numero.ToString().Trim().PadLeft(6, '0');
                }
                else
                {
                    // Non-numeric text is rejected. An empty number is accepted here and then
                    // skips the remote check below, so the row is left with Validado at 0.
                    if (sFecha != "")
                    {
                        e.Cancel = true;
                        MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[i_fila].Cells["nroReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }
                }
                gridPagos.CurrentCell.ErrorText = "";

                if (tmpFecha != DateTime.MinValue || tmpFecha != DateTime.MaxValue)
                {
                    //Validar números de recibos
                    if (gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString() != null &&
                        gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().Trim() != "")
                    {
                        // The committed number is padded again to six digits, so the remote key
                        // always has a fixed-width number part.
                        string sNroRecibo = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(6, '0');
                        DateTime tmpFechaPago = tmpFecha;
                        string sTipoPago = gridPagos.CurrentRow.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                        // The key joins the receipt date and the number. For example, 2024-02-07
                        // with receipt "000042" gives "20240207000042", which is 14 characters.
                        string sNroReciboTmp = tmpFechaPago.ToString("yyyyMMdd") + sNroRecibo;

                        string sCodVerificacion;
                        try
                        {
                            // The remote service returns the verification code that the user then
                            // compares in the dialog.
                            sCodVerificacion = Comun.Globales.ServicioRemoto.PagosValidaReciboBN(sNroReciboTmp);
                        }
                        catch (Exception ex)
                        {
                            // The failure is handed to Comun.SimException.LanzarError and the row
                            // is kept in editing through e.Cancel, so Validado stays 0.
                            Comun.SimException.LanzarError(ex);
                            e.Cancel = true;
                            return;
                        }

                        // The dialog shows the returned code with Yes/No buttons. Only an explicit
                        // Yes confirms the receipt.
                        FrmNumeroExpediente frm = new FrmNumeroExpediente(sCodVerificacion, "Nro. de comprobación correcto?", MessageBoxButtons.YesNo);
                        frm.ShowDialog(this);
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            // Setting the flag to 1 and storing the code makes later row
                            // validations skip this row until a date or receipt cell is edited
                            // again.
                            gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 1;
                            gridPagos.CurrentRow.Cells["CodVerificacion"].Value = sCodVerificacion;
                        }
                        else
                        {
                            // A rejected code keeps the row open and sends the cursor back to the
                            // receipt number for correction.
                            gridPagos.CurrentRow.ErrorText = "Nro de Recibo inválido";
                            e.Cancel = true;
                            gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[i_fila].Cells["nroReciboDataGridViewTextBoxColumn"]));
                            gridPagos.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-cell handler that branches on the column being left. The year and month branches
        /// return after normalizing their own cell. The day column and any other column fall
        /// through to the whole-date check. The receipt-number column is normalized only after that
        /// date check passes.
        /// </summary>
        private void gridPagos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            #region Variables
            string sFecha;
            int i_numero = 0;
            DateTime tmpFecha;
            #endregion

            //verificar la fila seleccionada            
            int i_fila = e.RowIndex;
            if (i_fila < 0)
                return;

            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value.Equals("1"))
                return;

            //Año
            if (e.ColumnIndex == gridPagos.Columns["AnioReciboDataGridViewTextBoxColumn"].Index)
            {
                // A null stored value skips the comparison. Otherwise, any difference between the
                // stored value and the typed text resets Validado to 0, so the row handler
                // revalidates the row.
                if (gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value != null)
                    if (gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;

                // Spaces are stripped before parsing, so " 2 024" is read as 2024.
                sFecha = e.FormattedValue.ToString().Replace(" ", "");

                //Validar Formato
                if (sFecha.Trim() == "")
                {
                    // Blank input is replaced by the current system year. RefreshEdit reloads the
                    // editor from the cell so the typed text does not override the new value.
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                }
                else
                    if (int.TryParse(sFecha, out i_numero))
                    {
                        // A positive year must lie between 2000 and the year of m_fechaActual.
                        // Zero or a negative year is replaced silently by today's year, while
                        // non-numeric text shows a message first.
                        if (i_numero > 0)
                        {
                            if (i_numero < 2000)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Año no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser Anterior al Año 2000.";
                                return;
                            }
                            if (i_numero > m_fechaActual.Date.Year)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Año no puede ser posterior al año actual " + m_fechaActual.Date.Year.ToString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser posterior al año actual " + m_fechaActual.Date.Year.ToString() + ".";
                                return;
                            }

                            // The accepted year is stored trimmed and padded to four digits, and
                            // any row error is cleared.
                            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = e.FormattedValue.ToString().Trim().PadLeft(4, '0'); ;
                            gridPagos.CurrentRow.ErrorText = "";
                        }
                        else
                        {
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                        }
                    }
                    else
                    {
                        // Replacement values come from DateTime.Today, while the upper bounds come
                        // from m_fechaActual.
                        MessageBox.Show("El Año " + sFecha + " es incorrecto, será reemplazado por el año actual " + DateTime.Today.ToString("yyyy"), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                    }
                gridPagos.CurrentCell.ErrorText = "";
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
                // The year branch returns before the whole-date check. A changed year is therefore
                // checked against month and day later, by a day or receipt edit or by the row
                // handler.
                return;
            }

            #region Mes
            // Month branch. It follows the same pattern as the year: reset the flag on change, and
            // fill blank, zero, negative or non-numeric input with today's month.
            if (e.ColumnIndex == gridPagos.Columns["MesReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value != null)
                    if (gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;

                sFecha = e.FormattedValue.ToString().Replace(" ", "");
                //Validar Formato
                if (sFecha.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("MM");
                }
                else
                {
                    if (int.TryParse(sFecha, out i_numero))
                    {
                        if (i_numero > 0)
                        {
                            // Months above 12 are rejected with an error on both the row and the
                            // cell.
                            if ((i_numero > 12) || (i_numero < 1))
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Mes es incorrecto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes es incorrecto.";
                                return;
                            }
                            // A month later than that of m_fechaActual is rejected only when the
                            // row's year cell text equals the current year. For example, with
                            // m_fechaActual in March 2024, month 5 fails for year "2024" but
                            // passes for "2023".
                            if (i_numero > m_fechaActual.Date.Month)
                            {
                                if ((Convert.ToString(gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value) == m_fechaActual.Year.ToString()))
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("El Mes no puede ser posterior al mes actual " + m_fechaActual.Date.Month.ToString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes no puede ser posterior al mes actual " + m_fechaActual.Date.Month.ToString() + ".";
                                    return;
                                }
                            }
                            gridPagos.CurrentRow.ErrorText = "";
                            // The accepted month is stored with two digits, so 5 becomes "05". The
                            // day check below relies on that width when it builds yyyyMMdd.
                            gridPagos.CurrentCell.Value = i_numero.ToString().Trim().PadLeft(2, '0');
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
                        MessageBox.Show("El Mes " + sFecha + " es incorrecto, será reemplazado por el mes actual " + DateTime.Today.ToString("MM"), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentCell.Value = DateTime.Today.ToString("MM");
                    }
                }
                gridPagos.CurrentCell.ErrorText = "";
                // Like the year branch, this returns before the whole-date check, so month and day
                // are checked together only later.
                return;
            }
            #endregion

            #region Día
            //Validando día
            if (e.ColumnIndex == gridPagos.Columns["DiaReciboDataGridViewTextBoxColumn"].Index)
            {
                #region Validación del Día
                // Day branch. Unlike the year and month branches, it continues into the whole-date
                // check after normalizing the day.
                if (gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value != null)
                    if (gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;

                sFecha = e.FormattedValue.ToString().Replace(" ", "");
                //Validar Formato
                if (sFecha.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.CurrentCell.Value = DateTime.Today.ToString("dd");
                }
                else
                {
                    //Si es que se ingresó un número
                    if (int.TryParse(sFecha, out i_numero))
                    {
                        // For a positive day, an empty year or month is first filled with today's
                        // value so a full date can be built.
                        if (i_numero > 0)
                        {
                            //Se obtiene el Año
                            if (gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value == null)
                                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");

                            //Se obtiene el Mes
                            if (gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value == null)
                                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("MM");

                            // The stored year and month are joined with the day padded to two
                            // digits. For example, "2024", "02" and 29 give "20240229", which is
                            // valid, while 30 gives "20240230", which is rejected as an incorrect
                            // day.
                            if (DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() + gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() + i_numero.ToString().PadLeft(2, '0'), "yyyyMMdd", null, System.Globalization.DateTimeStyles.AssumeLocal, out tmpFecha))
                            {
                                // The parsed date has a midnight time and is compared with the
                                // full m_fechaActual. A day equal to the date of m_fechaActual
                                // therefore passes.
                                if (tmpFecha > m_fechaActual)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("La Fecha no puede ser posterior a la actual. ", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "La Fecha no puede ser posterior a la actual";
                                    return;
                                }

                                gridPagos.CurrentRow.ErrorText = "";
                                // The day is written back from the parsed date, so "7" is stored
                                // as "07".
                                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("dd");
                            }
                            else
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Día es incorrecto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Día es incorrecto.";
                                return;
                            }
                        }
                        else
                        {
                            // Zero or a negative day is not rejected. The user is told, and the
                            // day is replaced by today's day.
                            MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("dd");
                        }
                    }
                    else
                    {
                        MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("dd");
                    }
                }
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
                #endregion
            }
            #endregion

            #region Validación Fecha
            // Whole-date check. It is reached from the day column, the receipt column and any
            // other column except year and month. It rebuilds the date from the three cells,
            // including any text still in an editor.
            sFecha = gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0');
            sFecha = sFecha + gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0');
            sFecha = sFecha + gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0');
            if (!DateTime.TryParseExact(sFecha, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out tmpFecha))
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                // The lambda uses e.RowIndex. It is run through BeginInvoke so the current cell
                // changes after validation finishes.
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }

            // The 2000 lower bound is applied again to the assembled date. This covers years that
            // reached the cells through paths other than the year branch.
            if (tmpFecha.Date.Year < 2000)
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }

            // Only calendar dates are compared. The message shows the rejected date.
            if (tmpFecha.Date > m_fechaActual.Date)
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + tmpFecha.Date.ToShortDateString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }
            // The parsed date is written back so all three cells hold normalized, zero-padded
            // parts.
            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("yyyy");
            gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("MM");
            gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = tmpFecha.ToString("dd");
            #endregion

            #region Validar nro de Recibo
            // This column is matched with IndexOf on the column object rather than its Index
            // property. The result is the same position.
            if (e.ColumnIndex == gridPagos.Columns.IndexOf(gridPagos.Columns["nroReciboDataGridViewTextBoxColumn"]))
            {
                // A change to the receipt number resets Validado, which forces a new remote
                // confirmation when the row is left.
                if (gridPagos.CurrentCell.Value != null)
                    if (gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
                        gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                sFecha = e.FormattedValue.ToString().Replace(" ", "");
                //Validar el valor
                if (int.TryParse(sFecha, out i_numero))
                {
                    // Zero is turned into an empty cell without an error. The row handler then
                    // sees an empty number and skips the remote check.
                    if (i_numero == 0)
                    {
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentCell.ErrorText = "";
                        gridPagos.CurrentCell.Value = "";
                    }
                    else
                    {
                        // A nonzero number is stored padded to six digits, so 42 becomes "000042",
                        // the same width the row handler uses.
                        gridPagos.CurrentCell.Value = i_numero.ToString().Trim().PadLeft(6, '0');
                        gridPagos.CurrentRow.ErrorText = "";
                    }
                }
                else
                {
                    if (sFecha != "")
                    {
                        // Non-numeric text is flagged on both the row and the cell. The stripped
                        // text is written back, and e.Cancel keeps the user in the cell.
                        MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = sFecha;
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        // An empty entry is allowed here and leaves the cell blank with no error.
                        gridPagos.CurrentCell.Value = "";
                        gridPagos.CurrentRow.ErrorText = "";
                    }
                }
                gridPagos.CurrentCell.ErrorText = "";
            }
            #endregion
        }
    }
}
