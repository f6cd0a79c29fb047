/*
 * Exports the two landing card grids to .xls workbooks with NPOI, checks that a record is selected
 * before certain tabs are shown, and handles closing and disposal of the form. Each export handler
 * builds the whole HSSF workbook in memory from its grid. The header goes in row 0 and grid row i
 * goes in sheet row i+1. Only after that is the user asked for a file name, so cancelling the
 * dialog discards the finished workbook. The tab handler reads TripulantePacificoRQ and
 * tramiteInmActual and sends the user back to tpListaLanding when the value it needs is null.
 */
namespace Torbeto.Sim.Interfaz.Comun {
    using System;
    using System.IO;
    using System.Windows.Forms;
    using Torbeto.Sim.Entidad;
    using Torbeto.Sim.Entidad.Comun;
    using Torbeto.Sim.Interfaz.Inm.UserControls;
    using Interfaz;
    using NPOI.HSSF.UserModel;

    public partial class FrmLandingCardBuscar : Form {

        /// <summary>
        /// Sheet cell indexes follow grid column indexes, so a skipped column leaves an empty gap
        /// instead of shifting later columns left. For example, with columns 0 to 3 where column 2
        /// is Column7, values land in sheet columns 0, 1 and 3.
        /// </summary>
        private void btnDescargarTramite_Click(object sender, EventArgs e) {
            // An empty grid only produces a warning, with no save dialog and no file.
            if (this.dgvTramiteLanding.Rows.Count != 0) {
                MessageBox.Show("Se exportarán sus datos a Excel, por favor espere...", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                HSSFWorkbook workbook = new HSSFWorkbook();
                HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet("Solicitudes de Landing Card");
                HSSFRow headerRow = (HSSFRow)sheet.CreateRow(0);

                // A visible column named Column12 or Column7 gets no header cell. An invisible
                // column is marked hidden in the sheet and still keeps its index.
                for (int j = 0; j < dgvTramiteLanding.Columns.Count; j++) {
                    if (dgvTramiteLanding.Columns[j].Visible) {
                        if (!dgvTramiteLanding.Columns[j].Name.Equals("Column12") &&
                            !dgvTramiteLanding.Columns[j].Name.Equals("Column7")) {
                            headerRow.CreateCell(j).SetCellValue(dgvTramiteLanding.Columns[j].HeaderText);
                        }
                    } else {
                        sheet.SetColumnHidden(j, true);
                    }
                }

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Excel (*.xls)|*.xls"; // guardar como formato xls
                // Data rows use the same column filter as the header, so hidden columns and the
                // two named ones get no cells.
                for (int i = 0; i < dgvTramiteLanding.Rows.Count; i++) {
                    headerRow = (HSSFRow)sheet.CreateRow(i + 1);
                    for (int j = 0; j < dgvTramiteLanding.Columns.Count; j++) {
                        if (dgvTramiteLanding.Columns[j].Visible && !dgvTramiteLanding.Columns[j].Name.Equals("Column12") && !dgvTramiteLanding.Columns[j].Name.Equals("Column7")) {
                            // A null cell value is written as an empty string, and any other value
                            // is written as text through ToString, so numbers and dates lose their
                            // type in the sheet.
                            headerRow.CreateCell(j).SetCellValue(dgvTramiteLanding.Rows[i].Cells[j].Value == null ? "" : dgvTramiteLanding.Rows[i].Cells[j].Value.ToString());
                        }
                    }
                }

                // Autosizing runs over every grid column index, including hidden and skipped ones.
                for (int i = 0; i < dgvTramiteLanding.Columns.Count; i++) {
                    sheet.AutoSizeColumn(i);
                    sheet.HorizontallyCenter = true;
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK) { // validar que se introdujo información
                    // FileMode.Create replaces an existing file with the same name.
                    FileStream file = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                    workbook.Write(file);
                    file.Close();
                    MessageBox.Show("Se Exportó Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show("No hay data que Exportar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Works the same way as the trámite export, but reads dgvTripulanteLanding and leaves out
        /// Column1, Column2 and Column3. It uses the same sheet name.
        /// </summary>
        private void btnDescargarTripu_Click(object sender, EventArgs e) {
            if (this.dgvTripulanteLanding.Rows.Count != 0) {
                MessageBox.Show("Se exportarán sus datos a Excel, por favor espere...", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                HSSFWorkbook workbook = new HSSFWorkbook();
                HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet("Solicitudes de Landing Card");
                HSSFRow headerRow = (HSSFRow)sheet.CreateRow(0);

                for (int j = 0; j < dgvTripulanteLanding.Columns.Count; j++) {
                    if (dgvTripulanteLanding.Columns[j].Visible) {
                        if (!dgvTripulanteLanding.Columns[j].Name.Equals("Column2") &&
                            !dgvTripulanteLanding.Columns[j].Name.Equals("Column1") &&
                            !dgvTripulanteLanding.Columns[j].Name.Equals("Column3")) {
                            headerRow.CreateCell(j).SetCellValue(dgvTripulanteLanding.Columns[j].HeaderText);
                        }
                    } else {
                        sheet.SetColumnHidden(j, true);
                    }
                }

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Excel (*.xls)|*.xls"; // guardar como formato xls
                for (int i = 0; i < dgvTripulanteLanding.Rows.Count; i++) {
                    // Sheet row i+1 holds grid row i, because row 0 is already taken by the
                    // header.
                    headerRow = (HSSFRow)sheet.CreateRow(i + 1);
                    for (int j = 0; j < dgvTripulanteLanding.Columns.Count; j++) {
                        if (dgvTripulanteLanding.Columns[j].Visible && !dgvTripulanteLanding.Columns[j].Name.Equals("Column2") &&
                            !dgvTripulanteLanding.Columns[j].Name.Equals("Column1") &&
                            !dgvTripulanteLanding.Columns[j].Name.Equals("Column3")) {
                            headerRow.CreateCell(j).SetCellValue(dgvTripulanteLanding.Rows[i].Cells[j].Value == null ? "" : dgvTripulanteLanding.Rows[i].Cells[j].Value.ToString());
                        }
                    }
                }

                for (int i = 0; i < dgvTripulanteLanding.Columns.Count; i++) {
                    sheet.AutoSizeColumn(i);
                    sheet.HorizontallyCenter = true;
                }
                if (saveFileDialog1.ShowDialog() == DialogResult.OK) { // validar que se introdujo información
                    FileStream file = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                    workbook.Write(file);
                    file.Close();
                    MessageBox.Show("Se Exportó Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } else {
                MessageBox.Show("No hay data que Exportar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Only tpAutoLanding and tpPagoLanding are checked, and any other tab name passes through
        /// the switch untouched.
        /// </summary>
        private void tbLandingCard_Selecting(object sender, TabControlCancelEventArgs e)
        {
            try {
                switch (this.tbLandingCard.SelectedTab.Name) {
                    case "tpAutoLanding":
                        // Without TripulantePacificoRQ, the selection is forced back to the list
                        // tab before the warning appears.
                        if (TripulantePacificoRQ == null) {
                            tbLandingCard.SelectedTab = this.tpListaLanding;
                            MessageBox.Show("Debes seleccionar un trámite.", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    case "tpPagoLanding":
                        if (tramiteInmActual != null) {
                            // Payments are reloaded every time this tab is reached, using the
                            // current trámite.
                            userPagos1.CargarPagos(this.tramiteInmActual, "R", false, 0);
                        } else {
                            tbLandingCard.SelectedTab = this.tpListaLanding;
                            MessageBox.Show("No hay un tramite seleccionado, no se pude mostrar Etapas del Trámite", "Mensaje",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                }
            } catch (Exception ex) {
                // Any exception from the tab logic, including one from CargarPagos, is passed to
                // SimException.LanzarError and does not leave the event handler.
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
