/*
 * Runs the payment grid of the procedure form. gridPagos_RowsAdded fills each new row from its
 * bound Pagos item: the type and currency names, the receipt date split into year, month and day
 * cells, and a validated flag that is 1 and locks the row when a verification code exists.
 * gridPagos_CellValidating checks edited date parts and the receipt number, clears the validated
 * flag when a value changes, puts today's part in place of blank or unusable input, and cancels
 * the edit for out-of-range values. gridPagos_CellValueChanged handles the exemption cell, opening
 * FrmPagosExoneracion when the user confirms. Both editing handlers skip rows whose validated cell
 * reads "1".
 */
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Microsoft.Office.Interop.Excel;
using Seguridad;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmTramite
    {
        /// <summary>
        /// Only changes to the exemption column are handled, and only on rows that are initialized,
        /// not validated and not already exempt by code. A value of "1" starts an exemption, which
        /// is refused or confirmed. Any other value is treated as clearing it.
        /// </summary>
        private void gridPagos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {            
            int rowIndex = e.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }

            // The validated cell is filled by gridPagos_RowsAdded. Until then it is null, and the
            // ToString call below would throw.
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value == null)
            {
                return;
            }

            // "1" marks a row whose verification code was present when it was loaded. Those rows
            // are also read-only.
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value.ToString() == "1")
            {
                return;
            }

            // Rows loaded with this code already have their exemption cell set by
            // gridPagos_RowsAdded, so a change here is not acted on.
            if (Convert.ToString(gridPagos.Rows[e.RowIndex].Cells["CodVerificacion"].Value) == "NNNNNN")
            {
                return;
            }

            if (e.ColumnIndex == gridPagos.Columns["ExoneracionDataGridViewTextBoxColumn"].Index)
            {
                // The row's payment type id selects its template below. The template's PagoInicial
                // flag decides whether exemption is allowed.
                string idTipoPago = gridPagos.Rows[rowIndex].Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();

                List<PagoTramitePlantilla> plantillasPago = new List<PagoTramitePlantilla>();
                // The payment templates are looked up with the fixed procedure type 56 and the
                // form's current date; the one of this row's payment type decides.
                plantillasPago = Interfaz.Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(56, m_fechaActual);
                PagoTramitePlantilla plantillaPago = plantillasPago.Find(p => p.IdTipoPago == idTipoPago);

                // "1" means the user has just checked the exemption cell.
                if (gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value.ToString() == "1")
                {
                    // Initial payments cannot be exempted, so the check and the verification code
                    // are cleared. Writing "0" raises this handler again; that pass reaches the
                    // final else-if, which does nothing for an initial payment, so there is no
                    // loop.
                    if (plantillaPago.PagoInicial)
                    {
                        MessageBox.Show("El Pago por derecho de Trámite no puede ser Exonerado", "Mensaje", MessageBoxButtons.OK,
                                  MessageBoxIcon.Information);

                        gridPagos.Rows[e.RowIndex].Cells["CodVerificacion"].Value = "";
                        gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";

                        gridPagos.RefreshEdit();

                        return;
                    }

                    // The exemption dialog needs m_tramiteInm, so a procedure must be registered
                    // first. Only the check is reverted here; the verification code is left as it
                    // is.
                    if (m_tramiteInm == null)
                    {
                        MessageBox.Show("Para registrar exoneracion. \r\nPrimero Registre Tramite", "Mensaje", MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                        gridPagos.Rows[rowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";

                        return;
                    }

                    // Only a Yes answer opens the dialog. No puts the check back to "0".
                    if (MessageBox.Show("Desea Exonerar el Pago seleccionado?", "Mensaje", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (gridPagos.CurrentRow != null)
                        {
                            List<Pagos> pagosActuales = new List<Pagos>();
                            Pagos pagoActual = new Pagos();
                            // The dialog receives a one-item list holding this row's bound Pagos
                            // object.
                            pagoActual = (Pagos)gridPagos.Rows[rowIndex].DataBoundItem;

                            pagosActuales.Add(pagoActual);

                            FrmPagosExoneracion frmPagosExoneracion = new FrmPagosExoneracion(pagosActuales, m_tramiteInm);
                            frmPagosExoneracion.StartPosition = FormStartPosition.CenterScreen;

                            // ShowDialog blocks until the exemption form closes. Its DialogResult
                            // then decides which branch runs.
                            frmPagosExoneracion.ShowDialog(this);
                            DialogResult resultado = frmPagosExoneracion.DialogResult;
                            // On OK, InicializaPagos and then CargarPagos are called, in that
                            // order. On any other result the check is reverted, so the grid shows
                            // no exemption that the dialog did not confirm.
                            if (resultado == DialogResult.OK)
                            {
                                this.InicializaPagos();
                                this.CargarPagos();
                            }
                            else
                            {
                                this.gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                                this.gridPagos.RefreshEdit();
                            }
                        }
                    }
                    else
                    {
                        gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";
                        gridPagos.RefreshEdit();
                    }
                }
                else if (!plantillaPago.PagoInicial)
                {
                    gridPagos.Rows[e.RowIndex].Cells["CodVerificacion"].Value = "";
                    gridPagos.Rows[e.RowIndex].Cells["ExoneracionDataGridViewTextBoxColumn"].Value = "0";

                    gridPagos.RefreshEdit();
                }
            }
        }

        /// <summary>
        /// Year and month edits are checked on their own and return early. The day branch, and
        /// every other column, then go on to the combined date check, which runs only after a value
        /// has passed its own branch. The receipt number is checked only after that date check
        /// passes, so a bad date also blocks edits to the number. Setting e.Cancel keeps the cell
        /// in edit mode. Row and cell ErrorText show the reason.
        /// </summary>
        private void gridPagos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string valor;
            int valorInt = 0;
            DateTime valFecha;
       
            int rowIndex = e.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }        

            // A current cell with a null value skips all validation, including the combined date
            // check.
            if (gridPagos.CurrentCell.Value == null)
            {
                return;
            }
            // Any change of the typed text from the stored value resets the flag to 0. The "1"
            // check below therefore only returns when the value was left as it was.
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value != null && gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
            {
                this.gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
            }

            if (this.gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value.ToString() == "1")
            {
                return;
            }

            if (e.ColumnIndex == this.gridPagos.Columns["AnioReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value != null && gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                {
                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                // Spaces are removed before parsing, so "20 24" is read as 2024.
                valor = e.FormattedValue.ToString().Replace(" ", "");
                // si el presenta es un número                
                if (valor.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    this.gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("yyyy");
                }
                else if (int.TryParse(valor, out valorInt))
                {
                    // Zero or a negative number, such as "-3", is replaced silently with the
                    // current year.
                    if (valorInt > 0)
                    {
                        // Accepted years run from 2000 to m_fechaActual's year inclusive. Anything
                        // outside that range cancels the edit.
                        if (valorInt < 2000)
                        {
                            e.Cancel = true;
                            MessageBox.Show("El Año no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                            gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser Anterior al Año 2000.";
                            return;
                        }
                        if (valorInt > m_fechaActual.Date.Year)
                        {
                            e.Cancel = true;
                            MessageBox.Show("El Año no puede ser posterior al año actual " + m_fechaActual.Date.Year.ToString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                            gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser posterior al año actual " + m_fechaActual.Date.Year.ToString() + ".";
                            return;
                        }
                        else
                        {
                            // The accepted year is written back trimmed and padded to four digits.
                            this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = e.FormattedValue.ToString().Trim().PadLeft(4, '0');
                            gridPagos.CurrentRow.ErrorText = "";
                        }
                    }
                    else
                    {
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("yyyy");
                    }
                }
                else
                {
                    // Text that is not a number, such as "abc", is not rejected. After a notice it
                    // is replaced with the current year.
                    MessageBox.Show("El Año " + valor + " es incorrecto, será reemplazado por el año actual " + System.DateTime.Today.ToString("yyyy"), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("yyyy");
                }

                // Returning here skips the combined date check. The year is checked together with
                // the month and day when the day or another column is validated.
                gridPagos.CurrentCell.ErrorText = "";
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
                return;
            }

            // Same pattern as the year. A blank, zero, negative or non-numeric month becomes
            // today's month. A value from 1 to 12 is range-checked against m_fechaActual.
            if (e.ColumnIndex == this.gridPagos.Columns["MesReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value != null && gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                {
                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                valor = e.FormattedValue.ToString().Replace(" ", "");
                if (valor.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    this.gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("MM");
                }
                else if (int.TryParse(valor, out valorInt))
                {
                    if (valorInt > 0)
                    {
                        if (valorInt > 12 || valorInt < 1)
                        {
                            e.Cancel=true;
                            MessageBox.Show("El Mes es incorrecto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                            gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes es incorrecto.";
                            return;
                        }
                        else
                        {
                            // A month after m_fechaActual's month is refused only when the row's
                            // year cell equals m_fechaActual's year as text. Example: if
                            // m_fechaActual is in March 2024, month 5 is refused with year "2024"
                            // but accepted with "2023".
                            if (valorInt > m_fechaActual.Date.Month)
                            {
                                if (Convert.ToString(gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value) == m_fechaActual.Year.ToString())
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("El Mes no puede ser posterior al mes actual " + m_fechaActual.Date.Month.ToString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes no puede ser posterior al mes actual " + m_fechaActual.Date.Month.ToString() + ".";
                                    return;
                                }
                            }
                            gridPagos.CurrentRow.ErrorText = "";
                        }
                        // The accepted month is stored with two digits, so "3" becomes "03". This
                        // keeps the yyyyMMdd strings built later at eight characters.
                        this.gridPagos.CurrentCell.Value = valorInt.ToString().Trim().PadLeft(2, '0'); ;
                    }
                    else
                    {
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        this.gridPagos.CurrentCell.Value = System.DateTime.Today.ToString("MM");
                    }
                }
                else
                {
                    MessageBox.Show("El Mes " + valor + " es incorrecto, será reemplazado por el mes actual " + System.DateTime.Today.ToString("MM"), "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    this.gridPagos.CurrentCell.Value = System.DateTime.Today.ToString("MM");
                }
                gridPagos.CurrentCell.ErrorText = "";

                // Like the year branch, this returns before the combined date check.
                return;

            }

            // The day is checked against the row's stored year and month. An impossible day, such
            // as 31 in month "04", fails the parse and cancels the edit.
            if (e.ColumnIndex == this.gridPagos.Columns["DiaReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value != null && gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                {
                    this.gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                valor = e.FormattedValue.ToString().Replace(" ", "");
                if (valor.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    this.gridPagos.CurrentCell.Value = System.DateTime.Today.ToString("dd"); ;
                }
                else if (int.TryParse(valor, out valorInt))
                {
                    if (valorInt > 0)
                    {
                        // Empty year or month cells are filled with today's parts first, so that
                        // the date string below has all three parts.
                        if (this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value == null)
                        {
                            this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("yyyy"); ;
                        }
                        if (this.gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value == null)
                        {
                            this.gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("MM"); ;
                        }
                        string Fecha;
                        // Example: year "2024", month "02" and day 9 give "20240209", which
                        // parses. Day 30 gives "20240230", which does not.
                        Fecha = this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() + this.gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() + valorInt.ToString().PadLeft(2, '0');

                        if (DateTime.TryParseExact(Fecha, "yyyyMMdd", CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AssumeLocal, out valFecha))
                        {
                            // The parsed date is at midnight, so any day up to m_fechaActual's own
                            // date passes. A later day is refused.
                            if (valFecha > m_fechaActual)
                            {
                                e.Cancel = true;
                                MessageBox.Show("La Fecha no puede ser posterior a la actual. ", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "La Fecha no puede ser posterior a la actual";
                                return;
                            }
                            else
                            {
                                gridPagos.CurrentRow.ErrorText = "";
                            }
                            // The day is stored with two digits, so "7" becomes "07".
                            this.gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = valFecha.ToString("dd"); ;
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
                        // Zero or a negative day is replaced with today's day after a notice, as
                        // is non-numeric text below.
                        MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        this.gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("dd"); ;
                    }
                }
                else
                {
                    MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    this.gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = System.DateTime.Today.ToString("dd"); ;
                }
                // This branch does not return, so a day edit goes on to the combined check below.
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
            }

            // Runs after any column's own branch (the year and month branches return early), so the
            // row's three parts are checked as one date. Unlike the day branch, this builds the
            // string from EditedFormattedValue, which holds what is typed now. Each part is
            // padded, so year "24", month "3", day "7" becomes "00240307".
            if (!DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0') + gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0') + gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out valFecha))
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";

                // The month cell is marked so the user can correct the date there.
                gridPagos.CurrentRow.Cells[this.MesReciboDataGridViewTextBoxColumn.Name].ErrorText = "La fecha no es correcta.";
                gridPagos.Focus();
                return;
            }
            else
            {
                DateTime fechaRecibo = valFecha.Date;
                // The 2000 floor is checked again here because a day edit never checks the year on
                // its own.
                if (fechaRecibo.Year<2000)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";

                    gridPagos.CurrentRow.Cells[this.AnioReciboDataGridViewTextBoxColumn.Name].ErrorText = "La fecha no puede ser Anterior al Año 2000.";
                    gridPagos.Focus();
                    return;
                }
                // Only the date parts are compared, so a receipt dated on m_fechaActual's day
                // passes whatever its time.
                if (valFecha.Date > m_fechaActual.Date)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + m_fechaActual.Date.ToShortDateString() + ".", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";

                    gridPagos.CurrentRow.Cells[this.MesReciboDataGridViewTextBoxColumn.Name].ErrorText = "La fecha no puede ser posterior a la Fecha actual " + m_fechaActual.Date.ToShortDateString() + ".";
                    gridPagos.Focus();
                    return;
                }
                else
                {
                    // On success all three cells are rewritten in a fixed form. Example: "2024",
                    // "3" and "7" become "2024", "03" and "07".
                    this.gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = valFecha.ToString("yyyy");
                    this.gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = valFecha.ToString("MM");
                    this.gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = valFecha.ToString("dd");

                    // This branch is reached only when the combined date above was valid.
                    if (e.ColumnIndex == this.gridPagos.Columns.IndexOf(this.gridPagos.Columns["nroReciboDataGridViewTextBoxColumn"]))
                    {
                        if (gridPagos.CurrentCell.Value != null && gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
                        {
                            gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                        }

                        valor = e.FormattedValue.ToString().Replace(" ", "");
                        // si el presenta es un número                
                        if (int.TryParse(valor, out valorInt))
                        {
                            // A number of 0 clears the receipt number. Any other number is padded
                            // to six digits, so "123" becomes "000123".
                            if (valorInt == 0)
                            {
                                gridPagos.RefreshEdit();
                                gridPagos.CurrentCell.ErrorText = "";
                                this.gridPagos.CurrentCell.Value = "";
                            }
                            else
                            {
                                this.gridPagos.CurrentCell.Value = valorInt.ToString().Trim().PadLeft(6, '0');
                                gridPagos.CurrentRow.ErrorText = "";
                            }
                        }
                        else
                        {
                            // Non-numeric text such as "A12" keeps the typed value and cancels the
                            // edit. A number too large for int also fails TryParse and ends up
                            // here. An empty value clears the number and the row's verification
                            // code.
                            if (valor != "")
                            {

                                MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                this.gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                                this.gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                                this.gridPagos.RefreshEdit();
                                this.gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = valor;
                                e.Cancel = true;
                                return;
                            }
                            else
                            {
                                this.gridPagos.CurrentCell.Value = "";
                                this.gridPagos.CurrentRow.ErrorText = "";
                                this.gridPagos.CurrentRow.Cells["CodVerificacion"].Value = "";
                               
                            }
                        }
                        this.gridPagos.CurrentCell.ErrorText = "";
                    }
                }
            }
        }

        /// <summary>
        /// Each row added in one batch is set up from its bound Pagos item, starting at e.RowIndex.
        /// A row with no bound item is skipped.
        /// </summary>
        private void gridPagos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow rowItem = gridPagos.Rows[e.RowIndex + i];
                Pagos item = (Pagos)rowItem.DataBoundItem;
                if (item != null)
                {
                    if (item.IdTipoPago != null)
                    {
                        // The display cells are filled by looking up the ids in the global master
                        // collections: the payment type gives a description and the currency gives
                        // a sigla.
                        rowItem.Cells[this.TipoPagoDataGridViewTextBoxColumn.Name].Value = Interfaz.Comun.Globales.TipoPagoMaestro[item.IdTipoPago].Descripcion;
                    }
                    // An IdMoneda of 0 or less leaves the currency cell empty.
                    if (item.IdMoneda > 0)
                    {
                        rowItem.Cells[this.MonedaDataGridViewTextBoxColumn.Name].Value = Interfaz.Comun.Globales.MonedaMaestro[item.IdMoneda].Sigla;
                    }

                    rowItem.Cells[this.ValidadoDataGridViewTextBoxColumn.Name].Value = item.NroRecibo==null?0:1;

                    // A payment without a receipt number starts with today's date split into the
                    // three cells. One with a number shows the parts of its Fecha.
                    rowItem.Cells[this.AnioReciboDataGridViewTextBoxColumn.Name].Value = item.NroRecibo == null ? System.DateTime.Today.ToString("yyyy") : item.Fecha.Date.ToString("yyyy");
                    rowItem.Cells[this.MesReciboDataGridViewTextBoxColumn.Name].Value = item.NroRecibo == null ? System.DateTime.Today.ToString("MM") : item.Fecha.Date.ToString("MM");
                    rowItem.Cells[this.DiaReciboDataGridViewTextBoxColumn.Name].Value = item.NroRecibo == null ? System.DateTime.Today.ToString("dd") : item.Fecha.Date.ToString("dd");

                    // A nonzero amount locks the amount cell, so only rows with a zero amount can
                    // have it typed.
                    if (item.Importe != 0)
                    {
                        rowItem.Cells[this.importeDataGridViewTextBoxColumn.Name].ReadOnly = true;
                    }

                    // The verification code decides the final validated value and the lock. With
                    // no code the flag is 0 and the row can be edited. Any code sets the flag to 1
                    // and makes the row read-only, which the editing handlers also honour.
                    // "NNNNNN" additionally checks the exemption cell.
                    if (item.CodVerificacion == null || item.CodVerificacion=="")
                    {
                        rowItem.Cells[this.ValidadoDataGridViewTextBoxColumn.Name].Value = 0;
                        rowItem.ReadOnly = false;
                    }
                    else
                    {
                        rowItem.Cells[this.ValidadoDataGridViewTextBoxColumn.Name].Value = 1;
                        rowItem.ReadOnly = true;
                        if (item.CodVerificacion == "NNNNNN")
                        {
                            rowItem.Cells[this.ExoneracionDataGridViewTextBoxColumn.Name].Value = 1;
                        }

                    }

                }
            }
        }
    }
}
