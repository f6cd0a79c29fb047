/*
 * Shows the family records returned by the remote service for one procedure number and lets the
 * user open each record's attached document. The constructor stores the number, and the Load
 * handler later shows it, fetches the list, writes the count and binds the grid. A click on the
 * button column takes that row's bound item and hands its bytes and row number to GeneraDocumento.
 * GeneraDocumento writes the bytes to a temp file and opens it, and it sorts failures into a
 * message or the shared error handler.
 */
namespace Torbeto.Sim.Interfaz.Inm
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Torbeto.Sim.Entidad;

    /// <summary>
    /// Lists the family members of one procedure number, each row showing the new data (D.N
    /// columns) beside the current data (D.A columns), and opens a row's attached PDF from its
    /// button column.
    /// </summary>
    public class FrmListarFamiliarModRCE : Form
    {
        /// <summary>
        /// Set once by the constructor and read only by the Load handler, both for the disabled
        /// text box and as the service query key.
        /// </summary>
        private string sNumTram;

        /// <summary>
        /// Starts as an empty list and is replaced by the service result on load; the count label
        /// reads it even when nothing gets bound.
        /// </summary>
        private List<FamiliarModRCE> lista = new List<FamiliarModRCE>();    
        /// <summary>
        /// Holds the item behind the row last clicked on the button column; it is overwritten on
        /// each such click.
        /// </summary>
        private FamiliarModRCE docAdj;
        /// <summary>
        /// The binding source is created with this container, so Dispose releases it through
        /// components.
        /// </summary>
        private IContainer components;

        private DataGridViewCheckBoxColumn SeleccionarCon;
        private DataGridViewTextBoxColumn DescRequisito;
        private DataGridViewCheckBoxColumn Obligatorio;
        private DataGridViewCheckBoxColumn flag3;
        private DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn obligatorioDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn descRequisitoDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descCalidadDataGridViewTextBoxColumn;
        private Label label1;
        private Label label3;
        private Button cmdCerrar;
        private DataGridView dgDocuAdunt;
        private Label label2;
        private TextBox ctlNumTramite;
        private BindingSource familiarModRCEBindingSource;
        private DataGridViewTextBoxColumn sNumeroTramiteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nIdFamiliarNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nIdParentescoNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sDescripcionPaNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sPaternoNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sMaternoNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sNombreNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dFechaNacimientoNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSexoNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPaisNacimientoNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPaisResidenciaNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPaisNacionalidadNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sCiudadNacNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nIdFamiliarDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nIdParentescoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sDescripcionPaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sPaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sMaternoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sNombreDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dFechaNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sSexoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPaisNacimientoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPaisResidenciaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sIdPaisNacionalidadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sCiudadNacDataGridViewTextBoxColumn;
        /// <summary>
        /// Hidden column bound to the document bytes; the click handler reads the bytes from the
        /// bound item, not from this cell.
        /// </summary>
        private DataGridViewImageColumn xImagenDocumentoDataGridViewImageColumn;
        /// <summary>
        /// Unbound button column; every row shows the same "Ver Adjunto" caption because the column
        /// text is used as the button value.
        /// </summary>
        private DataGridViewButtonColumn Column1;
        private Panel PanSuperior;
        private Panel panel1;
        private Panel panel2;

        /// <summary>
        /// The number is only stored here; it is shown and queried when the form loads.
        /// </summary>
        public FrmListarFamiliarModRCE(string NumTra)
        {
            // Controls are built before the number is stored; nothing reads the number until Load
            // fires when the form is shown.
            this.InitializeComponent();
            this.sNumTram = NumTra;
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgDocuAdunt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((this.dgDocuAdunt.CurrentCell != null) || (this.dgDocuAdunt.CurrentCell.RowIndex != 0))
                {
                    // Index 26 (0x1a) is Column1, the "Ver Adjunto" button, because it is the 27th
                    // column added to the grid. Adding, removing or reordering grid columns
                    // changes this index. A row index of -1 means the header was clicked.
                    if ((Convert.ToInt32(this.dgDocuAdunt.CurrentCell.ColumnIndex) == 0x1a) && (e.RowIndex != -1))
                    {
                        // The current row index becomes part of the temp file name. Each row
                        // therefore gets its own file, and reopening a row overwrites that row's
                        // file.
                        int rowIndex = this.dgDocuAdunt.CurrentCell.RowIndex;
                        // The bound item comes from the event's row index, while the file number
                        // above comes from the current cell's row.
                        DataGridViewRow row = this.dgDocuAdunt.Rows[e.RowIndex];
                        // This cast depends on the grid being bound to a list of FamiliarModRCE.
                        this.docAdj = (FamiliarModRCE)row.DataBoundItem;
                        // Rows without bytes get the alert here, so GeneraDocumento's own null
                        // check is not reached from this path.
                        if (this.docAdj.xImagenDocumento != null)
                        {
                            this.GeneraDocumento(this.docAdj.xImagenDocumento, rowIndex);
                        }
                        else
                        {
                            MessageBox.Show("No cargaron los documentos", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception in the handler, such as a failed cast, goes to the shared handler
                // instead of leaving the event.
                Comun.SimException.LanzarError(exception);
            }
        }

        private void FrmListarFamiliarModRCE_Load(object sender, EventArgs e)
        {
            this.ctlNumTramite.Text = this.sNumTram;
            // The row count label and the grid are both filled from this one result.
            this.lista = Comun.Globales.ServicioRemoto.ListarModRCEFamiliar(this.sNumTram);
            // The count is written before the branch, so the label shows 0 when the service
            // returns an empty list.
            this.label1.Text = Convert.ToString(this.lista.Count);
            // With zero rows the grid keeps the type-only binding from the designer and shows no
            // rows, so only the message tells the user.
            if (this.lista.Count >= 1)
            {
                // AutoGenerateColumns is off, so only the designer columns appear, each filled
                // from the FamiliarModRCE property named in its DataPropertyName.
                this.familiarModRCEBindingSource.DataSource = this.lista;
                // This assigns the list held by the binding source, so the grid binds to the list
                // directly rather than through the binding source.
                this.dgDocuAdunt.DataSource = this.familiarModRCEBindingSource.DataSource;
            }
            else
            {
                MessageBox.Show("No se encontraron registros", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The bytes are written unchanged; orden only picks the file name, so two rows never share
        /// a temp file.
        /// </summary>
        private void GeneraDocumento(byte[] vArchivo, int orden)
        {
            bool escribiendoArchivo = false;
            // While this stays empty, File.Exists in the catch block returns false, so an early
            // failure goes to the shared handler.
            string rutaArchivo = "";
            try
            {
                if (vArchivo == null)
                {
                    MessageBox.Show("No se existe el documento adjunto", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {

                    // For example, row 2 is written as "Documento-Vinculo-Familiar-2.pdf" in the
                    // user's temp folder.
                    rutaArchivo = "Documento-Vinculo-Familiar-" + orden.ToString() + ".pdf";
                    string tempPath = Path.GetTempPath();
                    rutaArchivo = Path.Combine(tempPath, rutaArchivo);

                    // The flag is true only while the bytes are written. The catch block can then
                    // tell a failed write from a failed launch.
                    escribiendoArchivo = true;
                    File.WriteAllBytes(rutaArchivo, vArchivo);
                    escribiendoArchivo = false;
                    // Starting a file path opens it with the application registered for .pdf.
                    System.Diagnostics.Process.Start(rutaArchivo);

                }
            }

            catch (Exception ex)
            {

                // A write that fails on a file that already exists is reported as the document
                // still being open. Every other error, including a failed launch, goes to the
                // shared error handler.
                if (File.Exists(rutaArchivo) && escribiendoArchivo != false)
                {
                    MessageBox.Show("El documento se encuentra abierto.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else
                {

                    Comun.SimException.LanzarError(ex);

                }
            }

        }

        /// <summary>
        /// The designer container, which owns the binding source, is disposed before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order in AddRange fixes the index 26 that the click handler tests for the button
        /// column. The panels are added bottom-first because docking lays out the last-added
        /// control first, which puts the header, the grid and then the footer from top to bottom.
        /// CancelButton is cmdCerrar, so Escape closes the form as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListarFamiliarModRCE));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SeleccionarCon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DescRequisito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Obligatorio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.flag3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idRequisitoDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.obligatorioDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descRequisitoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.dgDocuAdunt = new System.Windows.Forms.DataGridView();
            this.familiarModRCEBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.ctlNumTramite = new System.Windows.Forms.TextBox();
            this.sNumeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdFamiliarNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdParentescoNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionPaNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPaternoNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaternoNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimientoNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexoNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCiudadNacNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdFamiliarDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdParentescoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionPaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPaternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sMaternoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSexoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacimientoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisResidenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCiudadNacDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xImagenDocumentoDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PanSuperior = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocuAdunt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.familiarModRCEBindingSource)).BeginInit();
            this.PanSuperior.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // SeleccionarCon
            // 
            this.SeleccionarCon.FalseValue = "0";
            this.SeleccionarCon.Frozen = true;
            this.SeleccionarCon.HeaderText = "Selec.";
            this.SeleccionarCon.IndeterminateValue = "0";
            this.SeleccionarCon.Name = "SeleccionarCon";
            this.SeleccionarCon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SeleccionarCon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SeleccionarCon.TrueValue = "1";
            this.SeleccionarCon.Width = 50;
            // 
            // DescRequisito
            // 
            this.DescRequisito.DataPropertyName = "DescRequisito";
            this.DescRequisito.HeaderText = "DescRequisito";
            this.DescRequisito.Name = "DescRequisito";
            this.DescRequisito.Width = 300;
            // 
            // Obligatorio
            // 
            this.Obligatorio.DataPropertyName = "Obligatorio";
            this.Obligatorio.HeaderText = "Obligatorio";
            this.Obligatorio.Name = "Obligatorio";
            this.Obligatorio.ReadOnly = true;
            // 
            // flag3
            // 
            this.flag3.FalseValue = "0";
            this.flag3.HeaderText = "flag";
            this.flag3.IndeterminateValue = "0";
            this.flag3.Name = "flag3";
            this.flag3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.flag3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.flag3.TrueValue = "1";
            this.flag3.Visible = false;
            // 
            // idRequisitoDataGridViewTextBoxColumn2
            // 
            this.idRequisitoDataGridViewTextBoxColumn2.DataPropertyName = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn2.HeaderText = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn2.Name = "idRequisitoDataGridViewTextBoxColumn2";
            // 
            // idTipoTramiteDataGridViewTextBoxColumn1
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn1.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn1.Name = "idTipoTramiteDataGridViewTextBoxColumn1";
            // 
            // idCalidadDataGridViewTextBoxColumn
            // 
            this.idCalidadDataGridViewTextBoxColumn.DataPropertyName = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.HeaderText = "IdCalidad";
            this.idCalidadDataGridViewTextBoxColumn.Name = "idCalidadDataGridViewTextBoxColumn";
            // 
            // obligatorioDataGridViewCheckBoxColumn1
            // 
            this.obligatorioDataGridViewCheckBoxColumn1.DataPropertyName = "Obligatorio";
            this.obligatorioDataGridViewCheckBoxColumn1.HeaderText = "Obligatorio";
            this.obligatorioDataGridViewCheckBoxColumn1.Name = "obligatorioDataGridViewCheckBoxColumn1";
            // 
            // descRequisitoDataGridViewTextBoxColumn1
            // 
            this.descRequisitoDataGridViewTextBoxColumn1.DataPropertyName = "DescRequisito";
            this.descRequisitoDataGridViewTextBoxColumn1.HeaderText = "DescRequisito";
            this.descRequisitoDataGridViewTextBoxColumn1.Name = "descRequisitoDataGridViewTextBoxColumn1";
            // 
            // descTipoTramiteDataGridViewTextBoxColumn
            // 
            this.descTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.HeaderText = "DescTipoTramite";
            this.descTipoTramiteDataGridViewTextBoxColumn.Name = "descTipoTramiteDataGridViewTextBoxColumn";
            // 
            // descCalidadDataGridViewTextBoxColumn
            // 
            this.descCalidadDataGridViewTextBoxColumn.DataPropertyName = "DescCalidad";
            this.descCalidadDataGridViewTextBoxColumn.HeaderText = "DescCalidad";
            this.descCalidadDataGridViewTextBoxColumn.Name = "descCalidadDataGridViewTextBoxColumn";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(74, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 17);
            this.label1.TabIndex = 124;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(11, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 125;
            this.label3.Text = "Registro(s)";
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdCerrar.Image = ((System.Drawing.Image)(resources.GetObject("cmdCerrar.Image")));
            this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new System.Drawing.Point(619, 3);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(65, 28);
            this.cmdCerrar.TabIndex = 0;
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCerrar.UseVisualStyleBackColor = false;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // dgDocuAdunt
            // 
            this.dgDocuAdunt.AllowUserToAddRows = false;
            this.dgDocuAdunt.AutoGenerateColumns = false;
            this.dgDocuAdunt.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDocuAdunt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgDocuAdunt.ColumnHeadersHeight = 28;
            this.dgDocuAdunt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sNumeroTramiteDataGridViewTextBoxColumn,
            this.nIdFamiliarNDataGridViewTextBoxColumn,
            this.nIdParentescoNDataGridViewTextBoxColumn,
            this.sDescripcionPaNDataGridViewTextBoxColumn,
            this.sPaternoNDataGridViewTextBoxColumn,
            this.sMaternoNDataGridViewTextBoxColumn,
            this.sNombreNDataGridViewTextBoxColumn,
            this.dFechaNacimientoNDataGridViewTextBoxColumn,
            this.sSexoNDataGridViewTextBoxColumn,
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn,
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn,
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn,
            this.sCiudadNacNDataGridViewTextBoxColumn,
            this.nIdFamiliarDataGridViewTextBoxColumn,
            this.nIdParentescoDataGridViewTextBoxColumn,
            this.sDescripcionPaDataGridViewTextBoxColumn,
            this.sPaternoDataGridViewTextBoxColumn,
            this.sMaternoDataGridViewTextBoxColumn,
            this.sNombreDataGridViewTextBoxColumn,
            this.dFechaNacimientoDataGridViewTextBoxColumn,
            this.sSexoDataGridViewTextBoxColumn,
            this.sIdPaisNacimientoDataGridViewTextBoxColumn,
            this.sIdPaisResidenciaDataGridViewTextBoxColumn,
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn,
            this.sCiudadNacDataGridViewTextBoxColumn,
            this.xImagenDocumentoDataGridViewImageColumn,
            this.Column1});
            this.dgDocuAdunt.DataSource = this.familiarModRCEBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDocuAdunt.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgDocuAdunt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDocuAdunt.Location = new System.Drawing.Point(0, 0);
            this.dgDocuAdunt.Name = "dgDocuAdunt";
            this.dgDocuAdunt.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDocuAdunt.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgDocuAdunt.RowHeadersVisible = false;
            this.dgDocuAdunt.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgDocuAdunt.Size = new System.Drawing.Size(695, 156);
            this.dgDocuAdunt.TabIndex = 0;
            this.dgDocuAdunt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDocuAdunt_CellClick);
            // 
            // familiarModRCEBindingSource
            // 
            this.familiarModRCEBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.FamiliarModRCE);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(11, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 117;
            this.label2.Text = "N° Trámite: ";
            // 
            // ctlNumTramite
            // 
            this.ctlNumTramite.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlNumTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumTramite.Enabled = false;
            this.ctlNumTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumTramite.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ctlNumTramite.Location = new System.Drawing.Point(93, 6);
            this.ctlNumTramite.Name = "ctlNumTramite";
            this.ctlNumTramite.Size = new System.Drawing.Size(108, 21);
            this.ctlNumTramite.TabIndex = 0;
            // 
            // sNumeroTramiteDataGridViewTextBoxColumn
            // 
            this.sNumeroTramiteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDataGridViewTextBoxColumn.HeaderText = "N° Trámite";
            this.sNumeroTramiteDataGridViewTextBoxColumn.Name = "sNumeroTramiteDataGridViewTextBoxColumn";
            this.sNumeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.sNumeroTramiteDataGridViewTextBoxColumn.Width = 92;
            // 
            // nIdFamiliarNDataGridViewTextBoxColumn
            // 
            this.nIdFamiliarNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdFamiliarNDataGridViewTextBoxColumn.DataPropertyName = "nIdFamiliarN";
            this.nIdFamiliarNDataGridViewTextBoxColumn.HeaderText = "nIdFamiliarN";
            this.nIdFamiliarNDataGridViewTextBoxColumn.Name = "nIdFamiliarNDataGridViewTextBoxColumn";
            this.nIdFamiliarNDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdFamiliarNDataGridViewTextBoxColumn.Visible = false;
            this.nIdFamiliarNDataGridViewTextBoxColumn.Width = 102;
            // 
            // nIdParentescoNDataGridViewTextBoxColumn
            // 
            this.nIdParentescoNDataGridViewTextBoxColumn.DataPropertyName = "nIdParentescoN";
            this.nIdParentescoNDataGridViewTextBoxColumn.HeaderText = "nIdParentescoN";
            this.nIdParentescoNDataGridViewTextBoxColumn.Name = "nIdParentescoNDataGridViewTextBoxColumn";
            this.nIdParentescoNDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdParentescoNDataGridViewTextBoxColumn.Visible = false;
            // 
            // sDescripcionPaNDataGridViewTextBoxColumn
            // 
            this.sDescripcionPaNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sDescripcionPaNDataGridViewTextBoxColumn.DataPropertyName = "sDescripcionPaN";
            this.sDescripcionPaNDataGridViewTextBoxColumn.HeaderText = "D.N: Vínculo";
            this.sDescripcionPaNDataGridViewTextBoxColumn.Name = "sDescripcionPaNDataGridViewTextBoxColumn";
            this.sDescripcionPaNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sDescripcionPaNDataGridViewTextBoxColumn.Width = 106;
            // 
            // sPaternoNDataGridViewTextBoxColumn
            // 
            this.sPaternoNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaternoNDataGridViewTextBoxColumn.DataPropertyName = "sPaternoN";
            this.sPaternoNDataGridViewTextBoxColumn.HeaderText = "D.N: Ap. Paterno";
            this.sPaternoNDataGridViewTextBoxColumn.Name = "sPaternoNDataGridViewTextBoxColumn";
            this.sPaternoNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sPaternoNDataGridViewTextBoxColumn.Width = 129;
            // 
            // sMaternoNDataGridViewTextBoxColumn
            // 
            this.sMaternoNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaternoNDataGridViewTextBoxColumn.DataPropertyName = "sMaternoN";
            this.sMaternoNDataGridViewTextBoxColumn.HeaderText = "D.N: Ap. Materno";
            this.sMaternoNDataGridViewTextBoxColumn.Name = "sMaternoNDataGridViewTextBoxColumn";
            this.sMaternoNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sMaternoNDataGridViewTextBoxColumn.Width = 131;
            // 
            // sNombreNDataGridViewTextBoxColumn
            // 
            this.sNombreNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombreNDataGridViewTextBoxColumn.DataPropertyName = "sNombreN";
            this.sNombreNDataGridViewTextBoxColumn.HeaderText = "D.N: Nombre";
            this.sNombreNDataGridViewTextBoxColumn.Name = "sNombreNDataGridViewTextBoxColumn";
            this.sNombreNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sNombreNDataGridViewTextBoxColumn.Width = 105;
            // 
            // dFechaNacimientoNDataGridViewTextBoxColumn
            // 
            this.dFechaNacimientoNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaNacimientoNDataGridViewTextBoxColumn.DataPropertyName = "dFechaNacimientoN";
            this.dFechaNacimientoNDataGridViewTextBoxColumn.HeaderText = "D.N: Fec. Nac";
            this.dFechaNacimientoNDataGridViewTextBoxColumn.Name = "dFechaNacimientoNDataGridViewTextBoxColumn";
            this.dFechaNacimientoNDataGridViewTextBoxColumn.ReadOnly = true;
            this.dFechaNacimientoNDataGridViewTextBoxColumn.Width = 114;
            // 
            // sSexoNDataGridViewTextBoxColumn
            // 
            this.sSexoNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sSexoNDataGridViewTextBoxColumn.DataPropertyName = "sSexoN";
            this.sSexoNDataGridViewTextBoxColumn.HeaderText = "D.N: Sexo";
            this.sSexoNDataGridViewTextBoxColumn.Name = "sSexoNDataGridViewTextBoxColumn";
            this.sSexoNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSexoNDataGridViewTextBoxColumn.Width = 90;
            // 
            // sIdPaisNacimientoNDataGridViewTextBoxColumn
            // 
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn.DataPropertyName = "sIdPaisNacimientoN";
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn.HeaderText = "D.N: IdPais Nac.";
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn.Name = "sIdPaisNacimientoNDataGridViewTextBoxColumn";
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdPaisNacimientoNDataGridViewTextBoxColumn.Width = 128;
            // 
            // sIdPaisResidenciaNDataGridViewTextBoxColumn
            // 
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn.DataPropertyName = "sIdPaisResidenciaN";
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn.HeaderText = "D.N: IdPais Res.";
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn.Name = "sIdPaisResidenciaNDataGridViewTextBoxColumn";
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdPaisResidenciaNDataGridViewTextBoxColumn.Width = 127;
            // 
            // sIdPaisNacionalidadNDataGridViewTextBoxColumn
            // 
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn.DataPropertyName = "sIdPaisNacionalidadN";
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn.HeaderText = "D.N: IdPais Naciona.";
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn.Name = "sIdPaisNacionalidadNDataGridViewTextBoxColumn";
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdPaisNacionalidadNDataGridViewTextBoxColumn.Width = 152;
            // 
            // sCiudadNacNDataGridViewTextBoxColumn
            // 
            this.sCiudadNacNDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sCiudadNacNDataGridViewTextBoxColumn.DataPropertyName = "sCiudadNacN";
            this.sCiudadNacNDataGridViewTextBoxColumn.HeaderText = "D.N: Ciudad Nac.";
            this.sCiudadNacNDataGridViewTextBoxColumn.Name = "sCiudadNacNDataGridViewTextBoxColumn";
            this.sCiudadNacNDataGridViewTextBoxColumn.ReadOnly = true;
            this.sCiudadNacNDataGridViewTextBoxColumn.Width = 132;
            // 
            // nIdFamiliarDataGridViewTextBoxColumn
            // 
            this.nIdFamiliarDataGridViewTextBoxColumn.DataPropertyName = "nIdFamiliar";
            this.nIdFamiliarDataGridViewTextBoxColumn.HeaderText = "nIdFamiliar";
            this.nIdFamiliarDataGridViewTextBoxColumn.Name = "nIdFamiliarDataGridViewTextBoxColumn";
            this.nIdFamiliarDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdFamiliarDataGridViewTextBoxColumn.Visible = false;
            // 
            // nIdParentescoDataGridViewTextBoxColumn
            // 
            this.nIdParentescoDataGridViewTextBoxColumn.DataPropertyName = "nIdParentesco";
            this.nIdParentescoDataGridViewTextBoxColumn.HeaderText = "nIdParentesco";
            this.nIdParentescoDataGridViewTextBoxColumn.Name = "nIdParentescoDataGridViewTextBoxColumn";
            this.nIdParentescoDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdParentescoDataGridViewTextBoxColumn.Visible = false;
            // 
            // sDescripcionPaDataGridViewTextBoxColumn
            // 
            this.sDescripcionPaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sDescripcionPaDataGridViewTextBoxColumn.DataPropertyName = "sDescripcionPa";
            this.sDescripcionPaDataGridViewTextBoxColumn.HeaderText = "D.A: Vínculo";
            this.sDescripcionPaDataGridViewTextBoxColumn.Name = "sDescripcionPaDataGridViewTextBoxColumn";
            this.sDescripcionPaDataGridViewTextBoxColumn.ReadOnly = true;
            this.sDescripcionPaDataGridViewTextBoxColumn.Width = 105;
            // 
            // sPaternoDataGridViewTextBoxColumn
            // 
            this.sPaternoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sPaternoDataGridViewTextBoxColumn.DataPropertyName = "sPaterno";
            this.sPaternoDataGridViewTextBoxColumn.HeaderText = "D.A: Ap. Paterno";
            this.sPaternoDataGridViewTextBoxColumn.Name = "sPaternoDataGridViewTextBoxColumn";
            this.sPaternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sPaternoDataGridViewTextBoxColumn.Width = 128;
            // 
            // sMaternoDataGridViewTextBoxColumn
            // 
            this.sMaternoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sMaternoDataGridViewTextBoxColumn.DataPropertyName = "sMaterno";
            this.sMaternoDataGridViewTextBoxColumn.HeaderText = "D.A: Ap. Materno";
            this.sMaternoDataGridViewTextBoxColumn.Name = "sMaternoDataGridViewTextBoxColumn";
            this.sMaternoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sMaternoDataGridViewTextBoxColumn.Width = 130;
            // 
            // sNombreDataGridViewTextBoxColumn
            // 
            this.sNombreDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNombreDataGridViewTextBoxColumn.DataPropertyName = "sNombre";
            this.sNombreDataGridViewTextBoxColumn.HeaderText = "D.A: Nombre";
            this.sNombreDataGridViewTextBoxColumn.Name = "sNombreDataGridViewTextBoxColumn";
            this.sNombreDataGridViewTextBoxColumn.ReadOnly = true;
            this.sNombreDataGridViewTextBoxColumn.Width = 104;
            // 
            // dFechaNacimientoDataGridViewTextBoxColumn
            // 
            this.dFechaNacimientoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaNacimientoDataGridViewTextBoxColumn.DataPropertyName = "dFechaNacimiento";
            this.dFechaNacimientoDataGridViewTextBoxColumn.HeaderText = "D.A: Fec. Nac";
            this.dFechaNacimientoDataGridViewTextBoxColumn.Name = "dFechaNacimientoDataGridViewTextBoxColumn";
            this.dFechaNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            this.dFechaNacimientoDataGridViewTextBoxColumn.Width = 113;
            // 
            // sSexoDataGridViewTextBoxColumn
            // 
            this.sSexoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sSexoDataGridViewTextBoxColumn.DataPropertyName = "sSexo";
            this.sSexoDataGridViewTextBoxColumn.HeaderText = "D.A: Sexo";
            this.sSexoDataGridViewTextBoxColumn.Name = "sSexoDataGridViewTextBoxColumn";
            this.sSexoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sSexoDataGridViewTextBoxColumn.Width = 89;
            // 
            // sIdPaisNacimientoDataGridViewTextBoxColumn
            // 
            this.sIdPaisNacimientoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacimientoDataGridViewTextBoxColumn.DataPropertyName = "sIdPaisNacimiento";
            this.sIdPaisNacimientoDataGridViewTextBoxColumn.HeaderText = "D.A: IdPais Nac.";
            this.sIdPaisNacimientoDataGridViewTextBoxColumn.Name = "sIdPaisNacimientoDataGridViewTextBoxColumn";
            this.sIdPaisNacimientoDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdPaisNacimientoDataGridViewTextBoxColumn.Width = 127;
            // 
            // sIdPaisResidenciaDataGridViewTextBoxColumn
            // 
            this.sIdPaisResidenciaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisResidenciaDataGridViewTextBoxColumn.DataPropertyName = "sIdPaisResidencia";
            this.sIdPaisResidenciaDataGridViewTextBoxColumn.HeaderText = "D.A: IdPais Res.";
            this.sIdPaisResidenciaDataGridViewTextBoxColumn.Name = "sIdPaisResidenciaDataGridViewTextBoxColumn";
            this.sIdPaisResidenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdPaisResidenciaDataGridViewTextBoxColumn.Width = 126;
            // 
            // sIdPaisNacionalidadDataGridViewTextBoxColumn
            // 
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn.DataPropertyName = "sIdPaisNacionalidad";
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn.HeaderText = "D.A: IdPais Naciona.";
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn.Name = "sIdPaisNacionalidadDataGridViewTextBoxColumn";
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.sIdPaisNacionalidadDataGridViewTextBoxColumn.Width = 151;
            // 
            // sCiudadNacDataGridViewTextBoxColumn
            // 
            this.sCiudadNacDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sCiudadNacDataGridViewTextBoxColumn.DataPropertyName = "sCiudadNac";
            this.sCiudadNacDataGridViewTextBoxColumn.HeaderText = "D.A: Ciudad Nac.";
            this.sCiudadNacDataGridViewTextBoxColumn.Name = "sCiudadNacDataGridViewTextBoxColumn";
            this.sCiudadNacDataGridViewTextBoxColumn.ReadOnly = true;
            this.sCiudadNacDataGridViewTextBoxColumn.Width = 131;
            // 
            // xImagenDocumentoDataGridViewImageColumn
            // 
            this.xImagenDocumentoDataGridViewImageColumn.DataPropertyName = "xImagenDocumento";
            this.xImagenDocumentoDataGridViewImageColumn.HeaderText = "xImagenDocumento";
            this.xImagenDocumentoDataGridViewImageColumn.Name = "xImagenDocumentoDataGridViewImageColumn";
            this.xImagenDocumentoDataGridViewImageColumn.ReadOnly = true;
            this.xImagenDocumentoDataGridViewImageColumn.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Opción";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Text = "Ver Adjunto";
            this.Column1.UseColumnTextForButtonValue = true;
            // 
            // PanSuperior
            // 
            this.PanSuperior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanSuperior.Controls.Add(this.ctlNumTramite);
            this.PanSuperior.Controls.Add(this.label2);
            this.PanSuperior.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanSuperior.Location = new System.Drawing.Point(0, 0);
            this.PanSuperior.Name = "PanSuperior";
            this.PanSuperior.Size = new System.Drawing.Size(697, 37);
            this.PanSuperior.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dgDocuAdunt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 158);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cmdCerrar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 195);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(697, 37);
            this.panel2.TabIndex = 2;
            // 
            // FrmListarFamiliarModRCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCerrar;
            this.ClientSize = new System.Drawing.Size(697, 233);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PanSuperior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmListarFamiliarModRCE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listado de Familiares a Registrar o Modificar";
            this.Load += new System.EventHandler(this.FrmListarFamiliarModRCE_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDocuAdunt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.familiarModRCEBindingSource)).EndInit();
            this.PanSuperior.ResumeLayout(false);
            this.PanSuperior.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
