/*
 * A dialog for choosing, from a list of Requisito items, which ones apply to one process type. The
 * constructor binds the list to the grid, and every row added to the grid gets its Sel. and
 * Obligatorio marks set to 0. The user sets marks with Space, the context menu or the checkboxes,
 * and can narrow the shown rows by description. Aceptar turns each marked row into a ReqTramite,
 * and the caller reads them from listaSeleccionada once the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmSelReqTramite : Form
    {
        /// <summary>
        /// Stamped on every ReqTramite built in ctlAceptar_Click.
        /// </summary>
        private int m_IdTipoTramite;
        /// <summary>
        /// The unfiltered list; the quick search filters from it and rebinds to it when the search
        /// box is cleared.
        /// </summary>
        private List<Requisito> colRequisitos;
        /// <summary>
        /// Null until Aceptar is clicked, then rebuilt on each click.
        /// </summary>
        private List<ReqTramite> colRequisitosSeleccionados;

        public FrmSelReqTramite(List<Requisito> lista, int idTipoTramite)
        {
            InitializeComponent();
            colRequisitos = lista;
            m_IdTipoTramite = idTipoTramite;
            reqBindingSource.DataSource = colRequisitos;
        }

        public List<ReqTramite> listaSeleccionada
        {
            get { return colRequisitosSeleccionados; }
        }

        private void FrmSelReqTramite_Load(object sender, EventArgs e)
        {
            ctlReq.Focus();
        }

        /// <summary>
        /// The two mark columns are not bound to any property, so only code gives them values;
        /// without this their Value stays null and the int.Parse calls elsewhere would fail.
        /// </summary>
        private void ctlReq_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = ctlReq.Rows[e.RowIndex + i];

                row.Cells["colSeleccionar"].Value = 0;
                row.Cells["colObligatorio"].Value = 0;
            }
        }

        private void ctlReq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DataGridViewRow row = ctlReq.CurrentRow;

                if (row != null)
                {
                    // The value is read as text, so both the int 0 set in code and the "1"
                    // TrueValue parse: 1 becomes 0, anything else becomes 1.
                    if (int.Parse(row.Cells["colSeleccionar"].Value.ToString ()) == 1)
                    {
                        row.Cells["colSeleccionar"].Value = 0;
                    }
                    else
                    {
                        row.Cells["colSeleccionar"].Value = 1;
                    }
                }
            }
        }

        private void ctlAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                colRequisitosSeleccionados = new List<ReqTramite>();

                // Only the rows currently shown are scanned, so while a search filter is active
                // only matching rows can be chosen.
                for (int i = 0; i < ctlReq.RowCount; i++)
                {
                    DataGridViewRow row = ctlReq.Rows[i];

                    if (int.Parse(row.Cells["colSeleccionar"].Value.ToString()) == 1)
                    {
                        // DataBoundItem is a Requisito because the binding source holds a
                        // List<Requisito>; the requirement counts as obligatory when its
                        // Obligatorio cell reads 1.
                        ReqTramite obj = new ReqTramite (
                            ((Requisito)row.DataBoundItem).IdRequisito, 
                            m_IdTipoTramite, 
                            (int.Parse(row.Cells["colObligatorio"].Value.ToString()) == 1) );

                        colRequisitosSeleccionados.Add(obj);
                    }
                }

                // With nothing marked the dialog stays open and focus returns to the grid.
                if (colRequisitosSeleccionados.Count == 0)
                {
                    MessageBox.Show("No se han Seleccionado Requisitos. Verifique", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlReq.Focus();
                    return;
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void ctlCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty, but the filter itself gets the untrimmed
            // text.
            if (ctlBusquedaRapida.Text.Trim() != "")
            {
                MemberMatch<Requisito> MatchExpediente = new MemberMatch<Requisito>();
                MatchExpediente.FindClasses.Add(new FindClass("Descripcion", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                List<Requisito> colTemp = colRequisitos.FindAll(MatchExpediente.Match);

                // Binding to a new list rebuilds the rows, so RowsAdded sets every mark back to 0.
                reqBindingSource.DataSource = colTemp;
            }
            else
            {
                reqBindingSource.DataSource = colRequisitos;
            }
        }

        private void seleccionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like clearing below, this affects only the rows the current filter shows.
            for (int i = 0; i < ctlReq.RowCount; i++)
            {
                ctlReq.Rows[i].Cells["colSeleccionar"].Value = 1;
            }
        }

        private void limpiarSeleccionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ctlReq.RowCount; i++)
            {
                ctlReq.Rows[i].Cells["colSeleccionar"].Value = 0;
            }
        }
    }
}
