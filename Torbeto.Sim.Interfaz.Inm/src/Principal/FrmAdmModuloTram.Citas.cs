using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The list opened to pick a PTP appointment (new FrmAdmModuloTram(true)): a double-click on a
    /// row closes it with OK, and ResultadoCitasPTP gives the appointment of that row.
    /// </summary>
    public partial class FrmAdmModuloTram
    {
        public FrmAdmModuloTram(bool seleccionarCitaPTP) : this()
        {
            if (seleccionarCitaPTP)
                dgvDatos.CellDoubleClick += dgvDatos_CellDoubleClick;
        }

        /// <summary>The appointment of the current row, or null when none is selected.</summary>
        public CitasPTPxDiaInm ResultadoCitasPTP
        {
            get { return dgvDatos.CurrentRow == null ? null : dgvDatos.CurrentRow.DataBoundItem as CitasPTPxDiaInm; }
        }

        private void dgvDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && ResultadoCitasPTP != null)
                this.DialogResult = DialogResult.OK;
        }
    }
}
