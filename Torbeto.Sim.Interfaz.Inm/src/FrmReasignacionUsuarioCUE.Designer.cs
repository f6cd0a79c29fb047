namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmReasignacionUsuarioCUE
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.CboEtapa = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.btnCancelar1 = new System.Windows.Forms.Button();
            this.grBox6 = new System.Windows.Forms.GroupBox();
            this.ctlHasta = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.ctlDesde = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmbEstadoTram7 = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.grBox7 = new System.Windows.Forms.GroupBox();
            this.cbBoxUsuario = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.chkBoxUsuarioT = new System.Windows.Forms.CheckBox();
            this.grBox1 = new System.Windows.Forms.GroupBox();
            this.rdbNoAsignados = new System.Windows.Forms.RadioButton();
            this.rdbAsignados = new System.Windows.Forms.RadioButton();
            this.grBox5 = new System.Windows.Forms.GroupBox();
            this.rdb5Finalizado = new System.Windows.Forms.RadioButton();
            this.rdb5Iniciado = new System.Windows.Forms.RadioButton();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.grBox2 = new System.Windows.Forms.GroupBox();
            this.CboTipoTramite = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.CboEstadoEtapa = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlDependenciaTodos = new System.Windows.Forms.CheckBox();
            this.ctlCodDependencia = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDependencia = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CboEtapa2 = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdVER2 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbUsuarioBox2 = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.chkBoxUsuarioT2 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbEsTram2 = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtHasta2 = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.dtDesde2 = new Torbeto.Sim.Interfaz.Comun.DateTimex();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CboTipoTramite2 = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cmdCancelar2 = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.ctlCodDependenciaCUE = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.ctlDependenciaCUE = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cmdBusquedaRapida = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlBusquedaRapida = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.usuarioDataGridView = new System.Windows.Forms.DataGridView();
            this.loginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grupoControlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.saltBytesDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.debeCambiarPwdDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hashBytesDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.idOperadorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seleccionadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.usuarioBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbBoxUsuarioCUE = new Torbeto.Sim.Interfaz.Comun.Combox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.lblUsuAsigSoliciCUE = new System.Windows.Forms.Label();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.btnRegistrarUsuAsig = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grBox7.SuspendLayout();
            this.grBox1.SuspendLayout();
            this.grBox5.SuspendLayout();
            this.grBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioBindingSource)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(444, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(448, 470);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.btnCancelar1);
            this.tabPage1.Controls.Add(this.grBox6);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.grBox7);
            this.tabPage1.Controls.Add(this.grBox1);
            this.tabPage1.Controls.Add(this.grBox5);
            this.tabPage1.Controls.Add(this.cmdAceptar);
            this.tabPage1.Controls.Add(this.grBox2);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(440, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Evaluador Asig/No Asig.";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.CboEtapa);
            this.groupBox8.ForeColor = System.Drawing.Color.Black;
            this.groupBox8.Location = new System.Drawing.Point(15, 120);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(488, 51);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "2. Etapas";
            // 
            // CboEtapa
            // 
            this.CboEtapa.AutoComplete = true;
            this.CboEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.CboEtapa.DisplayMember2 = null;
            this.CboEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEtapa.FormattingEnabled = true;
            this.CboEtapa.Location = new System.Drawing.Point(10, 21);
            this.CboEtapa.Name = "CboEtapa";
            this.CboEtapa.Size = new System.Drawing.Size(467, 21);
            this.CboEtapa.TabIndex = 0;
            // 
            // btnCancelar1
            // 
            this.btnCancelar1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancelar1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancelar1.Location = new System.Drawing.Point(416, 368);
            this.btnCancelar1.Name = "btnCancelar1";
            this.btnCancelar1.Size = new System.Drawing.Size(87, 45);
            this.btnCancelar1.TabIndex = 8;
            this.btnCancelar1.Text = "&CERRAR";
            this.btnCancelar1.UseVisualStyleBackColor = false;
            this.btnCancelar1.Click += new System.EventHandler(this.btnCancelar1_Click);
            // 
            // grBox6
            // 
            this.grBox6.Controls.Add(this.ctlHasta);
            this.grBox6.Controls.Add(this.ctlDesde);
            this.grBox6.Controls.Add(this.label3);
            this.grBox6.Controls.Add(this.label2);
            this.grBox6.Location = new System.Drawing.Point(278, 236);
            this.grBox6.Name = "grBox6";
            this.grBox6.Size = new System.Drawing.Size(225, 67);
            this.grBox6.TabIndex = 5;
            this.grBox6.TabStop = false;
            this.grBox6.Text = "6. Rango de Fechas: ";
            // 
            // ctlHasta
            // 
            this.ctlHasta.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlHasta.EsRequerido = true;
            this.ctlHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlHasta.Location = new System.Drawing.Point(124, 35);
            this.ctlHasta.MensajeValidacion = "Ingrese la Fecha Final";
            this.ctlHasta.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.ctlHasta.Name = "ctlHasta";
            this.ctlHasta.Size = new System.Drawing.Size(90, 20);
            this.ctlHasta.TabIndex = 3;
            this.ctlHasta.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.ctlHasta.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // ctlDesde
            // 
            this.ctlDesde.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlDesde.EsRequerido = true;
            this.ctlDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ctlDesde.Location = new System.Drawing.Point(11, 35);
            this.ctlDesde.MensajeValidacion = "Ingrese la Fecha Inicio";
            this.ctlDesde.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.ctlDesde.Name = "ctlDesde";
            this.ctlDesde.Size = new System.Drawing.Size(90, 20);
            this.ctlDesde.TabIndex = 1;
            this.ctlDesde.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.ctlDesde.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "HASTA :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "DESDE :";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmbEstadoTram7);
            this.groupBox7.Location = new System.Drawing.Point(15, 236);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(225, 67);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "4. Estado de Trámite";
            // 
            // cmbEstadoTram7
            // 
            this.cmbEstadoTram7.AutoComplete = true;
            this.cmbEstadoTram7.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEstadoTram7.DisplayMember2 = null;
            this.cmbEstadoTram7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEstadoTram7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEstadoTram7.FormattingEnabled = true;
            this.cmbEstadoTram7.Items.AddRange(new object[] {
            "T - TODOS",
            "P - PENDIENTES",
            "A - APROBADOS",
            "D - DENEGADOS",
            "E - DESISTIDOS",
            "R - ANULADOS "});
            this.cmbEstadoTram7.Location = new System.Drawing.Point(10, 25);
            this.cmbEstadoTram7.Name = "cmbEstadoTram7";
            this.cmbEstadoTram7.Size = new System.Drawing.Size(198, 21);
            this.cmbEstadoTram7.TabIndex = 112;
            // 
            // grBox7
            // 
            this.grBox7.Controls.Add(this.cbBoxUsuario);
            this.grBox7.Controls.Add(this.chkBoxUsuarioT);
            this.grBox7.Location = new System.Drawing.Point(15, 309);
            this.grBox7.Name = "grBox7";
            this.grBox7.Size = new System.Drawing.Size(488, 53);
            this.grBox7.TabIndex = 6;
            this.grBox7.TabStop = false;
            this.grBox7.Text = "7. Usuario";
            // 
            // cbBoxUsuario
            // 
            this.cbBoxUsuario.AutoComplete = true;
            this.cbBoxUsuario.BackColorFocus = System.Drawing.Color.Empty;
            this.cbBoxUsuario.DisplayMember2 = null;
            this.cbBoxUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBoxUsuario.FormattingEnabled = true;
            this.cbBoxUsuario.Items.AddRange(new object[] {
            "Usuario Serv. en Línea DUPLICADO DE CE"});
            this.cbBoxUsuario.Location = new System.Drawing.Point(11, 22);
            this.cbBoxUsuario.Name = "cbBoxUsuario";
            this.cbBoxUsuario.Size = new System.Drawing.Size(396, 21);
            this.cbBoxUsuario.TabIndex = 112;
            // 
            // chkBoxUsuarioT
            // 
            this.chkBoxUsuarioT.AutoSize = true;
            this.chkBoxUsuarioT.Location = new System.Drawing.Point(413, 25);
            this.chkBoxUsuarioT.Name = "chkBoxUsuarioT";
            this.chkBoxUsuarioT.Size = new System.Drawing.Size(64, 17);
            this.chkBoxUsuarioT.TabIndex = 1;
            this.chkBoxUsuarioT.Text = "TODOS";
            this.chkBoxUsuarioT.UseVisualStyleBackColor = true;
            this.chkBoxUsuarioT.CheckedChanged += new System.EventHandler(this.chkBoxUsuarioT_CheckedChanged);
            // 
            // grBox1
            // 
            this.grBox1.Controls.Add(this.rdbNoAsignados);
            this.grBox1.Controls.Add(this.rdbAsignados);
            this.grBox1.Location = new System.Drawing.Point(278, 177);
            this.grBox1.Name = "grBox1";
            this.grBox1.Size = new System.Drawing.Size(225, 53);
            this.grBox1.TabIndex = 4;
            this.grBox1.TabStop = false;
            this.grBox1.Text = "5. Asignación a Evaluadores por trámite";
            // 
            // rdbNoAsignados
            // 
            this.rdbNoAsignados.AutoSize = true;
            this.rdbNoAsignados.Location = new System.Drawing.Point(109, 26);
            this.rdbNoAsignados.Name = "rdbNoAsignados";
            this.rdbNoAsignados.Size = new System.Drawing.Size(107, 17);
            this.rdbNoAsignados.TabIndex = 12;
            this.rdbNoAsignados.TabStop = true;
            this.rdbNoAsignados.Text = "NO ASIGNADOS";
            this.rdbNoAsignados.UseVisualStyleBackColor = true;
            this.rdbNoAsignados.CheckedChanged += new System.EventHandler(this.rdbNoAsignados_CheckedChanged);
            // 
            // rdbAsignados
            // 
            this.rdbAsignados.AutoSize = true;
            this.rdbAsignados.Location = new System.Drawing.Point(11, 26);
            this.rdbAsignados.Name = "rdbAsignados";
            this.rdbAsignados.Size = new System.Drawing.Size(88, 17);
            this.rdbAsignados.TabIndex = 11;
            this.rdbAsignados.TabStop = true;
            this.rdbAsignados.Tag = "SEGURO";
            this.rdbAsignados.Text = "ASIGNADOS";
            this.rdbAsignados.UseVisualStyleBackColor = true;
            this.rdbAsignados.CheckedChanged += new System.EventHandler(this.rdbAsignados_CheckedChanged);
            // 
            // grBox5
            // 
            this.grBox5.Controls.Add(this.rdb5Finalizado);
            this.grBox5.Controls.Add(this.rdb5Iniciado);
            this.grBox5.Location = new System.Drawing.Point(15, 177);
            this.grBox5.Name = "grBox5";
            this.grBox5.Size = new System.Drawing.Size(225, 53);
            this.grBox5.TabIndex = 2;
            this.grBox5.TabStop = false;
            this.grBox5.Text = "3. Estado de la Etapa";
            // 
            // rdb5Finalizado
            // 
            this.rdb5Finalizado.AutoSize = true;
            this.rdb5Finalizado.Location = new System.Drawing.Point(106, 22);
            this.rdb5Finalizado.Name = "rdb5Finalizado";
            this.rdb5Finalizado.Size = new System.Drawing.Size(88, 17);
            this.rdb5Finalizado.TabIndex = 12;
            this.rdb5Finalizado.TabStop = true;
            this.rdb5Finalizado.Text = "FINALIZADO";
            this.rdb5Finalizado.UseVisualStyleBackColor = true;
            // 
            // rdb5Iniciado
            // 
            this.rdb5Iniciado.AutoSize = true;
            this.rdb5Iniciado.Location = new System.Drawing.Point(13, 22);
            this.rdb5Iniciado.Name = "rdb5Iniciado";
            this.rdb5Iniciado.Size = new System.Drawing.Size(72, 17);
            this.rdb5Iniciado.TabIndex = 11;
            this.rdb5Iniciado.TabStop = true;
            this.rdb5Iniciado.Text = "INICIADO";
            this.rdb5Iniciado.UseVisualStyleBackColor = true;
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAceptar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAceptar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdAceptar.Location = new System.Drawing.Point(313, 368);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(97, 45);
            this.cmdAceptar.TabIndex = 7;
            this.cmdAceptar.Text = "C&ONSULTAR";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click_1);
            // 
            // grBox2
            // 
            this.grBox2.Controls.Add(this.CboTipoTramite);
            this.grBox2.Location = new System.Drawing.Point(15, 57);
            this.grBox2.Name = "grBox2";
            this.grBox2.Size = new System.Drawing.Size(488, 57);
            this.grBox2.TabIndex = 0;
            this.grBox2.TabStop = false;
            this.grBox2.Text = "1. Tipo Trámite";
            // 
            // CboTipoTramite
            // 
            this.CboTipoTramite.AutoComplete = true;
            this.CboTipoTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.CboTipoTramite.DisplayMember2 = null;
            this.CboTipoTramite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTipoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboTipoTramite.FormattingEnabled = true;
            this.CboTipoTramite.Location = new System.Drawing.Point(10, 23);
            this.CboTipoTramite.Name = "CboTipoTramite";
            this.CboTipoTramite.Size = new System.Drawing.Size(467, 21);
            this.CboTipoTramite.TabIndex = 0;
            this.CboTipoTramite.SelectedIndexChanged += new System.EventHandler(this.CboTipoTramite_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(15, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(488, 2);
            this.label5.TabIndex = 120;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblTitulo);
            this.panel1.Location = new System.Drawing.Point(15, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(488, 39);
            this.panel1.TabIndex = 119;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(101, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(280, 13);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Reportes de Evaluadores Asignados - Revisores";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.cmdVER2);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.cmdCancelar2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(440, 444);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Evaluador Etapa";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.CboEstadoEtapa);
            this.groupBox9.ForeColor = System.Drawing.Color.Navy;
            this.groupBox9.Location = new System.Drawing.Point(267, 225);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(232, 58);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "5. Estado de Etapa";
            // 
            // CboEstadoEtapa
            // 
            this.CboEstadoEtapa.AutoComplete = true;
            this.CboEstadoEtapa.BackColorFocus = System.Drawing.Color.Empty;
            this.CboEstadoEtapa.DisplayMember2 = null;
            this.CboEstadoEtapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEstadoEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEstadoEtapa.FormattingEnabled = true;
            this.CboEstadoEtapa.Items.AddRange(new object[] {
            "A - TODOS",
            "I - INICIADO",
            "F - FINALIZADO"});
            this.CboEstadoEtapa.Location = new System.Drawing.Point(9, 25);
            this.CboEstadoEtapa.Name = "CboEstadoEtapa";
            this.CboEstadoEtapa.Size = new System.Drawing.Size(213, 21);
            this.CboEstadoEtapa.TabIndex = 112;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlDependenciaTodos);
            this.groupBox1.Controls.Add(this.ctlCodDependencia);
            this.groupBox1.Controls.Add(this.ctlDependencia);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(14, 44);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Dependencia";
            // 
            // ctlDependenciaTodos
            // 
            this.ctlDependenciaTodos.AutoSize = true;
            this.ctlDependenciaTodos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependenciaTodos.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ctlDependenciaTodos.Location = new System.Drawing.Point(316, 23);
            this.ctlDependenciaTodos.Name = "ctlDependenciaTodos";
            this.ctlDependenciaTodos.Size = new System.Drawing.Size(162, 19);
            this.ctlDependenciaTodos.TabIndex = 128;
            this.ctlDependenciaTodos.Text = "Todas las Dependencias";
            this.ctlDependenciaTodos.UseVisualStyleBackColor = true;
            this.ctlDependenciaTodos.CheckedChanged += new System.EventHandler(this.ctlDependenciaTodos_CheckedChanged);
            // 
            // ctlCodDependencia
            // 
            this.ctlCodDependencia.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDependencia.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodDependencia.Comment = "";
            this.ctlCodDependencia.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDependencia.Location = new System.Drawing.Point(14, 19);
            this.ctlCodDependencia.MaxLength = 3;
            this.ctlCodDependencia.Name = "ctlCodDependencia";
            this.ctlCodDependencia.ReadOnly = true;
            this.ctlCodDependencia.Size = new System.Drawing.Size(55, 21);
            this.ctlCodDependencia.TabIndex = 126;
            this.ctlCodDependencia.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Alfanumerico;
            this.ctlCodDependencia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependencia_KeyDown);
            this.ctlCodDependencia.Validating += new System.ComponentModel.CancelEventHandler(this.ctlCodDependencia_Validating);
            // 
            // ctlDependencia
            // 
            this.ctlDependencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependencia.Location = new System.Drawing.Point(72, 21);
            this.ctlDependencia.Name = "ctlDependencia";
            this.ctlDependencia.Size = new System.Drawing.Size(235, 30);
            this.ctlDependencia.TabIndex = 0;
            this.ctlDependencia.Text = "F12";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CboEtapa2);
            this.groupBox6.ForeColor = System.Drawing.Color.Navy;
            this.groupBox6.Location = new System.Drawing.Point(14, 168);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(485, 51);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "3. Etapas";
            // 
            // CboEtapa2
            // 
            this.CboEtapa2.AutoComplete = true;
            this.CboEtapa2.BackColorFocus = System.Drawing.Color.Empty;
            this.CboEtapa2.DisplayMember2 = null;
            this.CboEtapa2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEtapa2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboEtapa2.FormattingEnabled = true;
            this.CboEtapa2.Location = new System.Drawing.Point(10, 21);
            this.CboEtapa2.Name = "CboEtapa2";
            this.CboEtapa2.Size = new System.Drawing.Size(467, 21);
            this.CboEtapa2.TabIndex = 115;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(15, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(485, 2);
            this.label1.TabIndex = 124;
            // 
            // cmdVER2
            // 
            this.cmdVER2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdVER2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdVER2.ForeColor = System.Drawing.Color.Navy;
            this.cmdVER2.Location = new System.Drawing.Point(303, 402);
            this.cmdVER2.Name = "cmdVER2";
            this.cmdVER2.Size = new System.Drawing.Size(97, 45);
            this.cmdVER2.TabIndex = 7;
            this.cmdVER2.Text = "VER";
            this.cmdVER2.UseVisualStyleBackColor = false;
            this.cmdVER2.Click += new System.EventHandler(this.cmdVER2_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbUsuarioBox2);
            this.groupBox5.Controls.Add(this.chkBoxUsuarioT2);
            this.groupBox5.ForeColor = System.Drawing.Color.Navy;
            this.groupBox5.Location = new System.Drawing.Point(14, 342);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(485, 54);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "7. Usuario";
            // 
            // cbUsuarioBox2
            // 
            this.cbUsuarioBox2.AutoComplete = true;
            this.cbUsuarioBox2.BackColorFocus = System.Drawing.Color.Empty;
            this.cbUsuarioBox2.DisplayMember2 = null;
            this.cbUsuarioBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUsuarioBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUsuarioBox2.FormattingEnabled = true;
            this.cbUsuarioBox2.Location = new System.Drawing.Point(11, 25);
            this.cbUsuarioBox2.Name = "cbUsuarioBox2";
            this.cbUsuarioBox2.Size = new System.Drawing.Size(393, 21);
            this.cbUsuarioBox2.TabIndex = 0;
            // 
            // chkBoxUsuarioT2
            // 
            this.chkBoxUsuarioT2.AutoSize = true;
            this.chkBoxUsuarioT2.Location = new System.Drawing.Point(410, 27);
            this.chkBoxUsuarioT2.Name = "chkBoxUsuarioT2";
            this.chkBoxUsuarioT2.Size = new System.Drawing.Size(64, 17);
            this.chkBoxUsuarioT2.TabIndex = 1;
            this.chkBoxUsuarioT2.Text = "TODOS";
            this.chkBoxUsuarioT2.UseVisualStyleBackColor = true;
            this.chkBoxUsuarioT2.CheckedChanged += new System.EventHandler(this.chkBoxUsuarioT2_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbEsTram2);
            this.groupBox4.ForeColor = System.Drawing.Color.Navy;
            this.groupBox4.Location = new System.Drawing.Point(14, 225);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(232, 58);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "4. Estado de Trámite";
            // 
            // cmbEsTram2
            // 
            this.cmbEsTram2.AutoComplete = true;
            this.cmbEsTram2.BackColorFocus = System.Drawing.Color.Empty;
            this.cmbEsTram2.DisplayMember2 = null;
            this.cmbEsTram2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEsTram2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEsTram2.FormattingEnabled = true;
            this.cmbEsTram2.Items.AddRange(new object[] {
            "T - TODOS",
            "P - PENDIENTES",
            "A - APROBADOS",
            "D - DENEGADOS",
            "E - DESISTIDOS",
            "R - ANULADOS ",
            "N - NO PRESENTADA",
            "B - ABANDONO"});
            this.cmbEsTram2.Location = new System.Drawing.Point(9, 25);
            this.cmbEsTram2.Name = "cmbEsTram2";
            this.cmbEsTram2.Size = new System.Drawing.Size(213, 21);
            this.cmbEsTram2.TabIndex = 112;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dtHasta2);
            this.groupBox3.Controls.Add(this.dtDesde2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.ForeColor = System.Drawing.Color.Navy;
            this.groupBox3.Location = new System.Drawing.Point(14, 289);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(485, 47);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "6. Fechas de Etapa Registrada: ";
            // 
            // dtHasta2
            // 
            this.dtHasta2.BackColorFocus = System.Drawing.Color.Empty;
            this.dtHasta2.EsRequerido = true;
            this.dtHasta2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtHasta2.Location = new System.Drawing.Point(331, 19);
            this.dtHasta2.MensajeValidacion = "Ingrese la Fecha Final";
            this.dtHasta2.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtHasta2.Name = "dtHasta2";
            this.dtHasta2.Size = new System.Drawing.Size(90, 20);
            this.dtHasta2.TabIndex = 1;
            this.dtHasta2.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.dtHasta2.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // dtDesde2
            // 
            this.dtDesde2.BackColorFocus = System.Drawing.Color.Empty;
            this.dtDesde2.EsRequerido = true;
            this.dtDesde2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDesde2.Location = new System.Drawing.Point(81, 19);
            this.dtDesde2.MensajeValidacion = "Ingrese la Fecha Inicio";
            this.dtDesde2.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtDesde2.Name = "dtDesde2";
            this.dtDesde2.Size = new System.Drawing.Size(90, 20);
            this.dtDesde2.TabIndex = 0;
            this.dtDesde2.Valor = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            this.dtDesde2.Value = new System.DateTime(2006, 7, 22, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "HASTA :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "DESDE :";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CboTipoTramite2);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(15, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(484, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. Tipo Trámite";
            // 
            // CboTipoTramite2
            // 
            this.CboTipoTramite2.AutoComplete = true;
            this.CboTipoTramite2.BackColorFocus = System.Drawing.Color.Empty;
            this.CboTipoTramite2.DisplayMember2 = null;
            this.CboTipoTramite2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTipoTramite2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboTipoTramite2.FormattingEnabled = true;
            this.CboTipoTramite2.Location = new System.Drawing.Point(9, 19);
            this.CboTipoTramite2.Name = "CboTipoTramite2";
            this.CboTipoTramite2.Size = new System.Drawing.Size(467, 21);
            this.CboTipoTramite2.TabIndex = 114;
            this.CboTipoTramite2.SelectedIndexChanged += new System.EventHandler(this.CboTipoTramite2_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Location = new System.Drawing.Point(14, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(485, 33);
            this.panel2.TabIndex = 120;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(108, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(261, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Listado de Trámites de Evaluadores - Etapas";
            // 
            // cmdCancelar2
            // 
            this.cmdCancelar2.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancelar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancelar2.ForeColor = System.Drawing.Color.Navy;
            this.cmdCancelar2.Location = new System.Drawing.Point(406, 402);
            this.cmdCancelar2.Name = "cmdCancelar2";
            this.cmdCancelar2.Size = new System.Drawing.Size(87, 45);
            this.cmdCancelar2.TabIndex = 8;
            this.cmdCancelar2.Text = "&CERRAR";
            this.cmdCancelar2.UseVisualStyleBackColor = false;
            this.cmdCancelar2.Click += new System.EventHandler(this.cmdCancelar2_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.ctlCodDependenciaCUE);
            this.groupBox10.Controls.Add(this.ctlDependenciaCUE);
            this.groupBox10.ForeColor = System.Drawing.Color.Navy;
            this.groupBox10.Location = new System.Drawing.Point(12, 81);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(416, 63);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Dependencia";
            // 
            // ctlCodDependenciaCUE
            // 
            this.ctlCodDependenciaCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlCodDependenciaCUE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlCodDependenciaCUE.Comment = "";
            this.ctlCodDependenciaCUE.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlCodDependenciaCUE.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlCodDependenciaCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlCodDependenciaCUE.Location = new System.Drawing.Point(14, 19);
            this.ctlCodDependenciaCUE.MaxLength = 3;
            this.ctlCodDependenciaCUE.Name = "ctlCodDependenciaCUE";
            this.ctlCodDependenciaCUE.ReadOnly = true;
            this.ctlCodDependenciaCUE.Size = new System.Drawing.Size(55, 21);
            this.ctlCodDependenciaCUE.TabIndex = 126;
            this.ctlCodDependenciaCUE.TipoContenido = Torbeto.Sim.Interfaz.Comun.TipoContenidoEmum.Alfanumerico;
            this.ctlCodDependenciaCUE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctlCodDependenciaCUE_KeyDown);
            this.ctlCodDependenciaCUE.Validating += new System.ComponentModel.CancelEventHandler(this.ctlCodDependenciaCUE_Validating);
            // 
            // ctlDependenciaCUE
            // 
            this.ctlDependenciaCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDependenciaCUE.Location = new System.Drawing.Point(72, 26);
            this.ctlDependenciaCUE.Name = "ctlDependenciaCUE";
            this.ctlDependenciaCUE.Size = new System.Drawing.Size(235, 30);
            this.ctlDependenciaCUE.TabIndex = 0;
            this.ctlDependenciaCUE.Text = "F12";
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.checkBox1.Location = new System.Drawing.Point(394, 101);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(24, 19);
            this.checkBox1.TabIndex = 128;
            this.checkBox1.Text = "Todas las Dependencias";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cmdBusquedaRapida);
            this.groupBox11.Controls.Add(this.label4);
            this.groupBox11.Controls.Add(this.ctlBusquedaRapida);
            this.groupBox11.Controls.Add(this.usuarioDataGridView);
            this.groupBox11.Controls.Add(this.cbBoxUsuarioCUE);
            this.groupBox11.Controls.Add(this.checkBox2);
            this.groupBox11.ForeColor = System.Drawing.Color.Navy;
            this.groupBox11.Location = new System.Drawing.Point(12, 154);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(416, 407);
            this.groupBox11.TabIndex = 7;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Usuario a Reasignar - Solicitud CUE";
            // 
            // cmdBusquedaRapida
            // 
            this.cmdBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBusquedaRapida.BackColor = System.Drawing.SystemColors.Window;
            this.cmdBusquedaRapida.ErrorImage = null;
            this.cmdBusquedaRapida.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.Search;
            this.cmdBusquedaRapida.Location = new System.Drawing.Point(91, 28);
            this.cmdBusquedaRapida.Name = "cmdBusquedaRapida";
            this.cmdBusquedaRapida.Size = new System.Drawing.Size(16, 16);
            this.cmdBusquedaRapida.TabIndex = 14;
            this.cmdBusquedaRapida.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(12, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Búsqueda :";
            // 
            // ctlBusquedaRapida
            // 
            this.ctlBusquedaRapida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBusquedaRapida.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Comment = "";
            this.ctlBusquedaRapida.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlBusquedaRapida.Location = new System.Drawing.Point(90, 26);
            this.ctlBusquedaRapida.MargenIzquierdo = 20;
            this.ctlBusquedaRapida.Name = "ctlBusquedaRapida";
            this.ctlBusquedaRapida.Size = new System.Drawing.Size(317, 20);
            this.ctlBusquedaRapida.TabIndex = 7;
            this.ctlBusquedaRapida.TabStop = false;
            this.ctlBusquedaRapida.TextChanged += new System.EventHandler(this.ctlBusquedaRapida_TextChanged);
            // 
            // usuarioDataGridView
            // 
            this.usuarioDataGridView.AllowUserToAddRows = false;
            this.usuarioDataGridView.AllowUserToDeleteRows = false;
            this.usuarioDataGridView.AllowUserToResizeRows = false;
            this.usuarioDataGridView.AutoGenerateColumns = false;
            this.usuarioDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.usuarioDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.loginDataGridViewTextBoxColumn,
            this.nombreDataGridViewTextBoxColumn,
            this.grupoControlDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.saltBytesDataGridViewImageColumn,
            this.debeCambiarPwdDataGridViewCheckBoxColumn,
            this.hashBytesDataGridViewImageColumn,
            this.idOperadorDataGridViewTextBoxColumn,
            this.tipoDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.codAnteriorDataGridViewTextBoxColumn,
            this.seleccionadoDataGridViewTextBoxColumn});
            this.usuarioDataGridView.DataSource = this.usuarioBindingSource;
            this.usuarioDataGridView.Location = new System.Drawing.Point(9, 57);
            this.usuarioDataGridView.Name = "usuarioDataGridView";
            this.usuarioDataGridView.RowHeadersVisible = false;
            this.usuarioDataGridView.RowTemplate.Height = 20;
            this.usuarioDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.usuarioDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.usuarioDataGridView.Size = new System.Drawing.Size(398, 335);
            this.usuarioDataGridView.TabIndex = 6;
            this.usuarioDataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.usuarioDataGridView_RowsAdded);
            this.usuarioDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.usuarioDataGridView_KeyDown);
            // 
            // loginDataGridViewTextBoxColumn
            // 
            this.loginDataGridViewTextBoxColumn.DataPropertyName = "Login";
            this.loginDataGridViewTextBoxColumn.HeaderText = "Usuario";
            this.loginDataGridViewTextBoxColumn.Name = "loginDataGridViewTextBoxColumn";
            this.loginDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginDataGridViewTextBoxColumn.Width = 115;
            // 
            // nombreDataGridViewTextBoxColumn
            // 
            this.nombreDataGridViewTextBoxColumn.DataPropertyName = "Nombre";
            this.nombreDataGridViewTextBoxColumn.HeaderText = "Nombre";
            this.nombreDataGridViewTextBoxColumn.Name = "nombreDataGridViewTextBoxColumn";
            this.nombreDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreDataGridViewTextBoxColumn.Width = 200;
            // 
            // grupoControlDataGridViewTextBoxColumn
            // 
            this.grupoControlDataGridViewTextBoxColumn.DataPropertyName = "GrupoControl";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.grupoControlDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.grupoControlDataGridViewTextBoxColumn.HeaderText = "Grupo";
            this.grupoControlDataGridViewTextBoxColumn.Name = "grupoControlDataGridViewTextBoxColumn";
            this.grupoControlDataGridViewTextBoxColumn.ReadOnly = true;
            this.grupoControlDataGridViewTextBoxColumn.Visible = false;
            this.grupoControlDataGridViewTextBoxColumn.Width = 55;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // saltBytesDataGridViewImageColumn
            // 
            this.saltBytesDataGridViewImageColumn.DataPropertyName = "SaltBytes";
            this.saltBytesDataGridViewImageColumn.HeaderText = "SaltBytes";
            this.saltBytesDataGridViewImageColumn.Name = "saltBytesDataGridViewImageColumn";
            this.saltBytesDataGridViewImageColumn.ReadOnly = true;
            this.saltBytesDataGridViewImageColumn.Visible = false;
            // 
            // debeCambiarPwdDataGridViewCheckBoxColumn
            // 
            this.debeCambiarPwdDataGridViewCheckBoxColumn.DataPropertyName = "DebeCambiarPwd";
            this.debeCambiarPwdDataGridViewCheckBoxColumn.HeaderText = "DebeCambiarPwd";
            this.debeCambiarPwdDataGridViewCheckBoxColumn.Name = "debeCambiarPwdDataGridViewCheckBoxColumn";
            this.debeCambiarPwdDataGridViewCheckBoxColumn.ReadOnly = true;
            this.debeCambiarPwdDataGridViewCheckBoxColumn.Visible = false;
            // 
            // hashBytesDataGridViewImageColumn
            // 
            this.hashBytesDataGridViewImageColumn.DataPropertyName = "HashBytes";
            this.hashBytesDataGridViewImageColumn.HeaderText = "HashBytes";
            this.hashBytesDataGridViewImageColumn.Name = "hashBytesDataGridViewImageColumn";
            this.hashBytesDataGridViewImageColumn.ReadOnly = true;
            this.hashBytesDataGridViewImageColumn.Visible = false;
            // 
            // idOperadorDataGridViewTextBoxColumn
            // 
            this.idOperadorDataGridViewTextBoxColumn.DataPropertyName = "IdOperador";
            this.idOperadorDataGridViewTextBoxColumn.HeaderText = "IdOperador";
            this.idOperadorDataGridViewTextBoxColumn.Name = "idOperadorDataGridViewTextBoxColumn";
            this.idOperadorDataGridViewTextBoxColumn.ReadOnly = true;
            this.idOperadorDataGridViewTextBoxColumn.Visible = false;
            // 
            // tipoDataGridViewTextBoxColumn
            // 
            this.tipoDataGridViewTextBoxColumn.DataPropertyName = "Tipo";
            this.tipoDataGridViewTextBoxColumn.HeaderText = "Tipo";
            this.tipoDataGridViewTextBoxColumn.Name = "tipoDataGridViewTextBoxColumn";
            this.tipoDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // codAnteriorDataGridViewTextBoxColumn
            // 
            this.codAnteriorDataGridViewTextBoxColumn.DataPropertyName = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.HeaderText = "CodAnterior";
            this.codAnteriorDataGridViewTextBoxColumn.Name = "codAnteriorDataGridViewTextBoxColumn";
            this.codAnteriorDataGridViewTextBoxColumn.ReadOnly = true;
            this.codAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // seleccionadoDataGridViewTextBoxColumn
            // 
            this.seleccionadoDataGridViewTextBoxColumn.FalseValue = "0";
            this.seleccionadoDataGridViewTextBoxColumn.HeaderText = "";
            this.seleccionadoDataGridViewTextBoxColumn.IndeterminateValue = "0";
            this.seleccionadoDataGridViewTextBoxColumn.Name = "seleccionadoDataGridViewTextBoxColumn";
            this.seleccionadoDataGridViewTextBoxColumn.TrueValue = "1";
            this.seleccionadoDataGridViewTextBoxColumn.Width = 55;
            // 
            // usuarioBindingSource
            // 
            this.usuarioBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.Usuario);
            // 
            // cbBoxUsuarioCUE
            // 
            this.cbBoxUsuarioCUE.AutoComplete = true;
            this.cbBoxUsuarioCUE.BackColorFocus = System.Drawing.Color.Empty;
            this.cbBoxUsuarioCUE.DisplayMember2 = null;
            this.cbBoxUsuarioCUE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxUsuarioCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBoxUsuarioCUE.FormattingEnabled = true;
            this.cbBoxUsuarioCUE.Location = new System.Drawing.Point(20, 133);
            this.cbBoxUsuarioCUE.Name = "cbBoxUsuarioCUE";
            this.cbBoxUsuarioCUE.Size = new System.Drawing.Size(357, 24);
            this.cbBoxUsuarioCUE.TabIndex = 0;
            this.cbBoxUsuarioCUE.Visible = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(319, 110);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(64, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "TODOS";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.lblUsuAsigSoliciCUE);
            this.groupBox12.ForeColor = System.Drawing.Color.Navy;
            this.groupBox12.Location = new System.Drawing.Point(12, 15);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(416, 56);
            this.groupBox12.TabIndex = 8;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Usuario actual - Solicitud CUE";
            // 
            // lblUsuAsigSoliciCUE
            // 
            this.lblUsuAsigSoliciCUE.AutoSize = true;
            this.lblUsuAsigSoliciCUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuAsigSoliciCUE.Location = new System.Drawing.Point(17, 27);
            this.lblUsuAsigSoliciCUE.Name = "lblUsuAsigSoliciCUE";
            this.lblUsuAsigSoliciCUE.Size = new System.Drawing.Size(13, 17);
            this.lblUsuAsigSoliciCUE.TabIndex = 2;
            this.lblUsuAsigSoliciCUE.Text = ".";
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = System.Drawing.SystemColors.Control;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCerrar.Location = new System.Drawing.Point(83, 569);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(87, 45);
            this.btnCerrar.TabIndex = 10;
            this.btnCerrar.Text = "&CERRAR";
            this.btnCerrar.UseVisualStyleBackColor = false;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnRegistrarUsuAsig
            // 
            this.btnRegistrarUsuAsig.BackColor = System.Drawing.SystemColors.Control;
            this.btnRegistrarUsuAsig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegistrarUsuAsig.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnRegistrarUsuAsig.Location = new System.Drawing.Point(254, 570);
            this.btnRegistrarUsuAsig.Name = "btnRegistrarUsuAsig";
            this.btnRegistrarUsuAsig.Size = new System.Drawing.Size(97, 45);
            this.btnRegistrarUsuAsig.TabIndex = 9;
            this.btnRegistrarUsuAsig.Text = "&REGISTRAR";
            this.btnRegistrarUsuAsig.UseVisualStyleBackColor = false;
            this.btnRegistrarUsuAsig.Click += new System.EventHandler(this.btnRegistrarUsuAsig_Click);
            // 
            // FrmReasignacionUsuarioCUE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(440, 622);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnRegistrarUsuAsig);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReasignacionUsuarioCUE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reasignación de Usuarios";
            this.Load += new System.EventHandler(this.FrmAsignacionUsuarioCUE_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.grBox6.ResumeLayout(false);
            this.grBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.grBox7.ResumeLayout(false);
            this.grBox7.PerformLayout();
            this.grBox1.ResumeLayout(false);
            this.grBox1.PerformLayout();
            this.grBox5.ResumeLayout(false);
            this.grBox5.PerformLayout();
            this.grBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBusquedaRapida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usuarioBindingSource)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnCancelar1;
        private System.Windows.Forms.GroupBox groupBox7;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEstadoTram7;
        private System.Windows.Forms.GroupBox grBox7;
        private Torbeto.Sim.Interfaz.Comun.Combox cbBoxUsuario;
        private System.Windows.Forms.CheckBox chkBoxUsuarioT;
        private System.Windows.Forms.GroupBox grBox1;
        private System.Windows.Forms.RadioButton rdbNoAsignados;
        private System.Windows.Forms.RadioButton rdbAsignados;
        private System.Windows.Forms.GroupBox grBox5;
        private System.Windows.Forms.RadioButton rdb5Finalizado;
        private System.Windows.Forms.RadioButton rdb5Iniciado;
        private System.Windows.Forms.Button cmdAceptar;
        private System.Windows.Forms.GroupBox grBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.GroupBox grBox6;
        private Torbeto.Sim.Interfaz.Comun.DateTimex ctlHasta;
        private Torbeto.Sim.Interfaz.Comun.DateTimex ctlDesde;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdVER2;
        private System.Windows.Forms.GroupBox groupBox5;
        private Torbeto.Sim.Interfaz.Comun.Combox cbUsuarioBox2;
        private System.Windows.Forms.CheckBox chkBoxUsuarioT2;
        private System.Windows.Forms.GroupBox groupBox4;
        private Torbeto.Sim.Interfaz.Comun.Combox cmbEsTram2;
        private System.Windows.Forms.GroupBox groupBox3;
        private Torbeto.Sim.Interfaz.Comun.DateTimex dtHasta2;
        private Torbeto.Sim.Interfaz.Comun.DateTimex dtDesde2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button cmdCancelar2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCodDependencia;
        private System.Windows.Forms.Label ctlDependencia;
        private System.Windows.Forms.CheckBox ctlDependenciaTodos;
        private Torbeto.Sim.Interfaz.Comun.Combox CboTipoTramite;
        private Torbeto.Sim.Interfaz.Comun.Combox CboTipoTramite2;
        private Torbeto.Sim.Interfaz.Comun.Combox CboEtapa2;
        private System.Windows.Forms.GroupBox groupBox8;
        private Torbeto.Sim.Interfaz.Comun.Combox CboEtapa;
        private System.Windows.Forms.GroupBox groupBox9;
        private Torbeto.Sim.Interfaz.Comun.Combox CboEstadoEtapa;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox checkBox1;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlCodDependenciaCUE;
        private System.Windows.Forms.Label ctlDependenciaCUE;
        private System.Windows.Forms.GroupBox groupBox11;
        private Torbeto.Sim.Interfaz.Comun.Combox cbBoxUsuarioCUE;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox groupBox12;
        public System.Windows.Forms.Label lblUsuAsigSoliciCUE;
        private System.Windows.Forms.Button btnCerrar;
        private System.Windows.Forms.Button btnRegistrarUsuAsig;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlBusquedaRapida;
        private System.Windows.Forms.DataGridView usuarioDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn grupoControlDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn saltBytesDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn debeCambiarPwdDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn hashBytesDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idOperadorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn seleccionadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource usuarioBindingSource;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox cmdBusquedaRapida;
    }
}
