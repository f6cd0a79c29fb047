namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmAdmEtapa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdmEtapa));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ctlFechaEtapa = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlTramite = new Torbeto.Sim.Interfaz.Comun.Texto();
            this.cmdBuscarTramite = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.ctlobservacion = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdCerrar = new System.Windows.Forms.Button();
            this.cmdGrabar = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.chkActivado = new System.Windows.Forms.CheckBox();
            this.ctlEstadoTramite = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctlEstadoEtapa = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ctlNumTramite = new System.Windows.Forms.Label();
            this.ctlEtapa = new System.Windows.Forms.TextBox();
            this.ctlDescripcion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLogin = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctlComentario = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ctlTitulo = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gridEtapasTramite = new Torbeto.Sim.Interfaz.Comun.UserControls.Grid(this.components);
            this.nombreEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.estadoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraInicioDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaHoraFinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idEtapaTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroTramiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDependenciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrIniciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idUsrFinalizaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEtapaAnteriorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacionesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nombreRepresentanteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreGaranteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EtapasBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdRetroceder = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmdEliminar = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEtapasTramite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(601, 371);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ctlFechaEtapa);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.ctlTramite);
            this.tabPage1.Controls.Add(this.cmdBuscarTramite);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.ctlobservacion);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.cmdCerrar);
            this.tabPage1.Controls.Add(this.cmdGrabar);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.chkActivado);
            this.tabPage1.Controls.Add(this.ctlEstadoTramite);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.ctlEstadoEtapa);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.ctlNumTramite);
            this.tabPage1.Controls.Add(this.ctlEtapa);
            this.tabPage1.Controls.Add(this.ctlDescripcion);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lblLogin);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(593, 345);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Tramite";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ctlFechaEtapa
            // 
            this.ctlFechaEtapa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlFechaEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlFechaEtapa.ForeColor = System.Drawing.Color.Maroon;
            this.ctlFechaEtapa.Location = new System.Drawing.Point(447, 165);
            this.ctlFechaEtapa.Name = "ctlFechaEtapa";
            this.ctlFechaEtapa.Size = new System.Drawing.Size(138, 21);
            this.ctlFechaEtapa.TabIndex = 32;
            this.ctlFechaEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(372, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Fecha Etapa :";
            // 
            // ctlTramite
            // 
            this.ctlTramite.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ctlTramite.BackColorFocus = System.Drawing.Color.Empty;
            this.ctlTramite.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlTramite.Comment = "";
            this.ctlTramite.DisabledBackColor = System.Drawing.Color.Empty;
            this.ctlTramite.DisabledForeColor = System.Drawing.Color.Empty;
            this.ctlTramite.ForeColor = System.Drawing.Color.DimGray;
            this.ctlTramite.Location = new System.Drawing.Point(280, 76);
            this.ctlTramite.MaxLength = 11;
            this.ctlTramite.Name = "ctlTramite";
            this.ctlTramite.ProcesarTeclaEnter = true;
            this.ctlTramite.Size = new System.Drawing.Size(127, 20);
            this.ctlTramite.TabIndex = 30;
            this.ctlTramite.TabToMaxLength = true;
            this.ctlTramite.Validating += new System.ComponentModel.CancelEventHandler(this.ctlTramite_Validating);
            // 
            // cmdBuscarTramite
            // 
            this.cmdBuscarTramite.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBuscarTramite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBuscarTramite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmdBuscarTramite.Image = ((System.Drawing.Image)(resources.GetObject("cmdBuscarTramite.Image")));
            this.cmdBuscarTramite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBuscarTramite.Location = new System.Drawing.Point(171, 75);
            this.cmdBuscarTramite.Name = "cmdBuscarTramite";
            this.cmdBuscarTramite.Size = new System.Drawing.Size(95, 23);
            this.cmdBuscarTramite.TabIndex = 29;
            this.cmdBuscarTramite.TabStop = false;
            this.cmdBuscarTramite.Text = "Tramite...";
            this.cmdBuscarTramite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBuscarTramite.UseVisualStyleBackColor = false;
            this.cmdBuscarTramite.Click += new System.EventHandler(this.cmdBuscarTramite_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(168, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Observacion             :";
            // 
            // ctlobservacion
            // 
            this.ctlobservacion.Location = new System.Drawing.Point(280, 195);
            this.ctlobservacion.Multiline = true;
            this.ctlobservacion.Name = "ctlobservacion";
            this.ctlobservacion.Size = new System.Drawing.Size(305, 69);
            this.ctlobservacion.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new System.Drawing.Point(3, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(162, 223);
            this.panel2.TabIndex = 25;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.images;
            this.pictureBox1.Location = new System.Drawing.Point(3, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 184);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCerrar.Location = new System.Drawing.Point(510, 307);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(75, 23);
            this.cmdCerrar.TabIndex = 24;
            this.cmdCerrar.Text = "Cancelar";
            this.cmdCerrar.UseVisualStyleBackColor = true;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // cmdGrabar
            // 
            this.cmdGrabar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGrabar.Location = new System.Drawing.Point(429, 307);
            this.cmdGrabar.Name = "cmdGrabar";
            this.cmdGrabar.Size = new System.Drawing.Size(75, 23);
            this.cmdGrabar.TabIndex = 23;
            this.cmdGrabar.Text = "Aceptar";
            this.cmdGrabar.UseVisualStyleBackColor = true;
            this.cmdGrabar.Click += new System.EventHandler(this.cmdGrabar_Click);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(6, 295);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(580, 4);
            this.label6.TabIndex = 22;
            // 
            // chkActivado
            // 
            this.chkActivado.AutoSize = true;
            this.chkActivado.Location = new System.Drawing.Point(171, 270);
            this.chkActivado.Name = "chkActivado";
            this.chkActivado.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkActivado.Size = new System.Drawing.Size(105, 17);
            this.chkActivado.TabIndex = 20;
            this.chkActivado.Text = "Rehacer Tramite";
            this.chkActivado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkActivado.UseVisualStyleBackColor = true;
            this.chkActivado.Visible = false;
            this.chkActivado.Click += new System.EventHandler(this.chkActivado_Click);
            // 
            // ctlEstadoTramite
            // 
            this.ctlEstadoTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEstadoTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEstadoTramite.ForeColor = System.Drawing.Color.Maroon;
            this.ctlEstadoTramite.Location = new System.Drawing.Point(475, 75);
            this.ctlEstadoTramite.Name = "ctlEstadoTramite";
            this.ctlEstadoTramite.Size = new System.Drawing.Size(110, 21);
            this.ctlEstadoTramite.TabIndex = 19;
            this.ctlEstadoTramite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(420, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Estado  :";
            // 
            // ctlEstadoEtapa
            // 
            this.ctlEstadoEtapa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlEstadoEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEstadoEtapa.ForeColor = System.Drawing.Color.Maroon;
            this.ctlEstadoEtapa.Location = new System.Drawing.Point(280, 167);
            this.ctlEstadoEtapa.Name = "ctlEstadoEtapa";
            this.ctlEstadoEtapa.Size = new System.Drawing.Size(92, 21);
            this.ctlEstadoEtapa.TabIndex = 17;
            this.ctlEstadoEtapa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(168, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Estado  Etapa          :";
            // 
            // ctlNumTramite
            // 
            this.ctlNumTramite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ctlNumTramite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlNumTramite.ForeColor = System.Drawing.Color.Black;
            this.ctlNumTramite.Location = new System.Drawing.Point(280, 76);
            this.ctlNumTramite.Name = "ctlNumTramite";
            this.ctlNumTramite.Size = new System.Drawing.Size(126, 21);
            this.ctlNumTramite.TabIndex = 16;
            this.ctlNumTramite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlEtapa
            // 
            this.ctlEtapa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlEtapa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlEtapa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlEtapa.Location = new System.Drawing.Point(280, 136);
            this.ctlEtapa.MaxLength = 3;
            this.ctlEtapa.Name = "ctlEtapa";
            this.ctlEtapa.Size = new System.Drawing.Size(305, 20);
            this.ctlEtapa.TabIndex = 13;
            this.ctlEtapa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ctlDescripcion
            // 
            this.ctlDescripcion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlDescripcion.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ctlDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlDescripcion.Location = new System.Drawing.Point(279, 107);
            this.ctlDescripcion.MaxLength = 50;
            this.ctlDescripcion.Name = "ctlDescripcion";
            this.ctlDescripcion.Size = new System.Drawing.Size(306, 20);
            this.ctlDescripcion.TabIndex = 11;
            this.ctlDescripcion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(168, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Nro de Trámite          :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Etapa Actual             :";
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(167, 110);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(110, 13);
            this.lblLogin.TabIndex = 10;
            this.lblLogin.Text = "Descripción Trámite  :";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.ctlComentario);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.ctlTitulo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(587, 51);
            this.panel3.TabIndex = 2;
            // 
            // ctlComentario
            // 
            this.ctlComentario.AutoSize = true;
            this.ctlComentario.Location = new System.Drawing.Point(44, 24);
            this.ctlComentario.Name = "ctlComentario";
            this.ctlComentario.Size = new System.Drawing.Size(171, 13);
            this.ctlComentario.TabIndex = 1;
            this.ctlComentario.Text = "Seleccione las etapas a retroceder";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Enabled = false;
            this.pictureBox3.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.G2_Folder_Blue;
            this.pictureBox3.Location = new System.Drawing.Point(12, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(27, 39);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // ctlTitulo
            // 
            this.ctlTitulo.AutoSize = true;
            this.ctlTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlTitulo.Location = new System.Drawing.Point(45, 6);
            this.ctlTitulo.Name = "ctlTitulo";
            this.ctlTitulo.Size = new System.Drawing.Size(198, 13);
            this.ctlTitulo.TabIndex = 0;
            this.ctlTitulo.Text = "<Retroceder Etapas del  Trámite>";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gridEtapasTramite);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(593, 345);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Etapas";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gridEtapasTramite
            // 
            this.gridEtapasTramite.AllowUserToAddRows = false;
            this.gridEtapasTramite.AllowUserToDeleteRows = false;
            this.gridEtapasTramite.AllowUserToOrderColumns = true;
            this.gridEtapasTramite.AllowUserToResizeRows = false;
            this.gridEtapasTramite.AutoGenerateColumns = false;
            this.gridEtapasTramite.BackgroundColor = System.Drawing.Color.Ivory;
            this.gridEtapasTramite.ColumnaSalto = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEtapasTramite.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridEtapasTramite.ColumnHeadersHeight = 31;
            this.gridEtapasTramite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEtapasTramite.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nombreEtapaDataGridViewTextBoxColumn,
            this.estadoDataGridViewTextBoxColumn,
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn,
            this.loginUsrIniciaDataGridViewTextBoxColumn,
            this.loginUsrFinalizaDataGridViewTextBoxColumn,
            this.nombreUsrIniciaDataGridViewTextBoxColumn,
            this.nombreUsrFinalizaDataGridViewTextBoxColumn,
            this.nombreDependenciaDataGridViewTextBoxColumn,
            this.fechaHoraInicioDataGridViewTextBoxColumn,
            this.fechaHoraFinDataGridViewTextBoxColumn,
            this.seleccionar,
            this.idEtapaTramiteDataGridViewTextBoxColumn,
            this.numeroTramiteDataGridViewTextBoxColumn,
            this.idEtapaDataGridViewTextBoxColumn,
            this.idDependenciaDataGridViewTextBoxColumn,
            this.idGaranteDataGridViewTextBoxColumn,
            this.idRepresentanteDataGridViewTextBoxColumn,
            this.idUsrIniciaDataGridViewTextBoxColumn,
            this.idUsrFinalizaDataGridViewTextBoxColumn,
            this.idEtapaAnteriorDataGridViewTextBoxColumn,
            this.observacionesDataGridViewTextBoxColumn,
            this.activoDataGridViewCheckBoxColumn,
            this.nombreRepresentanteDataGridViewTextBoxColumn,
            this.nombreGaranteDataGridViewTextBoxColumn});
            this.gridEtapasTramite.DataSource = this.EtapasBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEtapasTramite.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridEtapasTramite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridEtapasTramite.EstadoRowValidating = false;
            this.gridEtapasTramite.Location = new System.Drawing.Point(3, 47);
            this.gridEtapasTramite.Name = "gridEtapasTramite";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.InfoText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEtapasTramite.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridEtapasTramite.RowHeadersVisible = false;
            this.gridEtapasTramite.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridEtapasTramite.Size = new System.Drawing.Size(587, 295);
            this.gridEtapasTramite.TabIndex = 184;
            this.gridEtapasTramite.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridEtapasTramite_RowsAdded);
            // 
            // nombreEtapaDataGridViewTextBoxColumn
            // 
            this.nombreEtapaDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn.HeaderText = "NombreEtapa";
            this.nombreEtapaDataGridViewTextBoxColumn.Name = "nombreEtapaDataGridViewTextBoxColumn";
            this.nombreEtapaDataGridViewTextBoxColumn.ReadOnly = true;
            this.nombreEtapaDataGridViewTextBoxColumn.Width = 160;
            // 
            // estadoDataGridViewTextBoxColumn
            // 
            this.estadoDataGridViewTextBoxColumn.DataPropertyName = "Estado";
            this.estadoDataGridViewTextBoxColumn.HeaderText = "Estado";
            this.estadoDataGridViewTextBoxColumn.Name = "estadoDataGridViewTextBoxColumn";
            this.estadoDataGridViewTextBoxColumn.ReadOnly = true;
            this.estadoDataGridViewTextBoxColumn.Width = 50;
            // 
            // nombreEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "NombreEtapaAnterior";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Name = "nombreEtapaAnteriorDataGridViewTextBoxColumn";
            this.nombreEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // loginUsrIniciaDataGridViewTextBoxColumn
            // 
            this.loginUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.HeaderText = "UsrInicia";
            this.loginUsrIniciaDataGridViewTextBoxColumn.Name = "loginUsrIniciaDataGridViewTextBoxColumn";
            this.loginUsrIniciaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrIniciaDataGridViewTextBoxColumn.Width = 65;
            // 
            // loginUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.loginUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "LoginUsrFinaliza";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "UsrFin";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Name = "loginUsrFinalizaDataGridViewTextBoxColumn";
            this.loginUsrFinalizaDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginUsrFinalizaDataGridViewTextBoxColumn.Width = 65;
            // 
            // nombreUsrIniciaDataGridViewTextBoxColumn
            // 
            this.nombreUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.HeaderText = "NombreUsrInicia";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Name = "nombreUsrIniciaDataGridViewTextBoxColumn";
            this.nombreUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "NombreUsrFinaliza";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Name = "nombreUsrFinalizaDataGridViewTextBoxColumn";
            this.nombreUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreDependenciaDataGridViewTextBoxColumn
            // 
            this.nombreDependenciaDataGridViewTextBoxColumn.DataPropertyName = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.HeaderText = "NombreDependencia";
            this.nombreDependenciaDataGridViewTextBoxColumn.Name = "nombreDependenciaDataGridViewTextBoxColumn";
            this.nombreDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // fechaHoraInicioDataGridViewTextBoxColumn
            // 
            this.fechaHoraInicioDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.HeaderText = "FechaInicio";
            this.fechaHoraInicioDataGridViewTextBoxColumn.Name = "fechaHoraInicioDataGridViewTextBoxColumn";
            this.fechaHoraInicioDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fechaHoraFinDataGridViewTextBoxColumn
            // 
            this.fechaHoraFinDataGridViewTextBoxColumn.DataPropertyName = "FechaHoraFin";
            this.fechaHoraFinDataGridViewTextBoxColumn.HeaderText = "FechaFin";
            this.fechaHoraFinDataGridViewTextBoxColumn.Name = "fechaHoraFinDataGridViewTextBoxColumn";
            this.fechaHoraFinDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // seleccionar
            // 
            this.seleccionar.FalseValue = "0";
            this.seleccionar.HeaderText = "Sel";
            this.seleccionar.IndeterminateValue = "0";
            this.seleccionar.Name = "seleccionar";
            this.seleccionar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.seleccionar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.seleccionar.TrueValue = "1";
            this.seleccionar.Width = 40;
            // 
            // idEtapaTramiteDataGridViewTextBoxColumn
            // 
            this.idEtapaTramiteDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.HeaderText = "IdEtapaTramite";
            this.idEtapaTramiteDataGridViewTextBoxColumn.Name = "idEtapaTramiteDataGridViewTextBoxColumn";
            this.idEtapaTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // numeroTramiteDataGridViewTextBoxColumn
            // 
            this.numeroTramiteDataGridViewTextBoxColumn.DataPropertyName = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.HeaderText = "NumeroTramite";
            this.numeroTramiteDataGridViewTextBoxColumn.Name = "numeroTramiteDataGridViewTextBoxColumn";
            this.numeroTramiteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaDataGridViewTextBoxColumn
            // 
            this.idEtapaDataGridViewTextBoxColumn.DataPropertyName = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.HeaderText = "IdEtapa";
            this.idEtapaDataGridViewTextBoxColumn.Name = "idEtapaDataGridViewTextBoxColumn";
            this.idEtapaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idDependenciaDataGridViewTextBoxColumn
            // 
            this.idDependenciaDataGridViewTextBoxColumn.DataPropertyName = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.HeaderText = "IdDependencia";
            this.idDependenciaDataGridViewTextBoxColumn.Name = "idDependenciaDataGridViewTextBoxColumn";
            this.idDependenciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idGaranteDataGridViewTextBoxColumn
            // 
            this.idGaranteDataGridViewTextBoxColumn.DataPropertyName = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.HeaderText = "IdGarante";
            this.idGaranteDataGridViewTextBoxColumn.Name = "idGaranteDataGridViewTextBoxColumn";
            this.idGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idRepresentanteDataGridViewTextBoxColumn
            // 
            this.idRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.HeaderText = "IdRepresentante";
            this.idRepresentanteDataGridViewTextBoxColumn.Name = "idRepresentanteDataGridViewTextBoxColumn";
            this.idRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrIniciaDataGridViewTextBoxColumn
            // 
            this.idUsrIniciaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.HeaderText = "IdUsrInicia";
            this.idUsrIniciaDataGridViewTextBoxColumn.Name = "idUsrIniciaDataGridViewTextBoxColumn";
            this.idUsrIniciaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idUsrFinalizaDataGridViewTextBoxColumn
            // 
            this.idUsrFinalizaDataGridViewTextBoxColumn.DataPropertyName = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.HeaderText = "IdUsrFinaliza";
            this.idUsrFinalizaDataGridViewTextBoxColumn.Name = "idUsrFinalizaDataGridViewTextBoxColumn";
            this.idUsrFinalizaDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEtapaAnteriorDataGridViewTextBoxColumn
            // 
            this.idEtapaAnteriorDataGridViewTextBoxColumn.DataPropertyName = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.HeaderText = "IdEtapaAnterior";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Name = "idEtapaAnteriorDataGridViewTextBoxColumn";
            this.idEtapaAnteriorDataGridViewTextBoxColumn.Visible = false;
            // 
            // observacionesDataGridViewTextBoxColumn
            // 
            this.observacionesDataGridViewTextBoxColumn.DataPropertyName = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.HeaderText = "Observaciones";
            this.observacionesDataGridViewTextBoxColumn.Name = "observacionesDataGridViewTextBoxColumn";
            this.observacionesDataGridViewTextBoxColumn.Visible = false;
            // 
            // activoDataGridViewCheckBoxColumn
            // 
            this.activoDataGridViewCheckBoxColumn.DataPropertyName = "Activo";
            this.activoDataGridViewCheckBoxColumn.HeaderText = "Activo";
            this.activoDataGridViewCheckBoxColumn.Name = "activoDataGridViewCheckBoxColumn";
            this.activoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // nombreRepresentanteDataGridViewTextBoxColumn
            // 
            this.nombreRepresentanteDataGridViewTextBoxColumn.DataPropertyName = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.HeaderText = "NombreRepresentante";
            this.nombreRepresentanteDataGridViewTextBoxColumn.Name = "nombreRepresentanteDataGridViewTextBoxColumn";
            this.nombreRepresentanteDataGridViewTextBoxColumn.Visible = false;
            // 
            // nombreGaranteDataGridViewTextBoxColumn
            // 
            this.nombreGaranteDataGridViewTextBoxColumn.DataPropertyName = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.HeaderText = "NombreGarante";
            this.nombreGaranteDataGridViewTextBoxColumn.Name = "nombreGaranteDataGridViewTextBoxColumn";
            this.nombreGaranteDataGridViewTextBoxColumn.Visible = false;
            // 
            // EtapasBindingSource
            // 
            this.EtapasBindingSource.DataSource = typeof(Torbeto.Sim.Entidad.EtapaTramiteInm);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.cmdRetroceder);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.cmdEliminar);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(587, 40);
            this.panel4.TabIndex = 2;
            // 
            // cmdRetroceder
            // 
            this.cmdRetroceder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRetroceder.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRetroceder.Location = new System.Drawing.Point(505, 7);
            this.cmdRetroceder.Name = "cmdRetroceder";
            this.cmdRetroceder.Size = new System.Drawing.Size(75, 23);
            this.cmdRetroceder.TabIndex = 4;
            this.cmdRetroceder.TabStop = false;
            this.cmdRetroceder.Text = "&Retroceder";
            this.cmdRetroceder.UseVisualStyleBackColor = false;
            this.cmdRetroceder.Click += new System.EventHandler(this.cmdRetroceder_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(41, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(256, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Selecione las etapas a retroceder o eliminar";
            // 
            // cmdEliminar
            // 
            this.cmdEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdEliminar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEliminar.Location = new System.Drawing.Point(424, 7);
            this.cmdEliminar.Name = "cmdEliminar";
            this.cmdEliminar.Size = new System.Drawing.Size(75, 23);
            this.cmdEliminar.TabIndex = 2;
            this.cmdEliminar.TabStop = false;
            this.cmdEliminar.Text = "&Eliminar";
            this.cmdEliminar.UseVisualStyleBackColor = false;
            this.cmdEliminar.Click += new System.EventHandler(this.cmdEliminar_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Torbeto.Sim.Interfaz.Inm.Properties.Resources.e_acepta;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(35, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // FrmAdmEtapa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(594, 377);
            this.Controls.Add(this.tabControl1);
            this.MaximumSize = new System.Drawing.Size(610, 430);
            this.MinimumSize = new System.Drawing.Size(610, 400);
            this.Name = "FrmAdmEtapa";
            this.Text = "Administracion de Etapas ";
            this.Load += new System.EventHandler(this.FrmAdmEtapa_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEtapasTramite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EtapasBindingSource)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label ctlComentario;
        private System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.Label ctlTitulo;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label ctlNumTramite;
        private System.Windows.Forms.TextBox ctlEtapa;
        private System.Windows.Forms.TextBox ctlDescripcion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLogin;
        public System.Windows.Forms.Label ctlEstadoTramite;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label ctlEstadoEtapa;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button cmdRetroceder;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button cmdEliminar;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox chkActivado;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdCerrar;
        private System.Windows.Forms.Button cmdGrabar;
        private Torbeto.Sim.Interfaz.Comun.UserControls.Grid gridEtapasTramite;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox ctlobservacion;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.BindingSource EtapasBindingSource;
        private System.Windows.Forms.Button cmdBuscarTramite;
        private Torbeto.Sim.Interfaz.Comun.Texto ctlTramite;
        public System.Windows.Forms.Label ctlFechaEtapa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn estadoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreEtapaAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraInicioDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaHoraFinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn seleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroTramiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDependenciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idGaranteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrIniciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idUsrFinalizaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEtapaAnteriorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn observacionesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn activoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreRepresentanteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreGaranteDataGridViewTextBoxColumn;
    }
}
