using System;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Asks for the reference text stored with an assignment (FrmListaSecretaria, asignación).
    /// </summary>
    public partial class FrmSolicitaReferencia : Form
    {
        /// <summary>
        /// The text entered; read by the caller when the dialog closes with OK.
        /// </summary>
        public string Resultado;

        public FrmSolicitaReferencia()
        {
            InitializeComponent();
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (ctlReferencia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese la referencia.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ctlReferencia.Focus();
                return;
            }
            Resultado = ctlReferencia.Text.Trim().ToUpper();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
