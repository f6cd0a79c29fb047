/*
 * Checks the payment grid of a procedure as the operator edits each row, and gets a verification
 * code for each receipt. As a cell is left, the year, month and day of the receipt are each
 * checked and padded, and the receipt number is padded to six digits. As a row is left, a row
 * whose Validado flag is 0 has its date and number checked again. The service is then asked for a
 * code made from the date and number, which the operator must confirm. The confirmed row is marked
 * 1, and any later edit to one of its cells sets it back to 0. Host forms toggle the buttons and
 * the grid's read-only mode through pass-through properties.
 */
namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    using System;
    using System.Windows.Forms;
    using Torbeto.Sim.Interfaz.Comun.UserControls;
    using Torbeto.Sim.Interfaz.Comun;
    using System.Globalization;

    public partial class UserPagos : System.Windows.Forms.UserControl
    {
        #region Variables y propiedades

        private Torbeto.Sim.Entidad.TramiteInm tramiteInm;
        private Torbeto.Sim.Entidad.TramiteInm ImprimirTramiteInm;
        private Torbeto.Sim.Comun.TipoTramiteIMN tipoTramiteInm;
        private int tipoTramite;
        private string tipoCalidad;
        private bool multa;
        private int diasMulta;
        private Form formulario;
        /// <summary>
        /// Created with the control, so code that reads the list never finds it null.
        /// </summary>
        private System.Collections.Generic.List<Torbeto.Sim.Entidad.Pagos> m_listaPagos = new System.Collections.Generic.List<Torbeto.Sim.Entidad.Pagos>();
        private Torbeto.Sim.Entidad.ExpedienteRevisor m_expediente;
        private Torbeto.Sim.Entidad.PagoTramite m_pagoTramite;
        private Torbeto.Sim.Entidad.ExoPagTramVulner m_exoderpagtram5;
        private int numeroFilaSelected;
        // Same change date of the fee templates as FrmExpedienteAdmisionInmR2.
        private DateTime FechaCambNT = Convert.ToDateTime("09/07/2021");

        /// <summary>
        /// Subscribers get the control as sender plus the five procedure values passed to
        /// OnPagosCargado.
        /// </summary>
        public event CargaPagos PagosCargado;

        /// <summary>
        /// InitializeComponent creates the buttons, the grid and the menu item that the
        /// Habilitar/Mostrar properties read and write, so those properties work only after this
        /// constructor has run.
        /// </summary>
        public UserPagos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises PagosCargado with the arguments it is given, not with the fields of the same
        /// names. A caller that wants the current state must pass the fields itself. Being
        /// protected virtual, a derived control can change how the event is raised.
        /// </summary>
        protected virtual void OnPagosCargado(Torbeto.Sim.Entidad.TramiteInm tramiteInm, int tipoTramite, string tipoCalidad, bool multa, int diasMulta)
        {
            // With no subscriber the event is null and the call does nothing.
            if (PagosCargado != null) PagosCargado(this, tramiteInm, tipoTramite, tipoCalidad, multa, diasMulta);
        }

        /// <summary>
        /// Hidden from the designer's property grid, so the procedure is only assigned at run time.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Torbeto.Sim.Entidad.TramiteInm TramiteInm
        {
            get { return tramiteInm; }
            set { tramiteInm = value; }
        }

        public int TipoTramite
        {
            get { return tipoTramite; }
            set { tipoTramite = value; }
        }

        /// <summary>
        /// This public property's name differs from its backing field tipoTramiteInm only in letter
        /// case. C# treats the two as distinct members.
        /// </summary>
        public Torbeto.Sim.Comun.TipoTramiteIMN tipoTramiteINM
        {
            get { return tipoTramiteInm; }
            set { tipoTramiteInm = value; }
        }

        public string TipoCalidad
        {
            get { return tipoCalidad; }
            set { tipoCalidad = value; }
        }

        public bool Multa
        {
            get { return multa; }
            set { multa = value; }
        }

        public int DiasMulta
        {
            get { return diasMulta; }
            set { diasMulta = value; }
        }

        /// <summary>
        /// Form that owns the payment summary preview.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Form NombreFormulario
        {
            get { return formulario; }
            set { formulario = value; }
        }

        /// <summary>
        /// Each of these properties reads and writes a designer control directly, so the control
        /// keeps no copy of the state. Reading a property always reflects what the button or grid
        /// currently shows.
        /// </summary>
        public bool HabilitarGrabar { get { return cmdGrabarPagos.Enabled; } set { cmdGrabarPagos.Enabled = value; } }
        public bool MostrarGrabar { get { return cmdGrabarPagos.Visible; } set { cmdGrabarPagos.Visible = value; } }
        public bool HabilitarExonerar { get { return cmdExonerarPagos.Enabled; } set { cmdExonerarPagos.Enabled = value; } }
        public bool MostrarExonerar { get { return cmdExonerarPagos.Visible; } set { cmdExonerarPagos.Visible = value; } }
        public bool HabilitarOrdenCobranza { get { return cmdOrdenCobranza.Enabled; } set { cmdOrdenCobranza.Enabled = value; } }
        public bool MostrarOrdenCobranza { get { return cmdOrdenCobranza.Visible; } set { cmdOrdenCobranza.Visible = value; } }
        public bool HabilitarBuscarPagosAsociados { get { return cmdBuscarPagos.Enabled; } set { cmdBuscarPagos.Enabled = value; } }
        public bool MostrarBuscarPagosAsociados { get { return cmdBuscarPagos.Visible; } set { cmdBuscarPagos.Visible = value; } }
        /// <summary>
        /// Makes the whole grid read-only or editable. editarMultaToolStripMenuItem_Click
        /// separately unlocks the single amount cell of the fine row.
        /// </summary>
        public bool SoloLecturaGrilla { get { return gridPagos.ReadOnly; } set { gridPagos.ReadOnly = value; } }
        public bool MenuEditarMulta { get { return editarMultaToolStripMenuItem.Enabled; } set { editarMultaToolStripMenuItem.Enabled = value; } }

        /// <summary>
        /// Fills the unbound cells of new rows: the fee description, the receipt date split into
        /// year, month and day, and the validated flag (0).
        /// </summary>
        private void gridPagos_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The second bound stops the loop at the real row count, so a range reported past the
            // last row is not indexed.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && i < gridPagos.Rows.Count; i++)
            {
                DataGridViewRow row = gridPagos.Rows[i];
                Torbeto.Sim.Entidad.Pagos pago = row.DataBoundItem as Torbeto.Sim.Entidad.Pagos;
                // Set before the bound-item test, so every added row, bound or not, holds an int
                // flag. CellValidating and RowValidating later read it with ToString and an int
                // cast.
                if (row.Cells["ValidadoDataGridViewTextBoxColumn"].Value == null)
                    row.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                // A row with no Pagos item behind it keeps empty fee and date cells.
                if (pago == null) continue;
                row.Cells["TipoPagoDataGridViewTextBoxColumn"].Value = pago.DescPago;
                // DateTime.MinValue stands for a payment with no receipt date, and its three date
                // cells are left empty for the operator to fill.
                if (pago.Fecha != DateTime.MinValue)
                {
                    // The parts are written zero-padded, as the validators expect. For example,
                    // the fifth day of March gives "03" and "05", with the four-digit year.
                    row.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = pago.Fecha.ToString("yyyy");
                    row.Cells["MesReciboDataGridViewTextBoxColumn"].Value = pago.Fecha.ToString("MM");
                    row.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = pago.Fecha.ToString("dd");
                }
            }
        }

        /// <summary>
        /// Lets the operator type the amount of the fine (fee M003) on the selected row.
        /// </summary>
        private void editarMultaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridPagos.CurrentRow == null) return;
            Torbeto.Sim.Entidad.Pagos pago = gridPagos.CurrentRow.DataBoundItem as Torbeto.Sim.Entidad.Pagos;
            // Only a row bound to a Pagos whose IdTipoPago is exactly "M003" is accepted. Any
            // other row, or an unbound one, just shows the message.
            if (pago == null || pago.IdTipoPago != "M003")
            {
                MessageBox.Show("Seleccione el pago de la multa", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataGridViewCell celda = gridPagos.CurrentRow.Cells["importeDataGridViewTextBoxColumn"];
            // Only this cell is unlocked, and nothing here locks it again. BeginEdit(true) selects
            // the existing amount, so typing replaces it.
            celda.ReadOnly = false;
            gridPagos.CurrentCell = celda;
            gridPagos.BeginEdit(true);
        }

        #endregion

        /// <summary>
        /// Runs as each cell is left. It skips header rows and cells whose stored value is null. It
        /// sets Validado back to 0 on a change, then skips rows already marked 1. The year and
        /// month branches each return early, so those edits never reach the full-date check. The
        /// day column and every other column fall through to the full-date check, and only after it
        /// passes is the receipt number checked.
        /// </summary>
        private void gridPagos_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            string sValorCelda;
            int iValorCelda = 0;
            DateTime dt;
            // The upper limit is the date from the remote service. The defaults written for empty
            // or bad input come from the local DateTime.Today.
            DateTime dtFechaActual = Globales.ServicioRemoto.FechaActual();

            int iRowIndex = e.RowIndex;

            if (iRowIndex < 0)
            {
                return;
            }

            //cancela si no hay información en las celdas
            if (gridPagos.CurrentCell.Value == null)
            {
                return;
            }

            // Any edit that changes a cell's text sets the row back to not validated, so
            // RowValidating will ask the service again for that row.
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value != null && gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
            {
                gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
            }

            //CANCELA LA VALIDACION SI EL DATO YA FUE VALIDADO
            if (gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value.ToString() == "1")
            {
                return;
            }

            //inicio validacion de año de la fecha de recibo  
            if (e.ColumnIndex == gridPagos.Columns["AnioReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value != null && gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                {
                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                // Inner spaces are dropped before parsing, so "20 21" parses as 2021.
                sValorCelda = e.FormattedValue.ToString().Replace(" ", "");

                // si es null coloca el año actual
                if (sValorCelda.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    // RefreshEdit drops the text in the editor before the default is written, so
                    // the current year is what the cell ends up showing.
                    gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                }
                else
                {
                    //verificar si todas las letras son numericas
                    if (int.TryParse(sValorCelda, out iValorCelda))
                    {
                        //se verifica si el valor es cero
                        if (iValorCelda > 0)
                        {
                            // For example, 1999 is rejected, the service's current year is
                            // accepted, and the year after it is rejected. Setting e.Cancel keeps
                            // the caret in the cell.
                            if (iValorCelda < 2000)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Año no puede ser Anterior al Año 2000.", "Atención:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser Anterior al Año 2000.";
                                return;
                            }
                            else if (iValorCelda > dtFechaActual.Date.Year)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Año no puede ser posterior al año actual " + dtFechaActual.Date.Year.ToString() + ".", "Atención:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Año no puede ser posterior al año actual " + dtFechaActual.Date.Year.ToString() + ".";
                                return;
                            }
                            else
                            {
                                // Writes the typed text trimmed. Any year that passed the range
                                // test already has four digits, so the padding does not change it.
                                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = e.FormattedValue.ToString().Trim().PadLeft(4, '0');
                                gridPagos.CurrentRow.ErrorText = "";
                            }
                        }
                        else
                        {
                            //se coloca el año actual
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                        }
                    }
                    else
                    {
                        //graba año actual
                        MessageBox.Show("El Año " + sValorCelda + " es incorrecto, será reemplazado por el año actual " + DateTime.Today.ToString("yyyy"), "Atención:",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                    }
                }

                // Clears the errors and returns, so a year edit never reaches the full-date or
                // receipt checks below.
                gridPagos.CurrentCell.ErrorText = "";
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
                return;
            }
            //fin validacion del año de la fecha de recibo

            //inicio validacion de mes de la fecha de recibo
            if (e.ColumnIndex == gridPagos.Columns["MesReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value != null && gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                {
                    gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                // Spaces are removed, so " 1 1" parses as 11.
                sValorCelda = e.FormattedValue.ToString().Replace(" ", "");

                //si es null coloca el mes actual
                if (sValorCelda.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("MM");
                }
                else
                {
                    //verificar si todas las letras son numericas
                    if (int.TryParse(sValorCelda, out iValorCelda))
                    {
                        //se verifica si el valor es cero
                        if (iValorCelda > 0)
                        {
                            if (iValorCelda > 12 || iValorCelda < 1)
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Mes es incorrecto.", "Atención:",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes es incorrecto.";
                                return;
                            }
                            else if (iValorCelda > dtFechaActual.Date.Month)
                            {
                                // Convert.ToString turns a null year cell into "", which never
                                // matches. For example, with the current month 5, typing 7 is
                                // rejected only if the year cell holds the current year; under a
                                // past year it is accepted.
                                if (Convert.ToString(gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"].Value) == dtFechaActual.Year.ToString())
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("El Mes no puede ser posterior al mes actual " + dtFechaActual.Date.Month.ToString() + ".", "Atención:",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Mes no puede ser posterior al mes actual " + dtFechaActual.Date.Month.ToString() + ".";
                                    return;
                                }
                            }

                            gridPagos.CurrentRow.ErrorText = "";
                            // Stored as two digits, so "3" becomes "03".
                            gridPagos.CurrentCell.Value = iValorCelda.ToString().Trim().PadLeft(2, '0');
                        }
                        else
                        {
                            //se coloca el mes actual
                            gridPagos.CurrentRow.ErrorText = "";
                            // Zero or a negative number silently becomes the current month.
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentCell.Value = DateTime.Today.ToString("MM");
                        }
                    }
                    else
                    {
                        //graba mes actual
                        MessageBox.Show("El Mes " + sValorCelda + " es incorrecto, será reemplazado por el mes actual " + DateTime.Today.ToString("MM"), "Atención:",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentCell.Value = DateTime.Today.ToString("MM");
                    }
                }

                // Returns here too, so a month edit is not checked against the day. An invalid mix
                // such as month "02" with day "30" is caught by the next row check or day edit.
                gridPagos.CurrentCell.ErrorText = "";

                return;
            }
            //fin validacion del mes de la fecha de recibo

            //inicio validacion de día de la fecha de recibo
            if (e.ColumnIndex == gridPagos.Columns["DiaReciboDataGridViewTextBoxColumn"].Index)
            {
                if (gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value != null && gridPagos.Rows[e.RowIndex].Cells["DiaReciboDataGridViewTextBoxColumn"].Value.ToString() != e.FormattedValue.ToString())
                {
                    gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                sValorCelda = e.FormattedValue.ToString().Replace(" ", "");
                //si es null coloca el dia actual
                if (sValorCelda.Trim() == "")
                {
                    gridPagos.CurrentRow.ErrorText = "";
                    gridPagos.RefreshEdit();
                    gridPagos.CurrentCell.Value = DateTime.Today.ToString("dd");
                }
                else
                {
                    //verificar si todas las letras son numericas
                    if (int.TryParse(sValorCelda, out iValorCelda))
                    {
                        //se verifica si el valor es cero
                        if (iValorCelda > 0)
                        {
                            // A missing year or month is filled with today's value first, so the
                            // date string below can always be built.
                            if (gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value == null)
                            {
                                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("yyyy");
                            }
                            if (gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value == null)
                            {
                                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("MM");
                            }

                            // Builds the date as yyyyMMdd from the stored year and month and the
                            // typed day. For example, month "02" with day 30 gives a string ending
                            // in "0230", which fails exact parsing because February has no 30th.
                            if (DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value.ToString() +
                                                    gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value.ToString() +
                                                    iValorCelda.ToString().PadLeft(2, '0'), "yyyyMMdd", null,
                                                    DateTimeStyles.AssumeLocal, out dt))
                            {
                                // dt is midnight of the chosen day, so the current day itself
                                // passes and only later days are rejected.
                                if (dt > dtFechaActual)
                                {
                                    e.Cancel = true;
                                    MessageBox.Show("La Fecha no puede ser posterior a la actual. ", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                    gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "La Fecha no puede ser posterior a la actual";
                                    return;
                                }

                                gridPagos.CurrentRow.ErrorText = "";
                                // Stores the day zero-padded from the parsed date, so "7" becomes
                                // "07".
                                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = dt.ToString("dd");
                            }
                            else
                            {
                                e.Cancel = true;
                                MessageBox.Show("El Día es incorrecto.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "El Día es incorrecto.";
                                return;
                            }
                        }
                        else
                        {
                            // Zero or a negative day is not cancelled: the operator is told, and
                            // the current day is written.
                            MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            //se coloca el día actual
                            gridPagos.CurrentRow.ErrorText = "";
                            gridPagos.RefreshEdit();
                            gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("dd");
                        }
                    }
                    else
                    {
                        //coloca el dia  actual
                        MessageBox.Show("El Día es incorrecto, será reemplado por el día actual.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = DateTime.Today.ToString("dd");
                    }
                }

                // With no return here, a day edit goes on to the full-date check below.
                gridPagos.CurrentRow.Cells[e.ColumnIndex].ErrorText = "";
            }

            //verificar si la fecha es correcta
            if (!DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0') +
                                    gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0') +
                                    gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd", null,
                                    DateTimeStyles.None, out dt))
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                // BeginInvoke puts off moving the current cell until this handler returns.
                // Changing it inside its own validation would be a reentrant call, which the grid
                // rejects.
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }

            // Catches short years that the padding turned into years before 2000, since this path
            // skips the year branch's range check.
            if (dt.Date.Year < 2000)
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }

            if (dt.Date > dtFechaActual.Date)
            {
                e.Cancel = true;
                MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + dt.Date.ToShortDateString() + ".", "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                gridPagos.Focus();
                return;
            }

            // Writes back the normalized parts, so a month typed as "3" is stored as "03".
            gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = dt.ToString("yyyy");
            gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = dt.ToString("MM");
            gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = dt.ToString("dd");

            //FIN verificar si la fecha es correcta

            //inicio de los Nro. de Recibos
            if (e.ColumnIndex == gridPagos.Columns.IndexOf(gridPagos.Columns["nroReciboDataGridViewTextBoxColumn"]))
            {
                if (gridPagos.CurrentCell.Value != null && gridPagos.CurrentCell.Value.ToString() != e.FormattedValue.ToString())
                {
                    gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value = 0;
                }

                sValorCelda = e.FormattedValue.ToString().Replace(" ", "");
                if (int.TryParse(sValorCelda, out iValorCelda))
                {
                    // Zero clears the receipt number instead of rejecting it. RowValidating then
                    // leaves a row with no number unverified, because it only calls the service
                    // for a non-empty number.
                    if (iValorCelda == 0)
                    {
                        gridPagos.RefreshEdit();
                        gridPagos.CurrentCell.ErrorText = "";
                        gridPagos.CurrentCell.Value = "";
                    }
                    else
                    {
                        // Pads to six digits, so "123" becomes "000123".
                        gridPagos.CurrentCell.Value = iValorCelda.ToString().Trim().PadLeft(6, '0');
                        gridPagos.CurrentRow.ErrorText = "";
                    }
                }
                else
                {
                    // "NNNNNN" and empty text are accepted: the number is stored as empty and the
                    // verification cell is cleared. Any other non-numeric text cancels the edit.
                    if (sValorCelda != "NNNNNN" && sValorCelda != "")
                    {
                        MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.RefreshEdit();
                        // The rejected text is written back after RefreshEdit, so the operator
                        // sees what must be corrected.
                        gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = sValorCelda;
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        gridPagos.CurrentCell.Value = "";
                        gridPagos.CurrentRow.ErrorText = "";
                        gridPagos.CurrentRow.Cells["CodVerificacion"].Value = "";
                    }
                }

                gridPagos.CurrentCell.ErrorText = "";
            }

            return;
        }

        /// <summary>
        /// Runs as a row is left, and only does work while the row's Validado flag is 0. It checks
        /// the date again and then the receipt number, then sends yyyyMMdd plus the six-digit
        /// number to the service. The returned code is shown for the operator to confirm. A
        /// confirmed row is set to 1 and gets the code. A refusal, a service failure or any failed
        /// check cancels, so the row cannot be left.
        /// </summary>
        private void gridPagos_RowValidating(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            string sValorCelda, sNroRecibo;
            int iValorCelda;
            DateTime dt;
            DateTime dtFechaActual = Globales.ServicioRemoto.FechaActual();

            int iRowIndex = e.RowIndex;
            if (iRowIndex < 0)
            {
                return;
            }

            //cancela si el currenrow es null
            if (gridPagos.CurrentRow == null)
            {
                return;
            }

            //inicio verificar si la fecha es correcta
            if ((int)gridPagos.CurrentRow.Cells["ValidadoDataGridViewTextBoxColumn"].Value == 0)
            {
                // The same date checks as in CellValidating, repeated because the row can be left
                // without the day cell ever being edited.
                if (!DateTime.TryParseExact(gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(4, '0') +
                                        gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0') +
                                        gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().PadLeft(2, '0'), "yyyyMMdd", null,
                                        DateTimeStyles.None, out dt))
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no es correcta.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();

                    return;
                }

                if (dt.Date.Year < 2000)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser Anterior al Año 2000.", "Atención:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["AnioReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                if (dt.Date > dtFechaActual.Date)
                {
                    e.Cancel = true;
                    MessageBox.Show("La fecha no puede ser posterior a la Fecha actual " + dt.Date.ToShortDateString() + ".", "Atención:",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    gridPagos.CurrentRow.ErrorText = "Fecha de Recibo es inválida";
                    gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["MesReciboDataGridViewTextBoxColumn"]));
                    gridPagos.Focus();
                    return;
                }

                gridPagos.CurrentRow.Cells["AnioReciboDataGridViewTextBoxColumn"].Value = dt.ToString("yyyy");
                gridPagos.CurrentRow.Cells["MesReciboDataGridViewTextBoxColumn"].Value = dt.ToString("MM");
                gridPagos.CurrentRow.Cells["DiaReciboDataGridViewTextBoxColumn"].Value = dt.ToString("dd");
                //FIN verificar si la fecha es correcta

                iValorCelda = 0;
                sValorCelda = gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].EditedFormattedValue.ToString().Replace(" ", "");
                if (int.TryParse(sValorCelda, out iValorCelda))
                {
                    // Unlike CellValidating, which clears a zero, this check rejects zero when the
                    // row is left.
                    if (iValorCelda == 0)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Nro de Recibo Incorrecto, no puede ser Cero.", "Atención:",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }
                    else
                    {
                        // Stored as six digits, for example "42" as "000042".
                        gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].Value = iValorCelda.ToString().Trim().PadLeft(6, '0');
                    }
                }
                else
                {
                    // A non-numeric entry passes only as "NNNNNN" or empty. Neither is sent to the
                    // service.
                    if (sValorCelda != "NNNNNN" && sValorCelda != "")
                    {
                        e.Cancel = true;
                        MessageBox.Show("Nro de Recibo Incorrecto", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        gridPagos.CurrentRow.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.CurrentCell.ErrorText = "Nro de Recibo Incorrecto";
                        gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                        gridPagos.Focus();
                        return;
                    }
                }

                gridPagos.CurrentCell.ErrorText = "";

                if (dt != DateTime.MinValue || dt != DateTime.MaxValue)
                {
                    // The placeholder "NNNNNN" is compared as text, so it is never sent to the
                    // service. The FormattedValue
                    // tests already exclude empty values.
                    if (gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString() != null && gridPagos.CurrentRow.Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().Trim() != "" && sValorCelda != "NNNNNN")
                    {
                        // Reads the displayed number again and pads it to six digits, matching the
                        // form stored above.
                        sNroRecibo = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"].FormattedValue.ToString().PadLeft(6, '0');

                        string sRecTipoPagoDlg = gridPagos.CurrentRow.Cells["idTipoPagoDataGridViewTextBoxColumn"].Value.ToString();
                        DateTime dtFechaReciboTemp = dt;

                        // The value sent is eight date digits followed by six receipt digits, 14
                        // characters in all, such as the yyyyMMdd date then 000123.
                        string sCodVerificacion = dtFechaReciboTemp.ToString("yyyyMMdd") + sNroRecibo;
                        try
                        {
                            // The service's answer replaces the request string and is what the
                            // operator is asked to confirm.
                            sCodVerificacion = Globales.ServicioRemoto.PagosValidaReciboBN(sCodVerificacion);
                        }
                        catch (Exception ex)
                        {
                            // The failure is handed to SimException.LanzarError, and the row stays
                            // current with Validado still 0.
                            SimException.LanzarError(ex);
                            e.Cancel = true;
                            return;
                        }
                        // A modal Yes/No dialog owned by this control shows the returned code.
                        FrmNumeroExpediente oInformacion = new FrmNumeroExpediente(sCodVerificacion, "Nro. de comprobación correcto?", System.Windows.Forms.MessageBoxButtons.YesNo);
                        oInformacion.ShowDialog(this);
                        if (oInformacion.DialogResult == DialogResult.Yes)
                        {
                            // Marks the row as validated and stores the code. A later edit that
                            // changes one of its cells sets the flag back to 0 in CellValidating.
                            gridPagos.Rows[e.RowIndex].Cells["ValidadoDataGridViewTextBoxColumn"].Value = 1;
                            gridPagos.CurrentRow.Cells["codVerificacionDataGridViewTextBoxColumn"].Value = sCodVerificacion;
                        }
                        else
                        {
                            // A No keeps the operator in the row with focus sent back to the
                            // receipt number. Validado stays 0, so the service is called again on
                            // the next try.
                            gridPagos.CurrentRow.ErrorText = "Nro de Recibo inválido";
                            e.Cancel = true;
                            gridPagos.BeginInvoke(new MethodInvoker(() => gridPagos.CurrentCell = gridPagos.Rows[e.RowIndex].Cells["nroReciboDataGridViewTextBoxColumn"]));
                            gridPagos.Focus();
                        }
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Leaving the last row moves focus to the save button. An empty grid has no current row,
        /// so focus is left where it goes.
        /// </summary>
        private void gridPagos_ProcesarAlSalirControl(object sender, EventArgs e)
        {
            // For example, with three rows only a current row at index 2 moves focus to the save
            // button. Any other row leaves focus where the grid sends it.
            if (gridPagos.CurrentRow != null && gridPagos.CurrentRow.Index == (gridPagos.RowCount == 0 ? 0 : gridPagos.RowCount - 1))
            {
                cmdGrabarPagos.Focus();
            }
        }

        private void gridPagos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
