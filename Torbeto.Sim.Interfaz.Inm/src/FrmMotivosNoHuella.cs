using System;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Asks why the fingerprints cannot be taken at the card's delivery; the reason is left in DescripcionMotivo.</summary>
    public partial class FrmMotivosNoHuella : Form
    {
        /// <summary>The reason given; empty when the screen is closed without accepting.</summary>
        public string DescripcionMotivo = "";

        public FrmMotivosNoHuella()
        {
            InitializeComponent();
        }

        private void FrmMotivosNoHuella_Load(object sender, EventArgs e)
        {
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (ctlMotivo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Debe elegir uno de los motivos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DescripcionMotivo = ctlMotivo.Text.Trim().ToUpper();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
