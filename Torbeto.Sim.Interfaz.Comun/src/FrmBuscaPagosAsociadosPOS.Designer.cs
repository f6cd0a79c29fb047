namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmBuscaPagosAsociadosPOS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridVoucherPagosAsociados = new System.Windows.Forms.DataGridView();
            this.idPagoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codVoucherDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.desTipoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.siglaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importePagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FechaHoraPago = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMonedaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoPagoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnaUtilizar = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ListPagosTramite = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cmdSalir = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnNuevaBusqueda = new System.Windows.Forms.Button();
            this.btnBuscarVoucher = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ctlCombTipoDocBeneficiario = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.ctlBenFechaPago = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.ctlNumDocBeneficiario = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlNumVoucher = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlPaisNacimientoDescripcion = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlPaisNacimiento = new Torbeto.Sim.Interfaz.Comun.Texto();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVoucherPagosAsociados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPagosTramite)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridVoucherPagosAsociados
            // 
            this.dataGridVoucherPagosAsociados.AutoGenerateColumns = false;
            this.dataGridVoucherPagosAsociados.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridVoucherPagosAsociados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridVoucherPagosAsociados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridVoucherPagosAsociados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idPagoTramiteDataGridViewTextBoxColumn,
            this.codVoucherDataGridViewTextBoxColumn,
            this.idTipoTramiteDataGridViewTextBoxColumn,
            this.Column1,
            this.desTipoTramiteDataGridViewTextBoxColumn,
            this.idTipoPagoDataGridViewTextBoxColumn,
            this.desTipoPagoDataGridViewTextBoxColumn,
            this.siglaDataGridViewTextBoxColumn,
            this.importePagoDataGridViewTextBoxColumn,
            this.FechaHoraPago,
            this.idMonedaDataGridViewTextBoxColumn,
            this.estadoPagoTramiteDataGridViewTextBoxColumn,
            this.ColumnaUtilizar});
            this.dataGridVoucherPagosAsociados.DataSource = this.ListPagosTramite;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridVoucherPagosAsociados.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridVoucherPagosAsociados.Location = new System.Drawing.Point(14, 141);
            this.dataGridVoucherPagosAsociados.Name = "dataGridVoucherPagosAsociados";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridVoucherPagosAsociados.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridVoucherPagosAsociados.Size = new System.Drawing.Size(867, 141);
            this.dataGridVoucherPagosAsociados.TabIndex = 0;
            this.dataGridVoucherPagosAsociados.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.dataGridVoucherPagosAsociados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // idPagoTramiteDataGridViewTextBoxColumn
            // 
            this.idPagoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdPagoTramite";
            this.idPagoTramiteDataGridViewTextBoxColumn.HeaderText = "IdPagoTramite";
            this.idPagoTramiteDataGridViewTextBoxColumn.Name = "idPagoTramiteDataGridViewTextBoxColumn";
            this.idPagoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // codVoucherDataGridViewTextBoxColumn
            // 
            this.codVoucherDataGridViewTextBoxColumn.DataPropertyName = "CodVoucher";
            this.codVoucherDataGridViewTextBoxColumn.HeaderText = "Cod. Voucher";
            this.codVoucherDataGridViewTextBoxColumn.Name = "codVoucherDataGridViewTextBoxColumn";
            this.codVoucherDataGridViewTextBoxColumn.Width = 105;
            // 
            // idTipoTramiteDataGridViewTextBoxColumn
            // 
            this.idTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.HeaderText = "IdTipoTramite";
            this.idTipoTramiteDataGridViewTextBoxColumn.Name = "idTipoTramiteDataGridViewTextBoxColumn";
            this.idTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "NombreTarjeta";
            this.Column1.HeaderText = "Tipo Tarjeta";
            this.Column1.Name = "Column1";
            this.Column1.Width = 90;
            // 
            // desTipoTramiteDataGridViewTextBoxColumn
            // 
            this.desTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "DesTipoTramite";
            this.desTipoTramiteDataGridViewTextBoxColumn.HeaderText = "TipoTrámite";
            this.desTipoTramiteDataGridViewTextBoxColumn.Name = "desTipoTramiteDataGridViewTextBoxColumn";
            this.desTipoTramiteDataGridViewTextBoxColumn.Width = 190;
            // 
            // idTipoPagoDataGridViewTextBoxColumn
            // 
            this.idTipoPagoDataGridViewTextBoxColumn.DataPropertyName = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.HeaderText = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.Name = "idTipoPagoDataGridViewTextBoxColumn";
            this.idTipoPagoDataGridViewTextBoxColumn.Visible = false;
            // 
            // desTipoPagoDataGridViewTextBoxColumn
            // 
            this.desTipoPagoDataGridViewTextBoxColumn.DataPropertyName = "DesTipoPago";
            this.desTipoPagoDataGridViewTextBoxColumn.HeaderText = "TipoPago";
            this.desTipoPagoDataGridViewTextBoxColumn.Name = "desTipoPagoDataGridViewTextBoxColumn";
            this.desTipoPagoDataGridViewTextBoxColumn.Width = 160;
            // 
            // siglaDataGridViewTextBoxColumn
            // 
            this.siglaDataGridViewTextBoxColumn.DataPropertyName = "Sigla";
            this.siglaDataGridViewTextBoxColumn.HeaderText = "Moneda";
            this.siglaDataGridViewTextBoxColumn.Name = "siglaDataGridViewTextBoxColumn";
            this.siglaDataGridViewTextBoxColumn.Width = 60;
            // 
            // importePagoDataGridViewTextBoxColumn
            // 
            this.importePagoDataGridViewTextBoxColumn.DataPropertyName = "ImportePago";
            this.importePagoDataGridViewTextBoxColumn.HeaderText = "Importe";
            this.importePagoDataGridViewTextBoxColumn.Name = "importePagoDataGridViewTextBoxColumn";
            this.importePagoDataGridViewTextBoxColumn.Width = 70;
            // 
            // FechaHoraPago
            // 
            this.FechaHoraPago.DataPropertyName = "FechaHoraPago";
            this.FechaHoraPago.HeaderText = "Fecha";
            this.FechaHoraPago.Name = "FechaHoraPago";
            this.FechaHoraPago.Width = 80;
            // 
            // idMonedaDataGridViewTextBoxColumn
            // 
            this.idMonedaDataGridViewTextBoxColumn.DataPropertyName = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.HeaderText = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.Name = "idMonedaDataGridViewTextBoxColumn";
            this.idMonedaDataGridViewTextBoxColumn.Visible = false;
            // 
            // estadoPagoTramiteDataGridViewTextBoxColumn
            // 
            this.estadoPagoTramiteDataGridViewTextBoxColumn.DataPropertyName = "EstadoPagoTramite";
            this.estadoPagoTramiteDataGridViewTextBoxColumn.HeaderText = "EstadoPagoTramite";
            this.estadoPagoTramiteDataGridViewTextBoxColumn.Name = "estadoPagoTramiteDataGridViewTextBoxColumn";
            this.estadoPagoTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // ColumnaUtilizar
            // 
            this.ColumnaUtilizar.HeaderText = "";
            this.ColumnaUtilizar.Name = "ColumnaUtilizar";
            this.ColumnaUtilizar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnaUtilizar.Width = 70;
            // 
            // ListPagosTramite
            // 
            this.ListPagosTramite.DataSource = typeof(Torbeto.Sim.Entidad.PagoTramite);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Pagos Asociados al Trámite:";
            // 
            // cmdSalir
            // 
            this.cmdSalir.Location = new System.Drawing.Point(774, 288);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(107, 28);
            this.cmdSalir.TabIndex = 2;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseVisualStyleBackColor = true;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.ctlCombTipoDocBeneficiario);
            this.groupBox1.Controls.Add(this.ctlBenFechaPago);
            this.groupBox1.Controls.Add(this.btnNuevaBusqueda);
            this.groupBox1.Controls.Add(this.btnBuscarVoucher);
            this.groupBox1.Controls.Add(this.ctlNumDocBeneficiario);
            this.groupBox1.Controls.Add(this.ctlNumVoucher);
            this.groupBox1.Controls.Add(this.ctlPaisNacimientoDescripcion);
            this.groupBox1.Controls.Add(this.ctlPaisNacimiento);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(14, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(867, 113);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Buscar Voucher";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(360, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 882;
            this.label6.Text = "F12";
            // 
            // btnNuevaBusqueda
            // 
            this.btnNuevaBusqueda.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.Limpiar;
            this.btnNuevaBusqueda.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevaBusqueda.Location = new System.Drawing.Point(652, 73);
            this.btnNuevaBusqueda.Name = "btnNuevaBusqueda";
            this.btnNuevaBusqueda.Size = new System.Drawing.Size(105, 33);
            this.btnNuevaBusqueda.TabIndex = 878;
            this.btnNuevaBusqueda.Text = "Nuevo";
            this.btnNuevaBusqueda.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNuevaBusqueda.UseVisualStyleBackColor = true;
            // 
            // btnBuscarVoucher
            // 
            this.btnBuscarVoucher.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.search;
            this.btnBuscarVoucher.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarVoucher.Location = new System.Drawing.Point(519, 73);
            this.btnBuscarVoucher.Name = "btnBuscarVoucher";
            this.btnBuscarVoucher.Size = new System.Drawing.Size(103, 31);
            this.btnBuscarVoucher.TabIndex = 877;
            this.btnBuscarVoucher.Text = "Buscar";
            this.btnBuscarVoucher.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarVoucher.UseVisualStyleBackColor = true;
            this.btnBuscarVoucher.Click += new System.EventHandler(this.btnBuscarVoucher_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(492, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "N° Doc. Beneficiario:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(453, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(147, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Tipo Documento Beneficiario:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(117, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nacionalidad:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(124, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "N° Voucher:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(106, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Fecha de Pago:";
            // 
            // ctlCombTipoDocBeneficiario
            // 
            this.ctlCombTipoDocBeneficiario.AutoComplete = true;
            this.ctlCombTipoDocBeneficiario.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ctlCombTipoDocBeneficiario.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCombTipoDocBeneficiario.DisplayMember = "IdDocumento";
            this.ctlCombTipoDocBeneficiario.DisplayMember2 = "Descripcion";
            this.ctlCombTipoDocBeneficiario.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlCombTipoDocBeneficiario.DropDownWidth = 250;
            this.ctlCombTipoDocBeneficiario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCombTipoDocBeneficiario.ForeColor = System.Drawing.Color.Black;
            this.ctlCombTipoDocBeneficiario.FormattingEnabled = true;
            this.ctlCombTipoDocBeneficiario.Location = new System.Drawing.Point(606, 17);
            this.ctlCombTipoDocBeneficiario.Name = "ctlCombTipoDocBeneficiario";
            this.ctlCombTipoDocBeneficiario.Size = new System.Drawing.Size(151, 21);
            this.ctlCombTipoDocBeneficiario.TabIndex = 881;
            this.ctlCombTipoDocBeneficiario.ValueMember = "IdDocumento";
            // 
            // ctlBenFechaPago
            // 
            this.ctlBenFechaPago.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBenFechaPago.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenFechaPago.CalendarForeColor = System.Drawing.Color.MidnightBlue;
            this.ctlBenFechaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlBenFechaPago.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlBenFechaPago.Location = new System.Drawing.Point(200, 20);
            this.ctlBenFechaPago.Name = "ctlBenFechaPago";
            this.ctlBenFechaPago.Size = new System.Drawing.Size(151, 20);
            this.ctlBenFechaPago.TabIndex = 4;
            this.ctlBenFechaPago.Valor = new System.DateTime(2018, 1, 26, 0, 0, 0, 0);
            this.ctlBenFechaPago.Value = new System.DateTime(2018, 1, 26, 0, 0, 0, 0);
            // 
            // ctlNumDocBeneficiario
            // 
            this.ctlNumDocBeneficiario.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumDocBeneficiario.Comment = "";
            this.ctlNumDocBeneficiario.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumDocBeneficiario.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumDocBeneficiario.Location = new System.Drawing.Point(606, 45);
            this.ctlNumDocBeneficiario.MaxLength = 20;
            this.ctlNumDocBeneficiario.Name = "ctlNumDocBeneficiario";
            this.ctlNumDocBeneficiario.Size = new System.Drawing.Size(151, 20);
            this.ctlNumDocBeneficiario.TabIndex = 876;
            // 
            // ctlNumVoucher
            // 
            this.ctlNumVoucher.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlNumVoucher.Comment = "";
            this.ctlNumVoucher.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlNumVoucher.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlNumVoucher.Location = new System.Drawing.Point(199, 48);
            this.ctlNumVoucher.MaxLength = 15;
            this.ctlNumVoucher.Name = "ctlNumVoucher";
            this.ctlNumVoucher.Size = new System.Drawing.Size(151, 20);
            this.ctlNumVoucher.TabIndex = 874;
            // 
            // ctlPaisNacimientoDescripcion
            // 
            this.ctlPaisNacimientoDescripcion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlPaisNacimientoDescripcion.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlPaisNacimientoDescripcion.Comment = "";
            this.ctlPaisNacimientoDescripcion.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlPaisNacimientoDescripcion.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlPaisNacimientoDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlPaisNacimientoDescripcion.ForeColor = System.Drawing.Color.DimGray;
            this.ctlPaisNacimientoDescripcion.Location = new System.Drawing.Point(239, 76);
            this.ctlPaisNacimientoDescripcion.Name = "ctlPaisNacimientoDescripcion";
            this.ctlPaisNacimientoDescripcion.ReadOnly = true;
            this.ctlPaisNacimientoDescripcion.Size = new System.Drawing.Size(112, 20);
            this.ctlPaisNacimientoDescripcion.TabIndex = 873;
            this.ctlPaisNacimientoDescripcion.TabStop = false;
            // 
            // ctlPaisNacimiento
            // 
            this.ctlPaisNacimiento.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlPaisNacimiento.BackColorFocus = System.Drawing.SystemColors.Info;
            this.ctlPaisNacimiento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlPaisNacimiento.Comment = "";
            this.ctlPaisNacimiento.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlPaisNacimiento.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlPaisNacimiento.EsRequerido = true;
            this.ctlPaisNacimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlPaisNacimiento.ForeColor = System.Drawing.Color.DimGray;
            this.ctlPaisNacimiento.Location = new System.Drawing.Point(200, 76);
            this.ctlPaisNacimiento.MaxLength = 3;
            this.ctlPaisNacimiento.MensajeValidacion = "Ingrese el Lugar de Nacimiento";
            this.ctlPaisNacimiento.Name = "ctlPaisNacimiento";
            this.ctlPaisNacimiento.ReadOnly = true;
            this.ctlPaisNacimiento.Size = new System.Drawing.Size(40, 20);
            this.ctlPaisNacimiento.TabIndex = 872;
            this.ctlPaisNacimiento.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Letras;
            this.ctlPaisNacimiento.TextChanged += new System.EventHandler(this.ctlPaisNacimiento_TextChanged);
            this.ctlPaisNacimiento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlPaisNacimiento_KeyDown);
            this.ctlPaisNacimiento.Validating += new System.ComponentModel.CancelEventHandler(this.ctlPaisNacimiento_Validating);
            // 
            // FrmBuscaPagosAsociadosPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 326);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridVoucherPagosAsociados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmBuscaPagosAsociadosPOS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de Pagos Asociados al Trámite";
            this.Load += new System.EventHandler(this.FrmBuscaPagosAsociadosPOS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridVoucherPagosAsociados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPagosTramite)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridVoucherPagosAsociados;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdSalir;
        private System.Windows.Forms.BindingSource ListPagosTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPagoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codVoucherDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn desTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn desTipoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn siglaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn importePagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FechaHoraPago;
        private System.Windows.Forms.DataGridViewLinkColumn ColumnaUtilizar;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMonedaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoPagoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private Combox ctlCombTipoDocBeneficiario;
        private DateTimex ctlBenFechaPago;
        private System.Windows.Forms.Button btnNuevaBusqueda;
        private System.Windows.Forms.Button btnBuscarVoucher;
        private Texto ctlNumDocBeneficiario;
        private Texto ctlNumVoucher;
        private Texto ctlPaisNacimientoDescripcion;
        private Texto ctlPaisNacimiento;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
    }
}
