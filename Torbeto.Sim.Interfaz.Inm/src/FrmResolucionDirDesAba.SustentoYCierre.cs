/*
 * Handles two events of the resolution form: the supporting-document button and the form's
 * closing. The button reads two per-dependency parameters and a type-2 record for the current
 * case, and opens the supporting-document dialog only when all three checks pass. Closing sets the
 * dialog result from the document number, filling it from the letter-number box if it is empty.
 */
using System;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmResolucionDirDesAba : Form
    {
        private void cmdSustento_Click_1(object sender, EventArgs e)
        {
            // Parameter keys are built from the trimmed dependency id of m_tramiteInm, so each
            // dependency has its own setting.
            String Deptvo = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());
            DateTime fechaRdd = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));
            DocOficialRGImprAban lDocOficialRGImprAban = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
            // All three must hold: the flag is "1", the case timestamp is on or after the date
            // part of the configured date, and a record exists for this case with type 2.
            if (Deptvo == "1" && m_tramiteInm.FechaHora >= fechaRdd.Date && lDocOficialRGImprAban != null)//Habilitar sustento
            {
              
                FrmSustentoResol lFrmSustentoResol = new FrmSustentoResol(ctlNroTramite.Text.Trim());
                lFrmSustentoResol.ShowDialog();
            }
            else
            {
                MessageBox.Show("Debe registrar el sustento de la Resolución.",
                    "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void habilitarSustento()
        {
            String Deptvo = Globales.ServicioRemoto.ParametroLeerUnParam("DEP_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim());
            DateTime fechaRdd = Convert.ToDateTime(Globales.ServicioRemoto.ParametroLeerUnParam("FECH_ENVIA_DOC_BUZON_" + m_tramiteInm.IdDependencia.Trim()));
            DocOficialRGImprAban lDocOficialRGImprAban = Globales.ServicioRemoto.DocOficialRGImprAbanLeer(m_tramiteInm.NumeroTramite, 2);
        }


        private void FrmResolucionDirDesAba_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_documentoOld != null)
            {
                // Only an empty current number is filled in. If m_documento already has a number
                // but m_documentoOld does not, the result below is Cancel.
                if (m_documento.NumeroDoc == null || m_documento.NumeroDoc.Trim() == "")
                {
                    m_documento.NumeroDoc = ctlNroOficio.Text;
                    m_documentoOld.NumeroDoc = ctlNroOficio.Text;
                }

                // Example: an empty number with "123" in the letter-number box sets both numbers
                // to "123", giving OK. If the box is also blank, the result is Cancel.
                if (m_documentoOld.NumeroDoc != null && m_documentoOld.NumeroDoc.Trim() != "")
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                Dispose();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                Dispose();
            }
        }
        
    }
}
