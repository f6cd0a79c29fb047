namespace Torbeto.Sim.Interfaz.Comun
{
    partial class FrmRequisito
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label15;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.reqTramiteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridTodos = new System.Windows.Forms.DataGridView();
            this.idDocAdjuntoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroExpedienteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRequisitoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrRegDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descRequisitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.documentoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.descDocumentoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroDocDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrRegLoginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usrRegNombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Obl = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SelReqDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.documentoAdjuntoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CmdGrabar = new System.Windows.Forms.Button();
            this.cmdImprimir = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.ctlNumTramite = new System.Windows.Forms.TextBox();
            this.lblProceso = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlExpediente = new System.Windows.Forms.TextBox();
            this.chkReq = new System.Windows.Forms.CheckBox();
            this.reqTramiteCalidadBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
            this.ctlCalMig = new Texto();
            this.ctlDescCalMig = new Texto();
            this.lblCant = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.asignarAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            label15 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.reqTramiteBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTodos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentoAdjuntoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reqTramiteCalidadBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.ForeColor = System.Drawing.SystemColors.ControlText;
            label15.Location = new System.Drawing.Point(54, 44);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(31, 13);
            label15.TabIndex = 120;
            label15.Text = "Tipo:";
            // 
            // reqTramiteBindingSource
            // 
            this.reqTramiteBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.ReqTramite);
            // 
            // gridTodos
            // 
            this.gridTodos.AllowUserToAddRows = false;
            this.gridTodos.AutoGenerateColumns = false;
            this.gridTodos.BackgroundColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTodos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridTodos.ColumnHeadersHeight = 28;
            this.gridTodos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDocAdjuntoDataGridViewTextBoxColumn,
            this.numeroExpedienteDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.idRequisitoDataGridViewTextBoxColumn1,
            this.fechaHoraRegDataGridViewTextBoxColumn,
            this.idUsrRegDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.descRequisitoDataGridViewTextBoxColumn,
            this.idDocumentoDataGridViewTextBoxColumn,
            this.descDocumentoDataGridViewTextBoxColumn,
            this.numeroDocDataGridViewTextBoxColumn,
            this.usrRegLoginDataGridViewTextBoxColumn,
            this.usrRegNombreDataGridViewTextBoxColumn,
            this.Obl,
            this.SelReqDataGridViewCheckBoxColumn});
            this.gridTodos.ContextMenuStrip = this.tableContextMenuStrip;
            this.gridTodos.DataSource = this.documentoAdjuntoBindingSource;
            this.gridTodos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTodos.Location = new System.Drawing.Point(0, 0);
            this.gridTodos.Name = "gridTodos";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridTodos.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridTodos.RowHeadersVisible = false;
            this.gridTodos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridTodos.Size = new System.Drawing.Size(654, 257);
            this.gridTodos.TabIndex = 57;
            this.gridTodos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridTodos_RowsAdded);
            // 
            // idDocAdjuntoDataGridViewTextBoxColumn
            // 
            this.idDocAdjuntoDataGridViewTextBoxColumn.DataPropertyName = "IdDocAdjunto";
            this.idDocAdjuntoDataGridViewTextBoxColumn.HeaderText = "IdDocAdjunto";
            this.idDocAdjuntoDataGridViewTextBoxColumn.Name = "idDocAdjuntoDataGridViewTextBoxColumn";
            this.idDocAdjuntoDataGridViewTextBoxColumn.Visible = false;
            this.idDocAdjuntoDataGridViewTextBoxColumn.Width = 150;
            // 
            // numeroExpedienteDataGridViewTextBoxColumn
            // 
            this.numeroExpedienteDataGridViewTextBoxColumn.DataPropertyName = "NumeroExpediente";
            this.numeroExpedienteDataGridViewTextBoxColumn.HeaderText = "NumeroExpediente";
            this.numeroExpedienteDataGridViewTextBoxColumn.Name = "numeroExpedienteDataGridViewTextBoxColumn";
            this.numeroExpedienteDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idRequisitoDataGridViewTextBoxColumn1
            // 
            this.idRequisitoDataGridViewTextBoxColumn1.DataPropertyName = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn1.HeaderText = "IdRequisito";
            this.idRequisitoDataGridViewTextBoxColumn1.Name = "idRequisitoDataGridViewTextBoxColumn1";
            this.idRequisitoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // fechaHoraRegDataGridViewTextBoxColumn
            // 
            this.fechaHoraRegDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.HeaderText = "FechaHoraReg";
            this.fechaHoraRegDataGridViewTextBoxColumn.Name = "fechaHoraRegDataGridViewTextBoxColumn";
            this.fechaHoraRegDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrRegDataGridViewTextBoxColumn
            // 
            this.idUsrRegDataGridViewTextBoxColumn.DataPropertyName = "IdUsrReg";
            this.idUsrRegDataGridViewTextBoxColumn.HeaderText = "IdUsrReg";
            this.idUsrRegDataGridViewTextBoxColumn.Name = "idUsrRegDataGridViewTextBoxColumn";
            this.idUsrRegDataGridViewTextBoxColumn.Visible = false;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // descRequisitoDataGridViewTextBoxColumn
            // 
            this.descRequisitoDataGridViewTextBoxColumn.DataPropertyName = "DescRequisito";
            this.descRequisitoDataGridViewTextBoxColumn.HeaderText = "Requisito";
            this.descRequisitoDataGridViewTextBoxColumn.Name = "descRequisitoDataGridViewTextBoxColumn";
            this.descRequisitoDataGridViewTextBoxColumn.Width = 350;
            // 
            // idDocumentoDataGridViewTextBoxColumn
            // 
            this.idDocumentoDataGridViewTextBoxColumn.DataPropertyName = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.DataSource = this.documentoBindingSource;
            this.idDocumentoDataGridViewTextBoxColumn.DisplayMember = "Descripcion";
            this.idDocumentoDataGridViewTextBoxColumn.HeaderText = "Doc.";
            this.idDocumentoDataGridViewTextBoxColumn.Name = "idDocumentoDataGridViewTextBoxColumn";
            this.idDocumentoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.idDocumentoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.idDocumentoDataGridViewTextBoxColumn.ValueMember = "IdDocumento";
            this.idDocumentoDataGridViewTextBoxColumn.Width = 150;
            // 
            // documentoBindingSource
            // 
            this.documentoBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Documento);
            // 
            // descDocumentoDataGridViewTextBoxColumn
            // 
            this.descDocumentoDataGridViewTextBoxColumn.DataPropertyName = "DescDocumento";
            this.descDocumentoDataGridViewTextBoxColumn.HeaderText = "Documento";
            this.descDocumentoDataGridViewTextBoxColumn.Name = "descDocumentoDataGridViewTextBoxColumn";
            this.descDocumentoDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroDocDataGridViewTextBoxColumn
            // 
            this.numeroDocDataGridViewTextBoxColumn.DataPropertyName = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.HeaderText = "NumeroDoc";
            this.numeroDocDataGridViewTextBoxColumn.Name = "numeroDocDataGridViewTextBoxColumn";
            this.numeroDocDataGridViewTextBoxColumn.Width = 80;
            // 
            // usrRegLoginDataGridViewTextBoxColumn
            // 
            this.usrRegLoginDataGridViewTextBoxColumn.DataPropertyName = "UsrRegLogin";
            this.usrRegLoginDataGridViewTextBoxColumn.HeaderText = "UsrRegLogin";
            this.usrRegLoginDataGridViewTextBoxColumn.Name = "usrRegLoginDataGridViewTextBoxColumn";
            this.usrRegLoginDataGridViewTextBoxColumn.Visible = false;
            // 
            // usrRegNombreDataGridViewTextBoxColumn
            // 
            this.usrRegNombreDataGridViewTextBoxColumn.DataPropertyName = "UsrRegNombre";
            this.usrRegNombreDataGridViewTextBoxColumn.HeaderText = "UsrRegNombre";
            this.usrRegNombreDataGridViewTextBoxColumn.Name = "usrRegNombreDataGridViewTextBoxColumn";
            this.usrRegNombreDataGridViewTextBoxColumn.Visible = false;
            // 
            // Obl
            // 
            this.Obl.FalseValue = "0";
            this.Obl.HeaderText = "Oblig.";
            this.Obl.IndeterminateValue = "0";
            this.Obl.Name = "Obl";
            this.Obl.ReadOnly = true;
            this.Obl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Obl.TrueValue = "1";
            this.Obl.Width = 35;
            // 
            // SelReqDataGridViewCheckBoxColumn
            // 
            this.SelReqDataGridViewCheckBoxColumn.FalseValue = "0";
            this.SelReqDataGridViewCheckBoxColumn.HeaderText = "Sel.";
            this.SelReqDataGridViewCheckBoxColumn.IndeterminateValue = "0";
            this.SelReqDataGridViewCheckBoxColumn.Name = "SelReqDataGridViewCheckBoxColumn";
            this.SelReqDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.SelReqDataGridViewCheckBoxColumn.TrueValue = "1";
            this.SelReqDataGridViewCheckBoxColumn.Width = 35;
            // 
            // documentoAdjuntoBindingSource
            // 
            this.documentoAdjuntoBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.DocumentoAdjunto);
            // 
            // CmdGrabar
            // 
            this.CmdGrabar.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CmdGrabar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdGrabar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.CmdGrabar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.saveHS;
            this.CmdGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdGrabar.Location = new System.Drawing.Point(241, 8);
            this.CmdGrabar.Name = "CmdGrabar";
            this.CmdGrabar.Size = new System.Drawing.Size(64, 28);
            this.CmdGrabar.TabIndex = 60;
            this.CmdGrabar.Text = "&Grabar";
            this.CmdGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdGrabar.UseVisualStyleBackColor = false;
            this.CmdGrabar.Click += new System.EventHandler(this.CmdGrabar_Click);
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdImprimir.ForeColor = System.Drawing.Color.Black;
            this.cmdImprimir.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.PrintHS;
            this.cmdImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdImprimir.Location = new System.Drawing.Point(311, 8);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(64, 28);
            this.cmdImprimir.TabIndex = 112;
            this.cmdImprimir.Text = "&Imprimir";
            this.cmdImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdImprimir.UseVisualStyleBackColor = false;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmdCerrar.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.salir;
            this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new System.Drawing.Point(381, 8);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(65, 28);
            this.cmdCerrar.TabIndex = 113;
            this.cmdCerrar.Text = "&Cerrar";
            this.cmdCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCerrar.UseVisualStyleBackColor = false;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // ctlNumTramite
            // 
            this.ctlNumTramite.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlNumTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlNumTramite.Enabled = false;
            this.ctlNumTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumTramite.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ctlNumTramite.Location = new System.Drawing.Point(89, 12);
            this.ctlNumTramite.Name = "ctlNumTramite";
            this.ctlNumTramite.Size = new System.Drawing.Size(108, 21);
            this.ctlNumTramite.TabIndex = 118;
            // 
            // lblProceso
            // 
            this.lblProceso.BackColor = System.Drawing.SystemColors.Control;
            this.lblProceso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProceso.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblProceso.Location = new System.Drawing.Point(201, 12);
            this.lblProceso.Name = "lblProceso";
            this.lblProceso.Size = new System.Drawing.Size(400, 21);
            this.lblProceso.TabIndex = 119;
            this.lblProceso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(7, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 117;
            this.label2.Text = "Nº. Expediente";
            // 
            // ctlExpediente
            // 
            this.ctlExpediente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlExpediente.Enabled = false;
            this.ctlExpediente.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlExpediente.Location = new System.Drawing.Point(347, 39);
            this.ctlExpediente.Name = "ctlExpediente";
            this.ctlExpediente.Size = new System.Drawing.Size(117, 21);
            this.ctlExpediente.TabIndex = 123;
            this.ctlExpediente.Visible = false;
            // 
            // chkReq
            // 
            this.chkReq.AutoSize = true;
            this.chkReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkReq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkReq.Location = new System.Drawing.Point(3, 2);
            this.chkReq.Name = "chkReq";
            this.chkReq.Size = new System.Drawing.Size(154, 17);
            this.chkReq.TabIndex = 126;
            this.chkReq.Text = "Marcar / Desmarcar Todos";
            this.chkReq.UseVisualStyleBackColor = true;
            this.chkReq.CheckedChanged += new System.EventHandler(this.chkReq_CheckedChanged);
            // 
            // reqTramiteCalidadBindingSource
            // 
            this.reqTramiteCalidadBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.ReqTramiteCalidad);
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
            // ctlCalMig
            // 
            this.ctlCalMig.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlCalMig.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCalMig.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCalMig.Comment = "";
            this.ctlCalMig.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCalMig.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCalMig.Enabled = false;
            this.ctlCalMig.EsRequerido = true;
            this.ctlCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCalMig.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ctlCalMig.Location = new System.Drawing.Point(91, 40);
            this.ctlCalMig.MaxLength = 3;
            this.ctlCalMig.Name = "ctlCalMig";
            this.ctlCalMig.Size = new System.Drawing.Size(34, 20);
            this.ctlCalMig.TabIndex = 122;
            this.ctlCalMig.Tag = "";
            this.ctlCalMig.TipoContenido = TipoContenidoEmum.LetrasyNumeros;
            // 
            // ctlDescCalMig
            // 
            this.ctlDescCalMig.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ctlDescCalMig.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDescCalMig.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDescCalMig.Comment = "";
            this.ctlDescCalMig.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlDescCalMig.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlDescCalMig.Enabled = false;
            this.ctlDescCalMig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescCalMig.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ctlDescCalMig.Location = new System.Drawing.Point(132, 39);
            this.ctlDescCalMig.MaxLength = 25;
            this.ctlDescCalMig.Name = "ctlDescCalMig";
            this.ctlDescCalMig.Size = new System.Drawing.Size(209, 22);
            this.ctlDescCalMig.TabIndex = 121;
            this.ctlDescCalMig.TipoContenido = TipoContenidoEmum.Numeros;
            // 
            // lblCant
            // 
            this.lblCant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCant.ForeColor = System.Drawing.Color.Maroon;
            this.lblCant.Location = new System.Drawing.Point(565, 3);
            this.lblCant.Name = "lblCant";
            this.lblCant.Size = new System.Drawing.Size(25, 17);
            this.lblCant.TabIndex = 124;
            this.lblCant.Text = "0";
            this.lblCant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(596, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 125;
            this.label6.Text = "Registro(s)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctlNumTramite);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ctlDescCalMig);
            this.panel1.Controls.Add(this.lblProceso);
            this.panel1.Controls.Add(label15);
            this.panel1.Controls.Add(this.ctlExpediente);
            this.panel1.Controls.Add(this.ctlCalMig);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(654, 76);
            this.panel1.TabIndex = 127;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkReq);
            this.panel2.Controls.Add(this.CmdGrabar);
            this.panel2.Controls.Add(this.cmdImprimir);
            this.panel2.Controls.Add(this.lblCant);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cmdCerrar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 333);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(654, 48);
            this.panel2.TabIndex = 128;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridTodos);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(654, 257);
            this.panel3.TabIndex = 129;
            // 
            // asignarAToolStripMenuItem
            // 
            this.asignarAToolStripMenuItem.Image = global::Torbeto.Sim.Interfaz.Comun.Properties.Resources.EditTableHS;
            this.asignarAToolStripMenuItem.Name = "asignarAToolStripMenuItem";
            this.asignarAToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.asignarAToolStripMenuItem.Tag = "";
            this.asignarAToolStripMenuItem.Text = "&Editar Requisitos";
            this.asignarAToolStripMenuItem.Click += new System.EventHandler(this.asignarAToolStripMenuItem_Click);
            // 
            // tableContextMenuStrip
            // 
            this.tableContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asignarAToolStripMenuItem});
            this.tableContextMenuStrip.Name = "tableContextMenuStrip";
            this.tableContextMenuStrip.Size = new System.Drawing.Size(166, 48);
            // 
            // FrmRequisito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 381);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmRequisito";
            this.Text = "Requisito";
            this.Load += new System.EventHandler(this.Requisito_Load);
            ((System.ComponentModel.ISupportInitialize)(this.reqTramiteBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTodos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentoAdjuntoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reqTramiteCalidadBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource reqTramiteBindingSource;
        private System.Windows.Forms.BindingSource reqTramiteCalidadBindingSource;
        private System.Windows.Forms.DataGridView gridTodos;
        private System.Windows.Forms.BindingSource documentoAdjuntoBindingSource;
        private System.Windows.Forms.Button CmdGrabar;
        private System.Windows.Forms.Button cmdImprimir;
        private System.Windows.Forms.Button cmdCerrar;
        private Texto ctlCalMig;
        private System.Windows.Forms.TextBox ctlNumTramite;
        private System.Windows.Forms.Label lblProceso;
        private Texto ctlDescCalMig;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource documentoBindingSource;
        private System.Windows.Forms.TextBox ctlExpediente;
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
        private System.Windows.Forms.CheckBox chkReq;
        private System.Windows.Forms.Label lblCant;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDocAdjuntoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroExpedienteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRequisitoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraRegDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrRegDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descRequisitoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn idDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descDocumentoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroDocDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn usrRegLoginDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn usrRegNombreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Obl;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelReqDataGridViewCheckBoxColumn;
        private System.Windows.Forms.ContextMenuStrip tableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem asignarAToolStripMenuItem;
    }
}
