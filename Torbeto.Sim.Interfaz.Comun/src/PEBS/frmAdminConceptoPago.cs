/*
 * Shows the payment concepts returned by the remote service in a read-only grid and lets the user
 * add, edit, delete or view the document of the selected concept. Recuperar copies the service
 * list into a static field, binds it through the binding source and runs again after an edit
 * confirmed with OK or a successful delete. Buttons, grid double click and keys lead to the same
 * actions. Edits open frmConceptoPago modally with the current row's bound item, and deletes ask
 * for confirmation and then call ConceptoPagoEliminar with its id. The accion field is set by a
 * cell click and cleared by the buttons, and it gates the keyboard edit and delete paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Comun.PEBS
{
    /// <summary>
    /// A fixed-size dialog-style form with no minimize or maximize box. Its one data source is the
    /// service list loaded by Recuperar.
    /// </summary>
    public class frmAdminConceptoPago : Form
    {
        /// <summary>
        /// Row index of the last clicked cell. Only GridConceptoPago_CellClick sets it, so it keeps
        /// its value after the list is reloaded.
        /// </summary>
        int indice;
        /// <summary>
        /// Static, so every open instance of this screen shares it. Each call to Recuperar replaces
        /// it with a new copy of the service result.
        /// </summary>
        private static List<ConceptoPagoReporte> lisConceptoPago;
        /// <summary>
        /// Owns the binding source created in InitializeComponent, so Dispose releases it along
        /// with the form.
        /// </summary>
        private IContainer components;
        private Label label2;
        public Button btnVerDocumento;
        private GroupBox groupBox1;
        private Button cmdCerrar;
        public Button cmdNuevo;
        public Button cmdModificar;
        public Button cmdEliminar;
        private Label label13;
        private PictureBox pictureBox1;
        private Panel panel3;
        /// <summary>
        /// The grid is read-only, single-selection and full-row, so CurrentRow.DataBoundItem is the
        /// one concept that edit, delete and view-document act on.
        /// </summary>
        private DataGridView GridConceptoPago;
        private Panel panel1;
        /// <summary>
        /// Starts with the ConceptoPagoReporte type as DataSource, so the designer columns resolve
        /// before any data exists. Recuperar then replaces that DataSource with the loaded list.
        /// </summary>
        private BindingSource ConceptoPagobindingSource;
        private DataGridViewTextBoxColumn idConceptoPagoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn conceptoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn codTributarioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nacionalidadDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn permanenciaDataGridViewCheckBoxColumn;
        /// <summary>
        /// A check-box column bound to PagoUnico, kept under this name as it stands.
        /// </summary>
        private DataGridViewCheckBoxColumn PagoUnicoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn NumDiasDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn motivoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn monedaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn periodoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPais;
        private DataGridViewTextBoxColumn observacionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tipoDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaInicioDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fechaFinDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocumentoArchivoDataGridViewTextBoxColumn;
        /// <summary>
        /// Holds "Selec" after a cell click and is cleared by every button. Enter edits and Delete
        /// deletes only while it is "Selec".
        /// </summary>
        string accion = "";

        public frmAdminConceptoPago()
        {
            // Must run before Recuperar, which uses the grid and binding source that are created
            // here.
            this.InitializeComponent();
            // Loads the list while the form is being constructed. A service failure here goes to
            // SimException before the form is shown.
            this.Recuperar();
        }

        /// <summary>
        /// Fetches every concept and rebinds the grid through the binding source. It runs after
        /// each change, so the grid shows the service's data rather than local edits.
        /// </summary>
        public void Recuperar()
        {
            try
            {
                frmAdminConceptoPago.lisConceptoPago = new List<ConceptoPagoReporte>(Globales.ServicioRemoto.ConceptoPagoVista());
                this.ConceptoPagobindingSource.DataSource = frmAdminConceptoPago.lisConceptoPago;
                // The grid is bound to the binding source rather than to the list, so later
                // reloads only need to change the source's DataSource.
                this.GridConceptoPago.DataSource = this.ConceptoPagobindingSource;
                this.GridConceptoPago.Focus();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            this.accion = "";
            // The dialog result is not checked here and Recuperar is not called, so the grid keeps
            // its current list after this dialog closes.
            frmConceptoPago testForm = (frmConceptoPago)MultiDoc.MdiNoChildInstance(typeof(frmConceptoPago), this);
            testForm.ShowDialog();
        }

        private void cmdModificar_Click(object sender, EventArgs e)
        {
            try
            {
                this.accion = "";
                // Needs at least one row and a current row. With an empty grid the click does
                // nothing.
                if (this.GridConceptoPago.RowCount != 0 && this.GridConceptoPago.CurrentRow != null)
                {
                    frmConceptoPago testForm = (frmConceptoPago)MultiDoc.MdiNoChildInstance(typeof(frmConceptoPago), this);
                    // The dialog shown is this one, built from the current row's concept. It
                    // replaces the instance returned by MdiNoChildInstance on the line above.
                    testForm = new frmConceptoPago((ConceptoPagoReporte)this.GridConceptoPago.CurrentRow.DataBoundItem);
                    testForm.ShowDialog();
                    // Reloads only on OK, so a cancelled edit leaves the list and the current row
                    // as they were.
                    if (testForm.DialogResult == DialogResult.OK)
                        this.Recuperar();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.accion = "";
            // cmdCerrar also has DialogResult.Cancel set in InitializeComponent.
            this.Close();
        }

        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            this.accion = "";
            try
            {
                if (this.GridConceptoPago.RowCount == 0 || this.GridConceptoPago.CurrentRow == null)
                    return;
                // Both the name in the prompt and the id that gets deleted come from the
                // concept bound to the grid's current row.
                ConceptoPagoReporte item = (ConceptoPagoReporte)this.GridConceptoPago.CurrentRow.DataBoundItem;
                if (MessageBox.Show("¿Desea Eliminar el Concepto: " + item.Concepto + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // A failed delete is reported in a message box and the screen stays open. Only
                // failures before this point go to SimException.
                try
                {
                    // If the service call throws, Recuperar is skipped and the grid still shows
                    // the concept.
                    Globales.ServicioRemoto.ConceptoPagoEliminar(item.idConceptoPago);
                    this.Recuperar();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void GridConceptoPago_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The index is read from CurrentCell rather than from e.RowIndex, so clicking a
                // column header (row index -1) still sets accion and records the row that was
                // already current.
                this.accion = "Selec";
                // Records the row index of the clicked cell.
                this.indice = this.GridConceptoPago.CurrentCell.RowIndex;
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        private void btnVerDocumento_Click(object sender, EventArgs e)
        {
            try
            {
                this.accion = "";
                if (this.GridConceptoPago.RowCount == 0 || this.GridConceptoPago.CurrentRow == null)
                    return;
                frmDocumentoArchivo documentoForm = (frmDocumentoArchivo)MultiDoc.MdiNoChildInstance(typeof(frmDocumentoArchivo), this);
                // Passes the current row's concept to frmDocumentoArchivo. The list is not
                // reloaded after this dialog closes.
                documentoForm = new frmDocumentoArchivo((ConceptoPagoReporte)this.GridConceptoPago.CurrentRow.DataBoundItem);
                documentoForm.ShowDialog();
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        /// <summary>
        /// Catches Enter, Escape and Delete before the focused control does. Every path still ends
        /// in base.ProcessCmdKey, so the key is also processed normally.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier bits, so each case matches only the bare key. Ctrl+Enter,
            // for example, is not Keys.Return and falls straight through to the base call.
            Keys keys = keyData;
            switch (keys)
            {
                case Keys.Return:
                    // && binds tighter than ||, so this reads (accion != "Selec" && RowCount == 0)
                    // || CurrentRow == null. The new-concept dialog opens when nothing was clicked
                    // and the grid is empty, or whenever there is no current row. If accion is
                    // "Selec" and CurrentRow is null, the dialog opens here and the next block
                    // then returns early.
                    if ((this.accion != "Selec" && this.GridConceptoPago.RowCount == 0 || this.GridConceptoPago.CurrentRow == null) && keys == Keys.Return)
                    {
                        frmConceptoPago testForm = (frmConceptoPago)MultiDoc.MdiNoChildInstance(typeof(frmConceptoPago), this);
                        testForm.ShowDialog();
                    }
                    // Enter edits the current row only after a cell click. Without a click on a
                    // non-empty grid, Enter just goes to base processing.
                    if (keys == Keys.Return && this.accion == "Selec")
                    {
                        if (this.GridConceptoPago.RowCount == 0 || this.GridConceptoPago.CurrentRow == null)
                            return base.ProcessCmdKey(ref msg, keyData);
                        frmConceptoPago testForm = (frmConceptoPago)MultiDoc.MdiNoChildInstance(typeof(frmConceptoPago), this);
                        testForm = new frmConceptoPago((ConceptoPagoReporte)this.GridConceptoPago.CurrentRow.DataBoundItem);
                        testForm.ShowDialog();
                        if (testForm.DialogResult == DialogResult.OK)
                            this.Recuperar();
                    }
                    break;
                case Keys.Escape:
                    // Asks for confirmation before closing. Answering No keeps the form open.
                    if (keys == Keys.Escape && MessageBox.Show("¿Desea Salir?", "Concepto de Recaudación de Pagos", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Close();
                        break;
                    }
                    break;
                case Keys.Delete:
                    // Deleting by key needs a prior cell click. Because the grid disallows user
                    // row deletion, the base call does not remove rows itself.
                    if (this.accion == "Selec" && keys == Keys.Delete)
                    {
                        try
                        {
                            if (this.GridConceptoPago.RowCount == 0 || this.GridConceptoPago.CurrentRow == null)
                                return base.ProcessCmdKey(ref msg, keyData);
                            ConceptoPagoReporte item = (ConceptoPagoReporte)this.GridConceptoPago.CurrentRow.DataBoundItem;
                            // Uses the same confirmation and the same current-row lookup as
                            // cmdEliminar_Click.
                            if (MessageBox.Show("¿Desea Eliminar el Concepto: " + item.Concepto + " ?", "Confirmación:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                try
                                {
                                    Globales.ServicioRemoto.ConceptoPagoEliminar(item.idConceptoPago);
                                    this.Recuperar();
                                    // Clearing accion after a successful delete means another
                                    // Delete needs a fresh cell click first.
                                    this.accion = "";
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    // After reporting the error, the key goes to base processing,
                                    // and accion stays "Selec" so Delete can be retried.
                                    return base.ProcessCmdKey(ref msg, keyData);
                                }
                            }
                            else
                                break;
                        }
                        catch
                        {
                            // Any other exception in this branch, such as one from the cast or the
                            // prompt, is dropped silently and the key goes on to base processing.
                            // cmdEliminar_Click sends the same failures to SimException instead.
                            break;
                        }
                    }
                    else
                        break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Uses the same edit path as cmdModificar_Click but leaves accion as the preceding cell
        /// click set it.
        /// </summary>
        private void GridConceptoPago_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.GridConceptoPago.RowCount != 0 && this.GridConceptoPago.CurrentRow != null)
                {
                    frmConceptoPago testForm = (frmConceptoPago)MultiDoc.MdiNoChildInstance(typeof(frmConceptoPago), this);
                    testForm = new frmConceptoPago((ConceptoPagoReporte)this.GridConceptoPago.CurrentRow.DataBoundItem);
                    testForm.ShowDialog();
                    if (testForm.DialogResult == DialogResult.OK)
                        this.Recuperar();
                }
            }
            catch (Exception ex)
            {
                SimException.LanzarError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding source. It is released only when disposing is true.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header panel on top, the grid inside panel1, and the button group
        /// docked at the bottom. Each column's DataPropertyName must match a ConceptoPagoReporte
        /// property. Columns bound to idConceptoPago, sIdPais, Observacion, NumDocumento,
        /// Tipo_Documento and IdDocumentoArchivo are hidden. Periodo uses the "D" format and the
        /// two date columns use "d". Event handlers are wired here, so a control left unwired here
        /// never reaches its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAdminConceptoPago));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.label2 = new Label();
            this.btnVerDocumento = new Button();
            this.groupBox1 = new GroupBox();
            this.cmdCerrar = new Button();
            this.cmdNuevo = new Button();
            this.cmdModificar = new Button();
            this.cmdEliminar = new Button();
            this.label13 = new Label();
            this.pictureBox1 = new PictureBox();
            this.panel3 = new Panel();
            this.GridConceptoPago = new DataGridView();
            this.idConceptoPagoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.conceptoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.codTributarioDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nacionalidadDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.permanenciaDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.PagoUnicoDataGridViewTextBoxColumn = new DataGridViewCheckBoxColumn();
            this.NumDiasDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.motivoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.monedaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.importeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.periodoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sIdPais = new DataGridViewTextBoxColumn();
            this.observacionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.numDocumentoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tipoDocumentoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fechaInicioDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fechaFinDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.idDocumentoArchivoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.ConceptoPagobindingSource = new BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.GridConceptoPago).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.ConceptoPagobindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(54, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(576, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Modulo de Contabilización y Control de Pagos por Exceso de Permanencia en el Sistema Integrado de Migraciones (SIM)";
            // 
            // btnVerDocumento
            // 
            this.btnVerDocumento.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnVerDocumento.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.ShowRulelinesHS;
            this.btnVerDocumento.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnVerDocumento.Location = new Point(12, 19);
            this.btnVerDocumento.Name = "btnVerDocumento";
            this.btnVerDocumento.Size = new Size(104, 28);
            this.btnVerDocumento.TabIndex = 4;
            this.btnVerDocumento.Text = "Ver Documento";
            this.btnVerDocumento.TextAlign = ContentAlignment.MiddleRight;
            this.btnVerDocumento.UseVisualStyleBackColor = true;
            this.btnVerDocumento.Click += new EventHandler(this.btnVerDocumento_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnVerDocumento);
            this.groupBox1.Controls.Add(this.cmdCerrar);
            this.groupBox1.Controls.Add(this.cmdNuevo);
            this.groupBox1.Controls.Add(this.cmdModificar);
            this.groupBox1.Controls.Add(this.cmdEliminar);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Location = new Point(0, 423);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(930, 59);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = AnchorStyles.Left;
            this.cmdCerrar.DialogResult = DialogResult.Cancel;
            this.cmdCerrar.Image = (Image)resources.GetObject("cmdCerrar.Image");
            this.cmdCerrar.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new Point(847, 19);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new Size(67, 28);
            this.cmdCerrar.TabIndex = 3;
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.TextAlign = ContentAlignment.MiddleRight;
            this.cmdCerrar.UseVisualStyleBackColor = true;
            this.cmdCerrar.Click += new EventHandler(this.cmdCerrar_Click);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = AnchorStyles.Left;
            this.cmdNuevo.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.NewDocumentHS;
            this.cmdNuevo.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdNuevo.Location = new Point(521, 18);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new Size(77, 29);
            this.cmdNuevo.TabIndex = 0;
            this.cmdNuevo.Text = "&Nuevo";
            this.cmdNuevo.TextAlign = ContentAlignment.MiddleRight;
            this.cmdNuevo.UseVisualStyleBackColor = true;
            this.cmdNuevo.Click += new EventHandler(this.cmdNuevo_Click);
            // 
            // cmdModificar
            // 
            this.cmdModificar.Anchor = AnchorStyles.Left;
            this.cmdModificar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.EditTableHS;
            this.cmdModificar.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdModificar.Location = new Point(604, 18);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new Size(77, 29);
            this.cmdModificar.TabIndex = 0;
            this.cmdModificar.Text = "&Modificar";
            this.cmdModificar.TextAlign = ContentAlignment.MiddleRight;
            this.cmdModificar.UseVisualStyleBackColor = true;
            this.cmdModificar.Click += new EventHandler(this.cmdModificar_Click);
            // 
            // cmdEliminar
            // 
            this.cmdEliminar.Anchor = AnchorStyles.Left;
            this.cmdEliminar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.Delete_16x;
            this.cmdEliminar.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdEliminar.Location = new Point(686, 18);
            this.cmdEliminar.Name = "cmdEliminar";
            this.cmdEliminar.Size = new Size(72, 29);
            this.cmdEliminar.TabIndex = 1;
            this.cmdEliminar.Text = "&Eliminar.";
            this.cmdEliminar.TextAlign = ContentAlignment.MiddleRight;
            this.cmdEliminar.UseVisualStyleBackColor = true;
            this.cmdEliminar.Click += new EventHandler(this.cmdEliminar_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Tahoma", 9.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(55, 11);
            this.label13.Name = "label13";
            this.label13.Size = new Size(281, 16);
            this.label13.TabIndex = 2;
            this.label13.Text = "REGISTRO DE CONCEPTOS DE RECAUDACION";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.fondo_publico;
            this.pictureBox1.Location = new Point(4, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(49, 39);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Gainsboro;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.ForeColor = Color.Black;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(930, 57);
            this.panel3.TabIndex = 56;
            // 
            // GridConceptoPago
            // 
            this.GridConceptoPago.AllowUserToAddRows = false;
            this.GridConceptoPago.AllowUserToDeleteRows = false;
            this.GridConceptoPago.AllowUserToResizeColumns = false;
            this.GridConceptoPago.AllowUserToResizeRows = false;
            this.GridConceptoPago.BackgroundColor = SystemColors.Window;
            this.GridConceptoPago.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.GridConceptoPago.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GridConceptoPago.ColumnHeadersHeight = 30;
            this.GridConceptoPago.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridConceptoPago.Columns.AddRange(new DataGridViewColumn[] {
                this.idConceptoPagoDataGridViewTextBoxColumn,
                this.conceptoDataGridViewTextBoxColumn,
                this.codTributarioDataGridViewTextBoxColumn,
                this.nacionalidadDataGridViewTextBoxColumn,
                this.permanenciaDataGridViewCheckBoxColumn,
                this.PagoUnicoDataGridViewTextBoxColumn,
                this.NumDiasDataGridViewTextBoxColumn,
                this.motivoDataGridViewTextBoxColumn,
                this.monedaDataGridViewTextBoxColumn,
                this.importeDataGridViewTextBoxColumn,
                this.periodoDataGridViewTextBoxColumn,
                this.sIdPais,
                this.observacionDataGridViewTextBoxColumn,
                this.numDocumentoDataGridViewTextBoxColumn,
                this.tipoDocumentoDataGridViewTextBoxColumn,
                this.fechaInicioDataGridViewTextBoxColumn,
                this.fechaFinDataGridViewTextBoxColumn,
                this.idDocumentoArchivoDataGridViewTextBoxColumn});
            this.GridConceptoPago.Dock = DockStyle.Top;
            this.GridConceptoPago.Location = new Point(0, 0);
            this.GridConceptoPago.MultiSelect = false;
            this.GridConceptoPago.Name = "GridConceptoPago";
            this.GridConceptoPago.ReadOnly = true;
            this.GridConceptoPago.RowHeadersVisible = false;
            this.GridConceptoPago.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridConceptoPago.Size = new Size(902, 334);
            this.GridConceptoPago.TabIndex = 54;
            this.GridConceptoPago.DoubleClick += new EventHandler(this.GridConceptoPago_DoubleClick);
            this.GridConceptoPago.CellClick += new DataGridViewCellEventHandler(this.GridConceptoPago_CellClick);
            // 
            // idConceptoPagoDataGridViewTextBoxColumn
            // 
            this.idConceptoPagoDataGridViewTextBoxColumn.DataPropertyName = "idConceptoPago";
            this.idConceptoPagoDataGridViewTextBoxColumn.HeaderText = "idConceptoPago";
            this.idConceptoPagoDataGridViewTextBoxColumn.Name = "idConceptoPagoDataGridViewTextBoxColumn";
            this.idConceptoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idConceptoPagoDataGridViewTextBoxColumn.Visible = false;
            // 
            // conceptoDataGridViewTextBoxColumn
            // 
            this.conceptoDataGridViewTextBoxColumn.DataPropertyName = "Concepto";
            this.conceptoDataGridViewTextBoxColumn.HeaderText = "CONCEPTO";
            this.conceptoDataGridViewTextBoxColumn.Name = "conceptoDataGridViewTextBoxColumn";
            this.conceptoDataGridViewTextBoxColumn.ReadOnly = true;
            this.conceptoDataGridViewTextBoxColumn.Width = 200;
            // 
            // codTributarioDataGridViewTextBoxColumn
            // 
            this.codTributarioDataGridViewTextBoxColumn.DataPropertyName = "CodTributario";
            this.codTributarioDataGridViewTextBoxColumn.HeaderText = "COD TRIBUTARIO";
            this.codTributarioDataGridViewTextBoxColumn.Name = "codTributarioDataGridViewTextBoxColumn";
            this.codTributarioDataGridViewTextBoxColumn.ReadOnly = true;
            this.codTributarioDataGridViewTextBoxColumn.Width = 120;
            // 
            // nacionalidadDataGridViewTextBoxColumn
            // 
            this.nacionalidadDataGridViewTextBoxColumn.DataPropertyName = "Nacionalidad";
            this.nacionalidadDataGridViewTextBoxColumn.HeaderText = "NACIONALIDAD";
            this.nacionalidadDataGridViewTextBoxColumn.Name = "nacionalidadDataGridViewTextBoxColumn";
            this.nacionalidadDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // permanenciaDataGridViewCheckBoxColumn
            // 
            this.permanenciaDataGridViewCheckBoxColumn.DataPropertyName = "Permanencia";
            this.permanenciaDataGridViewCheckBoxColumn.HeaderText = "PERMANENCIA";
            this.permanenciaDataGridViewCheckBoxColumn.Name = "permanenciaDataGridViewCheckBoxColumn";
            this.permanenciaDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // PagoUnicoDataGridViewTextBoxColumn
            // 
            this.PagoUnicoDataGridViewTextBoxColumn.DataPropertyName = "PagoUnico";
            this.PagoUnicoDataGridViewTextBoxColumn.HeaderText = "PAGO ÚNICO";
            this.PagoUnicoDataGridViewTextBoxColumn.Name = "PagoUnicoDataGridViewTextBoxColumn";
            this.PagoUnicoDataGridViewTextBoxColumn.ReadOnly = true;
            this.PagoUnicoDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.PagoUnicoDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // NumDiasDataGridViewTextBoxColumn
            // 
            this.NumDiasDataGridViewTextBoxColumn.DataPropertyName = "NumDias";
            this.NumDiasDataGridViewTextBoxColumn.HeaderText = "DÍAS";
            this.NumDiasDataGridViewTextBoxColumn.Name = "NumDiasDataGridViewTextBoxColumn";
            this.NumDiasDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // motivoDataGridViewTextBoxColumn
            // 
            this.motivoDataGridViewTextBoxColumn.DataPropertyName = "Motivo";
            this.motivoDataGridViewTextBoxColumn.HeaderText = "MOTIVO";
            this.motivoDataGridViewTextBoxColumn.Name = "motivoDataGridViewTextBoxColumn";
            this.motivoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // monedaDataGridViewTextBoxColumn
            // 
            this.monedaDataGridViewTextBoxColumn.DataPropertyName = "Moneda";
            this.monedaDataGridViewTextBoxColumn.HeaderText = "MONEDA";
            this.monedaDataGridViewTextBoxColumn.Name = "monedaDataGridViewTextBoxColumn";
            this.monedaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // importeDataGridViewTextBoxColumn
            // 
            this.importeDataGridViewTextBoxColumn.DataPropertyName = "Importe";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.importeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.importeDataGridViewTextBoxColumn.HeaderText = "IMPORTE";
            this.importeDataGridViewTextBoxColumn.Name = "importeDataGridViewTextBoxColumn";
            this.importeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // periodoDataGridViewTextBoxColumn
            // 
            this.periodoDataGridViewTextBoxColumn.DataPropertyName = "Periodo";
            dataGridViewCellStyle3.Format = "D";
            dataGridViewCellStyle3.NullValue = null;
            this.periodoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.periodoDataGridViewTextBoxColumn.HeaderText = "PERIODO";
            this.periodoDataGridViewTextBoxColumn.Name = "periodoDataGridViewTextBoxColumn";
            this.periodoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sIdPais
            // 
            this.sIdPais.DataPropertyName = "sIdPais";
            this.sIdPais.HeaderText = "sIdPais";
            this.sIdPais.Name = "sIdPais";
            this.sIdPais.ReadOnly = true;
            this.sIdPais.Visible = false;
            // 
            // observacionDataGridViewTextBoxColumn
            // 
            this.observacionDataGridViewTextBoxColumn.DataPropertyName = "Observacion";
            this.observacionDataGridViewTextBoxColumn.HeaderText = "Observacion";
            this.observacionDataGridViewTextBoxColumn.Name = "observacionDataGridViewTextBoxColumn";
            this.observacionDataGridViewTextBoxColumn.ReadOnly = true;
            this.observacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // numDocumentoDataGridViewTextBoxColumn
            // 
            this.numDocumentoDataGridViewTextBoxColumn.DataPropertyName = "NumDocumento";
            this.numDocumentoDataGridViewTextBoxColumn.HeaderText = "NumDocumento";
            this.numDocumentoDataGridViewTextBoxColumn.Name = "numDocumentoDataGridViewTextBoxColumn";
            this.numDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.numDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // tipoDocumentoDataGridViewTextBoxColumn
            // 
            this.tipoDocumentoDataGridViewTextBoxColumn.DataPropertyName = "Tipo_Documento";
            this.tipoDocumentoDataGridViewTextBoxColumn.HeaderText = "Tipo_Documento";
            this.tipoDocumentoDataGridViewTextBoxColumn.Name = "tipoDocumentoDataGridViewTextBoxColumn";
            this.tipoDocumentoDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaInicioDataGridViewTextBoxColumn
            // 
            this.fechaInicioDataGridViewTextBoxColumn.DataPropertyName = "FechaInicio";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.fechaInicioDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.fechaInicioDataGridViewTextBoxColumn.HeaderText = "INICIO";
            this.fechaInicioDataGridViewTextBoxColumn.Name = "fechaInicioDataGridViewTextBoxColumn";
            this.fechaInicioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fechaFinDataGridViewTextBoxColumn
            // 
            this.fechaFinDataGridViewTextBoxColumn.DataPropertyName = "FechaFin";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.fechaFinDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.fechaFinDataGridViewTextBoxColumn.HeaderText = "FIN";
            this.fechaFinDataGridViewTextBoxColumn.Name = "fechaFinDataGridViewTextBoxColumn";
            this.fechaFinDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idDocumentoArchivoDataGridViewTextBoxColumn
            // 
            this.idDocumentoArchivoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumentoArchivo";
            this.idDocumentoArchivoDataGridViewTextBoxColumn.HeaderText = "IdDocumentoArchivo";
            this.idDocumentoArchivoDataGridViewTextBoxColumn.Name = "idDocumentoArchivoDataGridViewTextBoxColumn";
            this.idDocumentoArchivoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDocumentoArchivoDataGridViewTextBoxColumn.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GridConceptoPago);
            this.panel1.Location = new Point(12, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(902, 331);
            this.panel1.TabIndex = 58;
            // 
            // ConceptoPagobindingSource
            // 
            this.ConceptoPagobindingSource.DataSource = typeof(ConceptoPagoReporte);
            // 
            // frmAdminConceptoPago
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(930, 482);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdminConceptoPago";
            this.Text = "CONCEPTO DE RECAUDACION DE PAGOS";
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)this.GridConceptoPago).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.ConceptoPagobindingSource).EndInit();
            this.ResumeLayout(false);
        }
    }
}
