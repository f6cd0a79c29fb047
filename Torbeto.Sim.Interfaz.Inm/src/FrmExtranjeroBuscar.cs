/*
 * Searches foreigners through the remote service using trimmed, upper-cased criteria and shows the
 * matches in a grid. It then either returns the selected row to the caller or toggles that
 * person's block state. The caller must set nOpcionBloqueo before showing the form, because Load
 * reads it only once to decide which action button is visible. m_lista holds the latest result and
 * is the grid's data source, so each row's bound item is a Persona from it. The block toggle edits
 * that same object and then repaints the grid.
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
    /// Searches foreigners by names or document number; the row chosen is handed back in
    /// Resultado with DialogResult.OK. With nOpcionBloqueo = 1 (Bloqueo y Desbloqueo de
    /// Extranjero) the chosen person is blocked or unblocked instead.
    /// </summary>
    public partial class FrmExtranjeroBuscar : Form
    {
        /// <summary>
        /// Row cap passed to the remote search; the refine-your-criteria message also quotes it.
        /// </summary>
        private const int MAXIMO_REGISTROS = 200;

        private EstadosForm m_estado;
        private List<Persona> m_lista = new List<Persona>();

        /// <summary>The person chosen; null until a row is accepted.</summary>
        public Persona Resultado;
        /// <summary>1: the screen blocks/unblocks the chosen person.</summary>
        public int nOpcionBloqueo;
        /// <summary>Procedure type the caller is registering, when it sets one.</summary>
        public int tipotramiteSelecionado;

        public FrmExtranjeroBuscar(EstadosForm estado)
        {
            InitializeComponent();
            m_estado = estado;
        }

        private void FrmExtranjeroBuscar_Load(object sender, EventArgs e)
        {
            // Columns are declared in the designer with DataPropertyName, so auto-generation is
            // switched off to keep other Persona properties out of the grid.
            ctlPersonaDataGridView.AutoGenerateColumns = false;
            // Exactly one of the two action buttons is visible; any value other than 1 means
            // selection mode.
            cmdBloqueo.Visible = nOpcionBloqueo == 1;
            cmdAceptar.Visible = nOpcionBloqueo != 1;
        }

        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            // The maternal surname alone is not enough: paternal surname, names or document number
            // must hold more than whitespace.
            if (ctlApellidoPaterno.Text.Trim().Length == 0 && ctlNombre.Text.Trim().Length == 0 && ctlNumeroDoc.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese los apellidos y nombres o el número de documento.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool excedido;
            // Each criterion is trimmed and upper-cased first; for example "  lopez " is sent as
            // "LOPEZ".
            m_lista = Globales.ServicioRemoto.ExtranjeroBuscarPorNombre(ctlNombre.Text.Trim().ToUpper(), ctlApellidoPaterno.Text.Trim().ToUpper(),
                                                                       ctlApellidoMaterno.Text.Trim().ToUpper(), ctlNumeroDoc.Text.Trim().ToUpper(),
                                                                       MAXIMO_REGISTROS, out excedido);
            ctlPersonaDataGridView.DataSource = m_lista;
            // An empty result means either no match or, when excedido is true, more rows than the
            // cap.
            if (m_lista.Count == 0)
            {
                MessageBox.Show(excedido ? "Debe refinar los criterios de búsqueda, existen mas de " + MAXIMO_REGISTROS
                                         : "No se encontraron Registros coincidentes \r\n con los criterios de búsqueda.",
                                "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private Persona PersonaSeleccionada()
        {
            if (ctlPersonaDataGridView.CurrentRow == null)
            {
                MessageBox.Show("Seleccione una persona.", "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // The cast holds because the grid is bound to m_lista, a list of Persona.
            return (Persona)ctlPersonaDataGridView.CurrentRow.DataBoundItem;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            Resultado = PersonaSeleccionada();
            if (Resultado == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ctlPersonaDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header, so double-clicks there are ignored; in block mode a
            // double-click does nothing.
            if (e.RowIndex >= 0 && nOpcionBloqueo != 1)
                cmdAceptar_Click(sender, e);
        }

        private void cmdBloqueo_Click(object sender, EventArgs e)
        {
            Persona persona = PersonaSeleccionada();
            if (persona == null)
                return;
            // An active person gets blocked and an inactive one unblocked; Activo true means
            // bloquear is true.
            bool bloquear = persona.Activo;
            if (MessageBox.Show(bloquear ? "¿Desea bloquear al extranjero?" : "¿Desea desbloquear al extranjero?", "Confirmación",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Globales.ServicioRemoto.PersonaActualizarBloqueo(persona.IdPersona, bloquear, Globales.UsuarioActual.IdSesion);
            // The grid is bound to this same object, so flipping Activo after the remote call and
            // refreshing updates the check box without searching again.
            persona.Activo = !bloquear;
            ctlPersonaDataGridView.Refresh();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
