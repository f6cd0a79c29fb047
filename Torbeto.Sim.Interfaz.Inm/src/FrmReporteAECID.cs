/*
 * Fetches a report table from a remote service using filter values set beforehand, shows it in a
 * read-only grid, and exports the grid to an .xls workbook. AsignaVariables stores the filters,
 * and the Load handler then calls CargaReporte, which passes them to the service, binds the
 * returned DataTable to DgFicha and updates the count label. The export button writes the header
 * texts to sheet row 0 and each grid row below it, keeping grid column indexes as sheet column
 * indexes, then saves the workbook to the file picked in a save dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReporteAECID : Form
    {
        public FrmReporteAECID()
        {
            InitializeComponent();
        }

        private string sIdDependencia { get; set; }
        public int nIdUsuario { get; set; }
        public string sEstado { get; set; }

        public DateTime dFechaInicio { get; set; }
        public DateTime dFechaFin { get; set; }
        public int nTipoSolicitud { get; set; }

        /// <summary>
        /// Call before the form loads; otherwise CargaReporte sends the defaults (null dependency,
        /// zero ids, DateTime.MinValue dates).
        /// </summary>
        public void AsignaVariables(string _sIdDependencia, int _nIdUsuario, string _sEstado, DateTime _dFechaInicio, DateTime _dFechaFin, int _nTipoSolicitud)
        {
            sIdDependencia = _sIdDependencia;
            nIdUsuario = _nIdUsuario;
            sEstado = _sEstado;
            dFechaInicio = _dFechaInicio;
            dFechaFin = _dFechaFin;
            nTipoSolicitud = _nTipoSolicitud;
        }
        private void CargaReporte()
        {
            DataTable dtReport = new DataTable();
            try
            {
                // If the call throws, the grid and label keep their previous contents and the
                // exception goes to SimException.LanzarError.
                dtReport = Torbeto.Sim.Interfaz.Comun.Globales.ServicioRemoto.ReporteBeneficiarioAECID(dFechaInicio, dFechaFin, sIdDependencia, nIdUsuario, sEstado, nTipoSolicitud);
                DgFicha.DataSource = dtReport;
                // For example, 3 returned rows give "Se encontraron 3 registros".
                LblTotal.Text = "Se encontraron " + dtReport.Rows.Count + " registros";
            }
            catch (Exception ex)
            {
                Comun.SimException.LanzarError(ex);
            }
        }

        private void CmdFormato_Click(object sender, EventArgs e)
        {
            if (DgFicha.Rows.Count > 0)
            {
                MessageBox.Show("Se exportarán sus datos a Excel, por favor espere...", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                var work = new HSSFWorkbook();
                var wh = (HSSFSheet)work.CreateSheet("Lista Beneficiarios");
                var row = (HSSFRow)wh.CreateRow(0);

                int i;
                for (i = 0; i < DgFicha.Columns.Count; i++)
                {
                    // A hidden column gets no header cell and is hidden in the sheet, but index i
                    // is kept so sheet columns stay aligned with grid columns.
                    if (DgFicha.Columns[i].Visible)
                    {
                        row.CreateCell(i).SetCellValue(DgFicha.Columns[i].HeaderText);
                    }else
                    {
                        wh.SetColumnHidden(i,true);
                    }
                }
                var save = new SaveFileDialog();
                save.Filter = "Excel (*.xls)|*.xls";
                save.DefaultExt = "xls";
                int j = 0;
                for (j = 0; j < DgFicha.Rows.Count; j++)
                {
                    // Offset by one because row 0 holds the headers, so grid row 0 lands in sheet
                    // row 1.
                    row = (HSSFRow)wh.CreateRow(j + 1);
                    for (int k = 0; k < DgFicha.Columns.Count; k++)
                    {
                        if (DgFicha.Columns[k].Visible)
                        {
                            // Null cells become empty strings; every value is written as text from
                            // ToString, so dates do not use the grid's "d" format.
                            row.CreateCell(k).SetCellValue(DgFicha.Rows[j].Cells[k].Value == null ? "" : DgFicha.Rows[j].Cells[k].Value.ToString());
                        }
                    }
                }

                int l = 0;
                for (l = 0; l < DgFicha.Columns.Count; l++)
                {
                    // Runs after all rows are written so the widths fit the data.
                    wh.AutoSizeColumn(l);
                    wh.HorizontallyCenter = true;
                }
                DialogResult result = save.ShowDialog();
                if (result == DialogResult.OK) // Test result.
                {
                    // FileMode.Create overwrites an existing file of the same name.
                    var stream = new FileStream(save.FileName, FileMode.Create);
                    work.Write(stream);
                    stream.Close();
                    MessageBox.Show("Se Exportó Correctamente", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No hay data que Exportar", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void FrmReporteAECID_Load(object sender, EventArgs e)
        {
            // Data loads as the form opens, so AsignaVariables must already have run.
            CargaReporte();
        }
    }
}
