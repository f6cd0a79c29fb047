namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmValidacionTramite
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSustento = new System.Windows.Forms.ComboBox();
            this.dtpFechaDoc = new System.Windows.Forms.DateTimePicker();
            this.cbFuenteValidacion = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtArchivoAdjunto = new System.Windows.Forms.TextBox();
            this.btnAdjuntarArchivo = new System.Windows.Forms.Button();
            this.dgvValidarTramite = new System.Windows.Forms.DataGridView();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.gbDatos = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblEstadoValidacion = new System.Windows.Forms.Label();
            this.nidValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdDetRequisitodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdverifExpdgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdRequisitodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desRequisitodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sidEstadoValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desEstadoValidaciondgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramitedgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nidDetalledgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdFuentedgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desFuentedgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdTipoSustentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desSustentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xDocumentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descargadgvColumna = new System.Windows.Forms.DataGridViewLinkColumn();
            this.dFechaDocumentodgvColumna = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidarTramite)).BeginInit();
            this.gbDatos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sustento:";
            // 
            // cbSustento
            // 
            this.cbSustento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSustento.FormattingEnabled = true;
            this.cbSustento.Location = new System.Drawing.Point(101, 19);
            this.cbSustento.Name = "cbSustento";
            this.cbSustento.Size = new System.Drawing.Size(121, 21);
            this.cbSustento.TabIndex = 1;
            // 
            // dtpFechaDoc
            // 
            this.dtpFechaDoc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaDoc.Location = new System.Drawing.Point(101, 49);
            this.dtpFechaDoc.Name = "dtpFechaDoc";
            this.dtpFechaDoc.Size = new System.Drawing.Size(121, 20);
            this.dtpFechaDoc.TabIndex = 2;
            // 
            // cbFuenteValidacion
            // 
            this.cbFuenteValidacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFuenteValidacion.FormattingEnabled = true;
            this.cbFuenteValidacion.Location = new System.Drawing.Point(101, 75);
            this.cbFuenteValidacion.Name = "cbFuenteValidacion";
            this.cbFuenteValidacion.Size = new System.Drawing.Size(121, 21);
            this.cbFuenteValidacion.TabIndex = 3;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Archivos PDF|*.pdf;*.PDF";
            this.openFileDialog1.Title = "Seleccione el Archivo PDF";
            // 
            // txtArchivoAdjunto
            // 
            this.txtArchivoAdjunto.Location = new System.Drawing.Point(101, 102);
            this.txtArchivoAdjunto.Name = "txtArchivoAdjunto";
            this.txtArchivoAdjunto.ReadOnly = true;
            this.txtArchivoAdjunto.Size = new System.Drawing.Size(302, 20);
            this.txtArchivoAdjunto.TabIndex = 4;
            // 
            // btnAdjuntarArchivo
            // 
            this.btnAdjuntarArchivo.Location = new System.Drawing.Point(409, 93);
            this.btnAdjuntarArchivo.Name = "btnAdjuntarArchivo";
            this.btnAdjuntarArchivo.Size = new System.Drawing.Size(75, 37);
            this.btnAdjuntarArchivo.TabIndex = 5;
            this.btnAdjuntarArchivo.Text = "Adjuntar Archivo";
            this.btnAdjuntarArchivo.UseVisualStyleBackColor = true;
            this.btnAdjuntarArchivo.Click += new System.EventHandler(this.btnAdjuntarArchivo_Click);
            // 
            // dgvValidarTramite
            // 
            this.dgvValidarTramite.AllowUserToAddRows = false;
            this.dgvValidarTramite.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvValidarTramite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvValidarTramite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValidarTramite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nidValidaciondgvColumna,
            this.nIdDetRequisitodgvColumna,
            this.nIdverifExpdgvColumna,
            this.nIdRequisitodgvColumna,
            this.desRequisitodgvColumna,
            this.dFechaValidaciondgvColumna,
            this.sidEstadoValidaciondgvColumna,
            this.desEstadoValidaciondgvColumna,
            this.sNumeroTramitedgvColumna,
            this.nidDetalledgvColumna,
            this.nIdFuentedgvColumna,
            this.desFuentedgvColumna,
            this.sIdTipoSustentodgvColumna,
            this.desSustentodgvColumna,
            this.xDocumentodgvColumna,
            this.descargadgvColumna,
            this.dFechaDocumentodgvColumna});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvValidarTramite.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvValidarTramite.Location = new System.Drawing.Point(17, 19);
            this.dgvValidarTramite.MultiSelect = false;
            this.dgvValidarTramite.Name = "dgvValidarTramite";
            this.dgvValidarTramite.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvValidarTramite.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvValidarTramite.RowHeadersVisible = false;
            this.dgvValidarTramite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvValidarTramite.Size = new System.Drawing.Size(561, 211);
            this.dgvValidarTramite.TabIndex = 6;
            this.dgvValidarTramite.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvValidarTramite_CellContentClick);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Location = new System.Drawing.Point(503, 236);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.TabIndex = 7;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Fecha de Doc.:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Fuente:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Archivo:";
            // 
            // btnNuevo
            // 
            this.btnNuevo.Location = new System.Drawing.Point(341, 236);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(75, 23);
            this.btnNuevo.TabIndex = 13;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Enabled = false;
            this.btnEliminar.Location = new System.Drawing.Point(422, 236);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(75, 23);
            this.btnEliminar.TabIndex = 14;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // gbDatos
            // 
            this.gbDatos.Controls.Add(this.lblEstadoValidacion);
            this.gbDatos.Controls.Add(this.cbSustento);
            this.gbDatos.Controls.Add(this.label1);
            this.gbDatos.Controls.Add(this.dtpFechaDoc);
            this.gbDatos.Controls.Add(this.cbFuenteValidacion);
            this.gbDatos.Controls.Add(this.txtArchivoAdjunto);
            this.gbDatos.Controls.Add(this.label4);
            this.gbDatos.Controls.Add(this.btnAdjuntarArchivo);
            this.gbDatos.Controls.Add(this.label3);
            this.gbDatos.Controls.Add(this.label2);
            this.gbDatos.Enabled = false;
            this.gbDatos.Location = new System.Drawing.Point(12, 8);
            this.gbDatos.Name = "gbDatos";
            this.gbDatos.Size = new System.Drawing.Size(592, 157);
            this.gbDatos.TabIndex = 16;
            this.gbDatos.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnEliminar);
            this.groupBox1.Controls.Add(this.btnGuardar);
            this.groupBox1.Controls.Add(this.dgvValidarTramite);
            this.groupBox1.Controls.Add(this.btnNuevo);
            this.groupBox1.Controls.Add(this.btnCancelar);
            this.groupBox1.Location = new System.Drawing.Point(12, 171);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 272);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(422, 236);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 15;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Visible = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblEstadoValidacion
            // 
            this.lblEstadoValidacion.AutoSize = true;
            this.lblEstadoValidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoValidacion.Location = new System.Drawing.Point(250, 47);
            this.lblEstadoValidacion.Name = "lblEstadoValidacion";
            this.lblEstadoValidacion.Size = new System.Drawing.Size(166, 20);
            this.lblEstadoValidacion.TabIndex = 11;
            this.lblEstadoValidacion.Text = "ESTADO: VALIDADO";
            this.lblEstadoValidacion.Visible = false;
            // 
            // nidValidaciondgvColumna
            // 
            this.nidValidaciondgvColumna.DataPropertyName = "nidValidacion";
            this.nidValidaciondgvColumna.HeaderText = "nidValidacion";
            this.nidValidaciondgvColumna.Name = "nidValidaciondgvColumna";
            this.nidValidaciondgvColumna.ReadOnly = true;
            this.nidValidaciondgvColumna.Visible = false;
            // 
            // nIdDetRequisitodgvColumna
            // 
            this.nIdDetRequisitodgvColumna.DataPropertyName = "nIdDetRequisito";
            this.nIdDetRequisitodgvColumna.HeaderText = "nIdDetRequisito";
            this.nIdDetRequisitodgvColumna.Name = "nIdDetRequisitodgvColumna";
            this.nIdDetRequisitodgvColumna.ReadOnly = true;
            this.nIdDetRequisitodgvColumna.Visible = false;
            // 
            // nIdverifExpdgvColumna
            // 
            this.nIdverifExpdgvColumna.DataPropertyName = "nIdverifExp";
            this.nIdverifExpdgvColumna.HeaderText = "nIdverifExp";
            this.nIdverifExpdgvColumna.Name = "nIdverifExpdgvColumna";
            this.nIdverifExpdgvColumna.ReadOnly = true;
            this.nIdverifExpdgvColumna.Visible = false;
            // 
            // nIdRequisitodgvColumna
            // 
            this.nIdRequisitodgvColumna.DataPropertyName = "nIdRequisito";
            this.nIdRequisitodgvColumna.HeaderText = "nIdRequisito";
            this.nIdRequisitodgvColumna.Name = "nIdRequisitodgvColumna";
            this.nIdRequisitodgvColumna.ReadOnly = true;
            this.nIdRequisitodgvColumna.Visible = false;
            // 
            // desRequisitodgvColumna
            // 
            this.desRequisitodgvColumna.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.desRequisitodgvColumna.DataPropertyName = "desRequisito";
            this.desRequisitodgvColumna.HeaderText = "Requisito";
            this.desRequisitodgvColumna.Name = "desRequisitodgvColumna";
            this.desRequisitodgvColumna.ReadOnly = true;
            // 
            // dFechaValidaciondgvColumna
            // 
            this.dFechaValidaciondgvColumna.DataPropertyName = "dFechaValidacion";
            this.dFechaValidaciondgvColumna.HeaderText = "dFechaValidacion";
            this.dFechaValidaciondgvColumna.Name = "dFechaValidaciondgvColumna";
            this.dFechaValidaciondgvColumna.ReadOnly = true;
            this.dFechaValidaciondgvColumna.Visible = false;
            // 
            // sidEstadoValidaciondgvColumna
            // 
            this.sidEstadoValidaciondgvColumna.DataPropertyName = "sidEstadoValidacion";
            this.sidEstadoValidaciondgvColumna.HeaderText = "sidEstadoValidacion";
            this.sidEstadoValidaciondgvColumna.Name = "sidEstadoValidaciondgvColumna";
            this.sidEstadoValidaciondgvColumna.ReadOnly = true;
            this.sidEstadoValidaciondgvColumna.Visible = false;
            // 
            // desEstadoValidaciondgvColumna
            // 
            this.desEstadoValidaciondgvColumna.DataPropertyName = "desEstadoValidacion";
            this.desEstadoValidaciondgvColumna.HeaderText = "desEstadoValidacion";
            this.desEstadoValidaciondgvColumna.Name = "desEstadoValidaciondgvColumna";
            this.desEstadoValidaciondgvColumna.ReadOnly = true;
            this.desEstadoValidaciondgvColumna.Visible = false;
            // 
            // sNumeroTramitedgvColumna
            // 
            this.sNumeroTramitedgvColumna.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramitedgvColumna.HeaderText = "sNumeroTramite";
            this.sNumeroTramitedgvColumna.Name = "sNumeroTramitedgvColumna";
            this.sNumeroTramitedgvColumna.ReadOnly = true;
            this.sNumeroTramitedgvColumna.Visible = false;
            // 
            // nidDetalledgvColumna
            // 
            this.nidDetalledgvColumna.DataPropertyName = "nidDetalle";
            this.nidDetalledgvColumna.HeaderText = "nidDetalle";
            this.nidDetalledgvColumna.Name = "nidDetalledgvColumna";
            this.nidDetalledgvColumna.ReadOnly = true;
            this.nidDetalledgvColumna.Visible = false;
            // 
            // nIdFuentedgvColumna
            // 
            this.nIdFuentedgvColumna.DataPropertyName = "nIdFuente";
            this.nIdFuentedgvColumna.HeaderText = "nIdFuente";
            this.nIdFuentedgvColumna.Name = "nIdFuentedgvColumna";
            this.nIdFuentedgvColumna.ReadOnly = true;
            this.nIdFuentedgvColumna.Visible = false;
            // 
            // desFuentedgvColumna
            // 
            this.desFuentedgvColumna.DataPropertyName = "desFuente";
            this.desFuentedgvColumna.HeaderText = "Fuente";
            this.desFuentedgvColumna.Name = "desFuentedgvColumna";
            this.desFuentedgvColumna.ReadOnly = true;
            // 
            // sIdTipoSustentodgvColumna
            // 
            this.sIdTipoSustentodgvColumna.DataPropertyName = "sIdTipoSustento";
            this.sIdTipoSustentodgvColumna.HeaderText = "sIdTipoSustento";
            this.sIdTipoSustentodgvColumna.Name = "sIdTipoSustentodgvColumna";
            this.sIdTipoSustentodgvColumna.ReadOnly = true;
            this.sIdTipoSustentodgvColumna.Visible = false;
            // 
            // desSustentodgvColumna
            // 
            this.desSustentodgvColumna.DataPropertyName = "desSustento";
            this.desSustentodgvColumna.HeaderText = "Tipo Validación";
            this.desSustentodgvColumna.Name = "desSustentodgvColumna";
            this.desSustentodgvColumna.ReadOnly = true;
            // 
            // xDocumentodgvColumna
            // 
            this.xDocumentodgvColumna.DataPropertyName = "xDocumento";
            this.xDocumentodgvColumna.HeaderText = "xDocumento";
            this.xDocumentodgvColumna.Name = "xDocumentodgvColumna";
            this.xDocumentodgvColumna.ReadOnly = true;
            this.xDocumentodgvColumna.Visible = false;
            // 
            // descargadgvColumna
            // 
            dataGridViewCellStyle4.NullValue = "Descargar";
            this.descargadgvColumna.DefaultCellStyle = dataGridViewCellStyle4;
            this.descargadgvColumna.HeaderText = "Adjunto";
            this.descargadgvColumna.Name = "descargadgvColumna";
            this.descargadgvColumna.ReadOnly = true;
            this.descargadgvColumna.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.descargadgvColumna.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.descargadgvColumna.Text = "Descargar";
            // 
            // dFechaDocumentodgvColumna
            // 
            this.dFechaDocumentodgvColumna.DataPropertyName = "dFechaDocumento";
            this.dFechaDocumentodgvColumna.HeaderText = "Fecha Doc";
            this.dFechaDocumentodgvColumna.Name = "dFechaDocumentodgvColumna";
            this.dFechaDocumentodgvColumna.ReadOnly = true;
            // 
            // FrmValidacionTramite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 460);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDatos);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmValidacionTramite";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Validar Tramite";
            this.Load += new System.EventHandler(this.FrmValidacionTramite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvValidarTramite)).EndInit();
            this.gbDatos.ResumeLayout(false);
            this.gbDatos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSustento;
        private System.Windows.Forms.DateTimePicker dtpFechaDoc;
        private System.Windows.Forms.ComboBox cbFuenteValidacion;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtArchivoAdjunto;
        private System.Windows.Forms.Button btnAdjuntarArchivo;
        private System.Windows.Forms.DataGridView dgvValidarTramite;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.GroupBox gbDatos;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblEstadoValidacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdDetRequisitodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdverifExpdgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdRequisitodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desRequisitodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sidEstadoValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desEstadoValidaciondgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramitedgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nidDetalledgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdFuentedgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desFuentedgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdTipoSustentodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn desSustentodgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDocumentodgvColumna;
        private System.Windows.Forms.DataGridViewLinkColumn descargadgvColumna;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaDocumentodgvColumna;
    }
}
