/*
 * Shows the earlier review of the current record: the button fetches its validation entries from
 * the remote service and opens them in a modal form, or shows an information message when there
 * are none.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using System.Drawing.Imaging;
using System.Data.Odbc;
namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramite : Form
    {
        #region " Eventos "
        private void btnRevisionAnterior_Click(object sender, EventArgs e)
        {
            // Keyed by m_expediente.nIdverifExp, so m_expediente must be set before this button is
            // clicked.
            List<ValidacionTramite> list = Globales.ServicioRemoto.ListarValidarTramiteAnterior(m_expediente.nIdverifExp);
            string vtxt_Tramite = this.lblNroTramite.Text;

            if (list.Count > 0)
            {
                var obj = new FrmValidacionTramiteAnterior(list, vtxt_Tramite);
                // ShowDialog blocks this handler until the user closes the window.
                obj.ShowDialog();
            }
            else
            {
                MessageBox.Show("La revisión anterior no tiene documentos adjuntos.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
