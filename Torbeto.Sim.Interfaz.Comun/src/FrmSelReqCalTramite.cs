/*
 * Modal dialog where the user picks a migratory status and then ticks requirements to attach to a
 * procedure type for that status. On Load, Cargar builds the list of active statuses. The Calidad
 * button opens a picker over that list, keeps the chosen status in ctlCalidad, and calls Listar,
 * which fetches requirements from the remote service and binds them to the grid. The quick-search
 * box rebinds the grid to a filtered subset of that same fetched list. Aceptar turns the ticked
 * rows into ReqTramiteCalidad entries and closes with OK, after which the caller reads
 * listaSeleccionada.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Comun;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.Properties;

namespace Torbeto.Sim.Interfaz.Comun
{
    public class FrmSelReqCalTramite : Form
    {
        private IContainer components = null;
        private Panel panelTop;
        public Label ctlMensaje;
        private PictureBox cmdBusquedaRapida;
        private Label label1;
        private Texto ctlBusquedaRapida;
        public Label ctlCalidad;
        private Button cmdCalidad;
        private Panel panel1;
        private Button ctlCancelar;
        private Button ctlAceptar;
        private DataGridView ctlReq;
        private BindingSource reqBindingSource;
        private DataGridViewTextBoxColumn descripcionDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn colObligatorio;
        private DataGridViewCheckBoxColumn colSeleccionar;
        private DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem seleccionarTodosToolStripMenuItem;
        private ToolStripMenuItem limpiarSelecciónToolStripMenuItem;

        /// <summary>
        /// The procedure type id given by the caller. It is sent to the remote query and copied
        /// into every ReqTramiteCalidad built in ctlAceptar_Click.
        /// </summary>
        int m_IdTipoTramite = 0;
        /// <summary>
        /// Holds the full, unfiltered result of Listar. The quick filter always searches this list
        /// rather than the bound subset, so shortening the search text widens the results again.
        /// </summary>
        List<Requisito> colRequisitos;
        /// <summary>
        /// Starts as an empty list, so it is not null when the picker opens, even if Cargar fails.
        /// </summary>
        List<CalidadMigratoria> colCalidades = new List<CalidadMigratoria>();
        List<ReqTramiteCalidad> colRequisitosSeleccionados;

        /// <summary>
        /// Only stores the id. Data loading waits for the Load event.
        /// </summary>
        public FrmSelReqCalTramite(int idTipoTramite)
        {
            InitializeComponent();
            m_IdTipoTramite = idTipoTramite;
        }

        /// <summary>
        /// Null until Aceptar succeeds. It holds only ticked rows, each flagged mandatory when its
        /// Obligatorio cell is 1.
        /// </summary>
        public List<ReqTramiteCalidad> listaSeleccionada
        {
            get { return colRequisitosSeleccionados; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTop = new Panel();
            this.cmdCalidad = new Button();
            this.ctlCalidad = new Label();
            this.ctlMensaje = new Label();
            this.cmdBusquedaRapida = new PictureBox();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.ctlReq = new DataGridView();
            this.reqBindingSource = new BindingSource(this.components);
            this.ctlCancelar = new Button();
            this.ctlAceptar = new Button();
            this.descripcionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.colObligatorio = new DataGridViewCheckBoxColumn();
            this.colSeleccionar = new DataGridViewCheckBoxColumn();
            this.idRequisitoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.seleccionarTodosToolStripMenuItem = new ToolStripMenuItem();
            this.limpiarSelecciónToolStripMenuItem = new ToolStripMenuItem();
            this.ctlBusquedaRapida = new Texto();
            this.panelTop.SuspendLayout();
            ((ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.ctlReq)).BeginInit();
            ((ISupportInitialize)(this.reqBindingSource)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.AutoSize = true;
            this.panelTop.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelTop.Controls.Add(this.cmdCalidad);
            this.panelTop.Controls.Add(this.ctlCalidad);
            this.panelTop.Controls.Add(this.ctlMensaje);
            this.panelTop.Controls.Add(this.cmdBusquedaRapida);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.ctlBusquedaRapida);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(545, 28);
            this.panelTop.TabIndex = 1;
            // 
            // cmdCalidad
            // 
            this.cmdCalidad.Location = new Point(276, 2);
            this.cmdCalidad.Name = "cmdCalidad";
            this.cmdCalidad.Size = new Size(75, 23);
            this.cmdCalidad.TabIndex = 21;
            this.cmdCalidad.TabStop = false;
            this.cmdCalidad.Text = "Calidad...";
            this.cmdCalidad.UseVisualStyleBackColor = true;
            this.cmdCalidad.Click += new EventHandler(this.cmdCalidad_Click);
            // 
            // ctlCalidad
            // 
            this.ctlCalidad.BorderStyle = BorderStyle.Fixed3D;
            this.ctlCalidad.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctlCalidad.ForeColor = Color.Black;
            this.ctlCalidad.Location = new Point(3, 3);
            this.ctlCalidad.Name = "ctlCalidad";
            this.ctlCalidad.Size = new Size(271, 21);
            this.ctlCalidad.TabIndex = 20;
            this.ctlCalidad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ctlMensaje
            // 
            this.ctlMensaje.AutoSize = true;
            this.ctlMensaje.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ctlMensaje.Location = new Point(12, 5);
            this.ctlMensaje.Name = "ctlMensaje";
            this.ctlMensaje.Size = new Size(0, 13);
            this.ctlMensaje.TabIndex = 0;
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = SystemColors.Window;
            this.cmdBusquedaRapida.Image = Resources.search;
            this.cmdBusquedaRapida.Location = new Point(404, 5);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 7;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new Point(353, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "&Buscar:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctlReq);
            this.panel1.Location = new Point(1, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(544, 327);
            this.panel1.TabIndex = 2;
            // 
            // ctlReq
            // 
            this.ctlReq.AllowUserToAddRows = false;
            this.ctlReq.AllowUserToDeleteRows = false;
            this.ctlReq.AllowUserToOrderColumns = true;
            this.ctlReq.AllowUserToResizeRows = false;
            this.ctlReq.AutoGenerateColumns = false;
            this.ctlReq.BackgroundColor = SystemColors.Window;
            this.ctlReq.BorderStyle = BorderStyle.None;
            this.ctlReq.Columns.AddRange(new DataGridViewColumn[] {
            this.descripcionDataGridViewTextBoxColumn,
            this.idRequisitoDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.colObligatorio,
            this.colSeleccionar});
            this.ctlReq.ContextMenuStrip = this.contextMenuStrip;
            this.ctlReq.DataSource = this.reqBindingSource;
            this.ctlReq.Dock = DockStyle.Fill;
            this.ctlReq.Location = new Point(0, 0);
            this.ctlReq.MultiSelect = false;
            this.ctlReq.Name = "ctlReq";
            this.ctlReq.RowHeadersVisible = false;
            this.ctlReq.RowTemplate.Height = 19;
            this.ctlReq.ScrollBars = ScrollBars.Vertical;
            this.ctlReq.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ctlReq.Size = new Size(544, 327);
            this.ctlReq.TabIndex = 1;
            this.ctlReq.RowsAdded += new DataGridViewRowsAddedEventHandler(this.ctlReq_RowsAdded);
            this.ctlReq.KeyDown += new KeyEventHandler(this.ctlReq_KeyDown);
            // 
            // reqBindingSource
            // 
            this.reqBindingSource.DataSource = typeof(Requisito);
            // 
            // ctlCancelar
            // 
            this.ctlCancelar.DialogResult = DialogResult.Cancel;
            this.ctlCancelar.Location = new Point(458, 363);
            this.ctlCancelar.Name = "ctlCancelar";
            this.ctlCancelar.Size = new Size(75, 25);
            this.ctlCancelar.TabIndex = 4;
            this.ctlCancelar.Text = "&Cancelar";
            this.ctlCancelar.UseVisualStyleBackColor = true;
            this.ctlCancelar.Click += new EventHandler(this.ctlCancelar_Click);
            // 
            // ctlAceptar
            // 
            this.ctlAceptar.Location = new Point(377, 363);
            this.ctlAceptar.Name = "ctlAceptar";
            this.ctlAceptar.Size = new Size(75, 25);
            this.ctlAceptar.TabIndex = 3;
            this.ctlAceptar.Text = "&Aceptar";
            this.ctlAceptar.UseVisualStyleBackColor = true;
            this.ctlAceptar.Click += new EventHandler(this.ctlAceptar_Click);
            // 
            // descripcionDataGridViewTextBoxColumn
            // 
            this.descripcionDataGridViewTextBoxColumn.DataPropertyName = "Descripcion";
            this.descripcionDataGridViewTextBoxColumn.HeaderText = "Descripción";
            this.descripcionDataGridViewTextBoxColumn.Name = "descripcionDataGridViewTextBoxColumn";
            this.descripcionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descripcionDataGridViewTextBoxColumn.Width = 380;
            // 
            // colObligatorio
            // 
            this.colObligatorio.FalseValue = "0";
            this.colObligatorio.HeaderText = "Obligatorio";
            this.colObligatorio.IndeterminateValue = "0";
            this.colObligatorio.Name = "colObligatorio";
            this.colObligatorio.TrueValue = "1";
            this.colObligatorio.Width = 70;
            // 
            // colSeleccionar
            // 
            this.colSeleccionar.FalseValue = "0";
            this.colSeleccionar.HeaderText = "Sel.";
            this.colSeleccionar.IndeterminateValue = "0";
            this.colSeleccionar.Name = "colSeleccionar";
            this.colSeleccionar.TrueValue = "1";
            this.colSeleccionar.Width = 70;
            // 
            // idRequisitoDataGridViewTextBoxColumn
            // 
            this.idRequisitoDataGridViewTextBoxColumn.DataPropertyName = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn.HeaderText = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn.Name = "idRequisitoDataGridViewTextBoxColumn";
            this.idRequisitoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idRequisitoDataGridViewTextBoxColumn.Visible = false;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.seleccionarTodosToolStripMenuItem,
            this.limpiarSelecciónToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(172, 48);
            // 
            // seleccionarTodosToolStripMenuItem
            // 
            this.seleccionarTodosToolStripMenuItem.Image = Resources.Redo;
            this.seleccionarTodosToolStripMenuItem.Name = "seleccionarTodosToolStripMenuItem";
            this.seleccionarTodosToolStripMenuItem.Size = new Size(171, 22);
            this.seleccionarTodosToolStripMenuItem.Text = "Seleccionar Todos";
            this.seleccionarTodosToolStripMenuItem.Click += new EventHandler(this.seleccionarTodosToolStripMenuItem_Click);
            // 
            // limpiarSelecciónToolStripMenuItem
            // 
            this.limpiarSelecciónToolStripMenuItem.Image = Resources.Undo;
            this.limpiarSelecciónToolStripMenuItem.Name = "limpiarSelecciónToolStripMenuItem";
            this.limpiarSelecciónToolStripMenuItem.Size = new Size(171, 22);
            this.limpiarSelecciónToolStripMenuItem.Text = "Limpiar Selección";
            this.limpiarSelecciónToolStripMenuItem.Click += new EventHandler(this.limpiarSelecciónToolStripMenuItem_Click);
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = Color.Empty;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = Color.Empty;
            this.ctlBusquedaRapida.Location = new Point(402, 3);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.MaxLength = 50;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.SelectOnEntry = false;
            this.ctlBusquedaRapida.Size = new Size(140, 20);
            this.ctlBusquedaRapida.TabIndex = 2;
            this.ctlBusquedaRapida.TabStop = false;
            this.ctlBusquedaRapida.TextChanged += new EventHandler(this.ctlBusquedaRapida_TextChanged);
            // 
            // FrmSelReqCalTramite
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ctlCancelar;
            this.ClientSize = new Size(545, 400);
            this.Controls.Add(this.ctlCancelar);
            this.Controls.Add(this.ctlAceptar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelReqCalTramite";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Seleccionar Requisitos para Trámite por Calidad Migratoria";
            this.Load += new EventHandler(this.FrmSelReqCalTramite_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.ctlReq)).EndInit();
            ((ISupportInitialize)(this.reqBindingSource)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmSelReqCalTramite_Load(object sender, EventArgs e)
        {
            ctlReq.Focus();
            // Loads only the statuses. The grid stays empty until a status is chosen.
            Cargar();

        }

        /// <summary>
        /// Both checkbox columns are unbound, so new rows start with a null value. Setting 0 here
        /// lets the int.Parse calls read them. Every rebind (new status or filter text) recreates
        /// the rows, so all ticks go back to 0.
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

        /// <summary>
        /// Space toggles only the Sel. cell of the current row. Obligatorio is changed only by
        /// clicking.
        /// </summary>
        private void ctlReq_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DataGridViewRow row = ctlReq.CurrentRow;
                if (row != null)
                {
                    // A cell holds an int 0/1 when set in code, or the string "0"/"1" when the
                    // user clicks it. Going through ToString() and int.Parse reads both.
                    if (int.Parse(row.Cells["colSeleccionar"].Value.ToString()) == 1)
                        row.Cells["colSeleccionar"].Value = 0;
                    else
                        row.Cells["colSeleccionar"].Value = 1;
                }
            }
        }

        private void cmdCalidad_Click(object sender, EventArgs e)
        {
            // Receives the active-only list built by Cargar, so inactive statuses cannot be
            // chosen.
            FrmLista<CalidadMigratoria> frm = new FrmLista<CalidadMigratoria>(colCalidades, "Calidades Migratorias");
            frm.BrowseColumns.Add(new BrowseColumnClass("Sigla", "Código", 50, 0));
            frm.BrowseColumns.Add(new BrowseColumnClass("Descripcion", "Descripción", 200, 1));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ctlCalidad.Text = frm.Result.Descripcion;
                // The id is kept as a string. ctlAceptar_Click converts it back with
                // Convert.ToInt32.
                ctlCalidad.Tag = frm.Result.IdCalidad.ToString();
                // Choosing another status replaces the grid contents, which drops any ticks made
                // for the previous status.
                Listar(frm.Result.IdCalidad);
                ctlReq.Focus();
            }
            // Disposed whether or not a status was picked.
            frm.Dispose();
        }

        private void ctlAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Validar())
                    return;

                colRequisitosSeleccionados = new List<ReqTramiteCalidad>();
                // Only the rows currently shown are read, so requirements hidden by the quick
                // filter are never returned.
                for (int i = 0; i < ctlReq.RowCount; i++)
                {
                    DataGridViewRow row = ctlReq.Rows[i];
                    // Obligatorio is read only for ticked rows. An Obligatorio tick on a row
                    // without Sel. is ignored. For example, a row with Sel. 1 and Obligatorio 0
                    // yields a non-mandatory entry.
                    if (int.Parse(row.Cells["colSeleccionar"].Value.ToString()) == 1)
                    {
                        // The status id comes from ctlCalidad.Tag, which cmdCalidad_Click stores
                        // as a string. Validar has already ensured a status was picked.
                        ReqTramiteCalidad oRTC = new ReqTramiteCalidad(((Requisito)row.DataBoundItem).IdRequisito,m_IdTipoTramite,
                            Convert.ToInt32(ctlCalidad.Tag), int.Parse(row.Cells["colObligatorio"].Value.ToString()) == 1);
                        colRequisitosSeleccionados.Add(oRTC);
                    }
                }

                // An empty selection keeps the dialog open instead of returning an empty list.
                if (colRequisitosSeleccionados.Count == 0)
                {
                    MessageBox.Show("No se han Seleccionado Requisitos. Verifique", "Atención",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ctlReq.Focus();
                    return;
                }

                // Setting DialogResult closes the modal dialog. The caller should read
                // listaSeleccionada only after OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult is not set on this path, and colRequisitosSeleccionados may hold
                // only the rows added before the failure.
                SimException.LanzarError(ex);
            }

        }

        private void ctlCancelar_Click(object sender, EventArgs e)
        {
            // ctlCancelar is also the form's CancelButton and has DialogResult Cancel, so closing
            // here returns Cancel to the caller.
            this.Close();
        }

        private void ctlBusquedaRapida_TextChanged(object sender, EventArgs e)
        {
            // colRequisitos is null until a status is chosen. Blank or whitespace text shows the
            // full list again.
            if (ctlBusquedaRapida.Text.Trim() != "" && colRequisitos != null)
            {
                MemberMatch<Requisito> oMatch = new MemberMatch<Requisito>();
                // The typed text is compared with each Descripcion using the CadenaParecida
                // comparison. FindAll returns a new list, so colRequisitos itself is never
                // narrowed.
                oMatch.FindClasses.Add(new FindClass("Descripcion", ctlBusquedaRapida.Text, TipoComparacion.CadenaParecida));
                List<Requisito> sList = colRequisitos.FindAll(oMatch.Match);
                reqBindingSource.DataSource = sList;
            }
            else
                reqBindingSource.DataSource = colRequisitos;
        }

        private void seleccionarTodosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Affects only the rows currently shown by the filter.
            for (int i = 0; i < ctlReq.RowCount; i++)
                ctlReq.Rows[i].Cells["colSeleccionar"].Value = 1;
        }

        private void limpiarSelecciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears only the Sel. ticks on visible rows. Obligatorio values are left as they are.
            for (int i = 0; i < ctlReq.RowCount; i++)
                ctlReq.Rows[i].Cells["colSeleccionar"].Value = 0;
        }

        #region metodos privados
        private void Cargar()
        {
            try
            {
                // Only active statuses are offered in the picker.
                colCalidades = new List<CalidadMigratoria>(Globales.CalidadMigratoriaMaestro.Values);
                MemberMatch<CalidadMigratoria> oMatch = new MemberMatch<CalidadMigratoria>();
                oMatch.FindClasses.Add(new FindClass("Activo", true, TipoComparacion.Igual));
                colCalidades = colCalidades.FindAll(oMatch.Match);

            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void Listar(int idCalidad)
        {
            // Lists requirements not yet assigned to this procedure type for the chosen status.
            colRequisitos = Globales.ServicioRemoto.RequisitoListarNoAsignadosPorTipoTramite(m_IdTipoTramite, idCalidad);
            reqBindingSource.DataSource = colRequisitos;
        }

        private bool Validar()
        {
            bool isValid = false;
            // The label text is filled only when a status is picked, so it stands for "status
            // chosen".
            if (ctlCalidad.Text == "")
            {
                MessageBox.Show("Es Necesario Seleccionar la Calidad Migratoria", "Atención:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Moves focus to the Calidad button so the user can pick a status straight away.
                cmdCalidad.Focus();
                return isValid;
            }
            isValid = true;
            return isValid;
        }
        #endregion

    }
}
