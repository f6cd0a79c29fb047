/*
 * Builds the reviewer window's controls and binds its main grid to a list of ExpedienteRevisor
 * items through BSTramitesRev. The user narrows the list by a date range, by a file-number box, or
 * by the finished / unfinished / all radio buttons; the grid and button handlers that do the work
 * are named here and defined elsewhere in the class. Several action buttons, the derive group and
 * the legend group start hidden. Layout is suspended and the BeginInit/EndInit pairs are opened
 * before any property is set, and both are closed only at the end, so bindings and sizes are
 * settled once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Interfaz;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using Gma.QrCodeNet.Encoding;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmRevisorTramiteVisa : Form
    {

        /// <summary>
        /// Grid columns bind by DataPropertyName to ExpedienteRevisor properties;
        /// AutoGenerateColumns is off, so renamed properties show empty columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Torbeto.Sim.Interfaz.Inm.FrmRevisorTramiteVisa));
            this.dgwTramitesAsignados = new System.Windows.Forms.DataGridView();
            this.DFechaSubsa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DFechaSubsaLim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DFechaProgram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sRevisarReq = new System.Windows.Forms.DataGridViewImageColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.lblnumTramite = new System.Windows.Forms.Label();
            this.ckbtodos = new System.Windows.Forms.CheckBox();
            this.rbFaltanRevisar = new System.Windows.Forms.RadioButton();
            this.rb = new System.Windows.Forms.RadioButton();
            this.rbTodos = new System.Windows.Forms.RadioButton();
            this.cmdRegistrarEstado = new System.Windows.Forms.Button();
            this.txtobsTramite = new System.Windows.Forms.TextBox();
            this.ckderivado = new System.Windows.Forms.CheckBox();
            this.cboderivado = new System.Windows.Forms.ComboBox();
            this.cmdProbarEtapa = new System.Windows.Forms.Button();
            this.gbDerivar = new System.Windows.Forms.GroupBox();
            this.btnDerivar = new System.Windows.Forms.Button();
            this.txtDiasDerivado = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtObserOtros = new System.Windows.Forms.TextBox();
            this.lblDiasVerificarRev = new System.Windows.Forms.Label();
            this.pBoxControlRev = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblTituDiasHabiles = new System.Windows.Forms.Label();
            this.LlblTituloDiasHabVer = new System.Windows.Forms.Label();
            this.tmTiempo = new System.Windows.Forms.Timer(this.components);
            this.txtObsVentanilla = new System.Windows.Forms.TextBox();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.cmdDenegar = new System.Windows.Forms.Button();
            this.cmdDesestimar = new System.Windows.Forms.Button();
            this.lblNroTramite = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dpFecIncial = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dpFecFinal = new System.Windows.Forms.DateTimePicker();
            this.btnBuscarTramiteFecha = new System.Windows.Forms.Button();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toltp = new System.Windows.Forms.ToolTip(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btnRetrocederEtapa = new System.Windows.Forms.Button();
            this.btnEliminarEtapa = new System.Windows.Forms.Button();
            this.tmSubsanar = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBuscarExpedinte = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblTram2 = new System.Windows.Forms.Label();
            this.btnEstadisticasR = new System.Windows.Forms.Button();
            this.btnGrabObserWeb = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdAbandonar = new System.Windows.Forms.Button();
            this.cmdNoPresentada = new System.Windows.Forms.Button();
            this.btnCedulaNotif = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RegistrarValidacionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ValidarReqMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InvalidarReqMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRequisito = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smi_agregar = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVerHistorialAntece = new System.Windows.Forms.Button();
            this.lblEstadoAcPersona = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.nIdverifExpDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaRegistroDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdSesionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bCompletadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nIdTipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdOperadorDesigDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCalidadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sObservacionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCodigoAreaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calidadMigratoriaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bDerivadoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bActivoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.opcionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSTramitesRev = new System.Windows.Forms.BindingSource(this.components);
            this.BSReqExpediente = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgwTramitesAsignados)).BeginInit();
            this.gbDerivar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxControlRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.cmsRequisito.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BSTramitesRev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSReqExpediente)).BeginInit();
            this.SuspendLayout();
            // 
            // dgwTramitesAsignados
            // 
            this.dgwTramitesAsignados.AllowUserToAddRows = false;
            this.dgwTramitesAsignados.AutoGenerateColumns = false;
            this.dgwTramitesAsignados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgwTramitesAsignados.BackgroundColor = System.Drawing.Color.LightYellow;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwTramitesAsignados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgwTramitesAsignados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwTramitesAsignados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nIdverifExpDataGridViewTextBoxColumn,
            this.sNumeroTramiteDataGridViewTextBoxColumn,
            this.dFechaRegistroDataGridViewTextBoxColumn,
            this.nIdSesionDataGridViewTextBoxColumn,
            this.bCompletadoDataGridViewCheckBoxColumn,
            this.nIdTipoTramiteDataGridViewTextBoxColumn,
            this.tipoTramiteDataGridViewTextBoxColumn,
            this.nIdOperadorDesigDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.nIdCalidadDataGridViewTextBoxColumn,
            this.sObservacionDataGridViewTextBoxColumn1,
            this.sCodigoAreaDataGridViewTextBoxColumn,
            this.calidadMigratoriaDataGridViewTextBoxColumn,
            this.bDerivadoDataGridViewCheckBoxColumn,
            this.bActivoDataGridViewCheckBoxColumn,
            this.opcionDataGridViewTextBoxColumn1,
            this.DFechaSubsa,
            this.DFechaSubsaLim,
            this.DFechaProgram,
            this.sRevisarReq});
            this.dgwTramitesAsignados.DataSource = this.BSTramitesRev;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgwTramitesAsignados.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgwTramitesAsignados.Location = new System.Drawing.Point(3, 63);
            this.dgwTramitesAsignados.MultiSelect = false;
            this.dgwTramitesAsignados.Name = "dgwTramitesAsignados";
            this.dgwTramitesAsignados.ReadOnly = true;
            this.dgwTramitesAsignados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgwTramitesAsignados.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgwTramitesAsignados.RowHeadersVisible = false;
            this.dgwTramitesAsignados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwTramitesAsignados.Size = new System.Drawing.Size(888, 298);
            this.dgwTramitesAsignados.TabIndex = 1;
            this.dgwTramitesAsignados.CurrentCellChanged += new System.EventHandler(this.dgwTramitesAsignados_CurrentCellChanged);
            this.dgwTramitesAsignados.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgwTramitesAsignados_DataBindingComplete);
            this.dgwTramitesAsignados.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgwTramitesAsignados_CellContentClick);
            // 
            // DFechaSubsa
            // 
            this.DFechaSubsa.DataPropertyName = "DFechaSubsa";
            this.DFechaSubsa.HeaderText = "Fecha Observación";
            this.DFechaSubsa.Name = "DFechaSubsa";
            this.DFechaSubsa.ReadOnly = true;
            this.DFechaSubsa.Width = 115;
            // 
            // DFechaSubsaLim
            // 
            this.DFechaSubsaLim.DataPropertyName = "DFechaSubsaLim";
            this.DFechaSubsaLim.HeaderText = "Fec. Límite. Subsanación";
            this.DFechaSubsaLim.Name = "DFechaSubsaLim";
            this.DFechaSubsaLim.ReadOnly = true;
            this.DFechaSubsaLim.Width = 140;
            // 
            // DFechaProgram
            // 
            this.DFechaProgram.DataPropertyName = "DFechaProgram";
            this.DFechaProgram.HeaderText = "Fecha Program.";
            this.DFechaProgram.Name = "DFechaProgram";
            this.DFechaProgram.ReadOnly = true;
            this.DFechaProgram.Width = 98;
            // 
            // sRevisarReq
            // 
            this.sRevisarReq.DataPropertyName = "sRevisarReq";
            this.sRevisarReq.HeaderText = "Revisar Requisitos";
            this.sRevisarReq.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.sRevisarReq.Name = "sRevisarReq";
            this.sRevisarReq.ReadOnly = true;
            this.sRevisarReq.Width = 91;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.LightSlateGray;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(429, 18);
            this.label4.TabIndex = 6;
            this.label4.Text = "TRÁMITES ASIGNADOS A REVISOR";
            // 
            // lblnumTramite
            // 
            this.lblnumTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblnumTramite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblnumTramite.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnumTramite.ForeColor = System.Drawing.Color.Brown;
            this.lblnumTramite.Location = new System.Drawing.Point(362, 360);
            this.lblnumTramite.Name = "lblnumTramite";
            this.lblnumTramite.Size = new System.Drawing.Size(70, 23);
            this.lblnumTramite.TabIndex = 12;
            this.lblnumTramite.Text = "0";
            this.lblnumTramite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbtodos
            // 
            this.ckbtodos.AutoSize = true;
            this.ckbtodos.BackColor = System.Drawing.Color.LightSlateGray;
            this.ckbtodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckbtodos.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.ckbtodos.Location = new System.Drawing.Point(1313, 382);
            this.ckbtodos.Name = "ckbtodos";
            this.ckbtodos.Size = new System.Drawing.Size(153, 16);
            this.ckbtodos.TabIndex = 16;
            this.ckbtodos.Text = "Seleccionar todos los requisitos";
            this.ckbtodos.UseVisualStyleBackColor = false;
            this.ckbtodos.Visible = false;
            // 
            // rbFaltanRevisar
            // 
            this.rbFaltanRevisar.AutoSize = true;
            this.rbFaltanRevisar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFaltanRevisar.ForeColor = System.Drawing.Color.DarkRed;
            this.rbFaltanRevisar.Location = new System.Drawing.Point(87, 361);
            this.rbFaltanRevisar.Name = "rbFaltanRevisar";
            this.rbFaltanRevisar.Size = new System.Drawing.Size(98, 19);
            this.rbFaltanRevisar.TabIndex = 17;
            this.rbFaltanRevisar.Text = "Falta finalizar";
            this.rbFaltanRevisar.UseVisualStyleBackColor = true;
            this.rbFaltanRevisar.CheckedChanged += new System.EventHandler(this.rbFaltanRevisar_CheckedChanged);
            // 
            // rb
            // 
            this.rb.AutoSize = true;
            this.rb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb.ForeColor = System.Drawing.Color.Green;
            this.rb.Location = new System.Drawing.Point(3, 361);
            this.rb.Name = "rb";
            this.rb.Size = new System.Drawing.Size(82, 19);
            this.rb.TabIndex = 18;
            this.rb.Text = "Finalizado";
            this.rb.UseVisualStyleBackColor = true;
            this.rb.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbTodos
            // 
            this.rbTodos.AutoSize = true;
            this.rbTodos.Checked = true;
            this.rbTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTodos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rbTodos.Location = new System.Drawing.Point(190, 362);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.Size = new System.Drawing.Size(59, 19);
            this.rbTodos.TabIndex = 19;
            this.rbTodos.TabStop = true;
            this.rbTodos.Text = "Todos";
            this.rbTodos.UseVisualStyleBackColor = true;
            this.rbTodos.CheckedChanged += new System.EventHandler(this.rbTodos_CheckedChanged);
            // 
            // cmdRegistrarEstado
            // 
            this.cmdRegistrarEstado.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRegistrarEstado.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.cmdRegistrarEstado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdRegistrarEstado.Location = new System.Drawing.Point(557, 398);
            this.cmdRegistrarEstado.Name = "cmdRegistrarEstado";
            this.cmdRegistrarEstado.Size = new System.Drawing.Size(120, 32);
            this.cmdRegistrarEstado.TabIndex = 23;
            this.cmdRegistrarEstado.Text = "      Registrar Revisión";
            this.cmdRegistrarEstado.UseVisualStyleBackColor = false;
            this.cmdRegistrarEstado.Visible = false;
            this.cmdRegistrarEstado.Click += new System.EventHandler(this.cmdRegistrarEstado_Click);
            // 
            // txtobsTramite
            // 
            this.txtobsTramite.Location = new System.Drawing.Point(3, 402);
            this.txtobsTramite.MaxLength = 100;
            this.txtobsTramite.Multiline = true;
            this.txtobsTramite.Name = "txtobsTramite";
            this.txtobsTramite.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtobsTramite.Size = new System.Drawing.Size(314, 32);
            this.txtobsTramite.TabIndex = 25;
            this.txtobsTramite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtobsTramite_KeyDown);
            // 
            // ckderivado
            // 
            this.ckderivado.AutoSize = true;
            this.ckderivado.Enabled = false;
            this.ckderivado.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckderivado.ForeColor = System.Drawing.Color.Maroon;
            this.ckderivado.Location = new System.Drawing.Point(8, 20);
            this.ckderivado.Name = "ckderivado";
            this.ckderivado.Size = new System.Drawing.Size(15, 14);
            this.ckderivado.TabIndex = 26;
            this.ckderivado.UseVisualStyleBackColor = true;
            this.ckderivado.CheckedChanged += new System.EventHandler(this.ckderivado_CheckedChanged);
            // 
            // cboderivado
            // 
            this.cboderivado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboderivado.FormattingEnabled = true;
            this.cboderivado.Location = new System.Drawing.Point(23, 16);
            this.cboderivado.Name = "cboderivado";
            this.cboderivado.Size = new System.Drawing.Size(290, 21);
            this.cboderivado.TabIndex = 27;
            // 
            // cmdProbarEtapa
            // 
            this.cmdProbarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProbarEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.cmdProbarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdProbarEtapa.Location = new System.Drawing.Point(557, 509);
            this.cmdProbarEtapa.Name = "cmdProbarEtapa";
            this.cmdProbarEtapa.Size = new System.Drawing.Size(118, 32);
            this.cmdProbarEtapa.TabIndex = 28;
            this.cmdProbarEtapa.Text = "     Aprobar Etapa";
            this.cmdProbarEtapa.UseVisualStyleBackColor = false;
            this.cmdProbarEtapa.Visible = false;
            this.cmdProbarEtapa.Click += new System.EventHandler(this.cmdProbarEtapa_Click);
            // 
            // gbDerivar
            // 
            this.gbDerivar.Controls.Add(this.btnDerivar);
            this.gbDerivar.Controls.Add(this.txtDiasDerivado);
            this.gbDerivar.Controls.Add(this.label11);
            this.gbDerivar.Controls.Add(this.ckderivado);
            this.gbDerivar.Controls.Add(this.cboderivado);
            this.gbDerivar.Location = new System.Drawing.Point(438, 480);
            this.gbDerivar.Name = "gbDerivar";
            this.gbDerivar.Size = new System.Drawing.Size(459, 16);
            this.gbDerivar.TabIndex = 39;
            this.gbDerivar.TabStop = false;
            this.gbDerivar.Text = "Derivar trámite";
            this.gbDerivar.Visible = false;
            // 
            // btnDerivar
            // 
            this.btnDerivar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
            this.btnDerivar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_graba;
            this.btnDerivar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDerivar.Location = new System.Drawing.Point(377, 14);
            this.btnDerivar.Name = "btnDerivar";
            this.btnDerivar.Size = new System.Drawing.Size(76, 23);
            this.btnDerivar.TabIndex = 31;
            this.btnDerivar.Text = "Registrar";
            this.btnDerivar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDerivar.UseVisualStyleBackColor = false;
            this.btnDerivar.Click += new System.EventHandler(this.btnDerivar_Click);
            // 
            // txtDiasDerivado
            // 
            this.txtDiasDerivado.Location = new System.Drawing.Point(350, 17);
            this.txtDiasDerivado.Mask = "99";
            this.txtDiasDerivado.Name = "txtDiasDerivado";
            this.txtDiasDerivado.Size = new System.Drawing.Size(24, 20);
            this.txtDiasDerivado.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(319, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 29;
            this.label11.Text = "Días";
            // 
            // txtObserOtros
            // 
            this.txtObserOtros.Location = new System.Drawing.Point(2, 402);
            this.txtObserOtros.MaxLength = 500;
            this.txtObserOtros.Multiline = true;
            this.txtObserOtros.Name = "txtObserOtros";
            this.txtObserOtros.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtObserOtros.Size = new System.Drawing.Size(315, 141);
            this.txtObserOtros.TabIndex = 32;
            this.txtObserOtros.MouseHover += new System.EventHandler(this.txtObserOtros_MouseHover);
            // 
            // lblDiasVerificarRev
            // 
            this.lblDiasVerificarRev.AutoSize = true;
            this.lblDiasVerificarRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiasVerificarRev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDiasVerificarRev.Location = new System.Drawing.Point(504, 18);
            this.lblDiasVerificarRev.Name = "lblDiasVerificarRev";
            this.lblDiasVerificarRev.Size = new System.Drawing.Size(21, 22);
            this.lblDiasVerificarRev.TabIndex = 23;
            this.lblDiasVerificarRev.Text = "0";
            // 
            // pBoxControlRev
            // 
            this.pBoxControlRev.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.anaranjado;
            this.pBoxControlRev.Location = new System.Drawing.Point(582, 1);
            this.pBoxControlRev.Name = "pBoxControlRev";
            this.pBoxControlRev.Size = new System.Drawing.Size(41, 37);
            this.pBoxControlRev.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pBoxControlRev.TabIndex = 21;
            this.pBoxControlRev.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(530, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "días";
            // 
            // lblTituDiasHabiles
            // 
            this.lblTituDiasHabiles.AutoSize = true;
            this.lblTituDiasHabiles.Location = new System.Drawing.Point(441, 2);
            this.lblTituDiasHabiles.Name = "lblTituDiasHabiles";
            this.lblTituDiasHabiles.Size = new System.Drawing.Size(113, 13);
            this.lblTituDiasHabiles.TabIndex = 26;
            this.lblTituDiasHabiles.Text = "Dias hábiles a verificar";
            // 
            // LlblTituloDiasHabVer
            // 
            this.LlblTituloDiasHabVer.BackColor = System.Drawing.Color.White;
            this.LlblTituloDiasHabVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LlblTituloDiasHabVer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LlblTituloDiasHabVer.ForeColor = System.Drawing.Color.DimGray;
            this.LlblTituloDiasHabVer.Location = new System.Drawing.Point(624, 0);
            this.LlblTituloDiasHabVer.Name = "LlblTituloDiasHabVer";
            this.LlblTituloDiasHabVer.Size = new System.Drawing.Size(147, 37);
            this.LlblTituloDiasHabVer.TabIndex = 22;
            this.LlblTituloDiasHabVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmTiempo
            // 
            this.tmTiempo.Tick += new System.EventHandler(this.tmTiempo_Tick);
            // 
            // txtObsVentanilla
            // 
            this.txtObsVentanilla.Location = new System.Drawing.Point(3, 453);
            this.txtObsVentanilla.Multiline = true;
            this.txtObsVentanilla.Name = "txtObsVentanilla";
            this.txtObsVentanilla.ReadOnly = true;
            this.txtObsVentanilla.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtObsVentanilla.Size = new System.Drawing.Size(314, 35);
            this.txtObsVentanilla.TabIndex = 26;
            this.txtObsVentanilla.MouseHover += new System.EventHandler(this.txtObsVentanilla_MouseHover);
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = System.Drawing.Color.White;
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Location = new System.Drawing.Point(220, 24);
            this.txtFiltro.MaxLength = 11;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(122, 20);
            this.txtFiltro.TabIndex = 79;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // cmdDenegar
            // 
            this.cmdDenegar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDenegar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDenegar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDenegar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDenegar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.cmdDenegar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDenegar.Location = new System.Drawing.Point(814, 404);
            this.cmdDenegar.Name = "cmdDenegar";
            this.cmdDenegar.Size = new System.Drawing.Size(40, 32);
            this.cmdDenegar.TabIndex = 81;
            this.cmdDenegar.Text = "        Denegar";
            this.cmdDenegar.UseVisualStyleBackColor = false;
            this.cmdDenegar.Visible = false;
            this.cmdDenegar.Click += new System.EventHandler(this.cmdDenegar_Click);
            // 
            // cmdDesestimar
            // 
            this.cmdDesestimar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDesestimar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDesestimar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDesestimar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdDesestimar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
            this.cmdDesestimar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDesestimar.Location = new System.Drawing.Point(814, 509);
            this.cmdDesestimar.Name = "cmdDesestimar";
            this.cmdDesestimar.Size = new System.Drawing.Size(40, 32);
            this.cmdDesestimar.TabIndex = 82;
            this.cmdDesestimar.Text = " Desistimiento";
            this.cmdDesestimar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDesestimar.UseVisualStyleBackColor = false;
            this.cmdDesestimar.Visible = false;
            this.cmdDesestimar.Click += new System.EventHandler(this.cmdDesestimar_Click);
            // 
            // lblNroTramite
            // 
            this.lblNroTramite.BackColor = System.Drawing.Color.White;
            this.lblNroTramite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNroTramite.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNroTramite.ForeColor = System.Drawing.Color.Brown;
            this.lblNroTramite.Location = new System.Drawing.Point(769, 0);
            this.lblNroTramite.Name = "lblNroTramite";
            this.lblNroTramite.Size = new System.Drawing.Size(128, 37);
            this.lblNroTramite.TabIndex = 83;
            this.lblNroTramite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 84;
            this.label2.Text = "Desde :";
            // 
            // dpFecIncial
            // 
            this.dpFecIncial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpFecIncial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpFecIncial.Location = new System.Drawing.Point(53, 2);
            this.dpFecIncial.Name = "dpFecIncial";
            this.dpFecIncial.Size = new System.Drawing.Size(95, 21);
            this.dpFecIncial.TabIndex = 85;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 15);
            this.label3.TabIndex = 86;
            this.label3.Text = "Hasta :";
            // 
            // dpFecFinal
            // 
            this.dpFecFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpFecFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpFecFinal.Location = new System.Drawing.Point(53, 23);
            this.dpFecFinal.Name = "dpFecFinal";
            this.dpFecFinal.Size = new System.Drawing.Size(95, 21);
            this.dpFecFinal.TabIndex = 87;
            // 
            // btnBuscarTramiteFecha
            // 
            this.btnBuscarTramiteFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscarTramiteFecha.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscarTramiteFecha.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarTramiteFecha.Location = new System.Drawing.Point(147, 2);
            this.btnBuscarTramiteFecha.Name = "btnBuscarTramiteFecha";
            this.btnBuscarTramiteFecha.Size = new System.Drawing.Size(67, 43);
            this.btnBuscarTramiteFecha.TabIndex = 88;
            this.btnBuscarTramiteFecha.Text = "Buscar\r\n Trámite";
            this.btnBuscarTramiteFecha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarTramiteFecha.UseVisualStyleBackColor = true;
            this.btnBuscarTramiteFecha.Click += new System.EventHandler(this.btnBuscarTramiteFecha_Click);
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCerrar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdCerrar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.cmdCerrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCerrar.Location = new System.Drawing.Point(557, 450);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(98, 46);
            this.cmdCerrar.TabIndex = 89;
            this.cmdCerrar.Text = "       CERRAR";
            this.cmdCerrar.UseVisualStyleBackColor = false;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(7, 411);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 15);
            this.label1.TabIndex = 90;
            this.label1.Text = "Observación por etapa";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.MediumBlue;
            this.label13.Location = new System.Drawing.Point(11, 436);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(172, 15);
            this.label13.TabIndex = 94;
            this.label13.Text = "Observación de ventanilla";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.MediumBlue;
            this.label15.Location = new System.Drawing.Point(6, 384);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(217, 15);
            this.label15.TabIndex = 95;
            this.label15.Text = "Observación para la página WEB";
            // 
            // btnRetrocederEtapa
            // 
            this.btnRetrocederEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.btnRetrocederEtapa.Enabled = false;
            this.btnRetrocederEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.LeftArrow;
            this.btnRetrocederEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRetrocederEtapa.Location = new System.Drawing.Point(438, 551);
            this.btnRetrocederEtapa.Name = "btnRetrocederEtapa";
            this.btnRetrocederEtapa.Size = new System.Drawing.Size(23, 27);
            this.btnRetrocederEtapa.TabIndex = 96;
            this.btnRetrocederEtapa.Text = "Retroceder etapa";
            this.btnRetrocederEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRetrocederEtapa.UseVisualStyleBackColor = false;
            this.btnRetrocederEtapa.Visible = false;
            this.btnRetrocederEtapa.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // btnEliminarEtapa
            // 
            this.btnEliminarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.btnEliminarEtapa.Enabled = false;
            this.btnEliminarEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
            this.btnEliminarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminarEtapa.Location = new System.Drawing.Point(326, 551);
            this.btnEliminarEtapa.Name = "btnEliminarEtapa";
            this.btnEliminarEtapa.Size = new System.Drawing.Size(16, 27);
            this.btnEliminarEtapa.TabIndex = 97;
            this.btnEliminarEtapa.Text = "Eliminar etapa";
            this.btnEliminarEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEliminarEtapa.UseVisualStyleBackColor = false;
            this.btnEliminarEtapa.Visible = false;
            this.btnEliminarEtapa.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // tmSubsanar
            // 
            this.tmSubsanar.Tick += new System.EventHandler(this.tmSubsanar_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(157, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(18, 19);
            this.pictureBox1.TabIndex = 101;
            this.pictureBox1.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(186, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 100;
            this.label14.Text = "Req. No Obligatorio";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.pictureBox3.Location = new System.Drawing.Point(6, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(18, 19);
            this.pictureBox3.TabIndex = 99;
            this.pictureBox3.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(35, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 13);
            this.label16.TabIndex = 98;
            this.label16.Text = "Req. Obligatorio";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Location = new System.Drawing.Point(887, 487);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(10, 14);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // btnBuscarExpedinte
            // 
            this.btnBuscarExpedinte.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnBuscarExpedinte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarExpedinte.Location = new System.Drawing.Point(345, 2);
            this.btnBuscarExpedinte.Name = "btnBuscarExpedinte";
            this.btnBuscarExpedinte.Size = new System.Drawing.Size(90, 44);
            this.btnBuscarExpedinte.TabIndex = 103;
            this.btnBuscarExpedinte.Text = "Buscar por\r\n Nº de Trámite";
            this.btnBuscarExpedinte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarExpedinte.UseVisualStyleBackColor = true;
            this.btnBuscarExpedinte.Click += new System.EventHandler(this.btnBuscarExpedinte_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(233, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 13);
            this.label18.TabIndex = 104;
            this.label18.Text = "Nº  de Expediente";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(328, 391);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(97, 13);
            this.label20.TabIndex = 107;
            this.label20.Text = "Nº  de Trámite :";
            // 
            // lblTram2
            // 
            this.lblTram2.BackColor = System.Drawing.Color.White;
            this.lblTram2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTram2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTram2.ForeColor = System.Drawing.Color.Brown;
            this.lblTram2.Location = new System.Drawing.Point(328, 405);
            this.lblTram2.Name = "lblTram2";
            this.lblTram2.Size = new System.Drawing.Size(120, 24);
            this.lblTram2.TabIndex = 108;
            this.lblTram2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEstadisticasR
            // 
            this.btnEstadisticasR.BackColor = System.Drawing.SystemColors.Control;
            this.btnEstadisticasR.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.btnEstadisticasR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEstadisticasR.Location = new System.Drawing.Point(326, 453);
            this.btnEstadisticasR.Name = "btnEstadisticasR";
            this.btnEstadisticasR.Size = new System.Drawing.Size(153, 32);
            this.btnEstadisticasR.TabIndex = 109;
            this.btnEstadisticasR.Text = "      Estadísticas Evaluadores";
            this.btnEstadisticasR.UseVisualStyleBackColor = false;
            this.btnEstadisticasR.Visible = false;
            this.btnEstadisticasR.Click += new System.EventHandler(this.btnEstadisticasR_Click);
            // 
            // btnGrabObserWeb
            // 
            this.btnGrabObserWeb.BackColor = System.Drawing.SystemColors.Control;
            this.btnGrabObserWeb.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar0;
            this.btnGrabObserWeb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrabObserWeb.Location = new System.Drawing.Point(326, 453);
            this.btnGrabObserWeb.Name = "btnGrabObserWeb";
            this.btnGrabObserWeb.Size = new System.Drawing.Size(150, 32);
            this.btnGrabObserWeb.TabIndex = 32;
            this.btnGrabObserWeb.Text = "        Grabar Observación ";
            this.btnGrabObserWeb.UseVisualStyleBackColor = false;
            this.btnGrabObserWeb.Click += new System.EventHandler(this.btnGrabObserWeb_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(654, 388);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(10, 159);
            this.groupBox2.TabIndex = 110;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // cmdAbandonar
            // 
            this.cmdAbandonar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAbandonar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAbandonar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAbandonar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAbandonar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.cmdAbandonar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAbandonar.Location = new System.Drawing.Point(860, 405);
            this.cmdAbandonar.Name = "cmdAbandonar";
            this.cmdAbandonar.Size = new System.Drawing.Size(32, 32);
            this.cmdAbandonar.TabIndex = 111;
            this.cmdAbandonar.Text = "        Abandonar";
            this.cmdAbandonar.UseVisualStyleBackColor = false;
            this.cmdAbandonar.Visible = false;
            this.cmdAbandonar.Click += new System.EventHandler(this.cmdAbandonar_Click);
            // 
            // cmdNoPresentada
            // 
            this.cmdNoPresentada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdNoPresentada.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNoPresentada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNoPresentada.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdNoPresentada.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OpenFolder;
            this.cmdNoPresentada.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdNoPresentada.Location = new System.Drawing.Point(860, 510);
            this.cmdNoPresentada.Name = "cmdNoPresentada";
            this.cmdNoPresentada.Size = new System.Drawing.Size(32, 32);
            this.cmdNoPresentada.TabIndex = 112;
            this.cmdNoPresentada.Text = " No Presentada";
            this.cmdNoPresentada.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdNoPresentada.UseVisualStyleBackColor = false;
            this.cmdNoPresentada.Visible = false;
            this.cmdNoPresentada.Click += new System.EventHandler(this.cmdNoPresentada_Click);
            // 
            // btnCedulaNotif
            // 
            this.btnCedulaNotif.BackColor = System.Drawing.SystemColors.Control;
            this.btnCedulaNotif.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.G2_Folder_Blue;
            this.btnCedulaNotif.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCedulaNotif.Location = new System.Drawing.Point(557, 453);
            this.btnCedulaNotif.Name = "btnCedulaNotif";
            this.btnCedulaNotif.Size = new System.Drawing.Size(120, 32);
            this.btnCedulaNotif.TabIndex = 113;
            this.btnCedulaNotif.Text = "       Cédula Notif.";
            this.btnCedulaNotif.UseVisualStyleBackColor = false;
            this.btnCedulaNotif.Visible = false;
            this.btnCedulaNotif.Click += new System.EventHandler(this.btnCedulaNot_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(328, 431);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 13);
            this.label19.TabIndex = 114;
            this.label19.Text = "Estado Trámite :";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RegistrarValidacionMenuItem,
            this.ValidarReqMenuItem,
            this.InvalidarReqMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 70);
            // 
            // RegistrarValidacionMenuItem
            // 
            this.RegistrarValidacionMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar0;
            this.RegistrarValidacionMenuItem.Name = "RegistrarValidacionMenuItem";
            this.RegistrarValidacionMenuItem.Size = new System.Drawing.Size(184, 22);
            this.RegistrarValidacionMenuItem.Text = "Registrar Verificación";
            // 
            // ValidarReqMenuItem
            // 
            this.ValidarReqMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.ValidarReqMenuItem.Name = "ValidarReqMenuItem";
            this.ValidarReqMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ValidarReqMenuItem.Text = "Validar Requisito";
            // 
            // InvalidarReqMenuItem
            // 
            this.InvalidarReqMenuItem.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Delete_16x;
            this.InvalidarReqMenuItem.Name = "InvalidarReqMenuItem";
            this.InvalidarReqMenuItem.Size = new System.Drawing.Size(184, 22);
            this.InvalidarReqMenuItem.Text = "Invalidar Requisito";
            // 
            // cmsRequisito
            // 
            this.cmsRequisito.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smi_agregar});
            this.cmsRequisito.Name = "cmsRequisito";
            this.cmsRequisito.Size = new System.Drawing.Size(190, 26);
            // 
            // smi_agregar
            // 
            this.smi_agregar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar0;
            this.smi_agregar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.smi_agregar.Name = "smi_agregar";
            this.smi_agregar.Size = new System.Drawing.Size(189, 22);
            this.smi_agregar.Text = "Registrar subsanación";
            this.smi_agregar.Click += new System.EventHandler(this.smi_agregar_Click);
            // 
            // btnVerHistorialAntece
            // 
            this.btnVerHistorialAntece.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnVerHistorialAntece.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerHistorialAntece.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerHistorialAntece.ForeColor = System.Drawing.Color.White;
            this.btnVerHistorialAntece.Location = new System.Drawing.Point(87, 512);
            this.btnVerHistorialAntece.Name = "btnVerHistorialAntece";
            this.btnVerHistorialAntece.Size = new System.Drawing.Size(110, 23);
            this.btnVerHistorialAntece.TabIndex = 115;
            this.btnVerHistorialAntece.Text = "Ver Historial";
            this.btnVerHistorialAntece.UseVisualStyleBackColor = false;
            this.btnVerHistorialAntece.Visible = false;
            this.btnVerHistorialAntece.Click += new System.EventHandler(this.btnVerHistorialAntece_Click);
            // 
            // lblEstadoAcPersona
            // 
            this.lblEstadoAcPersona.AutoSize = true;
            this.lblEstadoAcPersona.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoAcPersona.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblEstadoAcPersona.Location = new System.Drawing.Point(89, 494);
            this.lblEstadoAcPersona.Name = "lblEstadoAcPersona";
            this.lblEstadoAcPersona.Size = new System.Drawing.Size(52, 15);
            this.lblEstadoAcPersona.TabIndex = 116;
            this.lblEstadoAcPersona.Text = "XXXXX";
            this.lblEstadoAcPersona.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstadoAcPersona.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(557, 398);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 32);
            this.button1.TabIndex = 117;
            this.button1.Text = "     Revisar Requisitos";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_3);
            // 
            // nIdverifExpDataGridViewTextBoxColumn
            // 
            this.nIdverifExpDataGridViewTextBoxColumn.DataPropertyName = "nIdverifExp";
            this.nIdverifExpDataGridViewTextBoxColumn.HeaderText = "nIdverifExp";
            this.nIdverifExpDataGridViewTextBoxColumn.Name = "nIdverifExpDataGridViewTextBoxColumn";
            this.nIdverifExpDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdverifExpDataGridViewTextBoxColumn.Visible = false;
            this.nIdverifExpDataGridViewTextBoxColumn.Width = 66;
            // 
            // sNumeroTramiteDataGridViewTextBoxColumn
            // 
            this.sNumeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteDataGridViewTextBoxColumn.HeaderText = "Trámite";
            this.sNumeroTramiteDataGridViewTextBoxColumn.Name = "sNumeroTramiteDataGridViewTextBoxColumn";
            this.sNumeroTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.sNumeroTramiteDataGridViewTextBoxColumn.Width = 67;
            // 
            // dFechaRegistroDataGridViewTextBoxColumn
            // 
            this.dFechaRegistroDataGridViewTextBoxColumn.DataPropertyName = "dFechaRegistro";
            this.dFechaRegistroDataGridViewTextBoxColumn.HeaderText = "Fecha trámite";
            this.dFechaRegistroDataGridViewTextBoxColumn.Name = "dFechaRegistroDataGridViewTextBoxColumn";
            this.dFechaRegistroDataGridViewTextBoxColumn.ReadOnly = true;
            this.dFechaRegistroDataGridViewTextBoxColumn.Width = 88;
            // 
            // nIdSesionDataGridViewTextBoxColumn
            // 
            this.nIdSesionDataGridViewTextBoxColumn.DataPropertyName = "nIdSesion";
            this.nIdSesionDataGridViewTextBoxColumn.HeaderText = "nIdSesion";
            this.nIdSesionDataGridViewTextBoxColumn.Name = "nIdSesionDataGridViewTextBoxColumn";
            this.nIdSesionDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdSesionDataGridViewTextBoxColumn.Visible = false;
            this.nIdSesionDataGridViewTextBoxColumn.Width = 79;
            // 
            // bCompletadoDataGridViewCheckBoxColumn
            // 
            this.bCompletadoDataGridViewCheckBoxColumn.DataPropertyName = "bCompletado";
            this.bCompletadoDataGridViewCheckBoxColumn.HeaderText = "Finalizado Revisión";
            this.bCompletadoDataGridViewCheckBoxColumn.Name = "bCompletadoDataGridViewCheckBoxColumn";
            this.bCompletadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bCompletadoDataGridViewCheckBoxColumn.Width = 94;
            // 
            // nIdTipoTramiteDataGridViewTextBoxColumn
            // 
            this.nIdTipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "nIdTipoTramite";
            this.nIdTipoTramiteDataGridViewTextBoxColumn.HeaderText = "nIdTipoTramite";
            this.nIdTipoTramiteDataGridViewTextBoxColumn.Name = "nIdTipoTramiteDataGridViewTextBoxColumn";
            this.nIdTipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdTipoTramiteDataGridViewTextBoxColumn.Visible = false;
            this.nIdTipoTramiteDataGridViewTextBoxColumn.Width = 103;
            // 
            // tipoTramiteDataGridViewTextBoxColumn
            // 
            this.tipoTramiteDataGridViewTextBoxColumn.DataPropertyName = "TipoTramite";
            this.tipoTramiteDataGridViewTextBoxColumn.HeaderText = "Tipo tramite";
            this.tipoTramiteDataGridViewTextBoxColumn.Name = "tipoTramiteDataGridViewTextBoxColumn";
            this.tipoTramiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoTramiteDataGridViewTextBoxColumn.Visible = false;
            this.tipoTramiteDataGridViewTextBoxColumn.Width = 80;
            // 
            // nIdOperadorDesigDataGridViewTextBoxColumn
            // 
            this.nIdOperadorDesigDataGridViewTextBoxColumn.DataPropertyName = "nIdOperadorDesig";
            this.nIdOperadorDesigDataGridViewTextBoxColumn.HeaderText = "nIdOperadorDesig";
            this.nIdOperadorDesigDataGridViewTextBoxColumn.Name = "nIdOperadorDesigDataGridViewTextBoxColumn";
            this.nIdOperadorDesigDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdOperadorDesigDataGridViewTextBoxColumn.Visible = false;
            this.nIdOperadorDesigDataGridViewTextBoxColumn.Width = 118;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "idDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "idDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            this.idDependenciaDataGridViewTextBoxColumn.Width = 104;
            // 
            // nIdCalidadDataGridViewTextBoxColumn
            // 
            this.nIdCalidadDataGridViewTextBoxColumn.DataPropertyName = "nIdCalidad";
            this.nIdCalidadDataGridViewTextBoxColumn.HeaderText = "nIdCalidad";
            this.nIdCalidadDataGridViewTextBoxColumn.Name = "nIdCalidadDataGridViewTextBoxColumn";
            this.nIdCalidadDataGridViewTextBoxColumn.ReadOnly = true;
            this.nIdCalidadDataGridViewTextBoxColumn.Visible = false;
            this.nIdCalidadDataGridViewTextBoxColumn.Width = 82;
            // 
            // sObservacionDataGridViewTextBoxColumn1
            // 
            this.sObservacionDataGridViewTextBoxColumn1.DataPropertyName = "sObservacion";
            this.sObservacionDataGridViewTextBoxColumn1.HeaderText = "sObservacion";
            this.sObservacionDataGridViewTextBoxColumn1.Name = "sObservacionDataGridViewTextBoxColumn1";
            this.sObservacionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sObservacionDataGridViewTextBoxColumn1.Visible = false;
            this.sObservacionDataGridViewTextBoxColumn1.Width = 97;
            // 
            // sCodigoAreaDataGridViewTextBoxColumn
            // 
            this.sCodigoAreaDataGridViewTextBoxColumn.DataPropertyName = "sCodigoArea";
            this.sCodigoAreaDataGridViewTextBoxColumn.HeaderText = "sCodigoArea";
            this.sCodigoAreaDataGridViewTextBoxColumn.Name = "sCodigoAreaDataGridViewTextBoxColumn";
            this.sCodigoAreaDataGridViewTextBoxColumn.ReadOnly = true;
            this.sCodigoAreaDataGridViewTextBoxColumn.Visible = false;
            this.sCodigoAreaDataGridViewTextBoxColumn.Width = 92;
            // 
            // calidadMigratoriaDataGridViewTextBoxColumn
            // 
            this.calidadMigratoriaDataGridViewTextBoxColumn.DataPropertyName = "CalidadMigratoria";
            this.calidadMigratoriaDataGridViewTextBoxColumn.HeaderText = "Cal. Solicitada";
            this.calidadMigratoriaDataGridViewTextBoxColumn.Name = "calidadMigratoriaDataGridViewTextBoxColumn";
            this.calidadMigratoriaDataGridViewTextBoxColumn.ReadOnly = true;
            this.calidadMigratoriaDataGridViewTextBoxColumn.Width = 91;
            // 
            // bDerivadoDataGridViewCheckBoxColumn
            // 
            this.bDerivadoDataGridViewCheckBoxColumn.DataPropertyName = "bDerivado";
            this.bDerivadoDataGridViewCheckBoxColumn.HeaderText = "bDerivado";
            this.bDerivadoDataGridViewCheckBoxColumn.Name = "bDerivadoDataGridViewCheckBoxColumn";
            this.bDerivadoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bDerivadoDataGridViewCheckBoxColumn.Visible = false;
            this.bDerivadoDataGridViewCheckBoxColumn.Width = 62;
            // 
            // bActivoDataGridViewCheckBoxColumn
            // 
            this.bActivoDataGridViewCheckBoxColumn.DataPropertyName = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn.HeaderText = "bActivo";
            this.bActivoDataGridViewCheckBoxColumn.Name = "bActivoDataGridViewCheckBoxColumn";
            this.bActivoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.bActivoDataGridViewCheckBoxColumn.Visible = false;
            this.bActivoDataGridViewCheckBoxColumn.Width = 49;
            // 
            // opcionDataGridViewTextBoxColumn1
            // 
            this.opcionDataGridViewTextBoxColumn1.DataPropertyName = "opcion";
            this.opcionDataGridViewTextBoxColumn1.HeaderText = "opcion";
            this.opcionDataGridViewTextBoxColumn1.Name = "opcionDataGridViewTextBoxColumn1";
            this.opcionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.opcionDataGridViewTextBoxColumn1.Visible = false;
            this.opcionDataGridViewTextBoxColumn1.Width = 64;
            // 
            // BSTramitesRev
            // 
            this.BSTramitesRev.AllowNew = false;
            this.BSTramitesRev.DataSource = typeof(Torbeto.Sim.Entidad.ExpedienteRevisor);
            // 
            // BSReqExpediente
            // 
            this.BSReqExpediente.DataSource = typeof(Torbeto.Sim.Entidad.ExpedienteRevisorDetalle);
            // 
            // FrmRevisorTramiteVisa
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(240)))), ((int)(((byte)(227)))));
            this.ClientSize = new System.Drawing.Size(890, 553);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnVerHistorialAntece);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblEstadoAcPersona);
            this.Controls.Add(this.btnCedulaNotif);
            this.Controls.Add(this.cmdAbandonar);
            this.Controls.Add(this.cmdNoPresentada);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.cmdDenegar);
            this.Controls.Add(this.cmdDesestimar);
            this.Controls.Add(this.btnGrabObserWeb);
            this.Controls.Add(this.lblTram2);
            this.Controls.Add(this.btnEstadisticasR);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnBuscarExpedinte);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnEliminarEtapa);
            this.Controls.Add(this.btnRetrocederEtapa);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtObserOtros);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtObsVentanilla);
            this.Controls.Add(this.gbDerivar);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtobsTramite);
            this.Controls.Add(this.lblTituDiasHabiles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDiasVerificarRev);
            this.Controls.Add(this.dpFecIncial);
            this.Controls.Add(this.LlblTituloDiasHabVer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pBoxControlRev);
            this.Controls.Add(this.dpFecFinal);
            this.Controls.Add(this.btnBuscarTramiteFecha);
            this.Controls.Add(this.lblNroTramite);
            this.Controls.Add(this.cmdRegistrarEstado);
            this.Controls.Add(this.cmdProbarEtapa);
            this.Controls.Add(this.rbTodos);
            this.Controls.Add(this.rb);
            this.Controls.Add(this.rbFaltanRevisar);
            this.Controls.Add(this.ckbtodos);
            this.Controls.Add(this.lblnumTramite);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dgwTramitesAsignados);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(906, 611);
            this.MinimumSize = new System.Drawing.Size(906, 580);
            this.Name = "FrmRevisorTramiteVisa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Módulo de Revisión de Solicitudes de Calidad Migratoria";
            this.Load += new System.EventHandler(this.FrmRevisorTramiteVisa_Load);
            this.Shown += new System.EventHandler(this.FrmRevisorTramiteVisa_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgwTramitesAsignados)).EndInit();
            this.gbDerivar.ResumeLayout(false);
            this.gbDerivar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxControlRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.cmsRequisito.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BSTramitesRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSReqExpediente)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The timers, tooltip, context menus and binding sources are constructed with this
        /// container, which adds them to it, so they can be disposed as one group.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid is read-only, allows one selected full row and hides row headers; its twenty
        /// columns appear in the order they are added in the AddRange call.
        /// </summary>
        private System.Windows.Forms.DataGridView dgwTramitesAsignados;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaSubsa;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaSubsaLim;
        private System.Windows.Forms.DataGridViewTextBoxColumn DFechaProgram;
        /// <summary>
        /// Every cell in this column shows the same fixed NewDocumentHS image.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn sRevisarReq;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Starts at "0" until code fills it in.
        /// </summary>
        private System.Windows.Forms.Label lblnumTramite;
        private System.Windows.Forms.CheckBox ckbtodos;
        /// <summary>
        /// These three radio buttons share the form as their parent, so they exclude each other.
        /// Switching between them raises CheckedChanged on both the button that turns off and the
        /// one that turns on.
        /// </summary>
        private System.Windows.Forms.RadioButton rbFaltanRevisar;
        private System.Windows.Forms.RadioButton rb;
        /// <summary>
        /// Starts checked, so the "all" filter is in effect before any click.
        /// </summary>
        private System.Windows.Forms.RadioButton rbTodos;
        private System.Windows.Forms.Button cmdRegistrarEstado;
        /// <summary>
        /// Holds at most 100 characters; a KeyDown handler watches its keys.
        /// </summary>
        private System.Windows.Forms.TextBox txtobsTramite;
        /// <summary>
        /// Starts disabled, inside the hidden gbDerivar group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckderivado;
        private System.Windows.Forms.ComboBox cboderivado;
        private System.Windows.Forms.Button cmdProbarEtapa;
        private System.Windows.Forms.GroupBox gbDerivar;
        private System.Windows.Forms.Button btnDerivar;
        /// <summary>
        /// Mask "99" accepts up to two optional digits, so its value ranges over 0–99 and can be
        /// left blank.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtDiasDerivado;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Accepts up to 500 characters and sits at nearly the same place as txtobsTramite.
        /// </summary>
        private System.Windows.Forms.TextBox txtObserOtros;
        private System.Windows.Forms.Label lblDiasVerificarRev;
        private System.Windows.Forms.PictureBox pBoxControlRev;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblTituDiasHabiles;
        private System.Windows.Forms.Label LlblTituloDiasHabVer;
        /// <summary>
        /// No Interval or Enabled value is set here, so the timer keeps the default 100 ms interval
        /// and does not tick until it is started.
        /// </summary>
        private System.Windows.Forms.Timer tmTiempo;
        private System.Windows.Forms.TextBox txtObsVentanilla;
        /// <summary>
        /// Limited to 11 characters; TextChanged fires on every edit, including programmatic ones.
        /// </summary>
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Button cmdDenegar;
        private System.Windows.Forms.Button cmdDesestimar;
        private System.Windows.Forms.Label lblNroTramite;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The pickers use the short date format, and nothing here keeps the start date at or
        /// before the end date.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dpFecIncial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dpFecFinal;
        private System.Windows.Forms.Button btnBuscarTramiteFecha;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toltp;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// This button and the next start both disabled and hidden.
        /// </summary>
        private System.Windows.Forms.Button btnRetrocederEtapa;
        private System.Windows.Forms.Button btnEliminarEtapa;
        private System.Windows.Forms.Timer tmSubsanar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBuscarExpedinte;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblTram2;
        /// <summary>
        /// Hidden, and placed at the same spot as btnGrabObserWeb.
        /// </summary>
        private System.Windows.Forms.Button btnEstadisticasR;
        private System.Windows.Forms.Button btnGrabObserWeb;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdAbandonar;
        private System.Windows.Forms.Button cmdNoPresentada;
        private System.Windows.Forms.Button btnCedulaNotif;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem RegistrarValidacionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ValidarReqMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InvalidarReqMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsRequisito;
        private System.Windows.Forms.ToolStripMenuItem smi_agregar;
        private System.Windows.Forms.Button btnVerHistorialAntece;
        /// <summary>
        /// Shows the placeholder "XXXXX" and stays hidden until set.
        /// </summary>
        private System.Windows.Forms.Label lblEstadoAcPersona;
        /// <summary>
        /// Occupies the same spot as the hidden cmdRegistrarEstado.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdverifExpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaRegistroDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSesionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bCompletadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdOperadorDesigDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCalidadDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sObservacionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sCodigoAreaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn calidadMigratoriaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bDerivadoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bActivoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn opcionDataGridViewTextBoxColumn1;
        /// <summary>
        /// AllowNew is false. Typing the source as ExpedienteRevisor lets the grid's columns
        /// resolve their property names before any data is loaded.
        /// </summary>
        private System.Windows.Forms.BindingSource BSTramitesRev;
        /// <summary>
        /// Typed to ExpedienteRevisorDetalle; no control on this form is bound to it here.
        /// </summary>
        private System.Windows.Forms.BindingSource BSReqExpediente;
    }
}
