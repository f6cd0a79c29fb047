/*
 * Read-only grid of the payments recorded for one procedure number. The rows are fetched from the
 * remote service on Load and bound directly, and any failure is passed to
 * SimException.LanzarError.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun.ReportesForm
{
    /// <summary>The payments made for a procedure, listed by its number.</summary>
    public class FrmTramitePagos : Form
    {
        private string m_numeroTramite;
        private DataGridView ctlPagos;

        public FrmTramitePagos(string numeroTramite, string descTramite)
        {
            m_numeroTramite = numeroTramite;
            Text = "Pagos del trámite " + numeroTramite + " - " + descTramite;
            StartPosition = FormStartPosition.CenterParent;
            ctlPagos = new DataGridView();
            ctlPagos.Dock = DockStyle.Fill;
            ctlPagos.ReadOnly = true;
            // With no blank new-row, every grid row is a real payment.
            ctlPagos.AllowUserToAddRows = false;
            Controls.Add(ctlPagos);
            ClientSize = new Size(760, 300);
            Load += new EventHandler(FrmTramitePagos_Load);
        }

        private void FrmTramitePagos_Load(object sender, EventArgs e)
        {
            try
            {
                // The result is bound as returned, so the columns are the public properties of the
                // objects the service returns.
                ctlPagos.DataSource = Globales.ServicioRemoto.PagosBuscarPorTramite(m_numeroTramite);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }
    }
}
