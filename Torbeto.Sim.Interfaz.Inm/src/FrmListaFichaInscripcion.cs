using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Lists the RCE registration forms of a trámite; "Ver" shows the chosen form's stored report.</summary>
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
            // the stored report file, shown as the screens that list the forms show a single one
            Impresion.Preliminar(new ParametrosDevice(true), Funciones.VisualizarReporte(ficha.vArchivo), this);
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
