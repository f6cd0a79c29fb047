using Torbeto.Sim.Interfaz.Comun;
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmListarSolicitudVulnerableFirma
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbcReguMigra = new System.Windows.Forms.TabControl();
            this.tbpIdentificar = new System.Windows.Forms.TabPage();
            this.pnlIdentificar = new System.Windows.Forms.Panel();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.groupBox123 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbDependencia = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.LblTotal = new System.Windows.Forms.Label();
            this.btnEvalTra = new System.Windows.Forms.Button();
            this.dgvPersonaVulnera = new System.Windows.Forms.DataGridView();
            this.uIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDiscapacitado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionTipoSolicitudVulnerable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdEstadoSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDependenciaCita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDescripcionEtapa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxEstado = new System.Windows.Forms.ComboBox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNumeroSolicitud = new System.Windows.Forms.TextBox();
            this.txtSgd = new System.Windows.Forms.TextBox();
            this.txtInforme = new System.Windows.Forms.TextBox();
            this.rbSolicitud = new System.Windows.Forms.RadioButton();
            this.rbNumeroInforme = new System.Windows.Forms.RadioButton();
            this.rbEstado = new System.Windows.Forms.RadioButton();
            this.rbSgd = new System.Windows.Forms.RadioButton();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.tbcReguMigra.SuspendLayout();
            this.tbpIdentificar.SuspendLayout();
            this.pnlIdentificar.SuspendLayout();
            this.groupBox123.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaVulnera)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcReguMigra
            // 
            this.tbcReguMigra.Controls.Add(this.tbpIdentificar);
            this.tbcReguMigra.Location = new System.Drawing.Point(2, 2);
            this.tbcReguMigra.Name = "tbcReguMigra";
            this.tbcReguMigra.SelectedIndex = 0;
            this.tbcReguMigra.Size = new System.Drawing.Size(802, 494);
            this.tbcReguMigra.TabIndex = 1;
            // 
            // tbpIdentificar
            // 
            this.tbpIdentificar.Controls.Add(this.pnlIdentificar);
            this.tbpIdentificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbpIdentificar.Location = new System.Drawing.Point(4, 22);
            this.tbpIdentificar.Name = "tbpIdentificar";
            this.tbpIdentificar.Padding = new System.Windows.Forms.Padding(3);
            this.tbpIdentificar.Size = new System.Drawing.Size(794, 468);
            this.tbpIdentificar.TabIndex = 0;
            this.tbpIdentificar.Text = "Identificar Solicitud";
            this.tbpIdentificar.UseVisualStyleBackColor = true;
            // 
            // pnlIdentificar
            // 
            this.pnlIdentificar.Controls.Add(this.btnCerrar);
            this.pnlIdentificar.Controls.Add(this.groupBox123);
            this.pnlIdentificar.Controls.Add(this.groupBox12);
            this.pnlIdentificar.Controls.Add(this.groupBox2);
            this.pnlIdentificar.Location = new System.Drawing.Point(3, 6);
            this.pnlIdentificar.Name = "pnlIdentificar";
            this.pnlIdentificar.Size = new System.Drawing.Size(785, 456);
            this.pnlIdentificar.TabIndex = 9;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(697, 405);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 42);
            this.btnCerrar.TabIndex = 233;
            this.btnCerrar.Text = "Salir";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // groupBox123
            // 
            this.groupBox123.Controls.Add(this.label11);
            this.groupBox123.Controls.Add(this.cmbDependencia);
            this.groupBox123.Location = new System.Drawing.Point(9, 1);
            this.groupBox123.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox123.Name = "groupBox123";
            this.groupBox123.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox123.Size = new System.Drawing.Size(763, 47);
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
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.LblTotal);
            this.groupBox12.Controls.Add(this.btnEvalTra);
            this.groupBox12.Controls.Add(this.dgvPersonaVulnera);
            this.groupBox12.Location = new System.Drawing.Point(7, 184);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(775, 219);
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
            this.sIdEstadoSolicitud,
            this.sIdDependenciaCita,
            this.sNumeroSolicitud,
            this.sDescripcionEtapa,
            this.dFechaSolicitud,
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
            this.dgvPersonaVulnera.Location = new System.Drawing.Point(2, 25);
            this.dgvPersonaVulnera.MultiSelect = false;
            this.dgvPersonaVulnera.Name = "dgvPersonaVulnera";
            this.dgvPersonaVulnera.ReadOnly = true;
            this.dgvPersonaVulnera.RowHeadersVisible = false;
            this.dgvPersonaVulnera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPersonaVulnera.Size = new System.Drawing.Size(763, 188);
            this.dgvPersonaVulnera.TabIndex = 0;
            this.dgvPersonaVulnera.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPersonaVulnera_CellDoubleClick);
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
            // sIdEstadoSolicitud
            // 
            this.sIdEstadoSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdEstadoSolicitud.DataPropertyName = "sIdEstadoSolicitud";
            this.sIdEstadoSolicitud.HeaderText = "Estado";
            this.sIdEstadoSolicitud.Name = "sIdEstadoSolicitud";
            this.sIdEstadoSolicitud.ReadOnly = true;
            this.sIdEstadoSolicitud.Width = 71;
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
            this.sDescripcionEtapa.Visible = false;
            this.sDescripcionEtapa.Width = 60;
            // 
            // dFechaSolicitud
            // 
            this.dFechaSolicitud.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaSolicitud.DataPropertyName = "dFechaSolicitud";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.dFechaSolicitud.DefaultCellStyle = dataGridViewCellStyle1;
            this.dFechaSolicitud.HeaderText = "Fecha de Solicitud";
            this.dFechaSolicitud.Name = "dFechaSolicitud";
            this.dFechaSolicitud.ReadOnly = true;
            this.dFechaSolicitud.Width = 126;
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
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.dFechaSgd.DefaultCellStyle = dataGridViewCellStyle2;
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxEstado);
            this.groupBox2.Controls.Add(this.lblEstado);
            this.groupBox2.Controls.Add(this.dtpFechaFin);
            this.groupBox2.Controls.Add(this.lblFechaFin);
            this.groupBox2.Controls.Add(this.btnBuscar);
            this.groupBox2.Controls.Add(this.dtpFechaInicio);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.lblFechaInicio);
            this.groupBox2.Location = new System.Drawing.Point(7, 52);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox2.Size = new System.Drawing.Size(765, 126);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Criterios de Búsqueda";
            // 
            // cbxEstado
            // 
            this.cbxEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEstado.FormattingEnabled = true;
            this.cbxEstado.Location = new System.Drawing.Point(469, 86);
            this.cbxEstado.Name = "cbxEstado";
            this.cbxEstado.Size = new System.Drawing.Size(196, 21);
            this.cbxEstado.TabIndex = 171;
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.Location = new System.Drawing.Point(417, 89);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(46, 13);
            this.lblEstado.TabIndex = 170;
            this.lblEstado.Text = "Estado";
            this.lblEstado.Visible = false;
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new System.Drawing.Point(310, 86);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new System.Drawing.Size(85, 21);
            this.dtpFechaFin.TabIndex = 169;
            this.dtpFechaFin.Tag = "1";
            this.dtpFechaFin.Visible = false;
            this.dtpFechaFin.ValueChanged += new System.EventHandler(this.dtpFechaFin_ValueChanged);
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(244, 89);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(63, 13);
            this.lblFechaFin.TabIndex = 168;
            this.lblFechaFin.Text = "Fecha Fin";
            this.lblFechaFin.Visible = false;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new System.Drawing.Point(682, 76);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 35);
            this.btnBuscar.TabIndex = 6;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(154, 86);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(85, 21);
            this.dtpFechaInicio.TabIndex = 167;
            this.dtpFechaInicio.Tag = "1";
            this.dtpFechaInicio.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.groupBox1.Controls.Add(this.txtNumeroSolicitud);
            this.groupBox1.Controls.Add(this.txtSgd);
            this.groupBox1.Controls.Add(this.txtInforme);
            this.groupBox1.Controls.Add(this.rbSolicitud);
            this.groupBox1.Controls.Add(this.rbNumeroInforme);
            this.groupBox1.Controls.Add(this.rbEstado);
            this.groupBox1.Controls.Add(this.rbSgd);
            this.groupBox1.Location = new System.Drawing.Point(4, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(765, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtNumeroSolicitud
            // 
            this.txtNumeroSolicitud.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroSolicitud.Enabled = false;
            this.txtNumeroSolicitud.Location = new System.Drawing.Point(634, 25);
            this.txtNumeroSolicitud.Name = "txtNumeroSolicitud";
            this.txtNumeroSolicitud.Size = new System.Drawing.Size(119, 20);
            this.txtNumeroSolicitud.TabIndex = 9;
            // 
            // txtSgd
            // 
            this.txtSgd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSgd.Enabled = false;
            this.txtSgd.Location = new System.Drawing.Point(412, 25);
            this.txtSgd.Name = "txtSgd";
            this.txtSgd.Size = new System.Drawing.Size(119, 20);
            this.txtSgd.TabIndex = 8;
            // 
            // txtInforme
            // 
            this.txtInforme.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInforme.Enabled = false;
            this.txtInforme.Location = new System.Drawing.Point(213, 25);
            this.txtInforme.Name = "txtInforme";
            this.txtInforme.Size = new System.Drawing.Size(119, 20);
            this.txtInforme.TabIndex = 7;
            // 
            // rbSolicitud
            // 
            this.rbSolicitud.AutoSize = true;
            this.rbSolicitud.Location = new System.Drawing.Point(534, 27);
            this.rbSolicitud.Name = "rbSolicitud";
            this.rbSolicitud.Size = new System.Drawing.Size(98, 17);
            this.rbSolicitud.TabIndex = 6;
            this.rbSolicitud.Text = "Nro Solicitud";
            this.rbSolicitud.UseVisualStyleBackColor = true;
            this.rbSolicitud.CheckedChanged += new System.EventHandler(this.rdbSolicitud_CheckedChanged);
            // 
            // rbNumeroInforme
            // 
            this.rbNumeroInforme.AutoSize = true;
            this.rbNumeroInforme.Location = new System.Drawing.Point(122, 26);
            this.rbNumeroInforme.Name = "rbNumeroInforme";
            this.rbNumeroInforme.Size = new System.Drawing.Size(91, 17);
            this.rbNumeroInforme.TabIndex = 5;
            this.rbNumeroInforme.Text = "Nro Informe";
            this.rbNumeroInforme.UseVisualStyleBackColor = true;
            this.rbNumeroInforme.CheckedChanged += new System.EventHandler(this.rbNumeroInforme_CheckedChanged);
            // 
            // rbEstado
            // 
            this.rbEstado.AutoSize = true;
            this.rbEstado.Checked = true;
            this.rbEstado.Location = new System.Drawing.Point(10, 26);
            this.rbEstado.Name = "rbEstado";
            this.rbEstado.Size = new System.Drawing.Size(113, 17);
            this.rbEstado.TabIndex = 4;
            this.rbEstado.TabStop = true;
            this.rbEstado.Text = "Fecha / Estado";
            this.rbEstado.UseVisualStyleBackColor = true;
            this.rbEstado.CheckedChanged += new System.EventHandler(this.rbEstado_CheckedChanged);
            // 
            // rbSgd
            // 
            this.rbSgd.AutoSize = true;
            this.rbSgd.Location = new System.Drawing.Point(336, 26);
            this.rbSgd.Name = "rbSgd";
            this.rbSgd.Size = new System.Drawing.Size(75, 17);
            this.rbSgd.TabIndex = 1;
            this.rbSgd.Text = "Nro SGD";
            this.rbSgd.UseVisualStyleBackColor = true;
            this.rbSgd.CheckedChanged += new System.EventHandler(this.rbSgd_CheckedChanged);
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(73, 89);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(77, 13);
            this.lblFechaInicio.TabIndex = 166;
            this.lblFechaInicio.Text = "Fecha Inicio";
            this.lblFechaInicio.Visible = false;
            // 
            // FrmListarSolicitudVulnerableFirma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 500);
            this.Controls.Add(this.tbcReguMigra);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmListarSolicitudVulnerableFirma";
            this.Text = "Bandeja de Informes por Firmar";
            this.Load += new System.EventHandler(this.FrmListarSolicitudVulnerabilidad_Load);
            this.tbcReguMigra.ResumeLayout(false);
            this.tbpIdentificar.ResumeLayout(false);
            this.pnlIdentificar.ResumeLayout(false);
            this.groupBox123.ResumeLayout(false);
            this.groupBox123.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPersonaVulnera)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcReguMigra;
        private System.Windows.Forms.TabPage tbpIdentificar;
        private System.Windows.Forms.Panel pnlIdentificar;
        private System.Windows.Forms.Button btnEvalTra;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.DataGridView dgvPersonaVulnera;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbSgd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.RadioButton rbEstado;
        private System.Windows.Forms.Label LblTotal;
        private System.Windows.Forms.GroupBox groupBox123;
        private System.Windows.Forms.Label label11;
        private Comun.Combox cmbDependencia;
        private System.Windows.Forms.DateTimePicker dtpFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker dtpFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.RadioButton rbSolicitud;
        private System.Windows.Forms.RadioButton rbNumeroInforme;
        private System.Windows.Forms.TextBox txtSgd;
        private System.Windows.Forms.TextBox txtInforme;
        private System.Windows.Forms.TextBox txtNumeroSolicitud;
        private System.Windows.Forms.ComboBox cbxEstado;
        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIdPersona;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDiscapacitado;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcionTipoSolicitudVulnerable;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdEstadoSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sIdDependenciaCita;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumeroSolicitud;
        private System.Windows.Forms.DataGridViewTextBoxColumn sDescripcionEtapa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dFechaSolicitud;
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
