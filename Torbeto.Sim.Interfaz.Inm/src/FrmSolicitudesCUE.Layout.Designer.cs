using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Torbeto.Sim.Interfaz.Comun;
using Torbeto.Sim.Interfaz.Inm;
using Torbeto.Sim.Entidad;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Torbeto.Sim.Interfaz.Inm
{
	public partial class FrmSolicitudesCUE
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label22;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label17;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label19;
            System.Windows.Forms.Label label20;
            System.Windows.Forms.Label label21;
            System.Windows.Forms.Label label23;
            System.Windows.Forms.Label label24;
            System.Windows.Forms.Label label25;
            System.Windows.Forms.Label label26;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label29;
            System.Windows.Forms.Label label30;
            System.Windows.Forms.Label label31;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label34;
            System.Windows.Forms.Label label36;
            System.Windows.Forms.Label label37;
            System.Windows.Forms.Label label35;
            System.Windows.Forms.Label label39;
            System.Windows.Forms.Label label41;
            System.Windows.Forms.Label label42;
            System.Windows.Forms.Label label44;
            System.Windows.Forms.Label label45;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSolicitudesCUE));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            label22 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTipoTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmbCantidadSelec = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCantidadSelec = new System.Windows.Forms.Label();
            this.cmbEstadoEtapa = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmbEstado = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.lblEstado = new System.Windows.Forms.Label();
            this.txtTipoTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lblNombreTramite = new System.Windows.Forms.Label();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblSeccionados = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbDependencia = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.dgvTramiteCulminacionMasiva = new System.Windows.Forms.DataGridView();
            this.nIdSolicitudCUE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.sNumSolicitudCUE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSolicitud = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdEtapaActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdOperador = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreUsuario = new System.Windows.Forms.DataGridViewLinkColumn();
            this.FechaHoraReg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TomaImagen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Recepcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IdTipoTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActivoSe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnNotificar = new System.Windows.Forms.Button();
            this.cmdAprobarEtapa = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBuscar = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.lbCantidad = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblAnalisisSubCUE = new System.Windows.Forms.Label();
            this.lblAnalisisSub_Asig_CUE = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblAnalisisObsCUE = new System.Windows.Forms.Label();
            this.lblAnalisisObs_Asig_CUE = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblAnalisisFinCUE = new System.Windows.Forms.Label();
            this.lblAnalisisFin_Asig_CUE = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblAnalisisIniCUE = new System.Windows.Forms.Label();
            this.lblAnalisisIni_Asig_CUE = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblAsocBebefCUE = new System.Windows.Forms.Label();
            this.lblNombOperCUE = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnBuscarCUE_DdS = new System.Windows.Forms.Button();
            this.btnLimpiarCUE = new System.Windows.Forms.Button();
            this.btnBuscarCUE_DP = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dtpFechaFin = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCerrarCUE = new System.Windows.Forms.Button();
            this.DenegadosMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DgSolicitudCUE = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolReasignarUsuMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Analisis = new System.Windows.Forms.TabControl();
            this.tabDatosSolicitud = new System.Windows.Forms.TabPage();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ctlBusquedaRapida = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.chkSolicitudCUE_Uniones = new System.Windows.Forms.CheckBox();
            this.cmbConfRectCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbTipoTramiteCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label28 = new System.Windows.Forms.Label();
            this.cmbEtapaCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmbEstadoCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.cmbPrioridadCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.tabDatosPersonales = new System.Windows.Forms.TabPage();
            this.ctlNacionalidad = new System.Windows.Forms.Label();
            this.btnLimpiarCUE_DP = new System.Windows.Forms.Button();
            this.ctlCodNacionalidad = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.txtSegundoApellidoCUE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlTipoDocumentoCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.txtNombreCUE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.txtNumDocumentoCUE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.txtPrimerApellidoCUE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.chkRolAdminSoliCUE = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ImageDecJurIde = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImagAnalisisSolCUE = new System.Windows.Forms.DataGridViewImageColumn();
            this.DatosPersonaExt = new System.Windows.Forms.DataGridViewImageColumn();
            this.nIdSolicitudCUEB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumSolicitudCUEB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaSolicitudB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sEtapa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sEstado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdOperadorB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreUsuarioB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nIdOperEvaluadorB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombreUsuarioEvaluadorB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumeroTramiteB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dFechaHoraRegTram = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sDesTramite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sCodigoCue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sProceso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumDocumento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPrimerApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sSegundoApellido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sIdPaisNacionalidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uIdPersona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sPrioridad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTramiteCulminacionMasiva)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgSolicitudCUE)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.tabControl_Analisis.SuspendLayout();
            this.tabDatosSolicitud.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            this.tabDatosPersonales.SuspendLayout();
            this.SuspendLayout();
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label22.ForeColor = System.Drawing.SystemColors.ControlText;
            label22.Location = new System.Drawing.Point(41, 37);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(78, 13);
            label22.TabIndex = 146;
            label22.Text = "Tipo Trámite";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label14.ForeColor = System.Drawing.SystemColors.ControlText;
            label14.Location = new System.Drawing.Point(1510, 50);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(61, 13);
            label14.TabIndex = 156;
            label14.Text = "Prioridad:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label17.ForeColor = System.Drawing.SystemColors.ControlText;
            label17.Location = new System.Drawing.Point(57, 51);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(104, 13);
            label17.TabIndex = 160;
            label17.Text = "Tipo Documento:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label18.ForeColor = System.Drawing.SystemColors.ControlText;
            label18.Location = new System.Drawing.Point(376, 50);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(93, 13);
            label18.TabIndex = 163;
            label18.Text = "N° Documento:";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label19.ForeColor = System.Drawing.SystemColors.ControlText;
            label19.Location = new System.Drawing.Point(977, 50);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(95, 13);
            label19.TabIndex = 167;
            label19.Text = "Primer Apellido:";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label20.ForeColor = System.Drawing.SystemColors.ControlText;
            label20.Location = new System.Drawing.Point(691, 50);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(60, 13);
            label20.TabIndex = 164;
            label20.Text = "Nombres:";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label21.ForeColor = System.Drawing.SystemColors.ControlText;
            label21.Location = new System.Drawing.Point(1317, 50);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(110, 13);
            label21.TabIndex = 170;
            label21.Text = "Segundo Apellido:";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label23.ForeColor = System.Drawing.SystemColors.ControlText;
            label23.Location = new System.Drawing.Point(14, 22);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(85, 13);
            label23.TabIndex = 161;
            label23.Text = "Analista CUE:";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label24.ForeColor = System.Drawing.SystemColors.ControlText;
            label24.Location = new System.Drawing.Point(625, 22);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(148, 13);
            label24.TabIndex = 162;
            label24.Text = "Etapa Análisis - Iniciado:";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label25.ForeColor = System.Drawing.SystemColors.ControlText;
            label25.Location = new System.Drawing.Point(922, 22);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(160, 13);
            label25.TabIndex = 163;
            label25.Text = "Etapa Análisis - Finalizado:";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label26.ForeColor = System.Drawing.SystemColors.ControlText;
            label26.Location = new System.Drawing.Point(325, 22);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(228, 13);
            label26.TabIndex = 164;
            label26.Text = "Etapa Recepción CUE - No Asignados:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label8.ForeColor = System.Drawing.SystemColors.ControlText;
            label8.Location = new System.Drawing.Point(1220, 22);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(164, 13);
            label8.TabIndex = 173;
            label8.Text = "Etapa Análisis - Observado:";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            label29.ForeColor = System.Drawing.SystemColors.HotTrack;
            label29.Location = new System.Drawing.Point(26, 694);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(240, 17);
            label29.TabIndex = 178;
            label29.Text = "Listado Análisis - \'Analista CUE\'";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label30.ForeColor = System.Drawing.SystemColors.ControlText;
            label30.Location = new System.Drawing.Point(77, 98);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(85, 13);
            label30.TabIndex = 176;
            label30.Text = "Nacionalidad:";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
            label31.ForeColor = System.Drawing.SystemColors.ControlText;
            label31.Location = new System.Drawing.Point(167, 124);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(155, 12);
            label31.TabIndex = 177;
            label31.Text = "F12 :   \"NNN\"         \"<NO DEFINIDO>\"";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label9.ForeColor = System.Drawing.SystemColors.ControlText;
            label9.Location = new System.Drawing.Point(1518, 21);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(166, 13);
            label9.TabIndex = 178;
            label9.Text = "Etapa Análisis - Subsanado:";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label34.ForeColor = System.Drawing.SystemColors.ControlText;
            label34.Location = new System.Drawing.Point(382, 49);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(40, 13);
            label34.TabIndex = 181;
            label34.Text = "Total:";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label36.ForeColor = System.Drawing.SystemColors.ControlText;
            label36.Location = new System.Drawing.Point(709, 48);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(39, 13);
            label36.TabIndex = 185;
            label36.Text = "Asig.:";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label37.ForeColor = System.Drawing.SystemColors.ControlText;
            label37.Location = new System.Drawing.Point(589, 49);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(40, 13);
            label37.TabIndex = 184;
            label37.Text = "Total:";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label35.ForeColor = System.Drawing.SystemColors.ControlText;
            label35.Location = new System.Drawing.Point(1006, 48);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(39, 13);
            label35.TabIndex = 188;
            label35.Text = "Asig.:";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label39.ForeColor = System.Drawing.SystemColors.ControlText;
            label39.Location = new System.Drawing.Point(886, 49);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(40, 13);
            label39.TabIndex = 187;
            label39.Text = "Total:";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label41.ForeColor = System.Drawing.SystemColors.ControlText;
            label41.Location = new System.Drawing.Point(1303, 47);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(39, 13);
            label41.TabIndex = 191;
            label41.Text = "Asig.:";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label42.ForeColor = System.Drawing.SystemColors.ControlText;
            label42.Location = new System.Drawing.Point(1183, 48);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(40, 13);
            label42.TabIndex = 190;
            label42.Text = "Total:";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label44.ForeColor = System.Drawing.SystemColors.ControlText;
            label44.Location = new System.Drawing.Point(1602, 46);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(39, 13);
            label44.TabIndex = 194;
            label44.Text = "Asig.:";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            label45.ForeColor = System.Drawing.SystemColors.ControlText;
            label45.Location = new System.Drawing.Point(1482, 47);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(40, 13);
            label45.TabIndex = 193;
            label45.Text = "Total:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbTipoTramite);
            this.groupBox1.Controls.Add(this.cmbCantidadSelec);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblCantidadSelec);
            this.groupBox1.Controls.Add(this.cmbEstadoEtapa);
            this.groupBox1.Controls.Add(this.cmbEstado);
            this.groupBox1.Controls.Add(this.lblEstado);
            this.groupBox1.Controls.Add(this.txtTipoTramite);
            this.groupBox1.Controls.Add(this.lblNombreTramite);
            this.groupBox1.Controls.Add(label22);
            this.groupBox1.Controls.Add(this.btnBuscar);
            this.groupBox1.Controls.Add(this.lblSeccionados);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cmbDependencia);
            this.groupBox1.Location = new System.Drawing.Point(107, 145);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox1.Size = new System.Drawing.Size(801, 32);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(225, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 150;
            this.label6.Text = "Estado Etapa";
            // 
            // cmbTipoTramite
            // 
            this.cmbTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbTipoTramite.DisplayMember2 = null;
            this.cmbTipoTramite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTipoTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoTramite.FormattingEnabled = true;
            this.cmbTipoTramite.Items.AddRange(new object[] {
            "CCM",
            "PRR",
            "PRP",
            "CPP",
            "PTP",
            "SOL"});
            this.cmbTipoTramite.Location = new System.Drawing.Point(129, 35);
            this.cmbTipoTramite.Name = "cmbTipoTramite";
            this.cmbTipoTramite.Size = new System.Drawing.Size(80, 21);
            this.cmbTipoTramite.TabIndex = 154;
            this.cmbTipoTramite.SelectedIndexChanged += new System.EventHandler(this.cmbTipoTramite_SelectedIndexChanged);
            // 
            // cmbCantidadSelec
            // 
            this.cmbCantidadSelec.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbCantidadSelec.DisplayMember2 = null;
            this.cmbCantidadSelec.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCantidadSelec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCantidadSelec.FormattingEnabled = true;
            this.cmbCantidadSelec.Items.AddRange(new object[] {
            "00 - Ninguno",
            "10 - Los 10 primeros",
            "20 - Los 20 primeros",
            "50 - Los 50 primeros"});
            this.cmbCantidadSelec.Location = new System.Drawing.Point(666, 32);
            this.cmbCantidadSelec.Name = "cmbCantidadSelec";
            this.cmbCantidadSelec.Size = new System.Drawing.Size(121, 21);
            this.cmbCantidadSelec.TabIndex = 153;
            this.cmbCantidadSelec.Visible = false;
            this.cmbCantidadSelec.SelectedIndexChanged += new System.EventHandler(this.cmbCantidadSelec_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(22, -2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(580, 10);
            this.label7.TabIndex = 136;
            this.label7.Text = "Listado de Trámites IRCE - En Línea";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCantidadSelec
            // 
            this.lblCantidadSelec.AutoSize = true;
            this.lblCantidadSelec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCantidadSelec.ForeColor = System.Drawing.Color.Green;
            this.lblCantidadSelec.Location = new System.Drawing.Point(517, 38);
            this.lblCantidadSelec.Name = "lblCantidadSelec";
            this.lblCantidadSelec.Size = new System.Drawing.Size(139, 13);
            this.lblCantidadSelec.TabIndex = 152;
            this.lblCantidadSelec.Text = "Cantidad a Seleccionar";
            this.lblCantidadSelec.Visible = false;
            // 
            // cmbEstadoEtapa
            // 
            this.cmbEstadoEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstadoEtapa.DisplayMember2 = null;
            this.cmbEstadoEtapa.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEstadoEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstadoEtapa.FormattingEnabled = true;
            this.cmbEstadoEtapa.Items.AddRange(new object[] {
            "I - Iniciado ",
            "F - Finalizado"});
            this.cmbEstadoEtapa.Location = new System.Drawing.Point(314, 62);
            this.cmbEstadoEtapa.Name = "cmbEstadoEtapa";
            this.cmbEstadoEtapa.Size = new System.Drawing.Size(121, 21);
            this.cmbEstadoEtapa.TabIndex = 151;
            // 
            // cmbEstado
            // 
            this.cmbEstado.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstado.DisplayMember2 = null;
            this.cmbEstado.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstado.FormattingEnabled = true;
            this.cmbEstado.Items.AddRange(new object[] {
            "P - Pendiente ",
            "D - Denegado",
            "E - Desistido",
            "B - Abandono"});
            this.cmbEstado.Location = new System.Drawing.Point(88, 60);
            this.cmbEstado.Name = "cmbEstado";
            this.cmbEstado.Size = new System.Drawing.Size(121, 21);
            this.cmbEstado.TabIndex = 149;
            this.cmbEstado.SelectedIndexChanged += new System.EventHandler(this.cmbEstado_SelectedIndexChanged);
            // 
            // lblEstado
            // 
            this.lblEstado.AutoSize = true;
            this.lblEstado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblEstado.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEstado.Location = new System.Drawing.Point(41, 66);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(46, 13);
            this.lblEstado.TabIndex = 148;
            this.lblEstado.Text = "Estado";
            // 
            // txtTipoTramite
            // 
            this.txtTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.txtTipoTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTipoTramite.Comment = "";
            this.txtTipoTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtTipoTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtTipoTramite.EsRequerido = true;
            this.txtTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTipoTramite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTipoTramite.Location = new System.Drawing.Point(129, 35);
            this.txtTipoTramite.MaxLength = 3;
            this.txtTipoTramite.MensajeValidacion = "Ingrese los Nombres";
            this.txtTipoTramite.Name = "txtTipoTramite";
            this.txtTipoTramite.ProcesarTeclaEnter = true;
            this.txtTipoTramite.Size = new System.Drawing.Size(80, 20);
            this.txtTipoTramite.TabIndex = 145;
            this.txtTipoTramite.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Tipo_Alfabetico;
            // 
            // lblNombreTramite
            // 
            this.lblNombreTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreTramite.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblNombreTramite.Location = new System.Drawing.Point(225, 38);
            this.lblNombreTramite.Name = "lblNombreTramite";
            this.lblNombreTramite.Size = new System.Drawing.Size(286, 19);
            this.lblNombreTramite.TabIndex = 147;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Image = ((System.Drawing.Image)(resources.GetObject("btnBuscar.Image")));
            this.btnBuscar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscar.Location = new System.Drawing.Point(460, 60);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(111, 23);
            this.btnBuscar.TabIndex = 144;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // lblSeccionados
            // 
            this.lblSeccionados.AutoSize = true;
            this.lblSeccionados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeccionados.ForeColor = System.Drawing.Color.Blue;
            this.lblSeccionados.Location = new System.Drawing.Point(770, 68);
            this.lblSeccionados.Name = "lblSeccionados";
            this.lblSeccionados.Size = new System.Drawing.Size(14, 13);
            this.lblSeccionados.TabIndex = 137;
            this.lblSeccionados.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(626, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 13);
            this.label5.TabIndex = 136;
            this.label5.Text = "Registro Seleccionados:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label11.Location = new System.Drawing.Point(423, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 129;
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
            this.cmbDependencia.Location = new System.Drawing.Point(515, 10);
            this.cmbDependencia.Name = "cmbDependencia";
            this.cmbDependencia.Size = new System.Drawing.Size(272, 21);
            this.cmbDependencia.TabIndex = 128;
            this.cmbDependencia.ValueMember = "IdTipoTramite";
            this.cmbDependencia.SelectedIndexChanged += new System.EventHandler(this.cmbDependencia_SelectedIndexChanged);
            // 
            // dgvTramiteCulminacionMasiva
            // 
            this.dgvTramiteCulminacionMasiva.AllowUserToAddRows = false;
            this.dgvTramiteCulminacionMasiva.AllowUserToDeleteRows = false;
            this.dgvTramiteCulminacionMasiva.AllowUserToResizeColumns = false;
            this.dgvTramiteCulminacionMasiva.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTramiteCulminacionMasiva.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTramiteCulminacionMasiva.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTramiteCulminacionMasiva.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nIdSolicitudCUE,
            this.Column6,
            this.Column7,
            this.sNumSolicitudCUE,
            this.dFechaSolicitud,
            this.nIdEtapaActual,
            this.nIdOperador,
            this.sNombreUsuario,
            this.FechaHoraReg,
            this.Nombre,
            this.TomaImagen,
            this.DescPersona,
            this.Recepcion,
            this.IdTipoTramite,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.ActivoSe});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTramiteCulminacionMasiva.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTramiteCulminacionMasiva.Location = new System.Drawing.Point(24, 371);
            this.dgvTramiteCulminacionMasiva.Name = "dgvTramiteCulminacionMasiva";
            this.dgvTramiteCulminacionMasiva.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTramiteCulminacionMasiva.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTramiteCulminacionMasiva.RowHeadersVisible = false;
            this.dgvTramiteCulminacionMasiva.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTramiteCulminacionMasiva.Size = new System.Drawing.Size(1057, 98);
            this.dgvTramiteCulminacionMasiva.TabIndex = 32;
            this.dgvTramiteCulminacionMasiva.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTramiteCulminacionMasiva_CellMouseClick);
            this.dgvTramiteCulminacionMasiva.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTramiteCulminacionMasiva_CellContentClick);
            // 
            // nIdSolicitudCUE
            // 
            this.nIdSolicitudCUE.HeaderText = "IdSolicitudCUE";
            this.nIdSolicitudCUE.Name = "nIdSolicitudCUE";
            this.nIdSolicitudCUE.ReadOnly = true;
            this.nIdSolicitudCUE.Visible = false;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Declaración Jurada Ident.";
            this.Column6.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Analizar / Evaluar Solicitud";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 70;
            // 
            // sNumSolicitudCUE
            // 
            this.sNumSolicitudCUE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumSolicitudCUE.DataPropertyName = "sNumSolicitudCUE";
            this.sNumSolicitudCUE.HeaderText = "N° Solicitud";
            this.sNumSolicitudCUE.Name = "sNumSolicitudCUE";
            this.sNumSolicitudCUE.ReadOnly = true;
            this.sNumSolicitudCUE.Width = 91;
            // 
            // dFechaSolicitud
            // 
            this.dFechaSolicitud.DataPropertyName = "dFechaSolicitud";
            this.dFechaSolicitud.HeaderText = "Fecha de Solicitud";
            this.dFechaSolicitud.Name = "dFechaSolicitud";
            this.dFechaSolicitud.ReadOnly = true;
            // 
            // nIdEtapaActual
            // 
            this.nIdEtapaActual.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.nIdEtapaActual.DataPropertyName = "nIdEtapaActual";
            this.nIdEtapaActual.HeaderText = "Etapa Solicitud";
            this.nIdEtapaActual.Name = "nIdEtapaActual";
            this.nIdEtapaActual.ReadOnly = true;
            this.nIdEtapaActual.Width = 108;
            // 
            // nIdOperador
            // 
            this.nIdOperador.HeaderText = "IdOperador";
            this.nIdOperador.Name = "nIdOperador";
            this.nIdOperador.ReadOnly = true;
            this.nIdOperador.Visible = false;
            // 
            // sNombreUsuario
            // 
            this.sNombreUsuario.DataPropertyName = "sLogin";
            this.sNombreUsuario.HeaderText = "Operador Migraciones";
            this.sNombreUsuario.Name = "sNombreUsuario";
            this.sNombreUsuario.ReadOnly = true;
            this.sNombreUsuario.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sNombreUsuario.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FechaHoraReg
            // 
            this.FechaHoraReg.DataPropertyName = "FechaHoraReg";
            dataGridViewCellStyle10.Format = "d";
            dataGridViewCellStyle10.NullValue = null;
            this.FechaHoraReg.DefaultCellStyle = dataGridViewCellStyle10;
            this.FechaHoraReg.HeaderText = "Proceso";
            this.FechaHoraReg.Name = "FechaHoraReg";
            this.FechaHoraReg.ReadOnly = true;
            // 
            // Nombre
            // 
            this.Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Nombre.DataPropertyName = "Nombre";
            this.Nombre.HeaderText = "Descripción Trámite";
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Width = 133;
            // 
            // TomaImagen
            // 
            this.TomaImagen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TomaImagen.HeaderText = "N° CUE";
            this.TomaImagen.Name = "TomaImagen";
            this.TomaImagen.ReadOnly = true;
            // 
            // DescPersona
            // 
            this.DescPersona.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DescPersona.HeaderText = "Tipo Documento";
            this.DescPersona.Name = "DescPersona";
            this.DescPersona.ReadOnly = true;
            this.DescPersona.Width = 115;
            // 
            // Recepcion
            // 
            this.Recepcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Recepcion.HeaderText = "N° Documento";
            this.Recepcion.Name = "Recepcion";
            this.Recepcion.ReadOnly = true;
            this.Recepcion.Width = 105;
            // 
            // IdTipoTramite
            // 
            this.IdTipoTramite.DataPropertyName = "IdTipoTramite";
            this.IdTipoTramite.HeaderText = "Nombres";
            this.IdTipoTramite.Name = "IdTipoTramite";
            this.IdTipoTramite.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Primer Apellido";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Segundo Apellido";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Nacionalidad";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Prioridad";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // ActivoSe
            // 
            this.ActivoSe.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ActivoSe.DataPropertyName = "ActivoSe";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.NullValue = false;
            this.ActivoSe.DefaultCellStyle = dataGridViewCellStyle11;
            this.ActivoSe.HeaderText = "Sel";
            this.ActivoSe.Name = "ActivoSe";
            this.ActivoSe.ReadOnly = true;
            this.ActivoSe.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ActivoSe.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnNotificar);
            this.groupBox2.Controls.Add(this.cmdAprobarEtapa);
            this.groupBox2.Controls.Add(this.cmdCancelar);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtBuscar);
            this.groupBox2.Location = new System.Drawing.Point(40, 170);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox2.Size = new System.Drawing.Size(801, 42);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            // 
            // btnNotificar
            // 
            this.btnNotificar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNotificar.BackColor = System.Drawing.SystemColors.Control;
            this.btnNotificar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNotificar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnNotificar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Actualizar;
            this.btnNotificar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotificar.Location = new System.Drawing.Point(673, 10);
            this.btnNotificar.Name = "btnNotificar";
            this.btnNotificar.Size = new System.Drawing.Size(111, 28);
            this.btnNotificar.TabIndex = 194;
            this.btnNotificar.Text = "&Notificar";
            this.btnNotificar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNotificar.UseVisualStyleBackColor = false;
            this.btnNotificar.Visible = false;
            this.btnNotificar.Click += new System.EventHandler(this.btnNotificar_Click);
            // 
            // cmdAprobarEtapa
            // 
            this.cmdAprobarEtapa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAprobarEtapa.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAprobarEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAprobarEtapa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAprobarEtapa.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.OKShield;
            this.cmdAprobarEtapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAprobarEtapa.Location = new System.Drawing.Point(673, 10);
            this.cmdAprobarEtapa.Name = "cmdAprobarEtapa";
            this.cmdAprobarEtapa.Size = new System.Drawing.Size(111, 28);
            this.cmdAprobarEtapa.TabIndex = 186;
            this.cmdAprobarEtapa.Text = "&Aprobar";
            this.cmdAprobarEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAprobarEtapa.UseVisualStyleBackColor = false;
            this.cmdAprobarEtapa.Click += new System.EventHandler(this.cmdAprobarEtapa_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Cancel;
            this.cmdCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancelar.Location = new System.Drawing.Point(581, 10);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(75, 28);
            this.cmdCancelar.TabIndex = 130;
            this.cmdCancelar.Text = "&Cerrar";
            this.cmdCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCancelar.UseVisualStyleBackColor = true;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(9, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 17);
            this.label2.TabIndex = 129;
            this.label2.Text = "Buscar N° Trámite:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuscar.BackColorFocus = System.Drawing.Color.Empty;
            this.txtBuscar.Comment = "";
            this.txtBuscar.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtBuscar.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtBuscar.Location = new System.Drawing.Point(155, 13);
            this.txtBuscar.MaxLength = 11;
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(186, 20);
            this.txtBuscar.TabIndex = 33;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // lbCantidad
            // 
            this.lbCantidad.AutoSize = true;
            this.lbCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCantidad.ForeColor = System.Drawing.Color.Blue;
            this.lbCantidad.Location = new System.Drawing.Point(108, 159);
            this.lbCantidad.Name = "lbCantidad";
            this.lbCantidad.Size = new System.Drawing.Size(14, 13);
            this.lbCantidad.TabIndex = 135;
            this.lbCantidad.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(43, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 134;
            this.label3.Text = "Cantidad:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label10.Location = new System.Drawing.Point(43, 222);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(730, 30);
            this.label10.TabIndex = 193;
            this.label10.Text = "- Trámites Denegados, Abandonados o Desistidos - Se mostrarán solo los que falten " +
                "\"Notificar\", una vez notificado ya no se mostrará \r\nen la pantalla.";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.lblAnalisisSubCUE);
            this.groupBox3.Controls.Add(this.lblAnalisisSub_Asig_CUE);
            this.groupBox3.Controls.Add(label44);
            this.groupBox3.Controls.Add(label45);
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.groupBox8);
            this.groupBox3.Controls.Add(this.lblAnalisisObsCUE);
            this.groupBox3.Controls.Add(this.lblAnalisisObs_Asig_CUE);
            this.groupBox3.Controls.Add(label41);
            this.groupBox3.Controls.Add(label42);
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.lblAnalisisFinCUE);
            this.groupBox3.Controls.Add(this.lblAnalisisFin_Asig_CUE);
            this.groupBox3.Controls.Add(label35);
            this.groupBox3.Controls.Add(label39);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.lblAnalisisIniCUE);
            this.groupBox3.Controls.Add(this.lblAnalisisIni_Asig_CUE);
            this.groupBox3.Controls.Add(label36);
            this.groupBox3.Controls.Add(label37);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.lblAsocBebefCUE);
            this.groupBox3.Controls.Add(label34);
            this.groupBox3.Controls.Add(label9);
            this.groupBox3.Controls.Add(this.lblNombOperCUE);
            this.groupBox3.Controls.Add(label8);
            this.groupBox3.Controls.Add(label26);
            this.groupBox3.Controls.Add(label25);
            this.groupBox3.Controls.Add(label24);
            this.groupBox3.Controls.Add(label23);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(24, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1764, 79);
            this.groupBox3.TabIndex = 194;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Datos Generales - Solicitud CUE";
            // 
            // lblAnalisisSubCUE
            // 
            this.lblAnalisisSubCUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisSubCUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisSubCUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisSubCUE.Location = new System.Drawing.Point(1520, 44);
            this.lblAnalisisSubCUE.Name = "lblAnalisisSubCUE";
            this.lblAnalisisSubCUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisSubCUE.TabIndex = 179;
            this.lblAnalisisSubCUE.Text = ".";
            this.lblAnalisisSubCUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnalisisSub_Asig_CUE
            // 
            this.lblAnalisisSub_Asig_CUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisSub_Asig_CUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisSub_Asig_CUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisSub_Asig_CUE.Location = new System.Drawing.Point(1639, 43);
            this.lblAnalisisSub_Asig_CUE.Name = "lblAnalisisSub_Asig_CUE";
            this.lblAnalisisSub_Asig_CUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisSub_Asig_CUE.TabIndex = 195;
            this.lblAnalisisSub_Asig_CUE.Text = ".";
            this.lblAnalisisSub_Asig_CUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox9.Location = new System.Drawing.Point(1450, 15);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(2, 54);
            this.groupBox9.TabIndex = 186;
            this.groupBox9.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox8.Location = new System.Drawing.Point(320, 15);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(2, 54);
            this.groupBox8.TabIndex = 184;
            this.groupBox8.TabStop = false;
            // 
            // lblAnalisisObsCUE
            // 
            this.lblAnalisisObsCUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisObsCUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisObsCUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisObsCUE.Location = new System.Drawing.Point(1222, 45);
            this.lblAnalisisObsCUE.Name = "lblAnalisisObsCUE";
            this.lblAnalisisObsCUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisObsCUE.TabIndex = 177;
            this.lblAnalisisObsCUE.Text = ".";
            this.lblAnalisisObsCUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnalisisObs_Asig_CUE
            // 
            this.lblAnalisisObs_Asig_CUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisObs_Asig_CUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisObs_Asig_CUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisObs_Asig_CUE.Location = new System.Drawing.Point(1340, 44);
            this.lblAnalisisObs_Asig_CUE.Name = "lblAnalisisObs_Asig_CUE";
            this.lblAnalisisObs_Asig_CUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisObs_Asig_CUE.TabIndex = 192;
            this.lblAnalisisObs_Asig_CUE.Text = ".";
            this.lblAnalisisObs_Asig_CUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox7.Location = new System.Drawing.Point(1153, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(2, 54);
            this.groupBox7.TabIndex = 185;
            this.groupBox7.TabStop = false;
            // 
            // lblAnalisisFinCUE
            // 
            this.lblAnalisisFinCUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisFinCUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisFinCUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisFinCUE.Location = new System.Drawing.Point(924, 45);
            this.lblAnalisisFinCUE.Name = "lblAnalisisFinCUE";
            this.lblAnalisisFinCUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisFinCUE.TabIndex = 177;
            this.lblAnalisisFinCUE.Text = ".";
            this.lblAnalisisFinCUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnalisisFin_Asig_CUE
            // 
            this.lblAnalisisFin_Asig_CUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisFin_Asig_CUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisFin_Asig_CUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisFin_Asig_CUE.Location = new System.Drawing.Point(1043, 45);
            this.lblAnalisisFin_Asig_CUE.Name = "lblAnalisisFin_Asig_CUE";
            this.lblAnalisisFin_Asig_CUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisFin_Asig_CUE.TabIndex = 189;
            this.lblAnalisisFin_Asig_CUE.Text = ".";
            this.lblAnalisisFin_Asig_CUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox6.Location = new System.Drawing.Point(856, 15);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(2, 54);
            this.groupBox6.TabIndex = 184;
            this.groupBox6.TabStop = false;
            // 
            // lblAnalisisIniCUE
            // 
            this.lblAnalisisIniCUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisIniCUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisIniCUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisIniCUE.Location = new System.Drawing.Point(628, 45);
            this.lblAnalisisIniCUE.Name = "lblAnalisisIniCUE";
            this.lblAnalisisIniCUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisIniCUE.TabIndex = 176;
            this.lblAnalisisIniCUE.Text = ".";
            this.lblAnalisisIniCUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnalisisIni_Asig_CUE
            // 
            this.lblAnalisisIni_Asig_CUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnalisisIni_Asig_CUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAnalisisIni_Asig_CUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAnalisisIni_Asig_CUE.Location = new System.Drawing.Point(746, 45);
            this.lblAnalisisIni_Asig_CUE.Name = "lblAnalisisIni_Asig_CUE";
            this.lblAnalisisIni_Asig_CUE.Size = new System.Drawing.Size(75, 20);
            this.lblAnalisisIni_Asig_CUE.TabIndex = 186;
            this.lblAnalisisIni_Asig_CUE.Text = ".";
            this.lblAnalisisIni_Asig_CUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox5.Location = new System.Drawing.Point(559, 15);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(2, 54);
            this.groupBox5.TabIndex = 183;
            this.groupBox5.TabStop = false;
            // 
            // lblAsocBebefCUE
            // 
            this.lblAsocBebefCUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAsocBebefCUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAsocBebefCUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblAsocBebefCUE.Location = new System.Drawing.Point(421, 45);
            this.lblAsocBebefCUE.Name = "lblAsocBebefCUE";
            this.lblAsocBebefCUE.Size = new System.Drawing.Size(75, 20);
            this.lblAsocBebefCUE.TabIndex = 175;
            this.lblAsocBebefCUE.Text = ".";
            this.lblAsocBebefCUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNombOperCUE
            // 
            this.lblNombOperCUE.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblNombOperCUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNombOperCUE.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblNombOperCUE.Location = new System.Drawing.Point(14, 45);
            this.lblNombOperCUE.Name = "lblNombOperCUE";
            this.lblNombOperCUE.Size = new System.Drawing.Size(292, 20);
            this.lblNombOperCUE.TabIndex = 174;
            this.lblNombOperCUE.Text = ".";
            this.lblNombOperCUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(24, 91);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1129, 164);
            this.groupBox4.TabIndex = 195;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Buscar Solicitudes - CUE";
            // 
            // btnBuscarCUE_DdS
            // 
            this.btnBuscarCUE_DdS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscarCUE_DdS.Image = ((System.Drawing.Image)(resources.GetObject("btnBuscarCUE_DdS.Image")));
            this.btnBuscarCUE_DdS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarCUE_DdS.Location = new System.Drawing.Point(894, 94);
            this.btnBuscarCUE_DdS.Name = "btnBuscarCUE_DdS";
            this.btnBuscarCUE_DdS.Size = new System.Drawing.Size(91, 40);
            this.btnBuscarCUE_DdS.TabIndex = 179;
            this.btnBuscarCUE_DdS.Text = "BUSCAR";
            this.btnBuscarCUE_DdS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarCUE_DdS.UseVisualStyleBackColor = true;
            this.btnBuscarCUE_DdS.Click += new System.EventHandler(this.btnBuscarCUE_DdS_Click);
            // 
            // btnLimpiarCUE
            // 
            this.btnLimpiarCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimpiarCUE.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.btnLimpiarCUE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimpiarCUE.Location = new System.Drawing.Point(656, 94);
            this.btnLimpiarCUE.Name = "btnLimpiarCUE";
            this.btnLimpiarCUE.Size = new System.Drawing.Size(91, 40);
            this.btnLimpiarCUE.TabIndex = 172;
            this.btnLimpiarCUE.Text = "LIMPIAR ";
            this.btnLimpiarCUE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLimpiarCUE.UseVisualStyleBackColor = true;
            this.btnLimpiarCUE.Click += new System.EventHandler(this.btnLimpiarCUE_Click);
            // 
            // btnBuscarCUE_DP
            // 
            this.btnBuscarCUE_DP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuscarCUE_DP.Image = ((System.Drawing.Image)(resources.GetObject("btnBuscarCUE_DP.Image")));
            this.btnBuscarCUE_DP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuscarCUE_DP.Location = new System.Drawing.Point(894, 94);
            this.btnBuscarCUE_DP.Name = "btnBuscarCUE_DP";
            this.btnBuscarCUE_DP.Size = new System.Drawing.Size(91, 40);
            this.btnBuscarCUE_DP.TabIndex = 173;
            this.btnBuscarCUE_DP.Text = "BUSCAR";
            this.btnBuscarCUE_DP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBuscarCUE_DP.UseVisualStyleBackColor = true;
            this.btnBuscarCUE_DP.Click += new System.EventHandler(this.btnBuscarCUE_DP_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label16.Location = new System.Drawing.Point(750, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(260, 17);
            this.label16.TabIndex = 159;
            this.label16.Text = "Búsqueda - Datos Personales CUE";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label15.Location = new System.Drawing.Point(750, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(264, 17);
            this.label15.TabIndex = 158;
            this.label15.Text = "Búsqueda - Datos de Solicitud CUE";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(1263, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 154;
            this.label13.Text = "Estado:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(985, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 152;
            this.label12.Text = "Etapa:";
            // 
            // dtpFechaFin
            // 
            this.dtpFechaFin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaFin.Location = new System.Drawing.Point(298, 46);
            this.dtpFechaFin.Name = "dtpFechaFin";
            this.dtpFechaFin.Size = new System.Drawing.Size(121, 21);
            this.dtpFechaFin.TabIndex = 147;
            this.dtpFechaFin.Tag = "2";
            // 
            // dtpFechaInicio
            // 
            this.dtpFechaInicio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaInicio.Location = new System.Drawing.Point(76, 46);
            this.dtpFechaInicio.Name = "dtpFechaInicio";
            this.dtpFechaInicio.Size = new System.Drawing.Size(121, 21);
            this.dtpFechaInicio.TabIndex = 146;
            this.dtpFechaInicio.Tag = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(252, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 145;
            this.label1.Text = "Hasta:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(26, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 144;
            this.label4.Text = "Desde:";
            // 
            // btnCerrarCUE
            // 
            this.btnCerrarCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarCUE.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.wi0054_16;
            this.btnCerrarCUE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCerrarCUE.Location = new System.Drawing.Point(1648, 687);
            this.btnCerrarCUE.Name = "btnCerrarCUE";
            this.btnCerrarCUE.Size = new System.Drawing.Size(90, 37);
            this.btnCerrarCUE.TabIndex = 196;
            this.btnCerrarCUE.Text = "CERRAR";
            this.btnCerrarCUE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrarCUE.UseVisualStyleBackColor = true;
            this.btnCerrarCUE.Click += new System.EventHandler(this.btnCerrarCUE_Click);
            // 
            // DenegadosMenuItem1
            // 
            this.DenegadosMenuItem1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.DenegadosMenuItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DenegadosMenuItem1.Name = "DenegadosMenuItem1";
            this.DenegadosMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.DenegadosMenuItem1.Text = "Reasignar Usuario Análisis";
            this.DenegadosMenuItem1.Click += new System.EventHandler(this.DenegadosMenuItem1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DenegadosMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(212, 26);
            // 
            // DgSolicitudCUE
            // 
            this.DgSolicitudCUE.AllowUserToAddRows = false;
            this.DgSolicitudCUE.AllowUserToDeleteRows = false;
            this.DgSolicitudCUE.AllowUserToResizeColumns = false;
            this.DgSolicitudCUE.AllowUserToResizeRows = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgSolicitudCUE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.DgSolicitudCUE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgSolicitudCUE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImageDecJurIde,
            this.ImagAnalisisSolCUE,
            this.DatosPersonaExt,
            this.nIdSolicitudCUEB,
            this.sNumSolicitudCUEB,
            this.dFechaSolicitudB,
            this.sEtapa,
            this.sEstado,
            this.nIdOperadorB,
            this.sNombreUsuarioB,
            this.nIdOperEvaluadorB,
            this.sNombreUsuarioEvaluadorB,
            this.sNumeroTramiteB,
            this.dFechaHoraRegTram,
            this.sDesTramite,
            this.sCodigoCue,
            this.sProceso,
            this.sIdDocumento,
            this.sNumDocumento,
            this.sNombre,
            this.sPrimerApellido,
            this.sSegundoApellido,
            this.sIdPaisNacionalidad,
            this.uIdPersona,
            this.sPrioridad,
            this.dataGridViewCheckBoxColumn1});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgSolicitudCUE.DefaultCellStyle = dataGridViewCellStyle15;
            this.DgSolicitudCUE.Location = new System.Drawing.Point(24, 271);
            this.DgSolicitudCUE.Name = "DgSolicitudCUE";
            this.DgSolicitudCUE.ReadOnly = true;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgSolicitudCUE.RowHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.DgSolicitudCUE.RowHeadersVisible = false;
            this.DgSolicitudCUE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgSolicitudCUE.Size = new System.Drawing.Size(1764, 405);
            this.DgSolicitudCUE.TabIndex = 197;
            this.DgSolicitudCUE.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgSolicitudCUE_CellMouseClick);
            this.DgSolicitudCUE.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgSolicitudCUE_CellContentClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolReasignarUsuMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(217, 26);
            // 
            // toolReasignarUsuMenuItem1
            // 
            this.toolReasignarUsuMenuItem1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.toolReasignarUsuMenuItem1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolReasignarUsuMenuItem1.Name = "toolReasignarUsuMenuItem1";
            this.toolReasignarUsuMenuItem1.Size = new System.Drawing.Size(216, 22);
            this.toolReasignarUsuMenuItem1.Text = "Reasignar Usuario  Analista";
            this.toolReasignarUsuMenuItem1.Click += new System.EventHandler(this.toolReasignarUsuMenuItem1_Click);
            // 
            // tabControl_Analisis
            // 
            this.tabControl_Analisis.Controls.Add(this.tabDatosSolicitud);
            this.tabControl_Analisis.Controls.Add(this.tabDatosPersonales);
            this.tabControl_Analisis.Location = new System.Drawing.Point(24, 91);
            this.tabControl_Analisis.Name = "tabControl_Analisis";
            this.tabControl_Analisis.SelectedIndex = 0;
            this.tabControl_Analisis.Size = new System.Drawing.Size(1764, 174);
            this.tabControl_Analisis.TabIndex = 180;
            this.tabControl_Analisis.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Analisis_Selecting);
            // 
            // tabDatosSolicitud
            // 
            this.tabDatosSolicitud.BackColor = System.Drawing.SystemColors.Control;
            this.tabDatosSolicitud.Controls.Add(this.cmdBusquedaRapida);
            this.tabDatosSolicitud.Controls.Add(this.label27);
            this.tabDatosSolicitud.Controls.Add(this.ctlBusquedaRapida);
            this.tabDatosSolicitud.Controls.Add(this.chkSolicitudCUE_Uniones);
            this.tabDatosSolicitud.Controls.Add(this.cmbConfRectCUE);
            this.tabDatosSolicitud.Controls.Add(this.label32);
            this.tabDatosSolicitud.Controls.Add(this.cmbTipoTramiteCUE);
            this.tabDatosSolicitud.Controls.Add(this.label28);
            this.tabDatosSolicitud.Controls.Add(this.btnLimpiarCUE);
            this.tabDatosSolicitud.Controls.Add(this.btnBuscarCUE_DdS);
            this.tabDatosSolicitud.Controls.Add(this.cmbEtapaCUE);
            this.tabDatosSolicitud.Controls.Add(this.label4);
            this.tabDatosSolicitud.Controls.Add(this.label1);
            this.tabDatosSolicitud.Controls.Add(this.dtpFechaInicio);
            this.tabDatosSolicitud.Controls.Add(this.dtpFechaFin);
            this.tabDatosSolicitud.Controls.Add(this.label12);
            this.tabDatosSolicitud.Controls.Add(this.label13);
            this.tabDatosSolicitud.Controls.Add(this.cmbEstadoCUE);
            this.tabDatosSolicitud.Controls.Add(this.label15);
            this.tabDatosSolicitud.Controls.Add(label14);
            this.tabDatosSolicitud.Controls.Add(this.cmbPrioridadCUE);
            this.tabDatosSolicitud.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabDatosSolicitud.Location = new System.Drawing.Point(4, 22);
            this.tabDatosSolicitud.Name = "tabDatosSolicitud";
            this.tabDatosSolicitud.Padding = new System.Windows.Forms.Padding(3);
            this.tabDatosSolicitud.Size = new System.Drawing.Size(1756, 148);
            this.tabDatosSolicitud.TabIndex = 0;
            this.tabDatosSolicitud.Text = "Búsqueda - Datos de Solicitud CUE";
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.ErrorImage = null;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(1416, 107);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 238;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(1310, 107);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(102, 15);
            this.label27.TabIndex = 237;
            this.label27.Text = "Búsq. Listado :";
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(1414, 105);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(285, 20);
            this.ctlBusquedaRapida.TabIndex = 236;
            this.ctlBusquedaRapida.TabStop = false;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            // 
            // chkSolicitudCUE_Uniones
            // 
            this.chkSolicitudCUE_Uniones.AutoSize = true;
            this.chkSolicitudCUE_Uniones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSolicitudCUE_Uniones.Location = new System.Drawing.Point(1039, 108);
            this.chkSolicitudCUE_Uniones.Name = "chkSolicitudCUE_Uniones";
            this.chkSolicitudCUE_Uniones.Size = new System.Drawing.Size(193, 17);
            this.chkSolicitudCUE_Uniones.TabIndex = 235;
            this.chkSolicitudCUE_Uniones.Text = "Solicitud CUE - Unificaciones";
            this.chkSolicitudCUE_Uniones.UseVisualStyleBackColor = true;
            // 
            // cmbConfRectCUE
            // 
            this.cmbConfRectCUE.AutoComplete = true;
            this.cmbConfRectCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbConfRectCUE.DisplayMember2 = null;
            this.cmbConfRectCUE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbConfRectCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfRectCUE.FormattingEnabled = true;
            this.cmbConfRectCUE.Items.AddRange(new object[] {
            "TODOS",
            "CONFIRMAR CUE",
            "RECTIFICAR CUE"});
            this.cmbConfRectCUE.Location = new System.Drawing.Point(71, 94);
            this.cmbConfRectCUE.Name = "cmbConfRectCUE";
            this.cmbConfRectCUE.Size = new System.Drawing.Size(23, 21);
            this.cmbConfRectCUE.TabIndex = 188;
            this.cmbConfRectCUE.Visible = false;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(42, 97);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(22, 18);
            this.label32.TabIndex = 187;
            this.label32.Text = "Solicitud CUE - Uniones :";
            this.label32.Visible = false;
            // 
            // cmbTipoTramiteCUE
            // 
            this.cmbTipoTramiteCUE.AutoComplete = true;
            this.cmbTipoTramiteCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbTipoTramiteCUE.DisplayMember2 = null;
            this.cmbTipoTramiteCUE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTipoTramiteCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoTramiteCUE.FormattingEnabled = true;
            this.cmbTipoTramiteCUE.Items.AddRange(new object[] {
            "TODOS",
            "DUPLICADO DE CARNÉ DE EXTRANJERÍA",
            "RENOVACIÓN DE CARNÉ DE EXTRANJERÍA"});
            this.cmbTipoTramiteCUE.Location = new System.Drawing.Point(587, 47);
            this.cmbTipoTramiteCUE.Name = "cmbTipoTramiteCUE";
            this.cmbTipoTramiteCUE.Size = new System.Drawing.Size(299, 21);
            this.cmbTipoTramiteCUE.TabIndex = 182;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(502, 50);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(82, 13);
            this.label28.TabIndex = 181;
            this.label28.Text = "Tipo Trámite:";
            // 
            // cmbEtapaCUE
            // 
            this.cmbEtapaCUE.AutoComplete = true;
            this.cmbEtapaCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEtapaCUE.DisplayMember2 = null;
            this.cmbEtapaCUE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEtapaCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEtapaCUE.FormattingEnabled = true;
            this.cmbEtapaCUE.Items.AddRange(new object[] {
            "TODOS",
            "RECEPCION SOLICITUD CUE",
            "ANALISIS"});
            this.cmbEtapaCUE.Location = new System.Drawing.Point(1031, 46);
            this.cmbEtapaCUE.Name = "cmbEtapaCUE";
            this.cmbEtapaCUE.Size = new System.Drawing.Size(185, 21);
            this.cmbEtapaCUE.TabIndex = 153;
            this.cmbEtapaCUE.SelectedIndexChanged += new System.EventHandler(this.cmbEtapaCUE_SelectedIndexChanged);
            // 
            // cmbEstadoCUE
            // 
            this.cmbEstadoCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstadoCUE.DisplayMember2 = null;
            this.cmbEstadoCUE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEstadoCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstadoCUE.Enabled = false;
            this.cmbEstadoCUE.FormattingEnabled = true;
            this.cmbEstadoCUE.Items.AddRange(new object[] {
            "TODOS",
            "INICIADO",
            "FINALIZADO",
            "OBSERVADO",
            "SUBSANADO"});
            this.cmbEstadoCUE.Location = new System.Drawing.Point(1316, 46);
            this.cmbEstadoCUE.Name = "cmbEstadoCUE";
            this.cmbEstadoCUE.Size = new System.Drawing.Size(121, 21);
            this.cmbEstadoCUE.TabIndex = 155;
            // 
            // cmbPrioridadCUE
            // 
            this.cmbPrioridadCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbPrioridadCUE.DisplayMember2 = null;
            this.cmbPrioridadCUE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrioridadCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrioridadCUE.FormattingEnabled = true;
            this.cmbPrioridadCUE.Items.AddRange(new object[] {
            "SELECCIONAR",
            "ALTO",
            "MEDIO",
            "BAJO"});
            this.cmbPrioridadCUE.Location = new System.Drawing.Point(1574, 46);
            this.cmbPrioridadCUE.Name = "cmbPrioridadCUE";
            this.cmbPrioridadCUE.Size = new System.Drawing.Size(125, 21);
            this.cmbPrioridadCUE.TabIndex = 157;
            // 
            // tabDatosPersonales
            // 
            this.tabDatosPersonales.BackColor = System.Drawing.SystemColors.Control;
            this.tabDatosPersonales.Controls.Add(label31);
            this.tabDatosPersonales.Controls.Add(label30);
            this.tabDatosPersonales.Controls.Add(this.ctlNacionalidad);
            this.tabDatosPersonales.Controls.Add(this.btnLimpiarCUE_DP);
            this.tabDatosPersonales.Controls.Add(this.btnBuscarCUE_DP);
            this.tabDatosPersonales.Controls.Add(this.label16);
            this.tabDatosPersonales.Controls.Add(label21);
            this.tabDatosPersonales.Controls.Add(label17);
            this.tabDatosPersonales.Controls.Add(label19);
            this.tabDatosPersonales.Controls.Add(label18);
            this.tabDatosPersonales.Controls.Add(label20);
            this.tabDatosPersonales.Controls.Add(this.ctlCodNacionalidad);
            this.tabDatosPersonales.Controls.Add(this.txtSegundoApellidoCUE);
            this.tabDatosPersonales.Controls.Add(this.ctlTipoDocumentoCUE);
            this.tabDatosPersonales.Controls.Add(this.txtNombreCUE);
            this.tabDatosPersonales.Controls.Add(this.txtNumDocumentoCUE);
            this.tabDatosPersonales.Controls.Add(this.txtPrimerApellidoCUE);
            this.tabDatosPersonales.Location = new System.Drawing.Point(4, 22);
            this.tabDatosPersonales.Name = "tabDatosPersonales";
            this.tabDatosPersonales.Padding = new System.Windows.Forms.Padding(3);
            this.tabDatosPersonales.Size = new System.Drawing.Size(1756, 148);
            this.tabDatosPersonales.TabIndex = 1;
            this.tabDatosPersonales.Text = "Búsqueda - Datos Personales CUE";
            // 
            // ctlNacionalidad
            // 
            this.ctlNacionalidad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlNacionalidad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNacionalidad.ForeColor = System.Drawing.Color.Black;
            this.ctlNacionalidad.Location = new System.Drawing.Point(233, 95);
            this.ctlNacionalidad.Name = "ctlNacionalidad";
            this.ctlNacionalidad.Size = new System.Drawing.Size(300, 18);
            this.ctlNacionalidad.TabIndex = 172;
            // 
            // btnLimpiarCUE_DP
            // 
            this.btnLimpiarCUE_DP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimpiarCUE_DP.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.btnLimpiarCUE_DP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimpiarCUE_DP.Location = new System.Drawing.Point(656, 94);
            this.btnLimpiarCUE_DP.Name = "btnLimpiarCUE_DP";
            this.btnLimpiarCUE_DP.Size = new System.Drawing.Size(91, 40);
            this.btnLimpiarCUE_DP.TabIndex = 174;
            this.btnLimpiarCUE_DP.Text = "LIMPIAR ";
            this.btnLimpiarCUE_DP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLimpiarCUE_DP.UseVisualStyleBackColor = true;
            this.btnLimpiarCUE_DP.Click += new System.EventHandler(this.btnLimpiarCUE_DP_Click);
            // 
            // ctlCodNacionalidad
            // 
            this.ctlCodNacionalidad.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodNacionalidad.DisplayMember2 = null;
            this.ctlCodNacionalidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodNacionalidad.ForeColor = System.Drawing.Color.Black;
            this.ctlCodNacionalidad.FormattingEnabled = true;
            this.ctlCodNacionalidad.Location = new System.Drawing.Point(165, 94);
            this.ctlCodNacionalidad.Name = "ctlCodNacionalidad";
            this.ctlCodNacionalidad.Size = new System.Drawing.Size(62, 21);
            this.ctlCodNacionalidad.TabIndex = 171;
            this.ctlCodNacionalidad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodNacionalidad_KeyDown);
            // 
            // txtSegundoApellidoCUE
            // 
            this.txtSegundoApellidoCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.txtSegundoApellidoCUE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSegundoApellidoCUE.Comment = "";
            this.txtSegundoApellidoCUE.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtSegundoApellidoCUE.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtSegundoApellidoCUE.Location = new System.Drawing.Point(1429, 47);
            this.txtSegundoApellidoCUE.MaxLength = 40;
            this.txtSegundoApellidoCUE.Name = "txtSegundoApellidoCUE";
            this.txtSegundoApellidoCUE.Size = new System.Drawing.Size(186, 20);
            this.txtSegundoApellidoCUE.TabIndex = 169;
            // 
            // ctlTipoDocumentoCUE
            // 
            this.ctlTipoDocumentoCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTipoDocumentoCUE.DisplayMember2 = null;
            this.ctlTipoDocumentoCUE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ctlTipoDocumentoCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlTipoDocumentoCUE.FormattingEnabled = true;
            this.ctlTipoDocumentoCUE.Items.AddRange(new object[] {
            "SELECCIONE",
            "CE",
            "CIP",
            "DNI",
            "LBC",
            "LBE",
            "LIB",
            "OTR",
            "PAS",
            "PNA",
            "SF",
            "SLV"});
            this.ctlTipoDocumentoCUE.Location = new System.Drawing.Point(164, 47);
            this.ctlTipoDocumentoCUE.Name = "ctlTipoDocumentoCUE";
            this.ctlTipoDocumentoCUE.Size = new System.Drawing.Size(174, 21);
            this.ctlTipoDocumentoCUE.TabIndex = 161;
            // 
            // txtNombreCUE
            // 
            this.txtNombreCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.txtNombreCUE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombreCUE.Comment = "";
            this.txtNombreCUE.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtNombreCUE.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtNombreCUE.Location = new System.Drawing.Point(754, 47);
            this.txtNombreCUE.MaxLength = 60;
            this.txtNombreCUE.Name = "txtNombreCUE";
            this.txtNombreCUE.Size = new System.Drawing.Size(174, 20);
            this.txtNombreCUE.TabIndex = 168;
            // 
            // txtNumDocumentoCUE
            // 
            this.txtNumDocumentoCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.txtNumDocumentoCUE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumDocumentoCUE.Comment = "";
            this.txtNumDocumentoCUE.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtNumDocumentoCUE.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtNumDocumentoCUE.Location = new System.Drawing.Point(475, 47);
            this.txtNumDocumentoCUE.MaxLength = 25;
            this.txtNumDocumentoCUE.Name = "txtNumDocumentoCUE";
            this.txtNumDocumentoCUE.Size = new System.Drawing.Size(186, 20);
            this.txtNumDocumentoCUE.TabIndex = 162;
            // 
            // txtPrimerApellidoCUE
            // 
            this.txtPrimerApellidoCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.txtPrimerApellidoCUE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPrimerApellidoCUE.Comment = "";
            this.txtPrimerApellidoCUE.DisabledBackColor = System.Drawing.Color.Empty;
            this.txtPrimerApellidoCUE.DisabledForeColor = System.Drawing.Color.Empty;
            this.txtPrimerApellidoCUE.Location = new System.Drawing.Point(1074, 47);
            this.txtPrimerApellidoCUE.MaxLength = 40;
            this.txtPrimerApellidoCUE.Name = "txtPrimerApellidoCUE";
            this.txtPrimerApellidoCUE.Size = new System.Drawing.Size(186, 20);
            this.txtPrimerApellidoCUE.TabIndex = 166;
            // 
            // chkRolAdminSoliCUE
            // 
            this.chkRolAdminSoliCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRolAdminSoliCUE.Location = new System.Drawing.Point(751, 695);
            this.chkRolAdminSoliCUE.Name = "chkRolAdminSoliCUE";
            this.chkRolAdminSoliCUE.Size = new System.Drawing.Size(194, 19);
            this.chkRolAdminSoliCUE.TabIndex = 180;
            this.chkRolAdminSoliCUE.Text = "Listar Todas las Solicitudes";
            this.chkRolAdminSoliCUE.UseVisualStyleBackColor = true;
            this.chkRolAdminSoliCUE.Visible = false;
            this.chkRolAdminSoliCUE.CheckedChanged += new System.EventHandler(this.chkRolAdminSoliCUE_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 20000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ImageDecJurIde
            // 
            this.ImageDecJurIde.HeaderText = "Declar. Jurada Ident.";
            this.ImageDecJurIde.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.NewDocumentHS;
            this.ImageDecJurIde.Name = "ImageDecJurIde";
            this.ImageDecJurIde.ReadOnly = true;
            this.ImageDecJurIde.Width = 70;
            // 
            // ImagAnalisisSolCUE
            // 
            this.ImagAnalisisSolCUE.HeaderText = "Análisis Solicitud CUE";
            this.ImagAnalisisSolCUE.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.RightArrow;
            this.ImagAnalisisSolCUE.Name = "ImagAnalisisSolCUE";
            this.ImagAnalisisSolCUE.ReadOnly = true;
            this.ImagAnalisisSolCUE.Width = 70;
            // 
            // DatosPersonaExt
            // 
            this.DatosPersonaExt.HeaderText = "Datos del Extranjero";
            this.DatosPersonaExt.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4people;
            this.DatosPersonaExt.Name = "DatosPersonaExt";
            this.DatosPersonaExt.ReadOnly = true;
            this.DatosPersonaExt.Width = 70;
            // 
            // nIdSolicitudCUEB
            // 
            this.nIdSolicitudCUEB.DataPropertyName = "nIdSolicitudCUE";
            this.nIdSolicitudCUEB.HeaderText = "IdSolicitudCUE";
            this.nIdSolicitudCUEB.Name = "nIdSolicitudCUEB";
            this.nIdSolicitudCUEB.ReadOnly = true;
            this.nIdSolicitudCUEB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nIdSolicitudCUEB.Visible = false;
            this.nIdSolicitudCUEB.Width = 70;
            // 
            // sNumSolicitudCUEB
            // 
            this.sNumSolicitudCUEB.DataPropertyName = "sNumSolicitudCUE";
            this.sNumSolicitudCUEB.HeaderText = "N° Solicitud CUE";
            this.sNumSolicitudCUEB.Name = "sNumSolicitudCUEB";
            this.sNumSolicitudCUEB.ReadOnly = true;
            this.sNumSolicitudCUEB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dFechaSolicitudB
            // 
            this.dFechaSolicitudB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dFechaSolicitudB.DataPropertyName = "dFechaSolicitud";
            this.dFechaSolicitudB.HeaderText = "Fecha de Solicitud";
            this.dFechaSolicitudB.Name = "dFechaSolicitudB";
            this.dFechaSolicitudB.ReadOnly = true;
            this.dFechaSolicitudB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dFechaSolicitudB.Width = 63;
            // 
            // sEtapa
            // 
            this.sEtapa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sEtapa.DataPropertyName = "sEtapa";
            this.sEtapa.HeaderText = "Etapa";
            this.sEtapa.Name = "sEtapa";
            this.sEtapa.ReadOnly = true;
            this.sEtapa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sEtapa.Width = 46;
            // 
            // sEstado
            // 
            this.sEstado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sEstado.DataPropertyName = "sEstado";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sEstado.DefaultCellStyle = dataGridViewCellStyle24;
            this.sEstado.HeaderText = "Estado";
            this.sEstado.Name = "sEstado";
            this.sEstado.ReadOnly = true;
            this.sEstado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sEstado.Width = 52;
            // 
            // nIdOperadorB
            // 
            this.nIdOperadorB.DataPropertyName = "nIdOperadorCUE";
            this.nIdOperadorB.HeaderText = "IdOperador";
            this.nIdOperadorB.Name = "nIdOperadorB";
            this.nIdOperadorB.ReadOnly = true;
            this.nIdOperadorB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nIdOperadorB.Visible = false;
            // 
            // sNombreUsuarioB
            // 
            this.sNombreUsuarioB.DataPropertyName = "sNombreUsuario";
            this.sNombreUsuarioB.HeaderText = "Usuario Migraciones";
            this.sNombreUsuarioB.Name = "sNombreUsuarioB";
            this.sNombreUsuarioB.ReadOnly = true;
            this.sNombreUsuarioB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sNombreUsuarioB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // nIdOperEvaluadorB
            // 
            this.nIdOperEvaluadorB.DataPropertyName = "nIdOperEvaluador";
            this.nIdOperEvaluadorB.HeaderText = "IdOperEvaluador";
            this.nIdOperEvaluadorB.Name = "nIdOperEvaluadorB";
            this.nIdOperEvaluadorB.ReadOnly = true;
            this.nIdOperEvaluadorB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nIdOperEvaluadorB.Visible = false;
            // 
            // sNombreUsuarioEvaluadorB
            // 
            this.sNombreUsuarioEvaluadorB.DataPropertyName = "sNombreUsuarioEvaluador";
            this.sNombreUsuarioEvaluadorB.HeaderText = "Usuario Evaluador";
            this.sNombreUsuarioEvaluadorB.Name = "sNombreUsuarioEvaluadorB";
            this.sNombreUsuarioEvaluadorB.ReadOnly = true;
            this.sNombreUsuarioEvaluadorB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sNombreUsuarioEvaluadorB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sNombreUsuarioEvaluadorB.Visible = false;
            // 
            // sNumeroTramiteB
            // 
            this.sNumeroTramiteB.DataPropertyName = "sNumeroTramite";
            this.sNumeroTramiteB.HeaderText = "N° Trámite";
            this.sNumeroTramiteB.Name = "sNumeroTramiteB";
            this.sNumeroTramiteB.ReadOnly = true;
            this.sNumeroTramiteB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dFechaHoraRegTram
            // 
            this.dFechaHoraRegTram.DataPropertyName = "dFechaHoraRegTram";
            this.dFechaHoraRegTram.HeaderText = "Reg. Fecha Trámite";
            this.dFechaHoraRegTram.Name = "dFechaHoraRegTram";
            this.dFechaHoraRegTram.ReadOnly = true;
            this.dFechaHoraRegTram.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dFechaHoraRegTram.Visible = false;
            // 
            // sDesTramite
            // 
            this.sDesTramite.DataPropertyName = "sDesTramite";
            this.sDesTramite.HeaderText = "Descripción Trámite";
            this.sDesTramite.Name = "sDesTramite";
            this.sDesTramite.ReadOnly = true;
            this.sDesTramite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sDesTramite.Width = 133;
            // 
            // sCodigoCue
            // 
            this.sCodigoCue.DataPropertyName = "sCodigoCue";
            this.sCodigoCue.HeaderText = "N° CUE";
            this.sCodigoCue.Name = "sCodigoCue";
            this.sCodigoCue.ReadOnly = true;
            this.sCodigoCue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sProceso
            // 
            this.sProceso.DataPropertyName = "sProceso";
            dataGridViewCellStyle25.Format = "d";
            dataGridViewCellStyle25.NullValue = null;
            this.sProceso.DefaultCellStyle = dataGridViewCellStyle25;
            this.sProceso.HeaderText = "Proceso";
            this.sProceso.Name = "sProceso";
            this.sProceso.ReadOnly = true;
            this.sProceso.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sProceso.Visible = false;
            // 
            // sIdDocumento
            // 
            this.sIdDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sIdDocumento.DataPropertyName = "sIdDocumento";
            this.sIdDocumento.HeaderText = "Tipo Documento";
            this.sIdDocumento.Name = "sIdDocumento";
            this.sIdDocumento.ReadOnly = true;
            this.sIdDocumento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sIdDocumento.Width = 96;
            // 
            // sNumDocumento
            // 
            this.sNumDocumento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sNumDocumento.DataPropertyName = "sNumDocumento";
            this.sNumDocumento.HeaderText = "N° Documento";
            this.sNumDocumento.Name = "sNumDocumento";
            this.sNumDocumento.ReadOnly = true;
            this.sNumDocumento.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sNumDocumento.Width = 86;
            // 
            // sNombre
            // 
            this.sNombre.DataPropertyName = "sNombre";
            this.sNombre.HeaderText = "Nombres";
            this.sNombre.Name = "sNombre";
            this.sNombre.ReadOnly = true;
            this.sNombre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sPrimerApellido
            // 
            this.sPrimerApellido.DataPropertyName = "sPrimerApellido";
            this.sPrimerApellido.HeaderText = "Primer Apellido";
            this.sPrimerApellido.Name = "sPrimerApellido";
            this.sPrimerApellido.ReadOnly = true;
            this.sPrimerApellido.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sSegundoApellido
            // 
            this.sSegundoApellido.DataPropertyName = "sSegundoApellido";
            this.sSegundoApellido.HeaderText = "Segundo Apellido";
            this.sSegundoApellido.Name = "sSegundoApellido";
            this.sSegundoApellido.ReadOnly = true;
            this.sSegundoApellido.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sIdPaisNacionalidad
            // 
            this.sIdPaisNacionalidad.DataPropertyName = "sIdPaisNacionalidad";
            this.sIdPaisNacionalidad.HeaderText = "Nacionalidad";
            this.sIdPaisNacionalidad.Name = "sIdPaisNacionalidad";
            this.sIdPaisNacionalidad.ReadOnly = true;
            this.sIdPaisNacionalidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uIdPersona
            // 
            this.uIdPersona.DataPropertyName = "uIdPersona";
            this.uIdPersona.HeaderText = "uIdPersona";
            this.uIdPersona.Name = "uIdPersona";
            this.uIdPersona.ReadOnly = true;
            this.uIdPersona.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uIdPersona.Visible = false;
            // 
            // sPrioridad
            // 
            this.sPrioridad.DataPropertyName = "sPrioridad";
            this.sPrioridad.HeaderText = "Prioridad";
            this.sPrioridad.Name = "sPrioridad";
            this.sPrioridad.ReadOnly = true;
            this.sPrioridad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "ActivoSe";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.NullValue = false;
            this.dataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewCheckBoxColumn1.HeaderText = "Sel";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.Visible = false;
            this.dataGridViewCheckBoxColumn1.Width = 31;
            // 
            // FrmSolicitudesCUE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancelar;
            this.ClientSize = new System.Drawing.Size(1809, 731);
            this.Controls.Add(this.tabControl_Analisis);
            this.Controls.Add(this.DgSolicitudCUE);
            this.Controls.Add(label29);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkRolAdminSoliCUE);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbCantidad);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dgvTramiteCulminacionMasiva);
            this.Controls.Add(this.btnCerrarCUE);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1825, 770);
            this.MinimumSize = new System.Drawing.Size(1825, 770);
            this.Name = "FrmSolicitudesCUE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Solicitudes - Listado Análisis CUE";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTramiteCulminacionMasiva)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgSolicitudCUE)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabControl_Analisis.ResumeLayout(false);
            this.tabDatosSolicitud.ResumeLayout(false);
            this.tabDatosSolicitud.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            this.tabDatosPersonales.ResumeLayout(false);
            this.tabDatosPersonales.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}	
}
