/*
 * Shows the work contracts registered with the Ministry of Labour in a grid, from two sources. At
 * load it lists the contracts of the person id it was given. Buscar lists the contracts found by
 * the typed document number. Each query replaces the grid's data source. The parameterless
 * constructor passes Guid.Empty, which skips the load query, so the grid stays empty until a
 * search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// The work contracts registered with the Ministry of Labour: those of the person given, or
    /// those found by document number.
    /// </summary>
    public partial class FrmContratosMTPE : Form
    {
        private readonly Guid m_idPersona;

        /// <summary>
        /// Guid.Empty means "no person": nothing is loaded until Buscar.
        /// </summary>
        public FrmContratosMTPE() : this(Guid.Empty) { }

        public FrmContratosMTPE(Guid idPersona)
        {
            InitializeComponent();
            m_idPersona = idPersona;
        }

        private void FrmContratosMTPE_Load(object sender, EventArgs e)
        {
            if (m_idPersona == Guid.Empty)
                return;
            try
            {
                ctlContratosDataGridView.DataSource = Globales.ServicioRemoto.ContratoTrabajoListarPorPersona(m_idPersona);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is rejected before any service call. The service
            // receives the trimmed text.
            if (ctlNumeroDoc.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el número de documento.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                List<ContratoTrabajoMetaData> lista = Globales.ServicioRemoto.ContratoTrabajoListarPorDocumento(ctlNumeroDoc.Text.Trim());
                // An empty result is still bound, so earlier results are cleared before the
                // message appears.
                ctlContratosDataGridView.DataSource = lista;
                if (lista.Count == 0)
                    MessageBox.Show("No se encontraron contratos.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
