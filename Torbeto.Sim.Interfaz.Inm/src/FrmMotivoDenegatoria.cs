using System;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Shows the denial reason of the trámite chosen in the mass culmination list.</summary>
    public partial class FrmMotivoDenegatoria : Form
    {
        private readonly string m_motivo;

        public FrmMotivoDenegatoria(string motivo)
        {
            InitializeComponent();
            m_motivo = motivo;
        }

        private void FrmMotivoDenegatoria_Load(object sender, EventArgs e)
        {
            ctlMotivo.Text = m_motivo;
            ctlMotivo.ReadOnly = true;
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
