/*
 * Searches organizations by name or RUC, optionally restricted to one entity type. Buscar sends
 * the trimmed, uppercased text and the type to the remote service and binds the results. Aceptar
 * stores the current row in Resultado and closes with OK; Cerrar closes with Cancel. The load
 * handler does nothing, so the grid is empty until the first search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Negocio.Comun;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Searches entities by name or RUC, optionally of one entity type; the row accepted is
    /// handed back in Resultado with DialogResult.OK.
    /// </summary>
    public partial class FrmEntidadBuscar : Form
    {
        /// <summary>
        /// The parameterless constructor sets this to an empty string. The value is passed to
        /// OrganizacionBuscar unchanged.
        /// </summary>
        private readonly string m_tipoEntidad;

        /// <summary>The entity chosen; null until a row is accepted.</summary>
        public Organizacion Resultado;

        /// <summary>
        /// Searches without a specific entity type given by the caller.
        /// </summary>
        public FrmEntidadBuscar() : this("") { }

        public FrmEntidadBuscar(string tipoEntidad)
        {
            InitializeComponent();
            m_tipoEntidad = tipoEntidad;
        }

        private void FrmEntidadBuscar_Load(object sender, EventArgs e)
        {
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            // Blank input is rejected before any service call.
            if (ctlNombre.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese el nombre o RUC de la entidad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Input " abc sac " is sent as "ABC SAC".
                List<Organizacion> lista = Globales.ServicioRemoto.OrganizacionBuscar(ctlNombre.Text.Trim().ToUpper(), m_tipoEntidad);
                // An empty result is still bound, so the previous results disappear.
                ctlEntidadDataGridView.DataSource = lista;
                if (lista.Count == 0)
                    MessageBox.Show("No se encontraron Registros coincidentes \r\n con los criterios de búsqueda.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // CurrentRow is null before any search or after one that found nothing.
            if (ctlEntidadDataGridView.CurrentRow == null)
            {
                MessageBox.Show("Seleccione una entidad.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This is the only place Resultado is set. Callers should read it only after
            // DialogResult.OK.
            Resultado = (Organizacion)ctlEntidadDataGridView.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            // An explicit Cancel lets callers that test ShowDialog tell this apart from an
            // acceptance.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
