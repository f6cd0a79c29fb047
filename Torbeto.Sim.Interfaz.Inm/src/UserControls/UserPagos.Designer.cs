using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Interfaz.Comun.UserControls;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm.UserControls;
using System.Collections.Generic;
using Torbeto.Sim.Negocio;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System.Drawing.Printing;
using DV1Generator;

namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    public partial class UserPagos : System.Windows.Forms.UserControl
    {
        #region Eventos Personalizados

        /// <summary>
        /// Signature for handlers that load the fees of a case. Besides the sender, it passes the
        /// case, its procedure type and quality code, and whether a fine applies with its number of
        /// days. Every handler must match these six parameters in this order.
        /// </summary>
        public delegate void CargaPagos(object sender, TramiteInm tramiteInm, int tipoTramite, string tipoCalidad, bool multa, int diasMulta);

        #endregion

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ctlFondoTitulo = new System.Windows.Forms.Label();
            this.cmdGrabarPagos = new System.Windows.Forms.Button();
            this.cmdFichaPagos = new System.Windows.Forms.Button();
            this.cmdExonerarPagos = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editarMultaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdOrdenCobranza = new System.Windows.Forms.Button();
            this.chkSeleccionar = new System.Windows.Forms.CheckBox();
            this.btnOtrosPagos = new System.Windows.Forms.Button();
            this.PagosBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cmdBuscarPagos = new System.Windows.Forms.Button();
            this.gridPagos = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            this.TipoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTipoPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idMonedaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnioReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MesReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiaReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nroReciboFechaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExoneracionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.comboTipoDeposito = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.nroReciboDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodVerificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodVoucher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumTarjetaPOS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboTipoTarjetaPOS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MonedaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.importeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValidadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumeroTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codVerificacionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monedaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descPagoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdPagoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlFondoTitulo
            // 
            this.ctlFondoTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlFondoTitulo.BackColor = System.Drawing.SystemColors.Desktop;
            this.ctlFondoTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFondoTitulo.Location = new System.Drawing.Point(0, 0);
            this.ctlFondoTitulo.Name = "ctlFondoTitulo";
            this.ctlFondoTitulo.Size = new System.Drawing.Size(740, 36);
            this.ctlFondoTitulo.TabIndex = 159;
            // 
            // cmdGrabarPagos
            // 
            this.cmdGrabarPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdGrabarPagos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdGrabarPagos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGrabarPagos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGrabarPagos.Location = new System.Drawing.Point(646, 359);
            this.cmdGrabarPagos.Name = "cmdGrabarPagos";
            this.cmdGrabarPagos.Size = new System.Drawing.Size(71, 30);
            this.cmdGrabarPagos.TabIndex = 161;
            this.cmdGrabarPagos.Text = "Grabar";
            this.cmdGrabarPagos.UseVisualStyleBackColor = false;
            this.cmdGrabarPagos.Click += new System.EventHandler(this.cmdGrabarPagos_Click);
            // 
            // cmdFichaPagos
            // 
            this.cmdFichaPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdFichaPagos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdFichaPagos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdFichaPagos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdFichaPagos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFichaPagos.Location = new System.Drawing.Point(22, 359);
            this.cmdFichaPagos.Name = "cmdFichaPagos";
            this.cmdFichaPagos.Size = new System.Drawing.Size(100, 30);
            this.cmdFichaPagos.TabIndex = 158;
            this.cmdFichaPagos.Text = "Ficha de Pagos";
            this.cmdFichaPagos.UseVisualStyleBackColor = false;
            this.cmdFichaPagos.Click += new System.EventHandler(this.cmdFichaPagos_Click);
            // 
            // cmdExonerarPagos
            // 
            this.cmdExonerarPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdExonerarPagos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdExonerarPagos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExonerarPagos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExonerarPagos.Location = new System.Drawing.Point(546, 359);
            this.cmdExonerarPagos.Name = "cmdExonerarPagos";
            this.cmdExonerarPagos.Size = new System.Drawing.Size(93, 30);
            this.cmdExonerarPagos.TabIndex = 160;
            this.cmdExonerarPagos.Text = "Exonerar Pagos";
            this.cmdExonerarPagos.UseVisualStyleBackColor = false;
            this.cmdExonerarPagos.Click += new System.EventHandler(this.cmdExonerarPagos_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editarMultaToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(139, 26);
            // 
            // editarMultaToolStripMenuItem
            // 
            this.editarMultaToolStripMenuItem.Name = "editarMultaToolStripMenuItem";
            this.editarMultaToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.editarMultaToolStripMenuItem.Text = "Editar Multa";
            this.editarMultaToolStripMenuItem.Click += new System.EventHandler(this.editarMultaToolStripMenuItem_Click);
            // 
            // cmdOrdenCobranza
            // 
            this.cmdOrdenCobranza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOrdenCobranza.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdOrdenCobranza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOrdenCobranza.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOrdenCobranza.Location = new System.Drawing.Point(128, 359);
            this.cmdOrdenCobranza.Name = "cmdOrdenCobranza";
            this.cmdOrdenCobranza.Size = new System.Drawing.Size(111, 30);
            this.cmdOrdenCobranza.TabIndex = 159;
            this.cmdOrdenCobranza.Text = "Orden de Cobranza";
            this.cmdOrdenCobranza.UseVisualStyleBackColor = false;
            this.cmdOrdenCobranza.Click += new System.EventHandler(this.cmdOrdenCobranza_Click);
            // 
            // chkSeleccionar
            // 
            this.chkSeleccionar.AutoSize = true;
            this.chkSeleccionar.Location = new System.Drawing.Point(31, 325);
            this.chkSeleccionar.Name = "chkSeleccionar";
            this.chkSeleccionar.Size = new System.Drawing.Size(150, 17);
            this.chkSeleccionar.TabIndex = 162;
            this.chkSeleccionar.Text = "Marcar / Desmarcar todos";
            this.chkSeleccionar.UseVisualStyleBackColor = true;
            this.chkSeleccionar.Click += new System.EventHandler(this.chkSeleccionar_Click);
            // 
            // btnOtrosPagos
            // 
            this.btnOtrosPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOtrosPagos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnOtrosPagos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOtrosPagos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOtrosPagos.Location = new System.Drawing.Point(250, 359);
            this.btnOtrosPagos.Name = "btnOtrosPagos";
            this.btnOtrosPagos.Size = new System.Drawing.Size(111, 30);
            this.btnOtrosPagos.TabIndex = 163;
            this.btnOtrosPagos.Text = "Otros Pagos";
            this.btnOtrosPagos.UseVisualStyleBackColor = false;
            this.btnOtrosPagos.Visible = false;
            this.btnOtrosPagos.Click += new System.EventHandler(this.btnOtrosPagos_Click);
            // 
            // PagosBindingSource
            // 
            this.PagosBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Pagos);
            // 
            // cmdBuscarPagos
            // 
            this.cmdBuscarPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdBuscarPagos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cmdBuscarPagos.Location = new System.Drawing.Point(431, 359);
            this.cmdBuscarPagos.Name = "cmdBuscarPagos";
            this.cmdBuscarPagos.Size = new System.Drawing.Size(109, 30);
            this.cmdBuscarPagos.TabIndex = 164;
            this.cmdBuscarPagos.Text = "Buscar Pagos";
            this.cmdBuscarPagos.UseVisualStyleBackColor = false;
            this.cmdBuscarPagos.Click += new System.EventHandler(this.cmdBuscarPagos_Click);
            // 
            // gridPagos
            // 
            this.gridPagos.AllowUserToAddRows = false;
            this.gridPagos.AllowUserToDeleteRows = false;
            this.gridPagos.AllowUserToResizeRows = false;
            this.gridPagos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPagos.AutoGenerateColumns = false;
            this.gridPagos.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gridPagos.ColumnaSalto = "nroReciboDataGridViewTextBoxColumn";
            this.gridPagos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPagos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TipoPagoDataGridViewTextBoxColumn,
            this.idTipoPagoDataGridViewTextBoxColumn,
            this.idMonedaDataGridViewTextBoxColumn,
            this.AnioReciboDataGridViewTextBoxColumn,
            this.MesReciboDataGridViewTextBoxColumn,
            this.DiaReciboDataGridViewTextBoxColumn,
            this.nroReciboFechaDataGridViewTextBoxColumn,
            this.ExoneracionDataGridViewTextBoxColumn,
            this.comboTipoDeposito,
            this.nroReciboDataGridViewTextBoxColumn,
            this.CodVerificacion,
            this.CodVoucher,
            this.NumTarjetaPOS,
            this.comboTipoTarjetaPOS,
            this.MonedaDataGridViewTextBoxColumn,
            this.importeDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.ValidadoDataGridViewTextBoxColumn,
            this.fechaDataGridViewTextBoxColumn,
            this.NumeroTramite,
            this.codVerificacionDataGridViewTextBoxColumn,
            this.monedaDataGridViewTextBoxColumn1,
            this.descPagoDataGridViewTextBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.IdPagoTramite});
            this.gridPagos.ContextMenuStrip = this.contextMenuStrip;
            this.gridPagos.DataSource = this.PagosBindingSource;
            this.gridPagos.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPagos.EstadoRowValidating = false;
            this.gridPagos.Location = new System.Drawing.Point(4, 42);
            this.gridPagos.MultiSelect = false;
            this.gridPagos.Name = "gridPagos";
            this.gridPagos.Size = new System.Drawing.Size(730, 310);
            this.gridPagos.TabIndex = 157;
            this.gridPagos.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPagos_CellValueChanged);
            this.gridPagos.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridPagos_RowValidating);
            this.gridPagos.ProcesarAlSalirControl += new System.EventHandler(this.gridPagos_ProcesarAlSalirControl);
            this.gridPagos.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridPagos_CellValidating);
            this.gridPagos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridPagos_RowsAdded);
            this.gridPagos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridPagos_EditingControlShowing_1);
            // 
            // TipoPagoDataGridViewTextBoxColumn
            // 
            this.TipoPagoDataGridViewTextBoxColumn.HeaderText = "Tipo Pago";
            this.TipoPagoDataGridViewTextBoxColumn.Name = "TipoPagoDataGridViewTextBoxColumn";
            this.TipoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.TipoPagoDataGridViewTextBoxColumn.Width = 200;
            // 
            // idTipoPagoDataGridViewTextBoxColumn
            // 
            this.idTipoPagoDataGridViewTextBoxColumn.DataPropertyName = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.HeaderText = "IdTipoPago";
            this.idTipoPagoDataGridViewTextBoxColumn.Name = "idTipoPagoDataGridViewTextBoxColumn";
            this.idTipoPagoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTipoPagoDataGridViewTextBoxColumn.Visible = false;
            this.idTipoPagoDataGridViewTextBoxColumn.Width = 230;
            // 
            // idMonedaDataGridViewTextBoxColumn
            // 
            this.idMonedaDataGridViewTextBoxColumn.DataPropertyName = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.HeaderText = "IdMoneda";
            this.idMonedaDataGridViewTextBoxColumn.Name = "idMonedaDataGridViewTextBoxColumn";
            this.idMonedaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idMonedaDataGridViewTextBoxColumn.Visible = false;
            this.idMonedaDataGridViewTextBoxColumn.Width = 40;
            // 
            // AnioReciboDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle1.Format = "9999";
            this.AnioReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.AnioReciboDataGridViewTextBoxColumn.HeaderText = "Año";
            this.AnioReciboDataGridViewTextBoxColumn.MaxInputLength = 4;
            this.AnioReciboDataGridViewTextBoxColumn.Name = "AnioReciboDataGridViewTextBoxColumn";
            this.AnioReciboDataGridViewTextBoxColumn.Width = 50;
            // 
            // MesReciboDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle2.Format = "99";
            this.MesReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.MesReciboDataGridViewTextBoxColumn.HeaderText = "Mes";
            this.MesReciboDataGridViewTextBoxColumn.MaxInputLength = 2;
            this.MesReciboDataGridViewTextBoxColumn.Name = "MesReciboDataGridViewTextBoxColumn";
            this.MesReciboDataGridViewTextBoxColumn.Width = 30;
            // 
            // DiaReciboDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle3.Format = "99";
            this.DiaReciboDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.DiaReciboDataGridViewTextBoxColumn.HeaderText = "Día";
            this.DiaReciboDataGridViewTextBoxColumn.MaxInputLength = 2;
            this.DiaReciboDataGridViewTextBoxColumn.Name = "DiaReciboDataGridViewTextBoxColumn";
            this.DiaReciboDataGridViewTextBoxColumn.Width = 28;
            // 
            // nroReciboFechaDataGridViewTextBoxColumn
            // 
            this.nroReciboFechaDataGridViewTextBoxColumn.DataPropertyName = "Fecha";
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.nroReciboFechaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.nroReciboFechaDataGridViewTextBoxColumn.HeaderText = "Fecha Recibo";
            this.nroReciboFechaDataGridViewTextBoxColumn.Name = "nroReciboFechaDataGridViewTextBoxColumn";
            this.nroReciboFechaDataGridViewTextBoxColumn.Visible = false;
            this.nroReciboFechaDataGridViewTextBoxColumn.Width = 80;
            // 
            // ExoneracionDataGridViewTextBoxColumn
            // 
            this.ExoneracionDataGridViewTextBoxColumn.FalseValue = "0";
            this.ExoneracionDataGridViewTextBoxColumn.HeaderText = "Exo";
            this.ExoneracionDataGridViewTextBoxColumn.IndeterminateValue = "0";
            this.ExoneracionDataGridViewTextBoxColumn.Name = "ExoneracionDataGridViewTextBoxColumn";
            this.ExoneracionDataGridViewTextBoxColumn.TrueValue = "1";
            this.ExoneracionDataGridViewTextBoxColumn.Width = 50;
            // 
            // comboTipoDeposito
            // 
            this.comboTipoDeposito.DataPropertyName = "TipoDeposito";
            this.comboTipoDeposito.HeaderText = "Depósito";
            this.comboTipoDeposito.Items.AddRange(new object[] {
            "POS",
            "BN"});
            this.comboTipoDeposito.Name = "comboTipoDeposito";
            this.comboTipoDeposito.Width = 75;
            // 
            // nroReciboDataGridViewTextBoxColumn
            // 
            this.nroReciboDataGridViewTextBoxColumn.DataPropertyName = "NroRecibo";
            this.nroReciboDataGridViewTextBoxColumn.HeaderText = "Nro Recibo BN";
            this.nroReciboDataGridViewTextBoxColumn.MaxInputLength = 7;
            this.nroReciboDataGridViewTextBoxColumn.Name = "nroReciboDataGridViewTextBoxColumn";
            this.nroReciboDataGridViewTextBoxColumn.ToolTipText = "Digite el número de Recibo";
            this.nroReciboDataGridViewTextBoxColumn.Width = 70;
            // 
            // CodVerificacion
            // 
            this.CodVerificacion.DataPropertyName = "CodVerificacion";
            this.CodVerificacion.HeaderText = "Cod. Verificación BN";
            this.CodVerificacion.Name = "CodVerificacion";
            this.CodVerificacion.ReadOnly = true;
            this.CodVerificacion.Width = 90;
            // 
            // CodVoucher
            // 
            this.CodVoucher.DataPropertyName = "CodVoucher";
            this.CodVoucher.HeaderText = "Cod. Voucher POS";
            this.CodVoucher.MaxInputLength = 7;
            this.CodVoucher.Name = "CodVoucher";
            // 
            // NumTarjetaPOS
            // 
            this.NumTarjetaPOS.DataPropertyName = "NumTarjetaPOS";
            this.NumTarjetaPOS.HeaderText = "Nro Tarjeta POS";
            this.NumTarjetaPOS.MaxInputLength = 4;
            this.NumTarjetaPOS.Name = "NumTarjetaPOS";
            this.NumTarjetaPOS.Visible = false;
            // 
            // comboTipoTarjetaPOS
            // 
            this.comboTipoTarjetaPOS.DataPropertyName = "NombreTarjeta";
            this.comboTipoTarjetaPOS.HeaderText = "Tipo Tarjeta POS";
            this.comboTipoTarjetaPOS.Items.AddRange(new object[] {
            "VisaNet",
            "MasterCard"});
            this.comboTipoTarjetaPOS.Name = "comboTipoTarjetaPOS";
            this.comboTipoTarjetaPOS.Width = 90;
            // 
            // MonedaDataGridViewTextBoxColumn
            // 
            this.MonedaDataGridViewTextBoxColumn.HeaderText = "";
            this.MonedaDataGridViewTextBoxColumn.Name = "MonedaDataGridViewTextBoxColumn";
            this.MonedaDataGridViewTextBoxColumn.ReadOnly = true;
            this.MonedaDataGridViewTextBoxColumn.Width = 40;
            // 
            // importeDataGridViewTextBoxColumn
            // 
            this.importeDataGridViewTextBoxColumn.DataPropertyName = "Importe";
            this.importeDataGridViewTextBoxColumn.HeaderText = "Importe";
            this.importeDataGridViewTextBoxColumn.Name = "importeDataGridViewTextBoxColumn";
            this.importeDataGridViewTextBoxColumn.ReadOnly = true;
            this.importeDataGridViewTextBoxColumn.Width = 80;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // ValidadoDataGridViewTextBoxColumn
            // 
            this.ValidadoDataGridViewTextBoxColumn.HeaderText = "Validado";
            this.ValidadoDataGridViewTextBoxColumn.Name = "ValidadoDataGridViewTextBoxColumn";
            this.ValidadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaDataGridViewTextBoxColumn
            // 
            this.fechaDataGridViewTextBoxColumn.DataPropertyName = "Fecha";
            this.fechaDataGridViewTextBoxColumn.HeaderText = "Fecha";
            this.fechaDataGridViewTextBoxColumn.Name = "fechaDataGridViewTextBoxColumn";
            this.fechaDataGridViewTextBoxColumn.Visible = false;
            // 
            // NumeroTramite
            // 
            this.NumeroTramite.DataPropertyName = "NumeroTramite";
            this.NumeroTramite.HeaderText = "NumeroTramite";
            this.NumeroTramite.Name = "NumeroTramite";
            this.NumeroTramite.Visible = false;
            // 
            // codVerificacionDataGridViewTextBoxColumn
            // 
            this.codVerificacionDataGridViewTextBoxColumn.DataPropertyName = "CodVerificacion";
            this.codVerificacionDataGridViewTextBoxColumn.HeaderText = "CodVerificacion";
            this.codVerificacionDataGridViewTextBoxColumn.Name = "codVerificacionDataGridViewTextBoxColumn";
            this.codVerificacionDataGridViewTextBoxColumn.Visible = false;
            // 
            // monedaDataGridViewTextBoxColumn1
            // 
            this.monedaDataGridViewTextBoxColumn1.DataPropertyName = "Moneda";
            this.monedaDataGridViewTextBoxColumn1.HeaderText = "Moneda";
            this.monedaDataGridViewTextBoxColumn1.Name = "monedaDataGridViewTextBoxColumn1";
            this.monedaDataGridViewTextBoxColumn1.Visible = false;
            // 
            // descPagoDataGridViewTextBoxColumn
            // 
            this.descPagoDataGridViewTextBoxColumn.DataPropertyName = "DescPago";
            this.descPagoDataGridViewTextBoxColumn.HeaderText = "DescPago";
            this.descPagoDataGridViewTextBoxColumn.Name = "descPagoDataGridViewTextBoxColumn";
            this.descPagoDataGridViewTextBoxColumn.Visible = false;
            // 
            // estadoDataGridViewTextBoxColumn
            // 
            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.Visible = false;
            // 
            // IdPagoTramite
            // 
            this.IdPagoTramite.DataPropertyName = "IdPagoTramite";
            this.IdPagoTramite.HeaderText = "IdPagoTramite";
            this.IdPagoTramite.Name = "IdPagoTramite";
            this.IdPagoTramite.Visible = false;
            // 
            // UserPagos
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnOtrosPagos);
            this.Controls.Add(this.chkSeleccionar);
            this.Controls.Add(this.cmdOrdenCobranza);
            this.Controls.Add(this.cmdGrabarPagos);
            this.Controls.Add(this.cmdExonerarPagos);
            this.Controls.Add(this.cmdFichaPagos);
            this.Controls.Add(this.cmdBuscarPagos);
            this.Controls.Add(this.gridPagos);
            this.Controls.Add(this.ctlFondoTitulo);
            this.MinimumSize = new System.Drawing.Size(148, 79);
            this.Name = "UserPagos";
            this.Size = new System.Drawing.Size(740, 395);
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PagosBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ctlFondoTitulo;
        private System.Windows.Forms.Button cmdGrabarPagos;
        private System.Windows.Forms.Button cmdFichaPagos;
        private System.Windows.Forms.Button cmdExonerarPagos;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editarMultaToolStripMenuItem;
        private System.Windows.Forms.Button cmdOrdenCobranza;
        private System.Windows.Forms.CheckBox chkSeleccionar;
        private System.Windows.Forms.Button btnOtrosPagos;
        private System.Windows.Forms.BindingSource PagosBindingSource;
        private System.Windows.Forms.Button cmdBuscarPagos;
        private Torbeto.Sim.Interfaz.Comun.UserControls.Grid gridPagos;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTipoPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idMonedaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnioReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MesReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiaReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroReciboFechaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ExoneracionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn comboTipoDeposito;
        private System.Windows.Forms.DataGridViewTextBoxColumn nroReciboDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodVerificacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodVoucher;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumTarjetaPOS;
        private System.Windows.Forms.DataGridViewComboBoxColumn comboTipoTarjetaPOS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonedaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn importeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumeroTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn codVerificacionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn monedaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descPagoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdPagoTramite;
    }
}
