// Layout of FrmPersona.
// Each control the code uses is created and placed plainly; events go to the handlers named after them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmPersona
    {
        /// <summary>
        /// docPersonaBindingSource is created in this container, so Dispose releases it too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panDatos;
        private ComboBox ctlTipoDocumento;
        private TextBox ctlNumeroDocumento;
        private Button button1;
        private DataGridView ctlDocumentosDataGridView;
        /// <summary>
        /// The check-box column is bound to UsarPasaporte and shown as "Sel".
        /// </summary>
        private DataGridViewCheckBoxColumn seleccionarDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn numeroDataGridViewTextBoxColumn;
        private BindingSource docPersonaBindingSource;
        private TextBox ctlApellidoPaterno;
        private TextBox ctlApellidoMaterno;
        private TextBox ctlNombres;
        private MaskedTextBox ctlFechaNacimiento;
        private ComboBox ctlSexo;
        private TextBox ctlLugarNacimientoDescripcion;
        private TextBox ctlNombrePadre;
        private TextBox ctlNombreMadre;
        /// <summary>
        /// Internal lets other code in the assembly fill this box before Load, which then keeps a
        /// non-empty value.
        /// </summary>
        internal TextBox ctlUbigeoDomicilioDescripcion;
        private TextBox ctlUbigeoDomicilioOblevan;
        private TextBox ctlObservaciones;
        private TextBox ctlnotas;
        private Button cmdreniec;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private System.ComponentModel.BackgroundWorker bwONPE;

        /// <summary>
        /// Only the container is disposed here; the base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are laid out top-down with a running y. The window height and the button row come
        /// from the final y.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panDatos = new Panel();
            this.ctlTipoDocumento = new ComboBox();
            this.ctlNumeroDocumento = new TextBox();
            this.button1 = new Button();
            this.ctlDocumentosDataGridView = new DataGridView();
            this.seleccionarDataGridViewTextBoxColumn = new DataGridViewCheckBoxColumn();
            this.idDocumentoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.numeroDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.docPersonaBindingSource = new BindingSource(this.components);
            this.ctlApellidoPaterno = new TextBox();
            this.ctlApellidoMaterno = new TextBox();
            this.ctlNombres = new TextBox();
            this.ctlFechaNacimiento = new MaskedTextBox();
            this.ctlSexo = new ComboBox();
            this.ctlLugarNacimientoDescripcion = new TextBox();
            this.ctlNombrePadre = new TextBox();
            this.ctlNombreMadre = new TextBox();
            this.ctlUbigeoDomicilioDescripcion = new TextBox();
            this.ctlUbigeoDomicilioOblevan = new TextBox();
            this.ctlObservaciones = new TextBox();
            this.ctlnotas = new TextBox();
            this.cmdreniec = new Button();
            this.cmdAceptar = new Button();
            this.cmdCancelar = new Button();
            this.bwONPE = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.ctlDocumentosDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.docPersonaBindingSource)).BeginInit();
            this.panDatos.SuspendLayout();
            this.SuspendLayout();

            int y = 10;
            Fila("Tipo / Nº Documento", this.ctlTipoDocumento, ref y);
            this.ctlTipoDocumento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctlTipoDocumento.Width = 80;
            this.ctlNumeroDocumento.Location = new Point(240, this.ctlTipoDocumento.Top);
            this.ctlNumeroDocumento.Size = new Size(120, 20);
            this.ctlNumeroDocumento.MaxLength = 8;
            this.ctlNumeroDocumento.CharacterCasing = CharacterCasing.Upper;
            this.ctlNumeroDocumento.Validated += new EventHandler(this.ctlNumeroDocumento_Validated);
            this.ctlNumeroDocumento.TextChanged += new EventHandler(this.ctlNumeroDocumento_TextChanged);
            this.button1.Location = new Point(366, this.ctlTipoDocumento.Top - 1);
            this.button1.Size = new Size(75, 23);
            this.button1.Text = "Agregar";
            this.button1.Click += new EventHandler(this.button1_Click_1);
            this.panDatos.Controls.Add(this.ctlNumeroDocumento);
            this.panDatos.Controls.Add(this.button1);

            this.ctlDocumentosDataGridView.Location = new Point(150, y);
            this.ctlDocumentosDataGridView.Size = new Size(410, 90);
            this.ctlDocumentosDataGridView.AutoGenerateColumns = false;
            this.ctlDocumentosDataGridView.AllowUserToAddRows = false;
            this.ctlDocumentosDataGridView.RowHeadersVisible = false;
            this.ctlDocumentosDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.seleccionarDataGridViewTextBoxColumn, this.idDocumentoDataGridViewTextBoxColumn, this.numeroDataGridViewTextBoxColumn });
            this.ctlDocumentosDataGridView.DataSource = this.docPersonaBindingSource;
            this.ctlDocumentosDataGridView.CellContentClick += new DataGridViewCellEventHandler(this.ctlDocumentosDataGridView_CellContentClick);
            this.seleccionarDataGridViewTextBoxColumn.Name = "seleccionarDataGridViewTextBoxColumn";
            this.seleccionarDataGridViewTextBoxColumn.DataPropertyName = "UsarPasaporte";
            this.seleccionarDataGridViewTextBoxColumn.HeaderText = "Sel";
            this.seleccionarDataGridViewTextBoxColumn.Width = 40;
            this.idDocumentoDataGridViewTextBoxColumn.Name = "idDocumentoDataGridViewTextBoxColumn";
            this.idDocumentoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.HeaderText = "Documento";
            this.numeroDataGridViewTextBoxColumn.Name = "numeroDataGridViewTextBoxColumn";
            this.numeroDataGridViewTextBoxColumn.DataPropertyName = "Numero";
            this.numeroDataGridViewTextBoxColumn.HeaderText = "Número";
            this.numeroDataGridViewTextBoxColumn.Width = 200;
            this.panDatos.Controls.Add(this.ctlDocumentosDataGridView);
            y += 98;

            Fila("Apellido Paterno", this.ctlApellidoPaterno, ref y);
            this.ctlApellidoPaterno.TextChanged += new EventHandler(this.ctlApellidoPaterno_TextChanged);
            Fila("Apellido Materno", this.ctlApellidoMaterno, ref y);
            Fila("Nombres", this.ctlNombres, ref y);
            Fila("Fecha Nacimiento", this.ctlFechaNacimiento, ref y);
            this.ctlFechaNacimiento.Width = 100;
            this.ctlFechaNacimiento.MaskInputRejected += new MaskInputRejectedEventHandler(this.ctlFechaNacimiento_MaskInputRejected);
            Fila("Sexo", this.ctlSexo, ref y);
            this.ctlSexo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctlSexo.Width = 120;
            this.ctlSexo.Items.AddRange(new object[] { "MASCULINO", "FEMENINO" });
            this.ctlSexo.SelectedIndexChanged += new EventHandler(this.ctlSexo_SelectedIndexChanged);
            Fila("Lugar Nacimiento", this.ctlLugarNacimientoDescripcion, ref y);
            this.ctlLugarNacimientoDescripcion.ReadOnly = true;
            Fila("Nombre del Padre", this.ctlNombrePadre, ref y);
            Fila("Nombre de la Madre", this.ctlNombreMadre, ref y);
            Fila("Domicilio (Ubigeo)", this.ctlUbigeoDomicilioDescripcion, ref y);
            this.ctlUbigeoDomicilioDescripcion.ReadOnly = true;
            Fila("Ubigeo OBLEVAN", this.ctlUbigeoDomicilioOblevan, ref y);
            this.ctlUbigeoDomicilioOblevan.ReadOnly = true;
            this.ctlUbigeoDomicilioOblevan.TextChanged += new EventHandler(this.ctlUbigeoDomicilioOblevan_TextChanged);
            Fila("Observaciones", this.ctlObservaciones, ref y);
            this.ctlObservaciones.TextChanged += new EventHandler(this.ctlObservaciones_TextChanged);
            Fila("Notas", this.ctlnotas, ref y);
            this.ctlnotas.TextChanged += new EventHandler(this.ctlnotas_TextChanged);

            this.cmdreniec.Location = new Point(10, y + 5);
            this.cmdreniec.Size = new Size(130, 25);
            this.cmdreniec.Text = "Comparar OBLEVAN";
            this.cmdreniec.Click += new EventHandler(this.cmdreniec_Click);
            this.cmdAceptar.Location = new Point(404, y + 5);
            this.cmdAceptar.Size = new Size(75, 25);
            this.cmdAceptar.Text = "&Aceptar";
            this.cmdAceptar.Click += new EventHandler(this.cmdAceptar_Click);
            this.cmdCancelar.Location = new Point(485, y + 5);
            this.cmdCancelar.Size = new Size(75, 25);
            this.cmdCancelar.Text = "&Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            this.panDatos.Controls.Add(this.cmdreniec);
            this.panDatos.Controls.Add(this.cmdAceptar);
            this.panDatos.Controls.Add(this.cmdCancelar);
            this.panDatos.Dock = DockStyle.Fill;

            this.bwONPE.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwONPE_DoWork);
            this.bwONPE.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwONPE_RunWorkerCompleted);

            this.ClientSize = new Size(575, y + 40);
            this.Controls.Add(this.panDatos);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.CancelButton = this.cmdCancelar;
            this.Text = "Datos de la Persona";
            this.Load += new EventHandler(this.FrmPersona_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmPersona_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmPersona_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.ctlDocumentosDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.docPersonaBindingSource)).EndInit();
            this.panDatos.ResumeLayout(false);
            this.panDatos.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>One labelled row of the data panel.</summary>
        private void Fila(string etiqueta, Control control, ref int y)
        {
            Label label = new Label();
            label.Text = etiqueta;
            // The label sits 3 pixels lower so its text lines up with the 20-pixel control. For
            // example, y = 10 puts the label at 13 and the control at 10, and the next row starts
            // at 36.
            label.Location = new Point(10, y + 3);
            label.Size = new Size(135, 17);
            control.Location = new Point(150, y);
            // Fila sets the size, so a caller must change Width after calling it, as with
            // ctlTipoDocumento and ctlFechaNacimiento.
            control.Size = new Size(410, 20);
            this.panDatos.Controls.Add(label);
            this.panDatos.Controls.Add(control);
            y += 26;
        }
    }
}
