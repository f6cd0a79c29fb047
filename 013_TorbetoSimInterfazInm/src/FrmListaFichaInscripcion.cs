using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Lists the RCE registration forms of a trámite; "Ver" opens the chosen form's file.</summary>
    public partial class FrmListaFichaInscripcion : Form
    {
        private readonly List<InscripcionRceDocumento> m_lista;

        public FrmListaFichaInscripcion(List<InscripcionRceDocumento> lista)
        {
            InitializeComponent();
            m_lista = lista;
        }

        private void FrmListaFichaInscripcion_Load(object sender, EventArgs e)
        {
            ctlFichaDataGridView.DataSource = m_lista;
        }

        private void cmdVer_Click(object sender, EventArgs e)
        {
            if (ctlFichaDataGridView.CurrentRow == null)
                return;
            InscripcionRceDocumento ficha = (InscripcionRceDocumento)ctlFichaDataGridView.CurrentRow.DataBoundItem;
            if (ficha.vArchivo == null || ficha.vArchivo.Length == 0)
            {
                MessageBox.Show("La ficha no tiene archivo.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string archivo = Path.Combine(Path.GetTempPath(), "Ficha_" + ficha.sNumeroTramite + "_" + ficha.nIdInscripcionDocumento + ".pdf");
            File.WriteAllBytes(archivo, ficha.vArchivo);
            Process.Start(archivo);
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
