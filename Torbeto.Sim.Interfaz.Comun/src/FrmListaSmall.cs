/*
 * A modal picker that lists items in a grid, lets the user filter them by typing, and returns the
 * chosen one. ShowDialog binds the filtered list to the grid, keeps only the columns named in
 * BrowseColumns, sizes the form from their widths and then opens the dialog. The first key typed
 * in the grid reveals the search panel and moves the keystroke into the search box, and each text
 * change rebuilds the filtered list and rebinds the grid. Double-click, Space, Enter or the
 * context menu set DialogResult to OK, after which Result reads the current row.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Torbeto.Sim.Comun;

namespace Torbeto.Sim.Interfaz.Comun
{
    public partial class FrmListaSmall<T> : Form
    {
        /// <summary>
        /// Full, unfiltered collection that every search starts from.
        /// </summary>
        private List<T> m_coleccion;
        /// <summary>
        /// Filtered copy bound to the grid, so grid row indexes are indexes into this list.
        /// </summary>
        private List<T> m_busqueda;
        private List<BrowseColumnClass> m_browseColumns =
            new List<BrowseColumnClass>();
        private bool m_mostrarCabecera;
        private TipoComparacion m_TipoComparacion;

        public FrmListaSmall(List<T> coleccion, string titulo)
        {
            InitializeComponent();

            m_coleccion = coleccion;
            m_busqueda = new List<T>(coleccion);

            // An empty title keeps the designer caption "Buscar".
            this.Text = titulo.Length == 0 ? this.Text : titulo;
        }

        public List<BrowseColumnClass> BrowseColumns
        {
            get { return m_browseColumns; }
            set { m_browseColumns = value; }
        }

        public T Result
        {
            // Indexes the filtered list, not the full collection, so it returns what the user saw.
            // It is meaningful after ShowDialog returns OK, which SeleccionarItem sets only when a
            // current row exists.
            get { return m_busqueda[ctlDataGridView.CurrentRow.Index]; }
        }


        public TipoComparacion TipoComparacion
        {
            get { return m_TipoComparacion; }
            set { m_TipoComparacion = value; }
        }

        public bool MostrarCabecera
        {
            get { return m_mostrarCabecera; }
            set { m_mostrarCabecera = value; }
        }

        private void SeleccionarItem()
        {
            if (ctlDataGridView.CurrentRow != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Hides Form.ShowDialog instead of overriding it, so it must be called through a
        /// FrmListaSmall reference for the column setup to run.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            bool exiteColumna = false;
            int anchoFormulario = 0;
            int columCenterSizeMode = -1;
            int DisplayIndexActual = -1;

            ctlDataGridView.DataSource = m_busqueda;
            tssStatus.Text = ctlDataGridView.RowCount.ToString() + 
                " Registro(s)";

            // Grid columns are generated from T's properties on binding. Columns not matched by a
            // browse column are hidden.
            foreach (DataGridViewColumn c in ctlDataGridView.Columns)
            {
                exiteColumna = false;

                foreach (BrowseColumnClass col in m_browseColumns)
                {
                    if (c.DataPropertyName == col.DataPropertyName)
                    {
                        c.HeaderText = col.HeaderText;
                        c.Width = col.Width;
                        c.DisplayIndex = col.DisplayIndex;
                        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        exiteColumna = true;
                        // Example: browse columns 80 and 120 wide give a form width of 200 + 25 =
                        // 225.
                        anchoFormulario += col.Width;
                        // Must run before DisplayIndexActual is updated, so it records the grid
                        // index of the column with the highest display index seen so far.
                        columCenterSizeMode = c.DisplayIndex > 
                            DisplayIndexActual ? c.Index : columCenterSizeMode;
                        DisplayIndexActual = c.DisplayIndex > 
                            DisplayIndexActual ? 
                            c.DisplayIndex : DisplayIndexActual;
                    }
                }

                if (exiteColumna == false)
                {
                    c.Visible = false;
                }
            }

            this.Width = anchoFormulario + 25;

            if (columCenterSizeMode != -1)
            {
                // The last displayed column fills any width left over.
                ctlDataGridView.Columns[columCenterSizeMode].AutoSizeMode = 
                    DataGridViewAutoSizeColumnMode.Fill;
            }

            return base.ShowDialog();
        }

        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text hides the search panel, restores the full list and returns focus
            // to the grid.
            if (ctlBusquedaRapida.Text == "")
            {
                panelTop.Visible = false;

                m_busqueda = new List<T>(m_coleccion);
                
                ctlDataGridView.Focus();
            }
            else
            {
                MemberMatch<T> hm = new MemberMatch<T>();
                
                foreach (BrowseColumnClass col in m_browseColumns)
                {
                    // One criterion per browse column, each a substring test of the typed text
                    // against that property, regardless of the TipoComparacion property.
                    hm.FindClasses.Add(new FindClass(col.DataPropertyName,
                        ctlBusquedaRapida.Text, TipoComparacion.CadenaContiene));
                }

                // Filters the full collection, not the previous result, so deleting characters
                // widens the list again.
                m_busqueda = m_coleccion.FindAll(hm.Match);
            }

            ctlDataGridView.DataSource = m_busqueda;
            tssStatus.Text = ctlDataGridView.RowCount.ToString() + 
                " Registro(s)";
            
        }

        private void seleccionarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SeleccionarItem();
        }

        private void ctlDataGridView_CellDoubleClick(object sender, 
            DataGridViewCellEventArgs e)
        {
            SeleccionarItem();
        }

        private void ctlDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                SeleccionarItem();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is caught here, before the grid handles it, and returning true consumes it.
            if (this.ActiveControl == ctlDataGridView && 
                keyData == (Keys.Return))
            {
                SeleccionarItem();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            SeleccionarItem();
        }

        private void ctlBusquedaRapida_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow leaves the search box for the grid.
            if (e.KeyCode == Keys.Down)
                ctlDataGridView.Focus();
        }

        private void ctlDataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on the first key, since focus then moves to the search box. The typed
            // character is appended there and the caret is placed after it.
            if (panelTop.Visible == false)
            {
                panelTop.Visible = true;
                ctlBusquedaRapida.Focus();
                ctlBusquedaRapida.Text += e.KeyChar.ToString();
                ctlBusquedaRapida.SelectionStart = ctlBusquedaRapida.TextLength + 1;
                ctlBusquedaRapida.SelectionLength = 0;
            }
        }

        private void FrmListaSmall_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form from any control because KeyPreview is on.
                Close();
            }
        }
 


    }
}
