using System;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Asks why the photograph cannot be taken at the card's delivery; the reason is left in SMotivo.</summary>
    public partial class FrmMotivoNoImagen : Form
    {
        /// <summary>The reason given; empty when the screen is closed without accepting.</summary>
        public string SMotivo = "";

        public FrmMotivoNoImagen()
        {
            InitializeComponent();
        }

        private void FrmMotivoNoImagen_Load(object sender, EventArgs e)
        {
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (ctlMotivo.Text.Trim().Length == 0)
            {
                MessageBox.Show("Debe elegir uno de los motivos.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SMotivo = ctlMotivo.Text.Trim().ToUpper();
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
