namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmMotivoEvaluacionTramite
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMotivoEvaluacionTramite));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.label2 = new System.Windows.Forms.Label();
            this.ctlNumTramite = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.PanDatos = new System.Windows.Forms.Panel();
            this.dtpFechaSolicitud = new System.Windows.Forms.DateTimePicker();
            this.lblSeccionados = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFechaSolicitud = new System.Windows.Forms.Label();
            this.PanOpciones = new System.Windows.Forms.Panel();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.dgvMotivosDenegacion = new System.Windows.Forms.DataGridView();
            this.bActivoSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdMotivoDene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSustento = new System.Windows.Forms.TextBox();
            this.lblSustento = new System.Windows.Forms.Label();
            this.PanDatos.SuspendLayout();
            this.PanOpciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotivosDenegacion)).BeginInit();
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(0, 15);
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
            this.ctlNumTramite.Location = new System.Drawing.Point(70, 12);
            this.ctlNumTramite.Name = "ctlNumTramite";
            this.ctlNumTramite.Size = new System.Drawing.Size(108, 21);
            this.ctlNumTramite.TabIndex = 118;
            // 
            // lblCantidad
            // 
            this.lblCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidad.ForeColor = System.Drawing.Color.Maroon;
            this.lblCantidad.Location = new System.Drawing.Point(79, 5);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(25, 17);
            this.lblCantidad.TabIndex = 124;
            this.lblCantidad.Text = "0";
            this.lblCantidad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(5, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 125;
            this.label3.Text = "Registro(s):";
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.btnCerrar.Image = ((System.Drawing.Image)(resources.GetObject("btnCerrar.Image")));
            this.btnCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrar.Location = new System.Drawing.Point(336, 6);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(65, 28);
            this.btnCerrar.TabIndex = 113;
            this.btnCerrar.Text = "&Cerrar";
            this.btnCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // PanDatos
            // 
            this.PanDatos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanDatos.Controls.Add(this.dtpFechaSolicitud);
            this.PanDatos.Controls.Add(this.lblSeccionados);
            this.PanDatos.Controls.Add(this.label5);
            this.PanDatos.Controls.Add(this.ctlNumTramite);
            this.PanDatos.Controls.Add(this.label2);
            this.PanDatos.Controls.Add(this.lblFechaSolicitud);
            this.PanDatos.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanDatos.Location = new System.Drawing.Point(0, 0);
            this.PanDatos.Name = "PanDatos";
            this.PanDatos.Size = new System.Drawing.Size(428, 51);
            this.PanDatos.TabIndex = 131;
            // 
            // dtpFechaSolicitud
            // 
            this.dtpFechaSolicitud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaSolicitud.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaSolicitud.Location = new System.Drawing.Point(313, 13);
            this.dtpFechaSolicitud.Name = "dtpFechaSolicitud";
            this.dtpFechaSolicitud.Size = new System.Drawing.Size(108, 21);
            this.dtpFechaSolicitud.TabIndex = 144;
            this.dtpFechaSolicitud.Tag = "2";
            this.dtpFechaSolicitud.Visible = false;
            // 
            // lblSeccionados
            // 
            this.lblSeccionados.AutoSize = true;
            this.lblSeccionados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeccionados.ForeColor = System.Drawing.Color.Blue;
            this.lblSeccionados.Location = new System.Drawing.Point(396, 33);
            this.lblSeccionados.Name = "lblSeccionados";
            this.lblSeccionados.Size = new System.Drawing.Size(14, 13);
            this.lblSeccionados.TabIndex = 139;
            this.lblSeccionados.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(252, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 13);
            this.label5.TabIndex = 138;
            this.label5.Text = "Registro Seleccionados:";
            // 
            // lblFechaSolicitud
            // 
            this.lblFechaSolicitud.AutoSize = true;
            this.lblFechaSolicitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaSolicitud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFechaSolicitud.Location = new System.Drawing.Point(178, 17);
            this.lblFechaSolicitud.Name = "lblFechaSolicitud";
            this.lblFechaSolicitud.Size = new System.Drawing.Size(140, 13);
            this.lblFechaSolicitud.TabIndex = 145;
            this.lblFechaSolicitud.Text = "Fecha de Notificación: ";
            this.lblFechaSolicitud.Visible = false;
            // 
            // PanOpciones
            // 
            this.PanOpciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanOpciones.Controls.Add(this.btnGuardar);
            this.PanOpciones.Controls.Add(this.lblCantidad);
            this.PanOpciones.Controls.Add(this.label3);
            this.PanOpciones.Controls.Add(this.btnCerrar);
            this.PanOpciones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanOpciones.Location = new System.Drawing.Point(0, 361);
            this.PanOpciones.Name = "PanOpciones";
            this.PanOpciones.Size = new System.Drawing.Size(428, 39);
            this.PanOpciones.TabIndex = 133;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuardar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnGuardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(259, 6);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(71, 28);
            this.btnGuardar.TabIndex = 126;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardar.UseVisualStyleBackColor = false;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // dgvMotivosDenegacion
            // 
            this.dgvMotivosDenegacion.AllowUserToAddRows = false;
            this.dgvMotivosDenegacion.AllowUserToDeleteRows = false;
            this.dgvMotivosDenegacion.AllowUserToResizeColumns = false;
            this.dgvMotivosDenegacion.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMotivosDenegacion.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMotivosDenegacion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMotivosDenegacion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bActivoSel,
            this.sDescripcion,
            this.dFechaSolicitud,
            this.sIdMotivoDene});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMotivosDenegacion.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMotivosDenegacion.Location = new System.Drawing.Point(0, 72);
            this.dgvMotivosDenegacion.Name = "dgvMotivosDenegacion";
            this.dgvMotivosDenegacion.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMotivosDenegacion.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMotivosDenegacion.RowHeadersVisible = false;
            this.dgvMotivosDenegacion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMotivosDenegacion.Size = new System.Drawing.Size(428, 192);
            this.dgvMotivosDenegacion.TabIndex = 135;
            this.dgvMotivosDenegacion.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMotivosDenegacion_CellFormatting);
            this.dgvMotivosDenegacion.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMotivosDenegacion_CellContentClick);
            // 
            // bActivoSel
            // 
            this.bActivoSel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.bActivoSel.DataPropertyName = "bActivoSel";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.NullValue = false;
            this.bActivoSel.DefaultCellStyle = dataGridViewCellStyle4;
            this.bActivoSel.HeaderText = "Sel";
            this.bActivoSel.Name = "bActivoSel";
            this.bActivoSel.ReadOnly = true;
            this.bActivoSel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bActivoSel.Width = 25;
            // 
            // sDescripcion
            // 
            this.sDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sDescripcion.DataPropertyName = "sDescripcion";
            this.sDescripcion.HeaderText = "Motivo";
            this.sDescripcion.Name = "sDescripcion";
            this.sDescripcion.ReadOnly = true;
            this.sDescripcion.Width = 70;
            // 
            // dFechaSolicitud
            // 
            this.dFechaSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaSolicitud.DataPropertyName = "dFechaSolicitud";
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.dFechaSolicitud.DefaultCellStyle = dataGridViewCellStyle5;
            this.dFechaSolicitud.HeaderText = "Fecha de Solicitud";
            this.dFechaSolicitud.Name = "dFechaSolicitud";
            this.dFechaSolicitud.ReadOnly = true;
            this.dFechaSolicitud.Width = 126;
            // 
            // sIdMotivoDene
            // 
            this.sIdMotivoDene.DataPropertyName = "sIdMotivoDene";
            this.sIdMotivoDene.HeaderText = "Codigo de Motivo";
            this.sIdMotivoDene.Name = "sIdMotivoDene";
            this.sIdMotivoDene.ReadOnly = true;
            this.sIdMotivoDene.Visible = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(0, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(428, 20);
            this.label7.TabIndex = 137;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSustento
            // 
            this.txtSustento.Location = new System.Drawing.Point(65, 270);
            this.txtSustento.MaxLength = 2000;
            this.txtSustento.Multiline = true;
            this.txtSustento.Name = "txtSustento";
            this.txtSustento.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSustento.Size = new System.Drawing.Size(360, 85);
            this.txtSustento.TabIndex = 138;
            this.txtSustento.Visible = false;
            // 
            // lblSustento
            // 
            this.lblSustento.AutoSize = true;
            this.lblSustento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSustento.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSustento.Location = new System.Drawing.Point(1, 274);
            this.lblSustento.Name = "lblSustento";
            this.lblSustento.Size = new System.Drawing.Size(61, 13);
            this.lblSustento.TabIndex = 139;
            this.lblSustento.Text = "Sustento:";
            this.lblSustento.Visible = false;
            // 
            // FrmMotivoEvaluacionTramite
            // 
            this.AcceptButton = this.btnGuardar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(428, 400);
            this.Controls.Add(this.lblSustento);
            this.Controls.Add(this.txtSustento);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dgvMotivosDenegacion);
            this.Controls.Add(this.PanOpciones);
            this.Controls.Add(this.PanDatos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMotivoEvaluacionTramite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Motivos de Denegación";
            this.Load += new System.EventHandler(this.FrmMotivoDenegacion_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMotivoDenegacion_FormClosing);
            this.PanDatos.ResumeLayout(false);
            this.PanDatos.PerformLayout();
            this.PanOpciones.ResumeLayout(false);
            this.PanOpciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMotivosDenegacion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewCheckBoxColumn SeleccionarCon;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescRequisito;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Obligatorio;
        private System.Windows.Forms.DataGridViewCheckBoxColumn flag3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn obligatorioDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descRequisitoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descCalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ctlNumTramite;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Panel PanDatos;
        private System.Windows.Forms.Panel PanOpciones;
        private System.Windows.Forms.DataGridView dgvMotivosDenegacion;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblFechaSolicitud;
        private System.Windows.Forms.DateTimePicker dtpFechaSolicitud;
        private System.Windows.Forms.TextBox txtSustento;
        private System.Windows.Forms.Label lblSustento;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bActivoSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdMotivoDene;
        public System.Windows.Forms.Label lblSeccionados;
        public System.Windows.Forms.Label label5;
    }
}
