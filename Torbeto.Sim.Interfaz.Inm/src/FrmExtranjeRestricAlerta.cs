/*
 * Shows a list of foreigner records passed in by the caller in a read-only, full-row grid, with
 * one button to close. The constructor only stores the list; the grid is bound to it when the form
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>Warns that the person matches foreigners with a restriction or alert, listing them.</summary>
    public partial class FrmExtranjeRestricAlerta : Form
    {
        private readonly List<ExtranjeroNoTramites> m_lista;

        public FrmExtranjeRestricAlerta(List<ExtranjeroNoTramites> lista)
        {
            InitializeComponent();
            m_lista = lista;
        }

        private void FrmExtranjeRestricAlerta_Load(object sender, EventArgs e)
        {
            // The designer declares no columns, so the grid creates one for each public property
            // of ExtranjeroNoTramites.
            ctlExtranjeroDataGridView.DataSource = m_lista;
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
