/*
 * Windows Forms layout for a reconsideration-appeal form. It builds one tab control with four
 * pages: general case data, report and resolution documents, associated documents, and adding a
 * notification. Each page's controls go into group boxes, get fixed pixel positions, and have
 * their click, key, validation, check and value-change events wired to handler methods of this
 * class. Some controls start hidden, disabled or read-only, so any behaviour that depends on them
 * has to change their state first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;

namespace Torbeto.Sim.Interfaz.Inm
{
    public partial class FrmReconsideracionCppPtp : Form
    {
        /// <summary>
        /// Builds the four tabs; layout is suspended while controls are added, then resumed and
        /// performed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabImpugnacion = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSalir = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.lblPlazo = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtsexo_impugnador = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cmb_Nacionalidad_impugnar = new System.Windows.Forms.ComboBox();
            this.LblNacionalidad = new System.Windows.Forms.Label();
            this.txtOpinion = new System.Windows.Forms.TextBox();
            this.btnNotificacion = new System.Windows.Forms.Button();
            this.cmbTipoDocIde = new System.Windows.Forms.ComboBox();
            this.cmbTipoDocumento = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnGrabar = new System.Windows.Forms.Button();
            this.dtpFechaRecepcion = new System.Windows.Forms.DateTimePicker();
            this.txtNroReferencia = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chbNoAdmitido = new System.Windows.Forms.CheckBox();
            this.chbAdmitido = new System.Windows.Forms.CheckBox();
            this.chbTitular = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtNroDoc = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMaternoIm = new System.Windows.Forms.TextBox();
            this.txtPaternoIm = new System.Windows.Forms.TextBox();
            this.txtNombreIm = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.gbxTramite = new System.Windows.Forms.GroupBox();
            this.lblTipoCalidad = new System.Windows.Forms.Label();
            this.ctlCalMigNueva = new System.Windows.Forms.TextBox();
            this.lblFechaNotificación = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblNroNotificacion = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblEstadoActual = new System.Windows.Forms.Label();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.lblTipoTramite = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPais_Persona = new System.Windows.Forms.Label();
            this.lblPais = new System.Windows.Forms.Label();
            this.lblcalidadActual = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFechaNacimiento = new System.Windows.Forms.Label();
            this.txtMaterno = new System.Windows.Forms.TextBox();
            this.txtPaterno = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gpbTramite = new System.Windows.Forms.GroupBox();
            this.lblError = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNroTramite = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grp_Resolucion = new System.Windows.Forms.GroupBox();
            this.btnHabilitar_Reconsid = new System.Windows.Forms.Button();
            this.lblCargando = new System.Windows.Forms.Label();
            this.lblCambioTexto = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCedulaResolucion = new System.Windows.Forms.Button();
            this.btnProyectar_Resolucion = new System.Windows.Forms.Button();
            this.rdb_improcedente = new System.Windows.Forms.RadioButton();
            this.btnAprobar_Resolucion = new System.Windows.Forms.Button();
            this.rdbdesistimado = new System.Windows.Forms.RadioButton();
            this.mtbFechaResolucion = new System.Windows.Forms.MaskedTextBox();
            this.rdb_infundado = new System.Windows.Forms.RadioButton();
            this.rdb_Fundado = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.gbrTipoRecurso = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_sexodesestimador = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.chbtitular_desestimado = new System.Windows.Forms.CheckBox();
            this.cmbpais_desestimado = new System.Windows.Forms.ComboBox();
            this.nombre_desestimado = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.cmbdocidentif_deses = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbdocpresenta_desemtimado = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.dtprecepciondesestimado = new System.Windows.Forms.DateTimePicker();
            this.paterno_desestimado = new System.Windows.Forms.TextBox();
            this.nroidentif_desestimado = new System.Windows.Forms.TextBox();
            this.materno_desestimado = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.nrodocumento_desestimado = new System.Windows.Forms.TextBox();
            this.txtNroResolucion = new System.Windows.Forms.Label();
            this.btn_visualizar_resolucion = new System.Windows.Forms.Button();
            this.txtNumTramite = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.Documentos = new System.Windows.Forms.GroupBox();
            this.btnProyectar_Informe = new System.Windows.Forms.Button();
            this.txtDestinatario = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtasunto = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txtOperador = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtFechaEmisionInforme = new System.Windows.Forms.Label();
            this.txtNroInforme = new System.Windows.Forms.Label();
            this.btnVisualizar_Informe = new System.Windows.Forms.Button();
            this.txtNumeroTramite_Informe = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnGenerar_Informe = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnExit02 = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.dgvDocumentos = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnReemplazar = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtTipoDocumento = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtDestinatarios = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.dtpFechaEmision = new System.Windows.Forms.DateTimePicker();
            this.label35 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtNroTramiteAgregar = new System.Windows.Forms.TextBox();
            this.txtDependencia = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lblNumCedula = new System.Windows.Forms.Label();
            this.txtNroCedula = new System.Windows.Forms.TextBox();
            this.dgvCedulaNotificacion = new System.Windows.Forms.DataGridView();
            this.ctlCodCalmigNueva = new System.Windows.Forms.Label();
            this.lblCalidadSolicitada = new System.Windows.Forms.Label();
            this.tabImpugnacion.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbxTramite.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpbTramite.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grp_Resolucion.SuspendLayout();
            this.gbrTipoRecurso.SuspendLayout();
            this.Documentos.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCedulaNotificacion)).BeginInit();
            this.SuspendLayout();
            // 
            // tabImpugnacion
            // 
            this.tabImpugnacion.Controls.Add(this.tabPage1);
            this.tabImpugnacion.Controls.Add(this.tabPage2);
            this.tabImpugnacion.Controls.Add(this.tabPage3);
            this.tabImpugnacion.Controls.Add(this.tabPage4);
            this.tabImpugnacion.Location = new System.Drawing.Point(12, 12);
            this.tabImpugnacion.Name = "tabImpugnacion";
            this.tabImpugnacion.SelectedIndex = 0;
            this.tabImpugnacion.Size = new System.Drawing.Size(1041, 559);
            this.tabImpugnacion.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnSalir);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.lblPlazo);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.gbxTramite);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gpbTramite);
            this.tabPage1.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1033, 533);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Datos Generales";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnSalir
            // 
            this.btnSalir.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(911, 498);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(91, 28);
            this.btnSalir.TabIndex = 14;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label25.Location = new System.Drawing.Point(512, 507);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(185, 16);
            this.label25.TabIndex = 13;
            this.label25.Text = "Utilice F4 para limpiar los campos";
            // 
            // lblPlazo
            // 
            this.lblPlazo.AutoSize = true;
            this.lblPlazo.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblPlazo.Location = new System.Drawing.Point(13, 507);
            this.lblPlazo.Name = "lblPlazo";
            this.lblPlazo.Size = new System.Drawing.Size(325, 16);
            this.lblPlazo.TabIndex = 11;
            this.lblPlazo.Text = "El plazo para presentar el recurso de reconsideración es de";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtsexo_impugnador);
            this.groupBox2.Controls.Add(this.label55);
            this.groupBox2.Controls.Add(this.cmb_Nacionalidad_impugnar);
            this.groupBox2.Controls.Add(this.LblNacionalidad);
            this.groupBox2.Controls.Add(this.txtOpinion);
            this.groupBox2.Controls.Add(this.btnNotificacion);
            this.groupBox2.Controls.Add(this.cmbTipoDocIde);
            this.groupBox2.Controls.Add(this.cmbTipoDocumento);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.btnGrabar);
            this.groupBox2.Controls.Add(this.dtpFechaRecepcion);
            this.groupBox2.Controls.Add(this.txtNroReferencia);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.chbNoAdmitido);
            this.groupBox2.Controls.Add(this.chbAdmitido);
            this.groupBox2.Controls.Add(this.chbTitular);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtNroDoc);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txtMaternoIm);
            this.groupBox2.Controls.Add(this.txtPaternoIm);
            this.groupBox2.Controls.Add(this.txtNombreIm);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.groupBox2.Location = new System.Drawing.Point(490, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(526, 474);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos del Recurso";
            // 
            // txtsexo_impugnador
            // 
            this.txtsexo_impugnador.Location = new System.Drawing.Point(151, 133);
            this.txtsexo_impugnador.MaxLength = 1;
            this.txtsexo_impugnador.Name = "txtsexo_impugnador";
            this.txtsexo_impugnador.Size = new System.Drawing.Size(147, 21);
            this.txtsexo_impugnador.TabIndex = 33;
            this.txtsexo_impugnador.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtsexo_impugnador_KeyUp);
            this.txtsexo_impugnador.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtsexo_impugnador_KeyPress);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(22, 138);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(62, 16);
            this.label55.TabIndex = 32;
            this.label55.Text = "Sexo(F-M)";
            // 
            // cmb_Nacionalidad_impugnar
            // 
            this.cmb_Nacionalidad_impugnar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Nacionalidad_impugnar.FormattingEnabled = true;
            this.cmb_Nacionalidad_impugnar.Items.AddRange(new object[] {
            "PAS",
            "CE",
            "CIP",
            "DNI"});
            this.cmb_Nacionalidad_impugnar.Location = new System.Drawing.Point(151, 101);
            this.cmb_Nacionalidad_impugnar.Name = "cmb_Nacionalidad_impugnar";
            this.cmb_Nacionalidad_impugnar.Size = new System.Drawing.Size(147, 24);
            this.cmb_Nacionalidad_impugnar.TabIndex = 31;
            // 
            // LblNacionalidad
            // 
            this.LblNacionalidad.AutoSize = true;
            this.LblNacionalidad.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.LblNacionalidad.Location = new System.Drawing.Point(22, 109);
            this.LblNacionalidad.Name = "LblNacionalidad";
            this.LblNacionalidad.Size = new System.Drawing.Size(83, 16);
            this.LblNacionalidad.TabIndex = 30;
            this.LblNacionalidad.Text = "Nacionalidad";
            // 
            // txtOpinion
            // 
            this.txtOpinion.Location = new System.Drawing.Point(23, 328);
            this.txtOpinion.MaxLength = 11500;
            this.txtOpinion.Multiline = true;
            this.txtOpinion.Name = "txtOpinion";
            this.txtOpinion.Size = new System.Drawing.Size(489, 135);
            this.txtOpinion.TabIndex = 27;
            // 
            // btnNotificacion
            // 
            this.btnNotificacion.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnNotificacion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.search4doc;
            this.btnNotificacion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotificacion.Location = new System.Drawing.Point(85, 288);
            this.btnNotificacion.Name = "btnNotificacion";
            this.btnNotificacion.Size = new System.Drawing.Size(122, 34);
            this.btnNotificacion.TabIndex = 11;
            this.btnNotificacion.Text = "Vista Previa";
            this.btnNotificacion.UseVisualStyleBackColor = true;
            this.btnNotificacion.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbTipoDocIde
            // 
            this.cmbTipoDocIde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDocIde.FormattingEnabled = true;
            this.cmbTipoDocIde.Items.AddRange(new object[] {
            "PAS",
            "CE",
            "CIP",
            "DNI",
            "PNA"});
            this.cmbTipoDocIde.Location = new System.Drawing.Point(78, 185);
            this.cmbTipoDocIde.Name = "cmbTipoDocIde";
            this.cmbTipoDocIde.Size = new System.Drawing.Size(87, 24);
            this.cmbTipoDocIde.TabIndex = 26;
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDocumento.FormattingEnabled = true;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(78, 215);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(87, 24);
            this.cmbTipoDocumento.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label22.Location = new System.Drawing.Point(21, 252);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(57, 16);
            this.label22.TabIndex = 24;
            this.label22.Text = "Fec. Rec.";
            // 
            // btnGrabar
            // 
            this.btnGrabar.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnGrabar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.saveHS;
            this.btnGrabar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGrabar.Location = new System.Drawing.Point(279, 288);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Size = new System.Drawing.Size(122, 34);
            this.btnGrabar.TabIndex = 8;
            this.btnGrabar.Text = "Guardar Recurso";
            this.btnGrabar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGrabar.UseVisualStyleBackColor = true;
            this.btnGrabar.Click += new System.EventHandler(this.btnGrabar_Click_1);
            // 
            // dtpFechaRecepcion
            // 
            this.dtpFechaRecepcion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaRecepcion.Location = new System.Drawing.Point(78, 248);
            this.dtpFechaRecepcion.Name = "dtpFechaRecepcion";
            this.dtpFechaRecepcion.Size = new System.Drawing.Size(87, 21);
            this.dtpFechaRecepcion.TabIndex = 23;
            this.dtpFechaRecepcion.ValueChanged += new System.EventHandler(this.dtpFechaRecepcion_ValueChanged);
            // 
            // txtNroReferencia
            // 
            this.txtNroReferencia.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtNroReferencia.Location = new System.Drawing.Point(298, 215);
            this.txtNroReferencia.MaxLength = 15;
            this.txtNroReferencia.Name = "txtNroReferencia";
            this.txtNroReferencia.Size = new System.Drawing.Size(93, 21);
            this.txtNroReferencia.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label12.Location = new System.Drawing.Point(22, 221);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 16);
            this.label12.TabIndex = 19;
            this.label12.Text = "Doc.Pre";
            // 
            // chbNoAdmitido
            // 
            this.chbNoAdmitido.AutoSize = true;
            this.chbNoAdmitido.Location = new System.Drawing.Point(318, 252);
            this.chbNoAdmitido.Name = "chbNoAdmitido";
            this.chbNoAdmitido.Size = new System.Drawing.Size(78, 20);
            this.chbNoAdmitido.TabIndex = 18;
            this.chbNoAdmitido.Text = "Subsanar";
            this.chbNoAdmitido.UseVisualStyleBackColor = true;
            this.chbNoAdmitido.CheckedChanged += new System.EventHandler(this.chbNoAdmitido_CheckedChanged_1);
            // 
            // chbAdmitido
            // 
            this.chbAdmitido.AutoSize = true;
            this.chbAdmitido.Checked = true;
            this.chbAdmitido.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdmitido.Location = new System.Drawing.Point(244, 252);
            this.chbAdmitido.Name = "chbAdmitido";
            this.chbAdmitido.Size = new System.Drawing.Size(61, 20);
            this.chbAdmitido.TabIndex = 17;
            this.chbAdmitido.Text = "Admit.";
            this.chbAdmitido.UseVisualStyleBackColor = true;
            this.chbAdmitido.CheckedChanged += new System.EventHandler(this.chbAdmitido_CheckedChanged_1);
            // 
            // chbTitular
            // 
            this.chbTitular.AutoSize = true;
            this.chbTitular.Location = new System.Drawing.Point(399, 132);
            this.chbTitular.Name = "chbTitular";
            this.chbTitular.Size = new System.Drawing.Size(58, 20);
            this.chbTitular.TabIndex = 15;
            this.chbTitular.Text = "Titular";
            this.chbTitular.UseVisualStyleBackColor = true;
            this.chbTitular.CheckedChanged += new System.EventHandler(this.chbTitular_CheckedChanged_1);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label10.Location = new System.Drawing.Point(241, 221);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 16);
            this.label10.TabIndex = 13;
            this.label10.Text = "Nro.";
            // 
            // txtNroDoc
            // 
            this.txtNroDoc.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtNroDoc.Location = new System.Drawing.Point(298, 185);
            this.txtNroDoc.MaxLength = 15;
            this.txtNroDoc.Name = "txtNroDoc";
            this.txtNroDoc.Size = new System.Drawing.Size(93, 21);
            this.txtNroDoc.TabIndex = 12;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label11.Location = new System.Drawing.Point(64, 196);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(0, 16);
            this.label11.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label13.Location = new System.Drawing.Point(241, 184);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 16);
            this.label13.TabIndex = 10;
            this.label13.Text = "Nro.";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label17.Location = new System.Drawing.Point(110, 183);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0, 16);
            this.label17.TabIndex = 8;
            // 
            // txtMaternoIm
            // 
            this.txtMaternoIm.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtMaternoIm.Location = new System.Drawing.Point(151, 74);
            this.txtMaternoIm.MaxLength = 40;
            this.txtMaternoIm.Name = "txtMaternoIm";
            this.txtMaternoIm.Size = new System.Drawing.Size(319, 21);
            this.txtMaternoIm.TabIndex = 7;
            // 
            // txtPaternoIm
            // 
            this.txtPaternoIm.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtPaternoIm.Location = new System.Drawing.Point(151, 46);
            this.txtPaternoIm.MaxLength = 40;
            this.txtPaternoIm.Name = "txtPaternoIm";
            this.txtPaternoIm.Size = new System.Drawing.Size(319, 21);
            this.txtPaternoIm.TabIndex = 6;
            // 
            // txtNombreIm
            // 
            this.txtNombreIm.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtNombreIm.Location = new System.Drawing.Point(151, 17);
            this.txtNombreIm.MaxLength = 40;
            this.txtNombreIm.Name = "txtNombreIm";
            this.txtNombreIm.Size = new System.Drawing.Size(319, 21);
            this.txtNombreIm.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label18.Location = new System.Drawing.Point(22, 188);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 16);
            this.label18.TabIndex = 3;
            this.label18.Text = "Doc.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label19.Location = new System.Drawing.Point(22, 53);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 16);
            this.label19.TabIndex = 2;
            this.label19.Text = "Apellido Paterno";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label20.Location = new System.Drawing.Point(22, 81);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 16);
            this.label20.TabIndex = 1;
            this.label20.Text = "Apellido Materno";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label21.Location = new System.Drawing.Point(22, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(51, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "Nombre";
            // 
            // gbxTramite
            // 
            this.gbxTramite.Controls.Add(this.lblTipoCalidad);
            this.gbxTramite.Controls.Add(this.ctlCalMigNueva);
            this.gbxTramite.Controls.Add(this.lblFechaNotificación);
            this.gbxTramite.Controls.Add(this.label9);
            this.gbxTramite.Controls.Add(this.lblNroNotificacion);
            this.gbxTramite.Controls.Add(this.label26);
            this.gbxTramite.Controls.Add(this.label23);
            this.gbxTramite.Controls.Add(this.lblEstadoActual);
            this.gbxTramite.Controls.Add(this.lblFechaInicio);
            this.gbxTramite.Controls.Add(this.lblTipoTramite);
            this.gbxTramite.Controls.Add(this.label6);
            this.gbxTramite.Controls.Add(this.label8);
            this.gbxTramite.Controls.Add(this.label14);
            this.gbxTramite.Controls.Add(this.label15);
            this.gbxTramite.Controls.Add(this.label16);
            this.gbxTramite.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.gbxTramite.Location = new System.Drawing.Point(15, 281);
            this.gbxTramite.Name = "gbxTramite";
            this.gbxTramite.Size = new System.Drawing.Size(456, 211);
            this.gbxTramite.TabIndex = 9;
            this.gbxTramite.TabStop = false;
            this.gbxTramite.Text = "Datos del Trámite";
            this.gbxTramite.Enter += new System.EventHandler(this.gbxTramite_Enter);
            // 
            // lblTipoCalidad
            // 
            this.lblTipoCalidad.AutoSize = true;
            this.lblTipoCalidad.Location = new System.Drawing.Point(195, 138);
            this.lblTipoCalidad.Name = "lblTipoCalidad";
            this.lblTipoCalidad.Size = new System.Drawing.Size(0, 16);
            this.lblTipoCalidad.TabIndex = 30;
            // 
            // ctlCalMigNueva
            // 
            this.ctlCalMigNueva.Location = new System.Drawing.Point(219, 135);
            this.ctlCalMigNueva.Name = "ctlCalMigNueva";
            this.ctlCalMigNueva.ReadOnly = true;
            this.ctlCalMigNueva.Size = new System.Drawing.Size(214, 21);
            this.ctlCalMigNueva.TabIndex = 22;
            // 
            // lblFechaNotificación
            // 
            this.lblFechaNotificación.AutoSize = true;
            this.lblFechaNotificación.Location = new System.Drawing.Point(195, 108);
            this.lblFechaNotificación.Name = "lblFechaNotificación";
            this.lblFechaNotificación.Size = new System.Drawing.Size(0, 16);
            this.lblFechaNotificación.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label9.Location = new System.Drawing.Point(13, 135);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 16);
            this.label9.TabIndex = 11;
            this.label9.Text = "Cal. Mig Solicitada";
            // 
            // lblNroNotificacion
            // 
            this.lblNroNotificacion.AutoSize = true;
            this.lblNroNotificacion.Location = new System.Drawing.Point(195, 81);
            this.lblNroNotificacion.Name = "lblNroNotificacion";
            this.lblNroNotificacion.Size = new System.Drawing.Size(0, 16);
            this.lblNroNotificacion.TabIndex = 17;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label26.Location = new System.Drawing.Point(13, 108);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(97, 16);
            this.label26.TabIndex = 16;
            this.label26.Text = "Fec. Notificacion";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label23.Location = new System.Drawing.Point(13, 81);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 16);
            this.label23.TabIndex = 13;
            this.label23.Text = "Nro. Notificación";
            // 
            // lblEstadoActual
            // 
            this.lblEstadoActual.AutoSize = true;
            this.lblEstadoActual.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblEstadoActual.Location = new System.Drawing.Point(196, 164);
            this.lblEstadoActual.Name = "lblEstadoActual";
            this.lblEstadoActual.Size = new System.Drawing.Size(0, 16);
            this.lblEstadoActual.TabIndex = 15;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblFechaInicio.Location = new System.Drawing.Point(195, 55);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(0, 16);
            this.lblFechaInicio.TabIndex = 14;
            // 
            // lblTipoTramite
            // 
            this.lblTipoTramite.AutoSize = true;
            this.lblTipoTramite.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblTipoTramite.Location = new System.Drawing.Point(195, 29);
            this.lblTipoTramite.Name = "lblTipoTramite";
            this.lblTipoTramite.Size = new System.Drawing.Size(0, 16);
            this.lblTipoTramite.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label6.Location = new System.Drawing.Point(202, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 16);
            this.label6.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label8.Location = new System.Drawing.Point(201, 99);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 16);
            this.label8.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label14.Location = new System.Drawing.Point(13, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 16);
            this.label14.TabIndex = 2;
            this.label14.Text = "Fecha de Inicio";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label15.Location = new System.Drawing.Point(13, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "Estado";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label16.Location = new System.Drawing.Point(13, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 16);
            this.label16.TabIndex = 0;
            this.label16.Text = "Tipo de Trámite";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPais_Persona);
            this.groupBox1.Controls.Add(this.lblPais);
            this.groupBox1.Controls.Add(this.lblcalidadActual);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtFechaNacimiento);
            this.groupBox1.Controls.Add(this.txtMaterno);
            this.groupBox1.Controls.Add(this.txtPaterno);
            this.groupBox1.Controls.Add(this.txtNombre);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label100);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.groupBox1.Location = new System.Drawing.Point(16, 99);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 176);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos Generales";
            // 
            // lblPais_Persona
            // 
            this.lblPais_Persona.AutoSize = true;
            this.lblPais_Persona.Location = new System.Drawing.Point(194, 151);
            this.lblPais_Persona.Name = "lblPais_Persona";
            this.lblPais_Persona.Size = new System.Drawing.Size(0, 16);
            this.lblPais_Persona.TabIndex = 12;
            // 
            // lblPais
            // 
            this.lblPais.AutoSize = true;
            this.lblPais.Location = new System.Drawing.Point(14, 151);
            this.lblPais.Name = "lblPais";
            this.lblPais.Size = new System.Drawing.Size(29, 16);
            this.lblPais.TabIndex = 11;
            this.lblPais.Text = "Pais";
            // 
            // lblcalidadActual
            // 
            this.lblcalidadActual.AutoSize = true;
            this.lblcalidadActual.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblcalidadActual.Location = new System.Drawing.Point(194, 123);
            this.lblcalidadActual.Name = "lblcalidadActual";
            this.lblcalidadActual.Size = new System.Drawing.Size(0, 16);
            this.lblcalidadActual.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label7.Location = new System.Drawing.Point(12, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "Cal. Mig Actual";
            // 
            // txtFechaNacimiento
            // 
            this.txtFechaNacimiento.AutoSize = true;
            this.txtFechaNacimiento.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtFechaNacimiento.Location = new System.Drawing.Point(194, 99);
            this.txtFechaNacimiento.Name = "txtFechaNacimiento";
            this.txtFechaNacimiento.Size = new System.Drawing.Size(0, 16);
            this.txtFechaNacimiento.TabIndex = 8;
            // 
            // txtMaterno
            // 
            this.txtMaterno.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtMaterno.Location = new System.Drawing.Point(197, 75);
            this.txtMaterno.Name = "txtMaterno";
            this.txtMaterno.ReadOnly = true;
            this.txtMaterno.Size = new System.Drawing.Size(235, 21);
            this.txtMaterno.TabIndex = 7;
            // 
            // txtPaterno
            // 
            this.txtPaterno.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtPaterno.Location = new System.Drawing.Point(197, 47);
            this.txtPaterno.Name = "txtPaterno";
            this.txtPaterno.ReadOnly = true;
            this.txtPaterno.Size = new System.Drawing.Size(235, 21);
            this.txtPaterno.TabIndex = 6;
            // 
            // txtNombre
            // 
            this.txtNombre.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtNombre.Location = new System.Drawing.Point(197, 18);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.ReadOnly = true;
            this.txtNombre.Size = new System.Drawing.Size(235, 21);
            this.txtNombre.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label5.Location = new System.Drawing.Point(12, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "Fecha de Nacimiento";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label4.Location = new System.Drawing.Point(12, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Apellido Paterno";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label100.Location = new System.Drawing.Point(12, 76);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(101, 16);
            this.label100.TabIndex = 1;
            this.label100.Text = "Apellido Materno";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Nombre de Beneficiario";
            // 
            // gpbTramite
            // 
            this.gpbTramite.Controls.Add(this.lblError);
            this.gpbTramite.Controls.Add(this.label1);
            this.gpbTramite.Controls.Add(this.txtNroTramite);
            this.gpbTramite.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.gpbTramite.Location = new System.Drawing.Point(16, 15);
            this.gpbTramite.Name = "gpbTramite";
            this.gpbTramite.Size = new System.Drawing.Size(455, 78);
            this.gpbTramite.TabIndex = 6;
            this.gpbTramite.TabStop = false;
            this.gpbTramite.Text = "Expediente";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 53);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 16);
            this.lblError.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.label1.Location = new System.Drawing.Point(7, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ingrese el nro de Expediente";
            // 
            // txtNroTramite
            // 
            this.txtNroTramite.Location = new System.Drawing.Point(197, 27);
            this.txtNroTramite.Name = "txtNroTramite";
            this.txtNroTramite.Size = new System.Drawing.Size(235, 21);
            this.txtNroTramite.TabIndex = 0;
            this.txtNroTramite.TextChanged += new System.EventHandler(this.txtNroTramite_TextChanged);
            this.txtNroTramite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNroTramite_KeyUp);
            this.txtNroTramite.Validating += new System.ComponentModel.CancelEventHandler(this.txtNroTramite_Validating_2);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grp_Resolucion);
            this.tabPage2.Controls.Add(this.Documentos);
            this.tabPage2.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1033, 533);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Documentos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grp_Resolucion
            // 
            this.grp_Resolucion.Controls.Add(this.btnHabilitar_Reconsid);
            this.grp_Resolucion.Controls.Add(this.lblCargando);
            this.grp_Resolucion.Controls.Add(this.lblCambioTexto);
            this.grp_Resolucion.Controls.Add(this.btnExit);
            this.grp_Resolucion.Controls.Add(this.btnCedulaResolucion);
            this.grp_Resolucion.Controls.Add(this.btnProyectar_Resolucion);
            this.grp_Resolucion.Controls.Add(this.rdb_improcedente);
            this.grp_Resolucion.Controls.Add(this.btnAprobar_Resolucion);
            this.grp_Resolucion.Controls.Add(this.rdbdesistimado);
            this.grp_Resolucion.Controls.Add(this.mtbFechaResolucion);
            this.grp_Resolucion.Controls.Add(this.rdb_infundado);
            this.grp_Resolucion.Controls.Add(this.rdb_Fundado);
            this.grp_Resolucion.Controls.Add(this.label24);
            this.grp_Resolucion.Controls.Add(this.gbrTipoRecurso);
            this.grp_Resolucion.Controls.Add(this.txtNroResolucion);
            this.grp_Resolucion.Controls.Add(this.btn_visualizar_resolucion);
            this.grp_Resolucion.Controls.Add(this.txtNumTramite);
            this.grp_Resolucion.Controls.Add(this.label32);
            this.grp_Resolucion.Controls.Add(this.label33);
            this.grp_Resolucion.Controls.Add(this.label34);
            this.grp_Resolucion.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.grp_Resolucion.ForeColor = System.Drawing.Color.Black;
            this.grp_Resolucion.Location = new System.Drawing.Point(8, 240);
            this.grp_Resolucion.Name = "grp_Resolucion";
            this.grp_Resolucion.Size = new System.Drawing.Size(1005, 287);
            this.grp_Resolucion.TabIndex = 8;
            this.grp_Resolucion.TabStop = false;
            this.grp_Resolucion.Text = "Resolución";
            this.grp_Resolucion.Enter += new System.EventHandler(this.grp_Resolucion_Enter);
            // 
            // btnHabilitar_Reconsid
            // 
            this.btnHabilitar_Reconsid.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnHabilitar_Reconsid.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_editar0;
            this.btnHabilitar_Reconsid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHabilitar_Reconsid.Location = new System.Drawing.Point(896, 165);
            this.btnHabilitar_Reconsid.Name = "btnHabilitar_Reconsid";
            this.btnHabilitar_Reconsid.Size = new System.Drawing.Size(103, 29);
            this.btnHabilitar_Reconsid.TabIndex = 121;
            this.btnHabilitar_Reconsid.Text = "     Habilitar";
            this.btnHabilitar_Reconsid.UseVisualStyleBackColor = true;
            this.btnHabilitar_Reconsid.Visible = false;
            this.btnHabilitar_Reconsid.Click += new System.EventHandler(this.btnHabilitar_Reconsid_Click);
            // 
            // lblCargando
            // 
            this.lblCargando.AutoSize = true;
            this.lblCargando.ForeColor = System.Drawing.Color.Red;
            this.lblCargando.Location = new System.Drawing.Point(17, 268);
            this.lblCargando.Name = "lblCargando";
            this.lblCargando.Size = new System.Drawing.Size(0, 16);
            this.lblCargando.TabIndex = 118;
            // 
            // lblCambioTexto
            // 
            this.lblCambioTexto.AutoSize = true;
            this.lblCambioTexto.ForeColor = System.Drawing.Color.Red;
            this.lblCambioTexto.Location = new System.Drawing.Point(17, 252);
            this.lblCambioTexto.Name = "lblCambioTexto";
            this.lblCambioTexto.Size = new System.Drawing.Size(0, 16);
            this.lblCambioTexto.TabIndex = 117;
            // 
            // btnExit
            // 
            this.btnExit.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(908, 213);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(91, 28);
            this.btnExit.TabIndex = 116;
            this.btnExit.Text = "Salir";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCedulaResolucion
            // 
            this.btnCedulaResolucion.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnCedulaResolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnCedulaResolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCedulaResolucion.Location = new System.Drawing.Point(896, 96);
            this.btnCedulaResolucion.Name = "btnCedulaResolucion";
            this.btnCedulaResolucion.Size = new System.Drawing.Size(103, 52);
            this.btnCedulaResolucion.TabIndex = 109;
            this.btnCedulaResolucion.Text = "Vista Previa - Cédula";
            this.btnCedulaResolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCedulaResolucion.UseVisualStyleBackColor = true;
            this.btnCedulaResolucion.Click += new System.EventHandler(this.btnCedulaResolucion_Click);
            // 
            // btnProyectar_Resolucion
            // 
            this.btnProyectar_Resolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_graba;
            this.btnProyectar_Resolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProyectar_Resolucion.Location = new System.Drawing.Point(98, 161);
            this.btnProyectar_Resolucion.Name = "btnProyectar_Resolucion";
            this.btnProyectar_Resolucion.Size = new System.Drawing.Size(111, 44);
            this.btnProyectar_Resolucion.TabIndex = 113;
            this.btnProyectar_Resolucion.Text = "Guardar y Proyectar";
            this.btnProyectar_Resolucion.UseVisualStyleBackColor = true;
            this.btnProyectar_Resolucion.Click += new System.EventHandler(this.btn_Proyectar_Click);
            // 
            // rdb_improcedente
            // 
            this.rdb_improcedente.AutoSize = true;
            this.rdb_improcedente.Location = new System.Drawing.Point(293, 76);
            this.rdb_improcedente.Name = "rdb_improcedente";
            this.rdb_improcedente.Size = new System.Drawing.Size(96, 20);
            this.rdb_improcedente.TabIndex = 2;
            this.rdb_improcedente.Text = "Improceden.";
            this.rdb_improcedente.UseVisualStyleBackColor = true;
            this.rdb_improcedente.CheckedChanged += new System.EventHandler(this.rdb_improcedente_CheckedChanged);
            // 
            // btnAprobar_Resolucion
            // 
            this.btnAprobar_Resolucion.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnAprobar_Resolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.btnAprobar_Resolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAprobar_Resolucion.Location = new System.Drawing.Point(264, 160);
            this.btnAprobar_Resolucion.Name = "btnAprobar_Resolucion";
            this.btnAprobar_Resolucion.Size = new System.Drawing.Size(138, 47);
            this.btnAprobar_Resolucion.TabIndex = 92;
            this.btnAprobar_Resolucion.Text = "Aprobar, Firmar y Notificar";
            this.btnAprobar_Resolucion.UseVisualStyleBackColor = true;
            this.btnAprobar_Resolucion.Click += new System.EventHandler(this.btn_NotificarResolucion_Click);
            // 
            // rdbdesistimado
            // 
            this.rdbdesistimado.AutoSize = true;
            this.rdbdesistimado.Checked = true;
            this.rdbdesistimado.Location = new System.Drawing.Point(293, 98);
            this.rdbdesistimado.Name = "rdbdesistimado";
            this.rdbdesistimado.Size = new System.Drawing.Size(95, 20);
            this.rdbdesistimado.TabIndex = 3;
            this.rdbdesistimado.TabStop = true;
            this.rdbdesistimado.Text = "Desestimado";
            this.rdbdesistimado.UseVisualStyleBackColor = true;
            this.rdbdesistimado.CheckedChanged += new System.EventHandler(this.rdbdesistimado_CheckedChanged);
            // 
            // mtbFechaResolucion
            // 
            this.mtbFechaResolucion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mtbFechaResolucion.Enabled = false;
            this.mtbFechaResolucion.Location = new System.Drawing.Point(98, 97);
            this.mtbFechaResolucion.Name = "mtbFechaResolucion";
            this.mtbFechaResolucion.ReadOnly = true;
            this.mtbFechaResolucion.Size = new System.Drawing.Size(129, 21);
            this.mtbFechaResolucion.TabIndex = 115;
            // 
            // rdb_infundado
            // 
            this.rdb_infundado.AutoSize = true;
            this.rdb_infundado.Location = new System.Drawing.Point(293, 53);
            this.rdb_infundado.Name = "rdb_infundado";
            this.rdb_infundado.Size = new System.Drawing.Size(84, 20);
            this.rdb_infundado.TabIndex = 1;
            this.rdb_infundado.Text = "Infundado";
            this.rdb_infundado.UseVisualStyleBackColor = true;
            this.rdb_infundado.CheckedChanged += new System.EventHandler(this.rdb_infundado_CheckedChanged);
            // 
            // rdb_Fundado
            // 
            this.rdb_Fundado.AutoSize = true;
            this.rdb_Fundado.Location = new System.Drawing.Point(293, 32);
            this.rdb_Fundado.Name = "rdb_Fundado";
            this.rdb_Fundado.Size = new System.Drawing.Size(76, 20);
            this.rdb_Fundado.TabIndex = 0;
            this.rdb_Fundado.Text = "Fundado";
            this.rdb_Fundado.UseVisualStyleBackColor = true;
            this.rdb_Fundado.CheckedChanged += new System.EventHandler(this.rdb_Fundado_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label24.Location = new System.Drawing.Point(245, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 16);
            this.label24.TabIndex = 113;
            this.label24.Text = "Tipo";
            // 
            // gbrTipoRecurso
            // 
            this.gbrTipoRecurso.Controls.Add(this.label38);
            this.gbrTipoRecurso.Controls.Add(this.txt_sexodesestimador);
            this.gbrTipoRecurso.Controls.Add(this.label45);
            this.gbrTipoRecurso.Controls.Add(this.chbtitular_desestimado);
            this.gbrTipoRecurso.Controls.Add(this.cmbpais_desestimado);
            this.gbrTipoRecurso.Controls.Add(this.nombre_desestimado);
            this.gbrTipoRecurso.Controls.Add(this.label40);
            this.gbrTipoRecurso.Controls.Add(this.label54);
            this.gbrTipoRecurso.Controls.Add(this.cmbdocidentif_deses);
            this.gbrTipoRecurso.Controls.Add(this.label53);
            this.gbrTipoRecurso.Controls.Add(this.cmbdocpresenta_desemtimado);
            this.gbrTipoRecurso.Controls.Add(this.label52);
            this.gbrTipoRecurso.Controls.Add(this.label44);
            this.gbrTipoRecurso.Controls.Add(this.label51);
            this.gbrTipoRecurso.Controls.Add(this.dtprecepciondesestimado);
            this.gbrTipoRecurso.Controls.Add(this.paterno_desestimado);
            this.gbrTipoRecurso.Controls.Add(this.nroidentif_desestimado);
            this.gbrTipoRecurso.Controls.Add(this.materno_desestimado);
            this.gbrTipoRecurso.Controls.Add(this.label50);
            this.gbrTipoRecurso.Controls.Add(this.label46);
            this.gbrTipoRecurso.Controls.Add(this.label49);
            this.gbrTipoRecurso.Controls.Add(this.label48);
            this.gbrTipoRecurso.Controls.Add(this.label47);
            this.gbrTipoRecurso.Controls.Add(this.nrodocumento_desestimado);
            this.gbrTipoRecurso.Location = new System.Drawing.Point(437, 22);
            this.gbrTipoRecurso.Name = "gbrTipoRecurso";
            this.gbrTipoRecurso.Size = new System.Drawing.Size(453, 219);
            this.gbrTipoRecurso.TabIndex = 112;
            this.gbrTipoRecurso.TabStop = false;
            this.gbrTipoRecurso.Text = "Datos de la persona que desestimada el recurso de reconsideración.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(322, 124);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(36, 16);
            this.label38.TabIndex = 142;
            this.label38.Text = "(F-M)";
            // 
            // txt_sexodesestimador
            // 
            this.txt_sexodesestimador.Location = new System.Drawing.Point(360, 114);
            this.txt_sexodesestimador.MaxLength = 1;
            this.txt_sexodesestimador.Name = "txt_sexodesestimador";
            this.txt_sexodesestimador.Size = new System.Drawing.Size(77, 21);
            this.txt_sexodesestimador.TabIndex = 141;
            this.txt_sexodesestimador.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_sexodesestimador_KeyPress);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label45.Location = new System.Drawing.Point(323, 111);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(34, 16);
            this.label45.TabIndex = 140;
            this.label45.Text = "Sexo";
            // 
            // chbtitular_desestimado
            // 
            this.chbtitular_desestimado.AutoSize = true;
            this.chbtitular_desestimado.Location = new System.Drawing.Point(9, 20);
            this.chbtitular_desestimado.Name = "chbtitular_desestimado";
            this.chbtitular_desestimado.Size = new System.Drawing.Size(58, 20);
            this.chbtitular_desestimado.TabIndex = 139;
            this.chbtitular_desestimado.Text = "Titular";
            this.chbtitular_desestimado.UseVisualStyleBackColor = true;
            this.chbtitular_desestimado.CheckedChanged += new System.EventHandler(this.chbtitular_desestimado_CheckedChanged);
            // 
            // cmbpais_desestimado
            // 
            this.cmbpais_desestimado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbpais_desestimado.FormattingEnabled = true;
            this.cmbpais_desestimado.Items.AddRange(new object[] {
            "PAS",
            "CE",
            "CIP",
            "DNI"});
            this.cmbpais_desestimado.Location = new System.Drawing.Point(232, 148);
            this.cmbpais_desestimado.Name = "cmbpais_desestimado";
            this.cmbpais_desestimado.Size = new System.Drawing.Size(85, 24);
            this.cmbpais_desestimado.TabIndex = 138;
            // 
            // nombre_desestimado
            // 
            this.nombre_desestimado.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.nombre_desestimado.Location = new System.Drawing.Point(75, 53);
            this.nombre_desestimado.Name = "nombre_desestimado";
            this.nombre_desestimado.Size = new System.Drawing.Size(242, 21);
            this.nombre_desestimado.TabIndex = 121;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label40.Location = new System.Drawing.Point(197, 151);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 16);
            this.label40.TabIndex = 137;
            this.label40.Text = "País";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label54.Location = new System.Drawing.Point(6, 58);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(51, 16);
            this.label54.TabIndex = 117;
            this.label54.Text = "Nombre";
            // 
            // cmbdocidentif_deses
            // 
            this.cmbdocidentif_deses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbdocidentif_deses.FormattingEnabled = true;
            this.cmbdocidentif_deses.Items.AddRange(new object[] {
            "PAS",
            "CE",
            "CIP",
            "DNI"});
            this.cmbdocidentif_deses.Location = new System.Drawing.Point(359, 50);
            this.cmbdocidentif_deses.Name = "cmbdocidentif_deses";
            this.cmbdocidentif_deses.Size = new System.Drawing.Size(78, 24);
            this.cmbdocidentif_deses.TabIndex = 136;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label53.Location = new System.Drawing.Point(6, 120);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(52, 16);
            this.label53.TabIndex = 118;
            this.label53.Text = "Ap. Mat";
            // 
            // cmbdocpresenta_desemtimado
            // 
            this.cmbdocpresenta_desemtimado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbdocpresenta_desemtimado.FormattingEnabled = true;
            this.cmbdocpresenta_desemtimado.Location = new System.Drawing.Point(75, 146);
            this.cmbdocpresenta_desemtimado.Name = "cmbdocpresenta_desemtimado";
            this.cmbdocpresenta_desemtimado.Size = new System.Drawing.Size(105, 24);
            this.cmbdocpresenta_desemtimado.TabIndex = 135;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label52.Location = new System.Drawing.Point(6, 87);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(48, 16);
            this.label52.TabIndex = 119;
            this.label52.Text = "Ap. Pat";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label44.Location = new System.Drawing.Point(7, 187);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(50, 16);
            this.label44.TabIndex = 134;
            this.label44.Text = "Fe. Rec.";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label51.Location = new System.Drawing.Point(323, 58);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(33, 16);
            this.label51.TabIndex = 120;
            this.label51.Text = "Doc.";
            // 
            // dtprecepciondesestimado
            // 
            this.dtprecepciondesestimado.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtprecepciondesestimado.Location = new System.Drawing.Point(75, 183);
            this.dtprecepciondesestimado.Name = "dtprecepciondesestimado";
            this.dtprecepciondesestimado.Size = new System.Drawing.Size(105, 21);
            this.dtprecepciondesestimado.TabIndex = 133;
            // 
            // paterno_desestimado
            // 
            this.paterno_desestimado.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.paterno_desestimado.Location = new System.Drawing.Point(75, 81);
            this.paterno_desestimado.Name = "paterno_desestimado";
            this.paterno_desestimado.Size = new System.Drawing.Size(242, 21);
            this.paterno_desestimado.TabIndex = 122;
            // 
            // nroidentif_desestimado
            // 
            this.nroidentif_desestimado.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.nroidentif_desestimado.Location = new System.Drawing.Point(360, 82);
            this.nroidentif_desestimado.MaxLength = 15;
            this.nroidentif_desestimado.Name = "nroidentif_desestimado";
            this.nroidentif_desestimado.Size = new System.Drawing.Size(77, 21);
            this.nroidentif_desestimado.TabIndex = 132;
            // 
            // materno_desestimado
            // 
            this.materno_desestimado.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.materno_desestimado.Location = new System.Drawing.Point(75, 114);
            this.materno_desestimado.Name = "materno_desestimado";
            this.materno_desestimado.Size = new System.Drawing.Size(242, 21);
            this.materno_desestimado.TabIndex = 123;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label50.Location = new System.Drawing.Point(15, 127);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(0, 16);
            this.label50.TabIndex = 124;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label46.Location = new System.Drawing.Point(7, 156);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(50, 16);
            this.label46.TabIndex = 130;
            this.label46.Text = "Doc.Pre";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label49.Location = new System.Drawing.Point(197, 184);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(29, 16);
            this.label49.TabIndex = 126;
            this.label49.Text = "Nro.";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label48.Location = new System.Drawing.Point(356, 52);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(0, 16);
            this.label48.TabIndex = 125;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label47.Location = new System.Drawing.Point(323, 87);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(29, 16);
            this.label47.TabIndex = 128;
            this.label47.Text = "Nro.";
            // 
            // nrodocumento_desestimado
            // 
            this.nrodocumento_desestimado.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.nrodocumento_desestimado.Location = new System.Drawing.Point(232, 184);
            this.nrodocumento_desestimado.MaxLength = 15;
            this.nrodocumento_desestimado.Name = "nrodocumento_desestimado";
            this.nrodocumento_desestimado.Size = new System.Drawing.Size(85, 21);
            this.nrodocumento_desestimado.TabIndex = 127;
            // 
            // txtNroResolucion
            // 
            this.txtNroResolucion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNroResolucion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNroResolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroResolucion.ForeColor = System.Drawing.Color.DimGray;
            this.txtNroResolucion.Location = new System.Drawing.Point(98, 38);
            this.txtNroResolucion.Name = "txtNroResolucion";
            this.txtNroResolucion.Size = new System.Drawing.Size(129, 18);
            this.txtNroResolucion.TabIndex = 109;
            // 
            // btn_visualizar_resolucion
            // 
            this.btn_visualizar_resolucion.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btn_visualizar_resolucion.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btn_visualizar_resolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_visualizar_resolucion.Location = new System.Drawing.Point(896, 31);
            this.btn_visualizar_resolucion.Name = "btn_visualizar_resolucion";
            this.btn_visualizar_resolucion.Size = new System.Drawing.Size(103, 52);
            this.btn_visualizar_resolucion.TabIndex = 108;
            this.btn_visualizar_resolucion.Text = "Vista Previa - Resolución";
            this.btn_visualizar_resolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_visualizar_resolucion.UseVisualStyleBackColor = true;
            this.btn_visualizar_resolucion.Click += new System.EventHandler(this.button3_Click);
            // 
            // txtNumTramite
            // 
            this.txtNumTramite.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNumTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNumTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumTramite.ForeColor = System.Drawing.Color.DimGray;
            this.txtNumTramite.Location = new System.Drawing.Point(98, 69);
            this.txtNumTramite.Name = "txtNumTramite";
            this.txtNumTramite.Size = new System.Drawing.Size(129, 18);
            this.txtNumTramite.TabIndex = 100;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label32.Location = new System.Drawing.Point(17, 96);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(83, 16);
            this.label32.TabIndex = 105;
            this.label32.Text = "Fecha Emisión";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label33.Location = new System.Drawing.Point(17, 67);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(80, 16);
            this.label33.TabIndex = 104;
            this.label33.Text = "Nº de Trámite";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label34.Location = new System.Drawing.Point(17, 38);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(80, 16);
            this.label34.TabIndex = 103;
            this.label34.Text = "Nº Resolucion";
            // 
            // Documentos
            // 
            this.Documentos.Controls.Add(this.btnProyectar_Informe);
            this.Documentos.Controls.Add(this.txtDestinatario);
            this.Documentos.Controls.Add(this.label43);
            this.Documentos.Controls.Add(this.txtasunto);
            this.Documentos.Controls.Add(this.label41);
            this.Documentos.Controls.Add(this.txtOperador);
            this.Documentos.Controls.Add(this.label39);
            this.Documentos.Controls.Add(this.txtFechaEmisionInforme);
            this.Documentos.Controls.Add(this.txtNroInforme);
            this.Documentos.Controls.Add(this.btnVisualizar_Informe);
            this.Documentos.Controls.Add(this.txtNumeroTramite_Informe);
            this.Documentos.Controls.Add(this.label28);
            this.Documentos.Controls.Add(this.label29);
            this.Documentos.Controls.Add(this.label30);
            this.Documentos.Controls.Add(this.btnGenerar_Informe);
            this.Documentos.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.Documentos.Location = new System.Drawing.Point(8, 8);
            this.Documentos.Name = "Documentos";
            this.Documentos.Size = new System.Drawing.Size(1005, 198);
            this.Documentos.TabIndex = 7;
            this.Documentos.TabStop = false;
            this.Documentos.Text = "Informe";
            // 
            // btnProyectar_Informe
            // 
            this.btnProyectar_Informe.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_graba;
            this.btnProyectar_Informe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProyectar_Informe.Location = new System.Drawing.Point(98, 145);
            this.btnProyectar_Informe.Name = "btnProyectar_Informe";
            this.btnProyectar_Informe.Size = new System.Drawing.Size(111, 40);
            this.btnProyectar_Informe.TabIndex = 114;
            this.btnProyectar_Informe.Text = "Guardar y Proyectar";
            this.btnProyectar_Informe.UseVisualStyleBackColor = true;
            this.btnProyectar_Informe.Click += new System.EventHandler(this.Proyec_Click);
            // 
            // txtDestinatario
            // 
            this.txtDestinatario.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDestinatario.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDestinatario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestinatario.ForeColor = System.Drawing.Color.DimGray;
            this.txtDestinatario.Location = new System.Drawing.Point(514, 25);
            this.txtDestinatario.Name = "txtDestinatario";
            this.txtDestinatario.Size = new System.Drawing.Size(360, 18);
            this.txtDestinatario.TabIndex = 112;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(425, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(34, 16);
            this.label43.TabIndex = 111;
            this.label43.Text = "Para";
            // 
            // txtasunto
            // 
            this.txtasunto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtasunto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtasunto.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.txtasunto.ForeColor = System.Drawing.Color.DimGray;
            this.txtasunto.Location = new System.Drawing.Point(514, 53);
            this.txtasunto.Name = "txtasunto";
            this.txtasunto.Size = new System.Drawing.Size(359, 77);
            this.txtasunto.TabIndex = 110;
            this.txtasunto.Text = "Recurso de Reconsideracion";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(423, 53);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(44, 16);
            this.label41.TabIndex = 109;
            this.label41.Text = "Asunto";
            // 
            // txtOperador
            // 
            this.txtOperador.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOperador.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOperador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOperador.ForeColor = System.Drawing.Color.DimGray;
            this.txtOperador.Location = new System.Drawing.Point(98, 114);
            this.txtOperador.Name = "txtOperador";
            this.txtOperador.Size = new System.Drawing.Size(319, 18);
            this.txtOperador.TabIndex = 108;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(9, 114);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(23, 16);
            this.label39.TabIndex = 107;
            this.label39.Text = "De";
            // 
            // txtFechaEmisionInforme
            // 
            this.txtFechaEmisionInforme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFechaEmisionInforme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtFechaEmisionInforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaEmisionInforme.ForeColor = System.Drawing.Color.DimGray;
            this.txtFechaEmisionInforme.Location = new System.Drawing.Point(98, 51);
            this.txtFechaEmisionInforme.Name = "txtFechaEmisionInforme";
            this.txtFechaEmisionInforme.Size = new System.Drawing.Size(319, 18);
            this.txtFechaEmisionInforme.TabIndex = 106;
            // 
            // txtNroInforme
            // 
            this.txtNroInforme.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNroInforme.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNroInforme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroInforme.ForeColor = System.Drawing.Color.DimGray;
            this.txtNroInforme.Location = new System.Drawing.Point(98, 23);
            this.txtNroInforme.Name = "txtNroInforme";
            this.txtNroInforme.Size = new System.Drawing.Size(319, 18);
            this.txtNroInforme.TabIndex = 105;
            // 
            // btnVisualizar_Informe
            // 
            this.btnVisualizar_Informe.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnVisualizar_Informe.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.btnVisualizar_Informe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVisualizar_Informe.Location = new System.Drawing.Point(896, 25);
            this.btnVisualizar_Informe.Name = "btnVisualizar_Informe";
            this.btnVisualizar_Informe.Size = new System.Drawing.Size(103, 26);
            this.btnVisualizar_Informe.TabIndex = 91;
            this.btnVisualizar_Informe.Text = "Visualizar";
            this.btnVisualizar_Informe.UseVisualStyleBackColor = true;
            this.btnVisualizar_Informe.Click += new System.EventHandler(this.btnVisualizar_Click);
            // 
            // txtNumeroTramite_Informe
            // 
            this.txtNumeroTramite_Informe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNumeroTramite_Informe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNumeroTramite_Informe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroTramite_Informe.ForeColor = System.Drawing.Color.DimGray;
            this.txtNumeroTramite_Informe.Location = new System.Drawing.Point(98, 82);
            this.txtNumeroTramite_Informe.Name = "txtNumeroTramite_Informe";
            this.txtNumeroTramite_Informe.Size = new System.Drawing.Size(319, 18);
            this.txtNumeroTramite_Informe.TabIndex = 82;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(9, 53);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 16);
            this.label28.TabIndex = 88;
            this.label28.Text = "Fecha Emisión";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(9, 84);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 16);
            this.label29.TabIndex = 87;
            this.label29.Text = "Nº de Trámite";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label30.Location = new System.Drawing.Point(9, 25);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 16);
            this.label30.TabIndex = 86;
            this.label30.Text = "Nº Informe";
            // 
            // btnGenerar_Informe
            // 
            this.btnGenerar_Informe.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnGenerar_Informe.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.btnGenerar_Informe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerar_Informe.Location = new System.Drawing.Point(264, 152);
            this.btnGenerar_Informe.Name = "btnGenerar_Informe";
            this.btnGenerar_Informe.Size = new System.Drawing.Size(138, 27);
            this.btnGenerar_Informe.TabIndex = 3;
            this.btnGenerar_Informe.Text = "Aprobar y Firmar";
            this.btnGenerar_Informe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGenerar_Informe.UseVisualStyleBackColor = true;
            this.btnGenerar_Informe.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnExit02);
            this.tabPage3.Controls.Add(this.btnEliminar);
            this.tabPage3.Controls.Add(this.dgvDocumentos);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1033, 533);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Documentos Asociados";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btnExit02
            // 
            this.btnExit02.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.salir;
            this.btnExit02.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit02.Location = new System.Drawing.Point(862, 429);
            this.btnExit02.Name = "btnExit02";
            this.btnExit02.Size = new System.Drawing.Size(91, 28);
            this.btnExit02.TabIndex = 117;
            this.btnExit02.Text = "Salir";
            this.btnExit02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit02.UseVisualStyleBackColor = true;
            this.btnExit02.Click += new System.EventHandler(this.btnExit02_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_quita;
            this.btnEliminar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEliminar.Location = new System.Drawing.Point(47, 434);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(96, 23);
            this.btnEliminar.TabIndex = 3;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Visible = false;
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // dgvDocumentos
            // 
            this.dgvDocumentos.AllowUserToAddRows = false;
            this.dgvDocumentos.AllowUserToDeleteRows = false;
            this.dgvDocumentos.AllowUserToResizeRows = false;
            this.dgvDocumentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocumentos.Location = new System.Drawing.Point(47, 84);
            this.dgvDocumentos.MultiSelect = false;
            this.dgvDocumentos.Name = "dgvDocumentos";
            this.dgvDocumentos.ReadOnly = true;
            this.dgvDocumentos.RowHeadersVisible = false;
            this.dgvDocumentos.RowHeadersWidth = 20;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvDocumentos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDocumentos.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgvDocumentos.Size = new System.Drawing.Size(906, 339);
            this.dgvDocumentos.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(398, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Documentos Relacionados";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnReemplazar);
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Controls.Add(this.dgvCedulaNotificacion);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1033, 533);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Agregar Notificación";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnReemplazar
            // 
            this.btnReemplazar.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.btnReemplazar.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.btnReemplazar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReemplazar.Location = new System.Drawing.Point(42, 245);
            this.btnReemplazar.Name = "btnReemplazar";
            this.btnReemplazar.Size = new System.Drawing.Size(96, 23);
            this.btnReemplazar.TabIndex = 8;
            this.btnReemplazar.Text = "Agregar";
            this.btnReemplazar.UseVisualStyleBackColor = true;
            this.btnReemplazar.Click += new System.EventHandler(this.btnReemplazar_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtTipoDocumento);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.txtDestinatarios);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.dtpFechaEmision);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.txtNroTramiteAgregar);
            this.groupBox4.Controls.Add(this.txtDependencia);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.lblNumCedula);
            this.groupBox4.Controls.Add(this.txtNroCedula);
            this.groupBox4.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.groupBox4.Location = new System.Drawing.Point(42, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(906, 174);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Datos del Documento";
            // 
            // txtTipoDocumento
            // 
            this.txtTipoDocumento.Location = new System.Drawing.Point(610, 81);
            this.txtTipoDocumento.Name = "txtTipoDocumento";
            this.txtTipoDocumento.ReadOnly = true;
            this.txtTipoDocumento.Size = new System.Drawing.Size(258, 21);
            this.txtTipoDocumento.TabIndex = 11;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(453, 86);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(115, 16);
            this.label37.TabIndex = 10;
            this.label37.Text = "Tipo de Documento";
            // 
            // txtDestinatarios
            // 
            this.txtDestinatarios.Location = new System.Drawing.Point(610, 32);
            this.txtDestinatarios.Name = "txtDestinatarios";
            this.txtDestinatarios.ReadOnly = true;
            this.txtDestinatarios.Size = new System.Drawing.Size(258, 21);
            this.txtDestinatarios.TabIndex = 9;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(453, 40);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(72, 16);
            this.label36.TabIndex = 8;
            this.label36.Text = "Destinatario";
            // 
            // dtpFechaEmision
            // 
            this.dtpFechaEmision.Location = new System.Drawing.Point(610, 129);
            this.dtpFechaEmision.Name = "dtpFechaEmision";
            this.dtpFechaEmision.Size = new System.Drawing.Size(258, 21);
            this.dtpFechaEmision.TabIndex = 7;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(453, 133);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(101, 16);
            this.label35.TabIndex = 6;
            this.label35.Text = "Fecha de Emisión";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(20, 133);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(71, 16);
            this.label31.TabIndex = 5;
            this.label31.Text = "Nro. Trámite";
            // 
            // txtNroTramiteAgregar
            // 
            this.txtNroTramiteAgregar.Location = new System.Drawing.Point(114, 126);
            this.txtNroTramiteAgregar.Name = "txtNroTramiteAgregar";
            this.txtNroTramiteAgregar.ReadOnly = true;
            this.txtNroTramiteAgregar.Size = new System.Drawing.Size(215, 21);
            this.txtNroTramiteAgregar.TabIndex = 4;
            // 
            // txtDependencia
            // 
            this.txtDependencia.Location = new System.Drawing.Point(114, 75);
            this.txtDependencia.Name = "txtDependencia";
            this.txtDependencia.ReadOnly = true;
            this.txtDependencia.Size = new System.Drawing.Size(215, 21);
            this.txtDependencia.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 82);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 16);
            this.label27.TabIndex = 2;
            this.label27.Text = "Dependencia";
            // 
            // lblNumCedula
            // 
            this.lblNumCedula.AutoSize = true;
            this.lblNumCedula.Location = new System.Drawing.Point(20, 36);
            this.lblNumCedula.Name = "lblNumCedula";
            this.lblNumCedula.Size = new System.Drawing.Size(80, 16);
            this.lblNumCedula.TabIndex = 1;
            this.lblNumCedula.Text = "Num. Cedula";
            // 
            // txtNroCedula
            // 
            this.txtNroCedula.Location = new System.Drawing.Point(114, 30);
            this.txtNroCedula.Name = "txtNroCedula";
            this.txtNroCedula.ReadOnly = true;
            this.txtNroCedula.Size = new System.Drawing.Size(215, 21);
            this.txtNroCedula.TabIndex = 0;
            // 
            // dgvCedulaNotificacion
            // 
            this.dgvCedulaNotificacion.AllowUserToAddRows = false;
            this.dgvCedulaNotificacion.AllowUserToDeleteRows = false;
            this.dgvCedulaNotificacion.AllowUserToResizeRows = false;
            this.dgvCedulaNotificacion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCedulaNotificacion.Location = new System.Drawing.Point(42, 283);
            this.dgvCedulaNotificacion.MultiSelect = false;
            this.dgvCedulaNotificacion.Name = "dgvCedulaNotificacion";
            this.dgvCedulaNotificacion.ReadOnly = true;
            this.dgvCedulaNotificacion.RowHeadersVisible = false;
            this.dgvCedulaNotificacion.RowHeadersWidth = 20;
            this.dgvCedulaNotificacion.Size = new System.Drawing.Size(906, 188);
            this.dgvCedulaNotificacion.TabIndex = 6;
            // 
            // ctlCodCalmigNueva
            // 
            this.ctlCodCalmigNueva.AutoSize = true;
            this.ctlCodCalmigNueva.Location = new System.Drawing.Point(1098, 538);
            this.ctlCodCalmigNueva.Name = "ctlCodCalmigNueva";
            this.ctlCodCalmigNueva.Size = new System.Drawing.Size(41, 13);
            this.ctlCodCalmigNueva.TabIndex = 40;
            this.ctlCodCalmigNueva.Text = "label59";
            // 
            // lblCalidadSolicitada
            // 
            this.lblCalidadSolicitada.AutoSize = true;
            this.lblCalidadSolicitada.Font = new System.Drawing.Font("Century Gothic", 8.25F);
            this.lblCalidadSolicitada.Location = new System.Drawing.Point(1098, 517);
            this.lblCalidadSolicitada.Name = "lblCalidadSolicitada";
            this.lblCalidadSolicitada.Size = new System.Drawing.Size(21, 16);
            this.lblCalidadSolicitada.TabIndex = 12;
            this.lblCalidadSolicitada.Text = "sol";
            // 
            // FrmReconsideracionCppPtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 583);
            this.ControlBox = false;
            this.Controls.Add(this.tabImpugnacion);
            this.Controls.Add(this.ctlCodCalmigNueva);
            this.Controls.Add(this.lblCalidadSolicitada);
            this.MaximizeBox = false;
            this.Name = "FrmReconsideracionCppPtp";
            this.Text = "Recursos de Reconsideración CPP - PTP";
            this.Load += new System.EventHandler(this.FrmReconsideracion_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmReconsideracion_KeyUp);
            this.tabImpugnacion.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbxTramite.ResumeLayout(false);
            this.gbxTramite.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbTramite.ResumeLayout(false);
            this.gpbTramite.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.grp_Resolucion.ResumeLayout(false);
            this.grp_Resolucion.PerformLayout();
            this.gbrTipoRecurso.ResumeLayout(false);
            this.gbrTipoRecurso.PerformLayout();
            this.Documentos.ResumeLayout(false);
            this.Documentos.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocumentos)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCedulaNotificacion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Its pages are added in order, so index 0 is the general-data page, which is shown first.
        /// </summary>
        private System.Windows.Forms.TabControl tabImpugnacion;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Each of the three "Salir" buttons (this one, btnExit and btnExit02) sits on a different
        /// tab and is wired to its own click handler.
        /// </summary>
        private System.Windows.Forms.Button btnSalir;
        /// <summary>
        /// Shows the F4 hint; the form's KeyUp event is wired to a handler.
        /// </summary>
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblPlazo;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Limited to one character and wired to both KeyUp and KeyPress; its caption asks for F or
        /// M.
        /// </summary>
        private System.Windows.Forms.TextBox txtsexo_impugnador;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label LblNacionalidad;
        /// <summary>
        /// Multiline box that accepts up to 11500 characters.
        /// </summary>
        private System.Windows.Forms.TextBox txtOpinion;
        private System.Windows.Forms.Button btnNotificacion;
        /// <summary>
        /// Drop-down list with five fixed codes (PAS, CE, CIP, DNI, PNA), so the user can only pick
        /// one of these and cannot type a value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTipoDocIde;
        /// <summary>
        /// A drop-down list with no items set here, so it offers nothing to choose until items are
        /// added.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTipoDocumento;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnGrabar;
        /// <summary>
        /// Uses the short date format, and every change raises ValueChanged.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpFechaRecepcion;
        private System.Windows.Forms.TextBox txtNroReferencia;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// These two are check boxes, not radio buttons; "Admit." starts checked, and both raise
        /// CheckedChanged, so any mutual exclusion has to happen in those handlers.
        /// </summary>
        private System.Windows.Forms.CheckBox chbNoAdmitido;
        private System.Windows.Forms.CheckBox chbAdmitido;
        private System.Windows.Forms.CheckBox chbTitular;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtNroDoc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Its Enter event is wired, so the handler runs whenever focus moves into this group.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxTramite;
        private System.Windows.Forms.Label lblTipoCalidad;
        private System.Windows.Forms.TextBox ctlCalMigNueva;
        private System.Windows.Forms.Label lblFechaNotificación;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblNroNotificacion;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblEstadoActual;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.Label lblTipoTramite;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPais_Persona;
        private System.Windows.Forms.Label lblPais;
        private System.Windows.Forms.Label lblcalidadActual;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// A Label, not a TextBox, despite the prefix; it starts empty and auto-sizes to whatever
        /// text it is given.
        /// </summary>
        private System.Windows.Forms.Label txtFechaNacimiento;
        /// <summary>
        /// The three beneficiary name boxes are read-only, so they only display data.
        /// </summary>
        private System.Windows.Forms.TextBox txtMaterno;
        private System.Windows.Forms.TextBox txtPaterno;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gpbTramite;
        /// <summary>
        /// Red auto-sized label that starts empty, so it takes no visible space until it is given
        /// text.
        /// </summary>
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox grp_Resolucion;
        /// <summary>
        /// Starts hidden, so its click handler can only run after the button is made visible.
        /// </summary>
        private System.Windows.Forms.Button btnHabilitar_Reconsid;
        private System.Windows.Forms.Label lblCargando;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnCedulaResolucion;
        private System.Windows.Forms.Button btnProyectar_Resolucion;
        private System.Windows.Forms.Button btnAprobar_Resolucion;
        /// <summary>
        /// Both disabled and read-only, so the user can neither focus nor edit it.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbFechaResolucion;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox gbrTipoRecurso;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        /// <summary>
        /// A Label with a 3D border and a WhiteSmoke background, so it looks like an input box but
        /// cannot be edited.
        /// </summary>
        private System.Windows.Forms.Label txtNroResolucion;
        private System.Windows.Forms.Button btn_visualizar_resolucion;
        private System.Windows.Forms.Label txtNumTramite;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox Documentos;
        private System.Windows.Forms.Button btnProyectar_Informe;
        private System.Windows.Forms.Label txtDestinatario;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// Starts with the fixed text "Recurso de Reconsideracion" and is 77 pixels tall, enough
        /// for several lines.
        /// </summary>
        private System.Windows.Forms.Label txtasunto;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label txtOperador;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label txtFechaEmisionInforme;
        private System.Windows.Forms.Label txtNroInforme;
        private System.Windows.Forms.Button btnVisualizar_Informe;
        private System.Windows.Forms.Label txtNumeroTramite_Informe;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnGenerar_Informe;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnExit02;
        /// <summary>
        /// Hidden at start, like btnHabilitar_Reconsid.
        /// </summary>
        private System.Windows.Forms.Button btnEliminar;
        /// <summary>
        /// Read-only, single selection, and no adding, deleting or resizing of rows; rows use the
        /// Info system colour.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvDocumentos;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnReemplazar;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtTipoDocumento;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtDestinatarios;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.DateTimePicker dtpFechaEmision;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtNroTramiteAgregar;
        private System.Windows.Forms.TextBox txtDependencia;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblNumCedula;
        private System.Windows.Forms.TextBox txtNroCedula;
        /// <summary>
        /// Same grid restrictions as dgvDocumentos, but with the default row style.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvCedulaNotificacion;
        /// <summary>
        /// Placed at x = 1098, beyond the 1064-pixel client width, so it lies outside the visible
        /// client area while still being part of the form.
        /// </summary>
        private System.Windows.Forms.Label ctlCodCalmigNueva;
        /// <summary>
        /// Also at x = 1098 (y = 517), so like ctlCodCalmigNueva it falls outside the 1064-pixel
        /// client area.
        /// </summary>
        private System.Windows.Forms.Label lblCalidadSolicitada;
    }
}
