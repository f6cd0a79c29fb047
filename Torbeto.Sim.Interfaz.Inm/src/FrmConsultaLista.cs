/*
 * A base list form whose grid and close button are built in InitializeComponent. Derived screens
 * call Mostrar to define the columns and bind their rows.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// Read-only list screen: a grid with the columns the screen names (property, header) and a
    /// close button. The consultation screens of a case's documents and requisites derive from it.
    /// </summary>
    public class FrmConsultaLista : Form
    {
        protected DataGridView dgvDatos;
        private Button btnCerrar;

        public FrmConsultaLista()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the rows; each pair of strings is a property name and its column header.
        /// </summary>
        protected void Mostrar(IList datos, params string[] columnas)
        {
            // Clearing first lets a second call replace the columns instead of appending to them.
            dgvDatos.Columns.Clear();
            // Reads the strings two at a time, and a trailing odd string is ignored. With 5
            // strings, pairs (0,1) and (2,3) become columns; at i=4, 5<5 is false, so the loop
            // stops.
            for (int i = 0; i + 1 < columnas.Length; i += 2)
            {
                dgvDatos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = columnas[i], Name = columnas[i], HeaderText = columnas[i + 1], AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            }
            dgvDatos.DataSource = datos;
        }

        /// <summary>
        /// CancelButton together with the button's Cancel result lets Esc close the form as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDatos = new DataGridView();
            this.btnCerrar = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatos)).BeginInit();
            this.SuspendLayout();
            this.dgvDatos.AllowUserToAddRows = false;
            this.dgvDatos.AllowUserToDeleteRows = false;
            this.dgvDatos.AutoGenerateColumns = false;
            this.dgvDatos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDatos.Location = new System.Drawing.Point(12, 12);
            this.dgvDatos.Name = "dgvDatos";
            this.dgvDatos.ReadOnly = true;
            this.dgvDatos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatos.Size = new System.Drawing.Size(660, 300);
            this.btnCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCerrar.DialogResult = DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(597, 322);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 25);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(684, 357);
            this.Controls.Add(this.dgvDatos);
            this.Controls.Add(this.btnCerrar);
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatos)).EndInit();
            this.ResumeLayout(false);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
