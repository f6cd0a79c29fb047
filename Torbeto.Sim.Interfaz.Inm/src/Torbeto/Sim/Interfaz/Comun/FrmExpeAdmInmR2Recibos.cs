/*
 * Shows the receipts of a case together with their summed amount, and lets the user remove one at
 * a time. The dialog works directly on the caller's list object, so each removal is visible to the
 * caller as soon as it happens. Mostrar rebinds the grid and recomputes the total after every
 * change.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Inm;

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// The receipts entered for a case: listed with their amounts and total; a receipt can be
    /// removed (Quitar), which takes it out of the caller's list, so the caller recomputes the
    /// balance after the dialog.
    /// </summary>
    public class FrmExpeAdmInmR2Recibos : FrmDialogoEdicion
    {
        /// <summary>
        /// This is the caller's own list, not a copy. Remove changes it directly.
        /// </summary>
        private readonly List<ListRecibos> m_recibos;
        private readonly DataGridView dgvRecibos = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly TextBox txtTotal;

        public FrmExpeAdmInmR2Recibos(List<ListRecibos> recibos)
        {
            m_recibos = recibos;
            this.Text = "Recibos del Trámite";
            Agregar(null, dgvRecibos, 200);
            txtTotal = Agregar("Total:", Texto(false, true));
            btnAceptar.Text = "&Quitar";
            btnCancelar.Text = "&Cerrar";
            Mostrar();
        }

        private void Mostrar()
        {
            // Setting the source to null before assigning a fresh array forces the grid to rebind.
            // The array is a snapshot that is rebuilt on each call.
            dgvRecibos.DataSource = null;
            dgvRecibos.DataSource = m_recibos.ToArray();
            decimal total = 0;
            foreach (ListRecibos recibo in m_recibos)
            {
                decimal monto;
                // Amounts that do not parse as decimals in the current culture are skipped. For
                // example, "12.50" and "abc" give a total of 12.50.
                if (decimal.TryParse(recibo.monto, out monto))
                    total += monto;
            }
            txtTotal.Text = total.ToString("N2");
            // Quitar is disabled once the list is empty.
            btnAceptar.Enabled = m_recibos.Count > 0;
        }

        protected override bool Aceptar()
        {
            // If no row is selected, nothing happens.
            if (dgvRecibos.CurrentRow == null)
                return false;
            ListRecibos recibo = (ListRecibos)dgvRecibos.CurrentRow.DataBoundItem;
            if (MessageBox.Show("¿Quitar el recibo " + recibo.NumRecibo + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_recibos.Remove(recibo);
                Mostrar();
            }
            // Returns false so the dialog stays open for further removals; Cerrar ends it.
            return false;
        }
    }
}
