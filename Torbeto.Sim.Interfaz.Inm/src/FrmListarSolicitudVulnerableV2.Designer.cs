namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListarSolicitudVulnerableV2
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbcReguMigra = new System.Windows.Forms.TabControl();
            this.tbpIdentificar = new System.Windows.Forms.TabPage();
            this.pnlIdentificar = new System.Windows.Forms.Panel();
            this.groupBox123 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.LblTotal = new System.Windows.Forms.Label();
            this.btnEvalTra = new System.Windows.Forms.Button();
            this.dgvPersonaVulnera = new System.Windows.Forms.DataGridView();
            this.uIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDiscapacitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionTipoSolicitudVulnerable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependenciaCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionEtapa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdEstadoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroSgd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSgd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramiteVinculado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdTipoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaInCit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDesHorarioCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdPersonaSolicitudVulnerable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdSolicitudVulnerable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bExtremaVulnerabilidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbEstado = new System.Windows.Forms.RadioButton();
            this.rbBeneficiario = new System.Windows.Forms.RadioButton();
            this.rbSolicitud = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNumeroSolicitud = new System.Windows.Forms.TextBox();
            this.chkAprox = new System.Windows.Forms.CheckBox();
            this.lblNumDocumento = new System.Windows.Forms.Label();
            this.txtNumeroDoc = new System.Windows.Forms.TextBox();
            this.lblTipoDoc = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.btnLimpiarBsqAdm = new System.Windows.Forms.Button();
            this.lblMaterno = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblPaterno = new System.Windows.Forms.Label();
            this.txtMaterno = new System.Windows.Forms.TextBox();
            this.txtNombres = new System.Windows.Forms.TextBox();
            this.txtPaterno = new System.Windows.Forms.TextBox();
            this.rdbSolicitud = new System.Windows.Forms.RadioButton();
            this.rdbRegistroSgd = new System.Windows.Forms.RadioButton();
            this.rdbPendiente = new System.Windows.Forms.RadioButton();
            this.rdbFinalizar = new System.Windows.Forms.RadioButton();
            this.rdbTodos = new System.Windows.Forms.RadioButton();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.cmbDependencia = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cbxTipoDoc = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.tbcReguMigra.SuspendLayout();
            this.tbpIdentificar.SuspendLayout();
            this.pnlIdentificar.SuspendLayout();
            this.groupBox123.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaVulnera)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcReguMigra
            // 
            this.tbcReguMigra.Controls.Add(this.tbpIdentificar);
            this.tbcReguMigra.Location = new System.Drawing.Point(2, 2);
            this.tbcReguMigra.Name = "tbcReguMigra";
            this.tbcReguMigra.SelectedIndex = 0;
            this.tbcReguMigra.Size = new System.Drawing.Size(750, 547);
            this.tbcReguMigra.TabIndex = 1;
            // 
            // tbpIdentificar
            // 
            this.tbpIdentificar.Controls.Add(this.pnlIdentificar);
            this.tbpIdentificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpIdentificar.Location = new System.Drawing.Point(4, 22);
            this.tbpIdentificar.Name = "tbpIdentificar";
            this.tbpIdentificar.Padding = new System.Windows.Forms.Padding(3);
            this.tbpIdentificar.Size = new System.Drawing.Size(742, 521);
            this.tbpIdentificar.TabIndex = 0;
            this.tbpIdentificar.Text = "Identificar Solicitud";
            this.tbpIdentificar.UseVisualStyleBackColor = true;
            // 
            // pnlIdentificar
            // 
            this.pnlIdentificar.Controls.Add(this.groupBox123);
            this.pnlIdentificar.Controls.Add(this.groupBox12);
            this.pnlIdentificar.Controls.Add(this.groupBox1);
            this.pnlIdentificar.Controls.Add(this.groupBox2);
            this.pnlIdentificar.Location = new System.Drawing.Point(3, 6);
            this.pnlIdentificar.Name = "pnlIdentificar";
            this.pnlIdentificar.Size = new System.Drawing.Size(735, 509);
            this.pnlIdentificar.TabIndex = 9;
            // 
            // groupBox123
            // 
            this.groupBox123.Controls.Add(this.label11);
            this.groupBox123.Controls.Add(this.cmbDependencia);
            this.groupBox123.Location = new System.Drawing.Point(9, 1);
            this.groupBox123.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox123.Name = "groupBox123";
            this.groupBox123.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox123.Size = new System.Drawing.Size(723, 47);
            this.groupBox123.TabIndex = 7;
            this.groupBox123.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label11.Location = new System.Drawing.Point(4, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 131;
            this.label11.Text = "Dependencia:";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.LblTotal);
            this.groupBox12.Controls.Add(this.btnEvalTra);
            this.groupBox12.Controls.Add(this.dgvPersonaVulnera);
            this.groupBox12.Location = new System.Drawing.Point(7, 230);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(722, 271);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Resultado de Búsqueda:";
            // 
            // LblTotal
            // 
            this.LblTotal.AutoSize = true;
            this.LblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTotal.ForeColor = System.Drawing.Color.Blue;
            this.LblTotal.Location = new System.Drawing.Point(1, 225);
            this.LblTotal.Name = "LblTotal";
            this.LblTotal.Size = new System.Drawing.Size(198, 16);
            this.LblTotal.TabIndex = 12;
            this.LblTotal.Text = "Se encontraron 00 registros";
            // 
            // btnEvalTra
            // 
            this.btnEvalTra.Location = new System.Drawing.Point(605, 228);
            this.btnEvalTra.Name = "btnEvalTra";
            this.btnEvalTra.Size = new System.Drawing.Size(107, 35);
            this.btnEvalTra.TabIndex = 11;
            this.btnEvalTra.Text = "Ver Solicitud";
            this.btnEvalTra.UseVisualStyleBackColor = true;
            this.btnEvalTra.Click += new System.EventHandler(this.btnEvalTra_Click);
            // 
            // dgvPersonaVulnera
            // 
            this.dgvPersonaVulnera.AllowUserToAddRows = false;
            this.dgvPersonaVulnera.AllowUserToDeleteRows = false;
            this.dgvPersonaVulnera.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPersonaVulnera.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uIdPersona,
            this.sDiscapacitado,
            this.sDescripcionTipoSolicitudVulnerable,
            this.sIdDependenciaCita,
            this.sNumeroSolicitud,
            this.sDescripcionEtapa,
            this.dFechaSolicitud,
            this.sIdEstadoSolicitud,
            this.sNumeroSgd,
            this.dFechaSgd,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.Column8,
            this.sNumeroTramiteVinculado,
            this.nIdTipoTramite,
            this.dFechaInCit,
            this.sDesHorarioCita,
            this.nIdPersonaSolicitudVulnerable,
            this.nIdSolicitudVulnerable,
            this.nIdCita,
            this.bExtremaVulnerabilidad,
            this.sIdDependencia});
            this.dgvPersonaVulnera.Location = new System.Drawing.Point(2, 19);
            this.dgvPersonaVulnera.MultiSelect = false;
            this.dgvPersonaVulnera.Name = "dgvPersonaVulnera";
            this.dgvPersonaVulnera.ReadOnly = true;
            this.dgvPersonaVulnera.RowHeadersVisible = false;
            this.dgvPersonaVulnera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPersonaVulnera.Size = new System.Drawing.Size(716, 203);
            this.dgvPersonaVulnera.TabIndex = 0;
            // 
            // uIdPersona
            // 
            this.uIdPersona.DataPropertyName = "uIdPersona";
            this.uIdPersona.HeaderText = "IdPersona";
            this.uIdPersona.Name = "uIdPersona";
            this.uIdPersona.ReadOnly = true;
            this.uIdPersona.Visible = false;
            // 
            // sDiscapacitado
            // 
            this.sDiscapacitado.DataPropertyName = "sDiscapacitado";
            this.sDiscapacitado.HeaderText = "sDiscapacitado";
            this.sDiscapacitado.Name = "sDiscapacitado";
            this.sDiscapacitado.ReadOnly = true;
            this.sDiscapacitado.Visible = false;
            // 
            // sDescripcionTipoSolicitudVulnerable
            // 
            this.sDescripcionTipoSolicitudVulnerable.DataPropertyName = "sDescripcionTipoSolicitudVulnerable";
            this.sDescripcionTipoSolicitudVulnerable.HeaderText = "sDescripcionTipoSolicitudVulnerable";
            this.sDescripcionTipoSolicitudVulnerable.Name = "sDescripcionTipoSolicitudVulnerable";
            this.sDescripcionTipoSolicitudVulnerable.ReadOnly = true;
            this.sDescripcionTipoSolicitudVulnerable.Visible = false;
            // 
            // sIdDependenciaCita
            // 
            this.sIdDependenciaCita.DataPropertyName = "sIdDependenciaCita";
            this.sIdDependenciaCita.HeaderText = "sIdDependenciaCita";
            this.sIdDependenciaCita.Name = "sIdDependenciaCita";
            this.sIdDependenciaCita.ReadOnly = true;
            this.sIdDependenciaCita.Visible = false;
            // 
            // sNumeroSolicitud
            // 
            this.sNumeroSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroSolicitud.DataPropertyName = "sNumeroSolicitud";
            this.sNumeroSolicitud.HeaderText = "N° de Solicitud";
            this.sNumeroSolicitud.Name = "sNumeroSolicitud";
            this.sNumeroSolicitud.ReadOnly = true;
            this.sNumeroSolicitud.Width = 107;
            // 
            // sDescripcionEtapa
            // 
            this.sDescripcionEtapa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sDescripcionEtapa.DataPropertyName = "sDescripcionEtapa";
            this.sDescripcionEtapa.HeaderText = "Etapa";
            this.sDescripcionEtapa.Name = "sDescripcionEtapa";
            this.sDescripcionEtapa.ReadOnly = true;
            this.sDescripcionEtapa.Width = 65;
            // 
            // dFechaSolicitud
            // 
            this.dFechaSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaSolicitud.DataPropertyName = "dFechaSolicitud";
            dataGridViewCellStyle7.Format = "d";
            dataGridViewCellStyle7.NullValue = null;
            this.dFechaSolicitud.DefaultCellStyle = dataGridViewCellStyle7;
            this.dFechaSolicitud.HeaderText = "Fecha de Solicitud";
            this.dFechaSolicitud.Name = "dFechaSolicitud";
            this.dFechaSolicitud.ReadOnly = true;
            this.dFechaSolicitud.Width = 126;
            // 
            // sIdEstadoSolicitud
            // 
            this.sIdEstadoSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdEstadoSolicitud.DataPropertyName = "sIdEstadoSolicitud";
            this.sIdEstadoSolicitud.HeaderText = "Estado";
            this.sIdEstadoSolicitud.Name = "sIdEstadoSolicitud";
            this.sIdEstadoSolicitud.ReadOnly = true;
            this.sIdEstadoSolicitud.Width = 71;
            // 
            // sNumeroSgd
            // 
            this.sNumeroSgd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumeroSgd.DataPropertyName = "sNumeroSgd";
            this.sNumeroSgd.HeaderText = "N° de Reg. SGD";
            this.sNumeroSgd.Name = "sNumeroSgd";
            this.sNumeroSgd.ReadOnly = true;
            this.sNumeroSgd.Width = 91;
            // 
            // dFechaSgd
            // 
            this.dFechaSgd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaSgd.DataPropertyName = "dFechaSgd";
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.dFechaSgd.DefaultCellStyle = dataGridViewCellStyle8;
            this.dFechaSgd.HeaderText = "Fecha SGD";
            this.dFechaSgd.Name = "dFechaSgd";
            this.dFechaSgd.ReadOnly = true;
            this.dFechaSgd.Width = 89;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn15.DataPropertyName = "sIdTipoDocumento";
            this.dataGridViewTextBoxColumn15.HeaderText = "Tipo de Documento";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 131;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn16.DataPropertyName = "sNroDocumento";
            this.dataGridViewTextBoxColumn16.HeaderText = "N°  de Documento";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 124;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn17.DataPropertyName = "sApellidoPaterno";
            this.dataGridViewTextBoxColumn17.HeaderText = "Apellido Paterno";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 115;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn18.DataPropertyName = "sApellidoMaterno";
            this.dataGridViewTextBoxColumn18.HeaderText = "Apellido Materno";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 116;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn19.DataPropertyName = "sNombres";
            this.dataGridViewTextBoxColumn19.HeaderText = "Nombres";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Width = 81;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn20.DataPropertyName = "sNacionalidad";
            this.dataGridViewTextBoxColumn20.HeaderText = "Nacionalidad";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Visible = false;
            this.dataGridViewTextBoxColumn20.Width = 94;
            // 
            // Column8
            // 
            this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column8.DataPropertyName = "sTipoTramite";
            this.Column8.HeaderText = "Tipo de Trámite";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            this.Column8.Width = 97;
            // 
            // sNumeroTramiteVinculado
            // 
            this.sNumeroTramiteVinculado.DataPropertyName = "sNumeroTramiteVinculado";
            this.sNumeroTramiteVinculado.HeaderText = "Número de Tramite";
            this.sNumeroTramiteVinculado.Name = "sNumeroTramiteVinculado";
            this.sNumeroTramiteVinculado.ReadOnly = true;
            this.sNumeroTramiteVinculado.Visible = false;
            // 
            // nIdTipoTramite
            // 
            this.nIdTipoTramite.DataPropertyName = "nIdTipoTramite";
            this.nIdTipoTramite.HeaderText = "nIdTipoTramite";
            this.nIdTipoTramite.Name = "nIdTipoTramite";
            this.nIdTipoTramite.ReadOnly = true;
            this.nIdTipoTramite.Visible = false;
            // 
            // dFechaInCit
            // 
            this.dFechaInCit.DataPropertyName = "dFechaInCit";
            this.dFechaInCit.HeaderText = "dFechaInCit";
            this.dFechaInCit.Name = "dFechaInCit";
            this.dFechaInCit.ReadOnly = true;
            this.dFechaInCit.Visible = false;
            // 
            // sDesHorarioCita
            // 
            this.sDesHorarioCita.DataPropertyName = "sDesHorarioCita";
            this.sDesHorarioCita.HeaderText = "sDesHorarioCita";
            this.sDesHorarioCita.Name = "sDesHorarioCita";
            this.sDesHorarioCita.ReadOnly = true;
            this.sDesHorarioCita.Visible = false;
            // 
            // nIdPersonaSolicitudVulnerable
            // 
            this.nIdPersonaSolicitudVulnerable.DataPropertyName = "nIdPersonaSolicitudVulnerable";
            this.nIdPersonaSolicitudVulnerable.HeaderText = "nIdPersonaSolicitudVulnerable";
            this.nIdPersonaSolicitudVulnerable.Name = "nIdPersonaSolicitudVulnerable";
            this.nIdPersonaSolicitudVulnerable.ReadOnly = true;
            this.nIdPersonaSolicitudVulnerable.Visible = false;
            // 
            // nIdSolicitudVulnerable
            // 
            this.nIdSolicitudVulnerable.DataPropertyName = "nIdSolicitudVulnerable";
            this.nIdSolicitudVulnerable.HeaderText = "nIdSolicitudVulnerable";
            this.nIdSolicitudVulnerable.Name = "nIdSolicitudVulnerable";
            this.nIdSolicitudVulnerable.ReadOnly = true;
            this.nIdSolicitudVulnerable.Visible = false;
            // 
            // nIdCita
            // 
            this.nIdCita.DataPropertyName = "nIdCita";
            this.nIdCita.HeaderText = "nIdCita";
            this.nIdCita.Name = "nIdCita";
            this.nIdCita.ReadOnly = true;
            this.nIdCita.Visible = false;
            // 
            // bExtremaVulnerabilidad
            // 
            this.bExtremaVulnerabilidad.DataPropertyName = "bExtremaVulnerabilidad";
            this.bExtremaVulnerabilidad.HeaderText = "bExtremaVulnerabilidad";
            this.bExtremaVulnerabilidad.Name = "bExtremaVulnerabilidad";
            this.bExtremaVulnerabilidad.ReadOnly = true;
            this.bExtremaVulnerabilidad.Visible = false;
            // 
            // sIdDependencia
            // 
            this.sIdDependencia.HeaderText = "sIdDependencia";
            this.sIdDependencia.Name = "sIdDependencia";
            this.sIdDependencia.ReadOnly = true;
            this.sIdDependencia.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.groupBox1.Controls.Add(this.rbEstado);
            this.groupBox1.Controls.Add(this.rbBeneficiario);
            this.groupBox1.Controls.Add(this.rbSolicitud);
            this.groupBox1.Location = new System.Drawing.Point(7, 50);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(723, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Criterios de Busqueda";
            // 
            // rbEstado
            // 
            this.rbEstado.AutoSize = true;
            this.rbEstado.Location = new System.Drawing.Point(563, 26);
            this.rbEstado.Name = "rbEstado";
            this.rbEstado.Size = new System.Drawing.Size(117, 17);
            this.rbEstado.TabIndex = 4;
            this.rbEstado.Text = "Estado Solicitud";
            this.rbEstado.UseVisualStyleBackColor = true;
            this.rbEstado.CheckedChanged += new System.EventHandler(this.rbEstado_CheckedChanged);
            // 
            // rbBeneficiario
            // 
            this.rbBeneficiario.AutoSize = true;
            this.rbBeneficiario.Checked = true;
            this.rbBeneficiario.Location = new System.Drawing.Point(31, 26);
            this.rbBeneficiario.Name = "rbBeneficiario";
            this.rbBeneficiario.Size = new System.Drawing.Size(92, 17);
            this.rbBeneficiario.TabIndex = 2;
            this.rbBeneficiario.TabStop = true;
            this.rbBeneficiario.Text = "Beneficiario";
            this.rbBeneficiario.UseVisualStyleBackColor = true;
            this.rbBeneficiario.CheckedChanged += new System.EventHandler(this.rbBeneficiario_CheckedChanged);
            // 
            // rbSolicitud
            // 
            this.rbSolicitud.AutoSize = true;
            this.rbSolicitud.Location = new System.Drawing.Point(276, 26);
            this.rbSolicitud.Name = "rbSolicitud";
            this.rbSolicitud.Size = new System.Drawing.Size(158, 17);
            this.rbSolicitud.TabIndex = 1;
            this.rbSolicitud.Text = "N° Registro SOL / SGD";
            this.rbSolicitud.UseVisualStyleBackColor = true;
            this.rbSolicitud.CheckedChanged += new System.EventHandler(this.rbSolicitud_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNumeroSolicitud);
            this.groupBox2.Controls.Add(this.chkAprox);
            this.groupBox2.Controls.Add(this.lblNumDocumento);
            this.groupBox2.Controls.Add(this.txtNumeroDoc);
            this.groupBox2.Controls.Add(this.lblTipoDoc);
            this.groupBox2.Controls.Add(this.cbxTipoDoc);
            this.groupBox2.Controls.Add(this.lblNombre);
            this.groupBox2.Controls.Add(this.btnLimpiarBsqAdm);
            this.groupBox2.Controls.Add(this.lblMaterno);
            this.groupBox2.Controls.Add(this.btnBuscar);
            this.groupBox2.Controls.Add(this.lblPaterno);
            this.groupBox2.Controls.Add(this.txtMaterno);
            this.groupBox2.Controls.Add(this.txtNombres);
            this.groupBox2.Controls.Add(this.txtPaterno);
            this.groupBox2.Location = new System.Drawing.Point(7, 111);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(722, 117);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos de Búsqueda";
            // 
            // txtNumeroSolicitud
            // 
            this.txtNumeroSolicitud.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroSolicitud.Location = new System.Drawing.Point(252, 50);
            this.txtNumeroSolicitud.MaxLength = 13;
            this.txtNumeroSolicitud.Name = "txtNumeroSolicitud";
            this.txtNumeroSolicitud.Size = new System.Drawing.Size(235, 20);
            this.txtNumeroSolicitud.TabIndex = 162;
            this.txtNumeroSolicitud.Visible = false;
            // 
            // chkAprox
            // 
            this.chkAprox.AutoSize = true;
            this.chkAprox.Location = new System.Drawing.Point(525, 83);
            this.chkAprox.Name = "chkAprox";
            this.chkAprox.Size = new System.Drawing.Size(101, 17);
            this.chkAprox.TabIndex = 161;
            this.chkAprox.Text = "Aproximación";
            this.chkAprox.UseVisualStyleBackColor = true;
            // 
            // lblNumDocumento
            // 
            this.lblNumDocumento.AutoSize = true;
            this.lblNumDocumento.Location = new System.Drawing.Point(273, 64);
            this.lblNumDocumento.Name = "lblNumDocumento";
            this.lblNumDocumento.Size = new System.Drawing.Size(107, 13);
            this.lblNumDocumento.TabIndex = 158;
            this.lblNumDocumento.Text = "N° de Documento";
            this.lblNumDocumento.Visible = false;
            // 
            // txtNumeroDoc
            // 
            this.txtNumeroDoc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroDoc.Location = new System.Drawing.Point(276, 80);
            this.txtNumeroDoc.MaxLength = 13;
            this.txtNumeroDoc.Name = "txtNumeroDoc";
            this.txtNumeroDoc.Size = new System.Drawing.Size(211, 20);
            this.txtNumeroDoc.TabIndex = 157;
            this.txtNumeroDoc.Visible = false;
            // 
            // lblTipoDoc
            // 
            this.lblTipoDoc.AutoSize = true;
            this.lblTipoDoc.Location = new System.Drawing.Point(41, 64);
            this.lblTipoDoc.Name = "lblTipoDoc";
            this.lblTipoDoc.Size = new System.Drawing.Size(81, 13);
            this.lblTipoDoc.TabIndex = 156;
            this.lblTipoDoc.Text = "Tipo de Doc.";
            this.lblTipoDoc.Visible = false;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(345, 20);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(56, 13);
            this.lblNombre.TabIndex = 8;
            this.lblNombre.Text = "Nombres";
            this.lblNombre.Visible = false;
            // 
            // btnLimpiarBsqAdm
            // 
            this.btnLimpiarBsqAdm.Location = new System.Drawing.Point(605, 42);
            this.btnLimpiarBsqAdm.Name = "btnLimpiarBsqAdm";
            this.btnLimpiarBsqAdm.Size = new System.Drawing.Size(75, 35);
            this.btnLimpiarBsqAdm.TabIndex = 7;
            this.btnLimpiarBsqAdm.Text = "Limpiar";
            this.btnLimpiarBsqAdm.UseVisualStyleBackColor = true;
            this.btnLimpiarBsqAdm.Click += new System.EventHandler(this.btnLimpiarBsqAdm_Click);
            // 
            // lblMaterno
            // 
            this.lblMaterno.AutoSize = true;
            this.lblMaterno.Location = new System.Drawing.Point(198, 20);
            this.lblMaterno.Name = "lblMaterno";
            this.lblMaterno.Size = new System.Drawing.Size(76, 13);
            this.lblMaterno.TabIndex = 7;
            this.lblMaterno.Text = "Ap. Materno";
            this.lblMaterno.Visible = false;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(525, 42);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 35);
            this.btnBuscar.TabIndex = 6;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblPaterno
            // 
            this.lblPaterno.AutoSize = true;
            this.lblPaterno.Location = new System.Drawing.Point(41, 20);
            this.lblPaterno.Name = "lblPaterno";
            this.lblPaterno.Size = new System.Drawing.Size(74, 13);
            this.lblPaterno.TabIndex = 4;
            this.lblPaterno.Text = "Ap. Paterno";
            this.lblPaterno.Visible = false;
            // 
            // txtMaterno
            // 
            this.txtMaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaterno.Location = new System.Drawing.Point(200, 36);
            this.txtMaterno.Name = "txtMaterno";
            this.txtMaterno.Size = new System.Drawing.Size(130, 20);
            this.txtMaterno.TabIndex = 4;
            this.txtMaterno.Visible = false;
            // 
            // txtNombres
            // 
            this.txtNombres.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombres.Location = new System.Drawing.Point(345, 36);
            this.txtNombres.Name = "txtNombres";
            this.txtNombres.Size = new System.Drawing.Size(142, 20);
            this.txtNombres.TabIndex = 5;
            this.txtNombres.Visible = false;
            // 
            // txtPaterno
            // 
            this.txtPaterno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPaterno.Location = new System.Drawing.Point(42, 36);
            this.txtPaterno.Name = "txtPaterno";
            this.txtPaterno.Size = new System.Drawing.Size(143, 20);
            this.txtPaterno.TabIndex = 3;
            this.txtPaterno.Visible = false;
            // 
            // rdbSolicitud
            // 
            this.rdbSolicitud.AutoSize = true;
            this.rdbSolicitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbSolicitud.Location = new System.Drawing.Point(142, 182);
            this.rdbSolicitud.Name = "rdbSolicitud";
            this.rdbSolicitud.Size = new System.Drawing.Size(110, 17);
            this.rdbSolicitud.TabIndex = 161;
            this.rdbSolicitud.Text = "N° de Solicitud";
            this.rdbSolicitud.UseVisualStyleBackColor = true;
            // 
            // rdbRegistroSgd
            // 
            this.rdbRegistroSgd.AutoSize = true;
            this.rdbRegistroSgd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbRegistroSgd.Location = new System.Drawing.Point(142, 206);
            this.rdbRegistroSgd.Name = "rdbRegistroSgd";
            this.rdbRegistroSgd.Size = new System.Drawing.Size(120, 17);
            this.rdbRegistroSgd.TabIndex = 162;
            this.rdbRegistroSgd.Text = "N° Registro SGD";
            this.rdbRegistroSgd.UseVisualStyleBackColor = true;
            // 
            // rdbPendiente
            // 
            this.rdbPendiente.AutoSize = true;
            this.rdbPendiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbPendiente.Location = new System.Drawing.Point(171, 182);
            this.rdbPendiente.Name = "rdbPendiente";
            this.rdbPendiente.Size = new System.Drawing.Size(149, 17);
            this.rdbPendiente.TabIndex = 163;
            this.rdbPendiente.Text = "Pendiente Evaluación";
            this.rdbPendiente.UseVisualStyleBackColor = true;
            // 
            // rdbFinalizar
            // 
            this.rdbFinalizar.AutoSize = true;
            this.rdbFinalizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbFinalizar.Location = new System.Drawing.Point(327, 177);
            this.rdbFinalizar.Name = "rdbFinalizar";
            this.rdbFinalizar.Size = new System.Drawing.Size(92, 30);
            this.rdbFinalizar.TabIndex = 164;
            this.rdbFinalizar.Text = "Evaluación \r\nFinalizado";
            this.rdbFinalizar.UseVisualStyleBackColor = true;
            // 
            // rdbTodos
            // 
            this.rdbTodos.AutoSize = true;
            this.rdbTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbTodos.Location = new System.Drawing.Point(424, 182);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(60, 17);
            this.rdbTodos.TabIndex = 165;
            this.rdbTodos.Text = "Todos";
            this.rdbTodos.UseVisualStyleBackColor = true;
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(252, 211);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(85, 21);
            this.dtpFechaInicio.TabIndex = 167;
            this.dtpFechaInicio.Tag = "1";
            this.dtpFechaInicio.Visible = false;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(171, 214);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(80, 13);
            this.lblFechaInicio.TabIndex = 166;
            this.lblFechaInicio.Text = "Fecha Inicial";
            this.lblFechaInicio.Visible = false;
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new System.Drawing.Point(408, 211);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new System.Drawing.Size(85, 21);
            this.dtpFechaFin.TabIndex = 169;
            this.dtpFechaFin.Tag = "1";
            this.dtpFechaFin.Visible = false;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(342, 214);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(63, 13);
            this.lblFechaFin.TabIndex = 168;
            this.lblFechaFin.Text = "Fecha Fin";
            this.lblFechaFin.Visible = false;
            // 
            // cmbDependencia
            // 
            this.cmbDependencia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbDependencia.DisplayMember = "Sigla";
            this.cmbDependencia.DisplayMember2 = "Descripcion";
            this.cmbDependencia.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDependencia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDependencia.Enabled = false;
            this.cmbDependencia.FormattingEnabled = true;
            this.cmbDependencia.Location = new System.Drawing.Point(96, 16);
            this.cmbDependencia.Name = "cmbDependencia";
            this.cmbDependencia.Size = new System.Drawing.Size(282, 21);
            this.cmbDependencia.TabIndex = 130;
            this.cmbDependencia.ValueMember = "IdTipoTramite";
            // 
            // cbxTipoDoc
            // 
            this.cbxTipoDoc.BackColorFocus = System.Drawing.Color.Empty;
            this.cbxTipoDoc.DisplayMember2 = null;
            this.cbxTipoDoc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxTipoDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTipoDoc.FormattingEnabled = true;
            this.cbxTipoDoc.Items.AddRange(new object[] {
            "PAS",
            "CIP",
            "CE ",
            "PNA",
            "DNI",
            "PTP",
            "CPP"});
            this.cbxTipoDoc.Location = new System.Drawing.Point(44, 80);
            this.cbxTipoDoc.Name = "cbxTipoDoc";
            this.cbxTipoDoc.Size = new System.Drawing.Size(216, 21);
            this.cbxTipoDoc.TabIndex = 155;
            this.cbxTipoDoc.Visible = false;
            this.cbxTipoDoc.SelectionChangeCommitted += new System.EventHandler(this.cbxTipoDoc_SelectionChangeCommitted);
            // 
            // FrmListarSolicitudVulnerableV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 546);
            this.Controls.Add(this.dtpFechaFin);
            this.Controls.Add(this.lblFechaFin);
            this.Controls.Add(this.dtpFechaInicio);
            this.Controls.Add(this.lblFechaInicio);
            this.Controls.Add(this.rdbTodos);
            this.Controls.Add(this.rdbFinalizar);
            this.Controls.Add(this.rdbPendiente);
            this.Controls.Add(this.rdbRegistroSgd);
            this.Controls.Add(this.rdbSolicitud);
            this.Controls.Add(this.tbcReguMigra);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListarSolicitudVulnerableV2";
            this.Text = "Bandeja de Solicitudes de Evaluación de Vulnerabilidad";
            this.Load += new System.EventHandler(this.FrmListarSolicitudVulnerabilidad_Load);
            this.tbcReguMigra.ResumeLayout(false);
            this.tbpIdentificar.ResumeLayout(false);
            this.pnlIdentificar.ResumeLayout(false);
            this.groupBox123.ResumeLayout(false);
            this.groupBox123.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaVulnera)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tbcReguMigra;
        private System.Windows.Forms.TabPage tbpIdentificar;
        private System.Windows.Forms.Panel pnlIdentificar;
        private System.Windows.Forms.Button btnEvalTra;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.DataGridView dgvPersonaVulnera;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSolicitud;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Button btnLimpiarBsqAdm;
        private System.Windows.Forms.Label lblMaterno;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblPaterno;
        private System.Windows.Forms.TextBox txtMaterno;
        private System.Windows.Forms.TextBox txtNombres;
        private System.Windows.Forms.TextBox txtPaterno;
        private System.Windows.Forms.RadioButton rbBeneficiario;
        private System.Windows.Forms.RadioButton rbEstado;
        private System.Windows.Forms.Label lblNumDocumento;
        private System.Windows.Forms.TextBox txtNumeroDoc;
        private System.Windows.Forms.Label lblTipoDoc;
        private Comun.Combox cbxTipoDoc;
        private System.Windows.Forms.Label LblTotal;
        private System.Windows.Forms.GroupBox groupBox123;
        private System.Windows.Forms.Label label11;
        private Comun.Combox cmbDependencia;
        private System.Windows.Forms.CheckBox chkAprox;
        private System.Windows.Forms.RadioButton rdbSolicitud;
        private System.Windows.Forms.RadioButton rdbRegistroSgd;
        private System.Windows.Forms.RadioButton rdbPendiente;
        private System.Windows.Forms.RadioButton rdbFinalizar;
        private System.Windows.Forms.RadioButton rdbTodos;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.TextBox txtNumeroSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDiscapacitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcionTipoSolicitudVulnerable;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependenciaCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcionEtapa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdEstadoSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroSgd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSgd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroTramiteVinculado;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdTipoTramite;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaInCit;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDesHorarioCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdPersonaSolicitudVulnerable;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdSolicitudVulnerable;
        private System.Windows.Forms.DataGridViewTextBoxColumn nIdCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn bExtremaVulnerabilidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependencia;
    }
}
